using System;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Rozmery generovanych RDLC sestav (v jednotkach sirky sloupcu, na vysku je pro sloupce 500).
    /// </summary>
    public static class RdlcConstant
    {
        /// <summary>
        /// Sirka sloupce stare a nove hodnoty v tisku historie na vysku: ze 500 zbude po sloupcich
        /// vlastnost (70), cas (50), uzivatel (60) a zastupovany uzivatel (60) 260 na oba sloupce.
        /// </summary>
        public static int HistoryFieldPortraitWidth = 130;

        /// <summary>
        /// Rozmery stranek a okraje v cm pro navrhar formularovych sestav; ctene z konstant, se kterymi
        /// generator RDLC (CYVETO.XAMLControls.Reports.RdlcConstant) sestavu vytvari.
        /// </summary>
        public static Double ReportWidthLandscapeA3 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportWidthLandscapeA3; } }
        public static Double ReportHeightLandscapeA3 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportHeightLandscapeA3; } }
        public static Double ReportWidthPortraitA3 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportWidthPortraitA3; } }
        public static Double ReportHeightPortraitA3 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportHeightPortraitA3; } }
        public static Double ReportWidthLandscapeA4 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportWidthLandscapeA4; } }
        public static Double ReportHeightLandscapeA4 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportHeightLandscapeA4; } }
        public static Double ReportWidthPortraitA4 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportWidthPortraitA4; } }
        public static Double ReportHeightPortraitA4 { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportHeightPortraitA4; } }
        public static Double ReportLeftMargin { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportLeftMargin; } }
        public static Double ReportRightMargin { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportRightMargin; } }
        public static Double ReportTopMargin { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportTopMargin; } }
        public static Double ReportBottomMargin { get { return CYVETO.XAMLControls.Reports.RdlcConstant.ReportBottomMargin; } }
    }
}
