namespace SelroTro.ModulBazowy
{
    /// <summary>
    /// Numbers of the modules' names and descriptions in the komunikaty table.
    /// </summary>
    public enum CLModuly
    {
        Uzytkownicy = 2101,
        Uzytkownicy_opis = 2102
    }
}
