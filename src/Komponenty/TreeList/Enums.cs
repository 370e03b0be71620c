namespace SelroTro.Komponenty.TreeList
{
    public enum GridLines
    {
        None,
        Horizontal,
        Vertical,
        Both
    }

    /// <summary>
    /// Only carried by the column headers: the list does not sort.
    /// </summary>
    public enum SortDataType
    {
        Tekst,
        String
    }

    public enum NullableBoolean
    {
        Null,
        True,
        False
    }
}
