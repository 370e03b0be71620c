/*
 * Caches the map from profile number to profile name, loaded on first use. A refresh builds a new
 * dictionary and then swaps it in, so callers holding the old one keep its contents.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelroTro.Zwrotnica;

namespace SelroTro.ObiektyDanych
{
    /* Odpowiedzialność: pamiętany słownik profili uprawnień (numer -> nazwa). */
    public static class ProfileUprawnien
    {
        private static Dictionary<int, string> profile;

        public static Dictionary<int, string> ZwrocProfileUprawnien()
        {
            if (profile == null)
                OdswiezProfileUprawnien();
            return profile;
        }

        public static void OdswiezProfileUprawnien()
        {
            var slownik = new Dictionary<int, string>();
            // A repeated nr_profilu makes Add throw before the swap, so the previous cache stays
            // in place.
            foreach (DataRow dr in ZWBaza.Tabela("SELECT nr_profilu, nazwa FROM profile_uprawnien ORDER BY nr_profilu").Rows)
                slownik.Add(Convert.ToInt32(dr["nr_profilu"]), dr["nazwa"].ToString());
            profile = slownik;
        }
    }
}
