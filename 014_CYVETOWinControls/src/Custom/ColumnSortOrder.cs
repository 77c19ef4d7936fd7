namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Smer trideni sloupce seznamu (SetSortOrder). Hodnoty odpovidaji DevExpress.Data.ColumnSortOrder,
    /// na ktery je AvROGrid prevadi pretypovanim; dalsi jmena jsou jine zapisy tehoz.
    /// </summary>
    public enum ColumnSortOrder
    {
        None = 0,
        Ascending = 1,
        Descending = 2,
        nesetrideny = None,
        vzestupne = Ascending,
        ascending = Ascending,
        Asc = Ascending
    }
}
