/*
 * Holds shared page settings for reports: cell padding, a null-value caption, A3 and A4 sizes in
 * both orientations, and margins.
 */
using System;

namespace CYVETO.XAMLControls.Reports
{
    class RdlcConstant
    {
        /// <summary>
        /// Kept as a unit-suffixed string, unlike the centimetre numbers below.
        /// </summary>
        public static string CellPadding = "2pt";
        public static string NullValueCaption = "*******";

        //Following values are in cm
        public static Double ReportWidthLandscapeA3 = 42.0;
        /// <summary>
        /// Each landscape pair is the portrait pair with width and height swapped.
        /// </summary>
        public static Double ReportHeightLandscapeA3 = 29.73;
        public static Double ReportWidthPortraitA3 = 29.73;
        public static Double ReportHeightPortraitA3 = 42.0;

        public static Double ReportWidthLandscapeA4 = 29.73017788;
        public static Double ReportHeightLandscapeA4 = 21.02241038;
        public static Double ReportWidthPortraitA4 = 21.02241038;
        public static Double ReportHeightPortraitA4 = 29.73017788;

        /// <summary>
        /// All four margins are the same, 1.54 cm.
        /// </summary>
        public static Double ReportLeftMargin = 1.54;
        public static Double ReportRightMargin = 1.54;
        public static Double ReportTopMargin = 1.54;
        public static Double ReportBottomMargin = 1.54;
    }
}
