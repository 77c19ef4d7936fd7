using System;

namespace CYVETO.WinControls.Report
{
    /// <summary>
    /// Definice trideni sestavy: sloupce v databazi a jejich popisy pro uzivatele (paralelni pole)
    /// a UID (procedura sestavy), pod kterym se trideni uklada.
    /// </summary>
    public class cDefiniceSortovani
    {
        public string[] ColumnNames { get; set; }
        public string[] Names { get; set; }
        public string UID { get; set; }
    }
}
