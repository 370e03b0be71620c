using System.Data;
using System.Linq;
using Npgsql;

namespace SelroTro.Zwrotnica
{
    /* Odpowiedzialność: odczyt i usuwanie użytkowników oraz zapis ich filii. */
    public class ZWUzytkownik
    {
        /// <summary>
        /// Użytkownicy (kolumny tabeli uzytkownicy) według nazwiska; typ 'W' to wszyscy (innego
        /// typu nikt nie podaje), aktywni pomija zablokowanych.
        /// </summary>
        public DataTable ZwrocUzytkownikow(char typ, bool aktywni)
        {
            return ZWBaza.Tabela("SELECT * FROM uzytkownicy WHERE NOT (@p0 AND blokada) ORDER BY nazwisko_imie, uzyt_id", aktywni);
        }

        /// <summary>
        /// False, gdy użytkownika nie ma albo zależą od niego inne rekordy (np. obsługiwani kontrahenci).
        /// </summary>
        public bool UsunUzytkownika(int uzytId)
        {
            try
            {
                return ZWBaza.Wykonaj("DELETE FROM uzytkownicy WHERE uzyt_id = @p0", uzytId) > 0;
            }
            catch (PostgresException e) when (e.SqlState == PostgresErrorCodes.ForeignKeyViolation)
            {
                return false;
            }
        }

        public bool SprawdzObslugeKontrahetow(int uzytId)
        {
            return (bool)ZWBaza.Wartosc("SELECT EXISTS (SELECT 1 FROM kontrahenci WHERE opiekun_id = @p0)", uzytId);
        }

        /// <summary>
        /// Zastępuje filie użytkownika podanymi ("FiliaId|Uprawnienie") i ustawia filię domyślną.
        /// </summary>
        public bool ZapiszFilieDlaUzytkownika(string[] filie, int uzytId, int domyslnaId)
        {
            var rekordy = filie.Select(f => f.Split('|')).ToArray();
            try
            {
                ZWBaza.Wykonaj("DELETE FROM uzytkownicy_filie WHERE uzyt_id = @p0;" +
                    "INSERT INTO uzytkownicy_filie (uzyt_id, filia_id, uprawnienie) SELECT @p0, f, u FROM unnest(@p1, @p2) AS t(f, u);" +
                    "UPDATE uzytkownicy SET filia_domyslna_id = @p3 WHERE uzyt_id = @p0",
                    uzytId, rekordy.Select(r => int.Parse(r[0])).ToArray(), rekordy.Select(r => r[1]).ToArray(), domyslnaId);
                return true;
            }
            catch (NpgsqlException)
            {
                return false;
            }
        }
    }
}
