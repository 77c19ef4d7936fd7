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
    }
}
