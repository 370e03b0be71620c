-- Dane podstawowe modułu Użytkownicy.

INSERT INTO filie (filia_id, skrot, nazwa) VALUES
    (1, 'CEN', 'Centrala'),
    (2, 'KRK', 'Oddział Kraków'),
    (3, 'WAW', 'Oddział Warszawa');
SELECT setval('filie_filia_id_seq', 3);

INSERT INTO profile_uprawnien (nr_profilu, nazwa) VALUES
    (1, 'Administratorzy'),
    (2, 'Handlowcy');
SELECT setval('profile_uprawnien_nr_profilu_seq', 2);

-- Użytkownicy 0-2 są kontami systemowymi; nowi dostają numery od 3.
INSERT INTO uzytkownicy (uzyt_id, nazwisko_imie, skrot, login, haslo, nr_profilu, admin, blokada, filia_domyslna_id) VALUES
    (1, 'Administrator', 'ADMIN', 'ADMIN', 'ADMIN', 1, true, false, 1),
    (2, 'Konto systemowe', 'SYSTEM', 'SYSTEM', '', 1, false, true, 1);
SELECT setval('uzytkownicy_uzyt_id_seq', 2);

INSERT INTO uzytkownicy_filie (uzyt_id, filia_id, uprawnienie) VALUES
    (1, 1, 'F'), (1, 2, 'F'), (1, 3, 'F'),
    (2, 1, 'F');

INSERT INTO uprawnienia (nr, nr_nadrzedny, identyfikator, opis, kod) VALUES
    (1, NULL, 'Administracja', '', NULL),
    (10, 1, 'Użytkownicy', '', NULL),
    (100, 10, 'Administracja użytkownikami', 'Dodawanie, edycja i usuwanie użytkowników', 'ADM'),
    (101, 10, 'Profile uprawnień', 'Edycja profili uprawnień', 'PRF'),
    (2, NULL, 'Sprzedaż', '', NULL),
    (20, 2, 'Dokumenty sprzedaży', '', NULL),
    (200, 20, 'Faktury sprzedaży', 'Wystawianie faktur sprzedaży', 'FSP'),
    (201, 20, 'Paragony', 'Wystawianie paragonów', 'PAR'),
    (21, 2, 'Kontrahenci', '', NULL),
    (210, 21, 'Kartoteka kontrahentów', 'Przeglądanie i edycja kontrahentów', 'KON'),
    (3, NULL, 'Magazyn', '', NULL),
    (30, 3, 'Artykuły', '', NULL),
    (300, 30, 'Kartoteka artykułów', 'Przeglądanie i edycja artykułów', 'ART'),
    (301, 30, 'Ceny artykułów', 'Zmiana cen artykułów', 'CEN');

INSERT INTO uprawnienia_profilu (nr_profilu, kod, nr_uprawnienia)
    SELECT 1, kod, nr FROM uprawnienia WHERE kod IS NOT NULL;
INSERT INTO uprawnienia_profilu (nr_profilu, kod, nr_uprawnienia) VALUES
    (2, 'FSP', 200), (2, 'PAR', 201), (2, 'KON', 210);

INSERT INTO prefiksy (prefiks) VALUES ('AGD'), ('RTV'), ('KOM'), ('OGR'), ('CHE');

INSERT INTO kontrahenci (nazwa, opiekun_id) VALUES ('Hurtownia Polmark', NULL);
