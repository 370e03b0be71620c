-- Schemat bazy modułu Użytkownicy (PostgreSQL).

CREATE TABLE komunikaty (
    nr      integer PRIMARY KEY,
    tekst   text NOT NULL
);

CREATE TABLE filie (
    filia_id    serial PRIMARY KEY,
    skrot       varchar(20) NOT NULL UNIQUE,
    nazwa       varchar(100) NOT NULL
);

CREATE TABLE profile_uprawnien (
    nr_profilu  serial PRIMARY KEY,
    nazwa       varchar(100) NOT NULL
);

CREATE TABLE uzytkownicy (
    uzyt_id                     serial PRIMARY KEY,
    nazwisko_imie               varchar(100) NOT NULL DEFAULT '',
    skrot                       varchar(20) NOT NULL DEFAULT '',
    login                       varchar(50) NOT NULL UNIQUE,
    haslo                       varchar(100) NOT NULL DEFAULT '',
    nr_profilu                  integer NOT NULL REFERENCES profile_uprawnien,
    admin                       boolean NOT NULL DEFAULT false,
    blokada                     boolean NOT NULL DEFAULT false,
    jezyk                       varchar(5) NOT NULL DEFAULT 'PL',
    email                       varchar(250) NOT NULL DEFAULT '',
    telefon                     varchar(60) NOT NULL DEFAULT '',
    powiadomienia_email         boolean NOT NULL DEFAULT false,
    powiadomienia_sms           boolean NOT NULL DEFAULT false,
    obsluga_kontrahenta         boolean NOT NULL DEFAULT false,
    obsluga_artykulu            boolean NOT NULL DEFAULT false,
    win_login                   varchar(100) NOT NULL DEFAULT '',
    raport_wierz                boolean NOT NULL DEFAULT false,
    rw_tylko_przeterminowane    boolean NOT NULL DEFAULT false,
    rw_dw                       text NOT NULL DEFAULT '',
    rw_temat                    text NOT NULL DEFAULT '',
    kod_kreskowy                text NOT NULL DEFAULT '',
    dane_dostepowe_sa           text NOT NULL DEFAULT '{}',
    dostep_minibi               boolean NOT NULL DEFAULT false,
    filia_domyslna_id           integer REFERENCES filie
);

CREATE TABLE uzytkownicy_filie (
    uzyt_id         integer NOT NULL REFERENCES uzytkownicy ON DELETE CASCADE,
    filia_id        integer NOT NULL REFERENCES filie,
    uprawnienie     char(1) NOT NULL CHECK (uprawnienie IN ('F', 'R')),
    PRIMARY KEY (uzyt_id, filia_id)
);

-- Katalog uprawnień: moduł, grupa, uprawnienie z trzyliterowym kodem.
CREATE TABLE uprawnienia (
    nr              integer PRIMARY KEY,
    nr_nadrzedny    integer REFERENCES uprawnienia,
    identyfikator   varchar(100) NOT NULL,
    opis            varchar(200) NOT NULL DEFAULT '',
    kod             char(3) UNIQUE
);

CREATE TABLE uprawnienia_profilu (
    nr_profilu      integer NOT NULL REFERENCES profile_uprawnien ON DELETE CASCADE,
    kod             char(3) NOT NULL,
    nr_uprawnienia  integer NOT NULL REFERENCES uprawnienia,
    PRIMARY KEY (nr_profilu, kod)
);

-- typ_dodania: 2 = nadane użytkownikowi, 3 = odebrane mimo nadania w profilu.
CREATE TABLE uprawnienia_uzytkownika (
    uzyt_id         integer NOT NULL REFERENCES uzytkownicy ON DELETE CASCADE,
    nr_uprawnienia  integer NOT NULL REFERENCES uprawnienia,
    filia_id        integer NOT NULL REFERENCES filie,
    typ_dodania     smallint NOT NULL CHECK (typ_dodania IN (2, 3)),
    PRIMARY KEY (uzyt_id, nr_uprawnienia, filia_id)
);

CREATE TABLE prefiksy (
    prefiks     varchar(10) PRIMARY KEY
);

CREATE TABLE uprawnienia_prefiks (
    uzyt_id     integer NOT NULL REFERENCES uzytkownicy ON DELETE CASCADE,
    prefiks     varchar(10) NOT NULL REFERENCES prefiksy,
    PRIMARY KEY (uzyt_id, prefiks)
);

-- Opiekun bez kaskady: użytkownika obsługującego kontrahentów nie da się usunąć.
CREATE TABLE kontrahenci (
    kontrahent_id   serial PRIMARY KEY,
    nazwa           varchar(200) NOT NULL,
    opiekun_id      integer REFERENCES uzytkownicy
);

-- uzyt_id: kto wprowadził zmianę.
CREATE TABLE historia_zmian (
    id          serial PRIMARY KEY,
    tabela      varchar(50) NOT NULL,
    rekord_id   integer NOT NULL,
    data        timestamp NOT NULL DEFAULT now(),
    uzyt_id     integer NOT NULL,
    opis        text NOT NULL DEFAULT '',
    nowa        text NOT NULL DEFAULT '',
    stara       text NOT NULL DEFAULT ''
);
