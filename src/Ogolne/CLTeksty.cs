/*
 * Names the komunikaty numbers used by this module, so callers cast a value to int for
 * CLKomunikaty.ZwrocTekst.
 */
namespace SelroTro.Ogolne
{
    /// <summary>
    /// Numbers of the texts in the komunikaty table.
    /// </summary>
    public enum CLTeksty
    {
        Zamknij = 109,
        NazwIImie = 327,
        Email = 330,
        Telefon = 331,
        Login = 333,
        NazwaProfil = 336,
        ProfilNieZapisany = 380,
        /// <summary>
        /// A value with no matching row shows as the number in braces, for example {2004}.
        /// </summary>
        Wszyscy = 2001,
        Aktywni = 2002,
        Historia = 2003,
        Odswiez = 2004,
        NieZapisanoUprawnieniaUzytkownik = 2005,
        ProfilyNieUsuniety = 2006,
        UsunProfilUprawnienPytanie = 2007,
        UsunUzytkownika = 2008,
        UzytkownikNieUsunietyZależności = 2009,
        ZapisanoInformacjaUprawnienia = 2010,
        ZapisanoUprawnieniaUzytkownik = 2011
    }
}
