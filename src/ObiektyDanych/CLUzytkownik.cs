/*
 * Holds one row of the uzytkownicy table, built either from a DataRow or from separate values. It
 * writes itself back with an INSERT or an UPDATE through ZWBaza. Both statements share the column
 * list in Kolumny and the values from Parametry, so the two must stay in the same order. The
 * static Uzytkownik is the logged-in user that other classes read. Database failures from Npgsql
 * are reported as a one-character code instead of an exception.
 */
using System;
using System.Data;
using Npgsql;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /* Odpowiedzialność: użytkownik programu (wiersz tabeli uzytkownicy) oraz jego zapis. */
    public class CLUzytkownik
    {
        public enum Tryb
        {
            Dodaj,
            Edytuj,
            Podglad
        }

        /// <summary>
        /// Zalogowany użytkownik; ustawia go program przy logowaniu.
        /// </summary>
        public static CLUzytkownik Uzytkownik { get; set; }

        public int Uzyt_id { get; set; }
        public string NazwiskoImie { get; set; }
        public string Skrot { get; set; }
        public string Login { get; set; }
        public string Haslo { get; set; }
        public int NrProfilu { get; set; }
        public bool Admin { get; set; }
        public bool Blokada { get; set; }
        public string Jezyk { get; set; }
        public string Email { get; set; }
        public string Telefon { get; set; }
        public bool PowiadomieniaEmail { get; set; }
        public bool PowiadomieniaSMS { get; set; }
        public bool ObslugaKontrahenta { get; set; }
        public bool ObslugaArtykulu { get; set; }
        public string WinLogin { get; set; }
        public bool RaportWierz { get; set; }
        public bool RW_TylkoPrzeterminowane { get; set; }
        public string RW_DW { get; set; }
        public string RW_Temat { get; set; }
        public string KodKreskowy { get; set; }
        public string DaneDostepoweSA { get; set; }
        public bool DostepMiniBI { get; set; }
        /// <summary>
        /// Zero means no default branch. This field is not in Kolumny, so neither write stores it.
        /// </summary>
        public int FiliaDomyslna_id { get; set; }

        /// <summary>
        /// Every named column must be present. The direct bool casts throw if a column holds
        /// DBNull, while ToString on DBNull gives an empty string.
        /// </summary>
        public CLUzytkownik(DataRow dr)
        {
            Uzyt_id = Convert.ToInt32(dr["uzyt_id"]);
            NazwiskoImie = dr["nazwisko_imie"].ToString();
            Skrot = dr["skrot"].ToString();
            Login = dr["login"].ToString();
            Haslo = dr["haslo"].ToString();
            NrProfilu = Convert.ToInt32(dr["nr_profilu"]);
            Admin = (bool)dr["admin"];
            Blokada = (bool)dr["blokada"];
            Jezyk = dr["jezyk"].ToString();
            Email = dr["email"].ToString();
            Telefon = dr["telefon"].ToString();
            PowiadomieniaEmail = (bool)dr["powiadomienia_email"];
            PowiadomieniaSMS = (bool)dr["powiadomienia_sms"];
            ObslugaKontrahenta = (bool)dr["obsluga_kontrahenta"];
            ObslugaArtykulu = (bool)dr["obsluga_artykulu"];
            WinLogin = dr["win_login"].ToString();
            RaportWierz = (bool)dr["raport_wierz"];
            RW_TylkoPrzeterminowane = (bool)dr["rw_tylko_przeterminowane"];
            RW_DW = dr["rw_dw"].ToString();
            RW_Temat = dr["rw_temat"].ToString();
            KodKreskowy = dr["kod_kreskowy"].ToString();
            DaneDostepoweSA = dr["dane_dostepowe_sa"].ToString();
            DostepMiniBI = (bool)dr["dostep_minibi"];
            // This is the only column read here whose DBNull value is mapped to a default.
            FiliaDomyslna_id = dr["filia_domyslna_id"] == DBNull.Value ? 0 : Convert.ToInt32(dr["filia_domyslna_id"]);
        }

        /// <summary>
        /// This constructor leaves FiliaDomyslna_id at 0. EdytujUzytkownika later copies it from
        /// the previous object.
        /// </summary>
        public CLUzytkownik(int uzyt_id, string nazwiskoImie, string login, string haslo, int nrProfilu,
            bool admin, bool blokada, string jezyk, string skrot, string email, string telefon,
            bool powiadomieniaEmail, bool powiadomieniaSMS, bool obslugaKontrahenta, bool obslugaArtykulu,
            string winLogin, bool raportWierz, bool rwTylkoPrzeterminowane, string rwDW, string rwTemat,
            string kodKreskowy, string daneDostepoweSA, bool dostepMiniBI)
        {
            Uzyt_id = uzyt_id;
            NazwiskoImie = nazwiskoImie;
            Login = login;
            Haslo = haslo;
            NrProfilu = nrProfilu;
            Admin = admin;
            Blokada = blokada;
            Jezyk = jezyk;
            Skrot = skrot;
            Email = email;
            Telefon = telefon;
            PowiadomieniaEmail = powiadomieniaEmail;
            PowiadomieniaSMS = powiadomieniaSMS;
            ObslugaKontrahenta = obslugaKontrahenta;
            ObslugaArtykulu = obslugaArtykulu;
            WinLogin = winLogin;
            RaportWierz = raportWierz;
            RW_TylkoPrzeterminowane = rwTylkoPrzeterminowane;
            RW_DW = rwDW;
            RW_Temat = rwTemat;
            KodKreskowy = kodKreskowy;
            DaneDostepoweSA = daneDostepoweSA;
            DostepMiniBI = dostepMiniBI;
        }

        private const string Kolumny = "nazwisko_imie, skrot, login, haslo, nr_profilu, admin, blokada, jezyk, email, telefon, " +
            "powiadomienia_email, powiadomienia_sms, obsluga_kontrahenta, obsluga_artykulu, win_login, raport_wierz, " +
            "rw_tylko_przeterminowane, rw_dw, rw_temat, kod_kreskowy, dane_dostepowe_sa, dostep_minibi";

        /// <summary>
        /// Wartości w kolejności Kolumny, jako @p0..@p21, a na końcu (@p22) id użytkownika.
        /// </summary>
        private object[] Parametry()
        {
            // Only DaneDostepoweSA has a fallback: a null is sent as "{}". Uzyt_id is the 23rd
            // element, @p22, which only the UPDATE references.
            return new object[] { NazwiskoImie, Skrot, Login, Haslo, NrProfilu, Admin, Blokada, Jezyk, Email, Telefon,
                PowiadomieniaEmail, PowiadomieniaSMS, ObslugaKontrahenta, ObslugaArtykulu, WinLogin, RaportWierz,
                RW_TylkoPrzeterminowane, RW_DW, RW_Temat, KodKreskowy, DaneDostepoweSA ?? "{}", DostepMiniBI, Uzyt_id };
        }

        /// <summary>
        /// Dodaje użytkownika i ustawia Uzyt_id na nadany numer. Zwraca 's' gdy login jest zajęty,
        /// 'b' gdy baza odmówi zapisu, 'o' po zapisie.
        /// </summary>
        public char ZapiszUzytkownika()
        {
            try
            {
                // The INSERT references @p0 to @p21 only. The number from RETURNING replaces
                // whatever Uzyt_id held before.
                Uzyt_id = Convert.ToInt32(ZWBaza.Wartosc("INSERT INTO uzytkownicy (" + Kolumny + ") VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, " +
                    "@p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21) RETURNING uzyt_id", Parametry()));
                // This is reached only after the new id has been converted and stored.
                return 'o';
            }
            catch (PostgresException e) when (e.SqlState == PostgresErrorCodes.UniqueViolation)
            {
                // The SqlState filter turns only unique violations into 's'. Other Postgres errors
                // fall through to the next catch, because PostgresException derives from
                // NpgsqlException.
                return 's';
            }
            catch (NpgsqlException)
            {
                // Exceptions that are not Npgsql ones, such as a failed Convert, propagate to the
                // caller.
                return 'b';
            }
        }

        /// <summary>
        /// Zapisuje nowe wartości w miejsce danych użytkownika poprzedni; kody jak w ZapiszUzytkownika
        /// ('s' gdy login ma inny użytkownik).
        /// </summary>
        public char EdytujUzytkownika(CLUzytkownik poprzedni)
        {
            // The id comes from the previous object so that the WHERE matches the stored row. Any
            // id held before the call is discarded.
            Uzyt_id = poprzedni.Uzyt_id;
            // The default branch is copied so this object matches the stored row, since the UPDATE
            // does not write it.
            FiliaDomyslna_id = poprzedni.FiliaDomyslna_id;
            try
            {
                int zmienione = ZWBaza.Wykonaj("UPDATE uzytkownicy SET (" + Kolumny + ") = (@p0, @p1, @p2, @p3, @p4, @p5, @p6, " +
                    "@p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21) WHERE uzyt_id = @p22", Parametry());
                // If no row has that id, zero rows change and the result is 'b'. Exactly one
                // changed row gives 'o'.
                return zmienione == 1 ? 'o' : 'b';
            }
            catch (PostgresException e) when (e.SqlState == PostgresErrorCodes.UniqueViolation)
            {
                // Raised when the new values collide with another user's row under a unique
                // constraint.
                return 's';
            }
            catch (NpgsqlException)
            {
                return 'b';
            }
        }
    }
}
