namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Rezim zobrazeni prvku filtru (zjednoduseny, detailni, soucasne ...), podle ktereho prvek
    /// rozmisti sve ovladaci prvky a sestavi vyraz.
    /// </summary>
    public enum FilterRezim
    {
        Simple,
        Detail,
        Zaroven,
        All,
        DetailSeVsemiVylucujicimiPolozkami,
        DHTMLForm,
        GridControl,
        GridControlToSQL,
        KompaktoveRozhrani2012,
        Uzivatelsky,
        jednoduchaStrom,
        listRezim
    }
}
