namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Smer razeni sloupce v ORDER BY. Volajici pouzivaji vice zapisu tehoz smeru; kazdy zapis je
    /// stejna hodnota (Asc nebo Desc), takze porovnani s kterymkoli z nich funguje stejne.
    /// </summary>
    public enum CYVETOOrderByAscDescEnum
    {
        Asc = 0,
        ASC = Asc,
        asc = Asc,
        Ascending = Asc,
        OrderByAsc = Asc,
        ASCorNONE = Asc,
        Desc = 1,
        DESC = Desc,
        desc = Desc,
        Descending = Desc,
        OrderByDesc = Desc,
    }
}
