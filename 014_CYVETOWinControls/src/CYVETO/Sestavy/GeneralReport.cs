using System;

namespace CYVETO.Sestavy
{
    /// <summary>
    /// Nastaveni obecne sestavy ze seznamu (sloupce, filtr a trideni seznamu, soucty, ramecky a mrizka).
    /// Hodnotovy typ: volajici si ho z definice sestavy vezme, zmeni a zase vrati.
    /// </summary>
    [Serializable]
    public struct GeneralReport
    {
        public string[,] GridDataSetting { get; set; }
        public string GridDataFilter { get; set; }
        public string GridDataSort { get; set; }
        public string AgendaDataFilter { get; set; }
        public string[] SummaryFields { get; set; }
        public bool GridShowAllColumns { get; set; }
        public bool ShowReportFrames { get; set; }
        public bool ShowReportGrid { get; set; }
    }
}
