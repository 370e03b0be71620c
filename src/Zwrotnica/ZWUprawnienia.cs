/*
 * Reads and writes permission profiles, per-user permissions, per-user prefixes and change history
 * through ZWBaza. Several writes go through Zmienione, which turns a database refusal into -1, so
 * their bool results mean rows were changed, or for prefixes that the database did not refuse.
 * Some methods send several statements in one Wykonaj call. History entries travel as
 * "opis=nowa|stara" strings that ZapiszHistorieZmian splits back into columns.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace SelroTro.Zwrotnica
{
    /* Odpowiedzialność: profile uprawnień, uprawnienia użytkowników, prefiksy i historia zmian. */
    public class ZWUprawnienia
    {
        /// <summary>
        /// "numer|kod" każdego uprawnienia, które ma kod.
        /// </summary>
        public List<string> ZwrocSlownikNrKodUprawnienia()
        {
            // Example: row nr 12 with kod "ABC  " gives "12|ABC"; rtrim drops the padding and rows
            // with a NULL kod are skipped.
            return ZWBaza.Tabela("SELECT nr, rtrim(kod) AS kod FROM uprawnienia WHERE kod IS NOT NULL ORDER BY nr").Rows
                .Cast<DataRow>().Select(dr => dr["nr"] + "|" + dr["kod"]).ToList();
        }

        public bool ZapiszProfilUprawnien(string nazwa)
        {
            // True only when a row was inserted; a refused insert gives -1 and so false.
            return Zmienione("INSERT INTO profile_uprawnien (nazwa) VALUES (@p0)", nazwa) > 0;
        }

        public bool EdytujProfilUprawnien(int nrProfilu, string nazwa)
        {
            // False both when no profile has nrProfilu, which changes 0 rows, and when the
            // database refuses.
            return Zmienione("UPDATE profile_uprawnien SET nazwa = @p1 WHERE nr_profilu = @p0", nrProfilu, nazwa) > 0;
        }

        /// <summary>
        /// False, gdy profil ma choć jeden użytkownik.
        /// </summary>
        public bool UsunProfilUprawnien(int nrProfilu)
        {
            // Zero rows and a refusal both give false, so the caller cannot tell them apart.
            return Zmienione("DELETE FROM profile_uprawnien WHERE nr_profilu = @p0", nrProfilu) > 0;
        }

        public void UsunUprawnieniaUzytkownika(int uzytId)
        {
            // Removes every row of the user in every branch, whatever its typ_dodania. Errors are
            // not caught here, unlike in the Zmienione methods.
            ZWBaza.Wykonaj("DELETE FROM uprawnienia_uzytkownika WHERE uzyt_id = @p0", uzytId);
        }

        /// <summary>
        /// Każdy wpis "opis=nowa|stara" to jeden wiersz historii zmian uprawnień użytkownika.
        /// </summary>
        public void ZapiszHistorieZmianUzytkownika(int uzytId, int ktoId, List<string> zmiany)
        {
            ZapiszHistorieZmian("U_UPRAWNIENIE_UZYTKOWNIK", uzytId, ktoId, zmiany);
        }

        public void ZapiszHistorieZmian(string tabela, int rekordId, int ktoId, List<string> zmiany)
        {
            var opisy = new List<string>();
            var nowe = new List<string>();
            var stare = new List<string>();
            foreach (var zmiana in zmiany)
            {
                // Splits at the first '=' and then at the first '|' after it: "ABC WAW=NIE|TAK"
                // gives opis "ABC WAW", nowa "NIE" and stara "TAK", and with no '|' stara is
                // empty. An entry without '=' makes Substring(0, -1) throw.
                int rowne = zmiana.IndexOf('=');
                var wartosci = zmiana.Substring(rowne + 1).Split(new[] { '|' }, 2);
                opisy.Add(zmiana.Substring(0, rowne));
                nowe.Add(wartosci[0]);
                stare.Add(wartosci.Length > 1 ? wartosci[1] : "");
            }
            // unnest zips the parallel arrays by position, so all rows go in one INSERT and an
            // empty list inserts nothing.
            ZWBaza.Wykonaj("INSERT INTO historia_zmian (tabela, rekord_id, uzyt_id, opis, nowa, stara) " +
                "SELECT @p0, @p1, @p2, o, n, s FROM unnest(@p3, @p4, @p5) AS t(o, n, s)",
                tabela, rekordId, ktoId, opisy.ToArray(), nowe.ToArray(), stare.ToArray());
        }

        /// <summary>
        /// Kolumny data, kto (nazwisko i imię zmieniającego), opis, nowa, stara; najnowsze pierwsze.
        /// </summary>
        public DataTable ZwrocHistorieZmian(string tabela, int rekordId)
        {
            // The LEFT JOIN keeps rows whose author is no longer in uzytkownicy, with kto empty;
            // h.id orders rows that share the same data.
            return ZWBaza.Tabela("SELECT h.data, coalesce(u.nazwisko_imie, '') AS kto, h.opis, h.nowa, h.stara FROM historia_zmian h " +
                "LEFT JOIN uzytkownicy u ON u.uzyt_id = h.uzyt_id WHERE h.tabela = @p0 AND h.rekord_id = @p1 ORDER BY h.data DESC, h.id DESC",
                tabela, rekordId);
        }

        public List<string> ZwrocUprawnieniaPrefiks(int uzytId)
        {
            return ZWBaza.Tabela("SELECT prefiks FROM uprawnienia_prefiks WHERE uzyt_id = @p0 ORDER BY prefiks", uzytId).Rows
                .Cast<DataRow>().Select(dr => dr["prefiks"].ToString()).ToList();
        }

        /// <summary>
        /// Podany zbiór prefiksów zastępuje dotychczasowy.
        /// </summary>
        public bool ZapiszUprawnieniaPrefiks(int uzytId, List<string> prefiksy)
        {
            // Comparing with >= 0 makes the result true even when both statements touch zero rows;
            // only a refusal gives false. An empty list clears all the user's prefixes.
            return Zmienione("DELETE FROM uprawnienia_prefiks WHERE uzyt_id = @p0;" +
                "INSERT INTO uprawnienia_prefiks (uzyt_id, prefiks) SELECT @p0, unnest(@p1)", uzytId, prefiksy.ToArray()) >= 0;
        }

        /// <summary>
        /// Profil, uprawnienia indywidualne i prefiksy użytkownika zUzytId zastępują te użytkownika naUzytId.
        /// </summary>
        public bool KopiujUprawnienia(int zUzytId, int naUzytId)
        {
            // Copying a user onto itself would delete its rows before reading them back, so it
            // returns true without touching the database.
            if (zUzytId == naUzytId)
                return true;
            // Zmieniony wiersz użytkownika naUzytId świadczy, że ten użytkownik istnieje.
            return Zmienione("UPDATE uzytkownicy SET nr_profilu = (SELECT nr_profilu FROM uzytkownicy WHERE uzyt_id = @p0) WHERE uzyt_id = @p1;" +
                "DELETE FROM uprawnienia_uzytkownika WHERE uzyt_id = @p1;" +
                "INSERT INTO uprawnienia_uzytkownika (uzyt_id, nr_uprawnienia, filia_id, typ_dodania) " +
                "SELECT @p1, nr_uprawnienia, filia_id, typ_dodania FROM uprawnienia_uzytkownika WHERE uzyt_id = @p0;" +
                "DELETE FROM uprawnienia_prefiks WHERE uzyt_id = @p1;" +
                "INSERT INTO uprawnienia_prefiks (uzyt_id, prefiks) SELECT @p1, prefiks FROM uprawnienia_prefiks WHERE uzyt_id = @p0",
                zUzytId, naUzytId) > 0;
        }

        /// <summary>
        /// Liczba zmienionych wierszy albo -1, gdy baza odmówi.
        /// </summary>
        private static int Zmienione(string sql, params object[] parametry)
        {
            // Only NpgsqlException is caught; any other exception propagates to the caller.
            try
            {
                return ZWBaza.Wykonaj(sql, parametry);
            }
            catch (NpgsqlException)
            {
                return -1;
            }
        }
    }
}
