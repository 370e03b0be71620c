/*
 * Builds dictionaries of branches keyed by filia_id from rows read through ZWBaza.Tabela. The
 * logged-in user's branches are cached in a static field and reloaded only on request. Any other
 * user's branches are read fresh on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /* Odpowiedzialność: słowniki filii (wszystkich i użytkownika) kluczowane numerem filii. */
    public static class CLListaFilii
    {
        private const string FilieUzytkownika = "SELECT f.filia_id, f.skrot, uf.uprawnienie FROM uzytkownicy_filie uf " +
            "JOIN filie f ON f.filia_id = uf.filia_id WHERE uf.uzyt_id = @p0 ORDER BY f.skrot";
        private static Dictionary<int, CLFilia> filieZalogowanego;

        /// <summary>
        /// Filie zalogowanego użytkownika; słownik jest pamiętany i odświeżany na żądanie.
        /// </summary>
        public static Dictionary<int, CLFilia> ZwrocSlownikIdFilia(bool odswiez)
        {
            // The first call loads the data even when odswiez is false. CLUzytkownik.Uzytkownik
            // must already be set, or reading Uzyt_id throws.
            if (odswiez || filieZalogowanego == null)
                filieZalogowanego = Wczytaj(FilieUzytkownika, CLUzytkownik.Uzytkownik.Uzyt_id);
            return filieZalogowanego;
        }

        public static Dictionary<int, CLFilia> ZwrocSlownikIdFilia(bool odswiez, CLUzytkownik uzytkownik)
        {
            // Only the logged-in user goes through the cache, so a refresh for that user also
            // updates the shared dictionary. Other users are never cached.
            if (CLUzytkownik.Uzytkownik != null && uzytkownik.Uzyt_id == CLUzytkownik.Uzytkownik.Uzyt_id)
                return ZwrocSlownikIdFilia(odswiez);
            return Wczytaj(FilieUzytkownika, uzytkownik.Uzyt_id);
        }

        /// <summary>
        /// Wszystkie filie, każda z uprawnieniem "F" (tak trafia filia dopiero dodawana użytkownikowi).
        /// </summary>
        public static Dictionary<int, CLFilia> ZwrocWszystkieFilie()
        {
            return Wczytaj("SELECT filia_id, skrot, 'F' AS uprawnienie FROM filie ORDER BY skrot");
        }

        private static Dictionary<int, CLFilia> Wczytaj(string sql, params object[] parametry)
        {
            var slownik = new Dictionary<int, CLFilia>();
            foreach (DataRow dr in ZWBaza.Tabela(sql, parametry).Rows)
            {
                // Convert.ToInt32 throws if filia_id is DBNull.
                var filia = new CLFilia
                {
                    FiliaId = Convert.ToInt32(dr["filia_id"]),
                    Skrot = dr["skrot"].ToString(),
                    Uprawnienie = dr["uprawnienie"].ToString()
                };
                // A second row with the same filia_id makes Add throw, so no dictionary is
                // returned.
                slownik.Add(filia.FiliaId, filia);
            }
            return slownik;
        }
    }
}
