using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using CYVETO.Sestavy;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Pomocne prevody pro sestavy.
    /// </summary>
    public static class RDUtils
    {
        /// <summary>
        /// Prevede pole bajtu (napr. md5 hash) na retezec hexadecimalnich cislic, dve na bajt.
        /// </summary>
        public static string ByteArrayToString(byte[] pole)
        {
            StringBuilder sb = new StringBuilder(pole.Length * 2);
            foreach (byte b in pole)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Pismo prvku formularove sestavy ulozene navrharem FenriRex jako "rodina|velikost|tucne|kurziva"
        /// (napr. "Arial|10|1|0"; velikost v bodech, 1 = zapnuto). Jiny zapis da vychozi pismo Arial 8.
        /// </summary>
        public static Font ConvertFromStringToFont(DBString font)
        {
            string[] casti = font.IsNull ? new string[0] : font.ToString().Split('|');
            float velikost;
            if (casti.Length != 4 || !float.TryParse(casti[1], NumberStyles.Float, CultureInfo.InvariantCulture, out velikost) || velikost <= 0)
                return new Font("Arial", 8);
            FontStyle styl = FontStyle.Regular;
            if (casti[2] == "1") styl |= FontStyle.Bold;
            if (casti[3] == "1") styl |= FontStyle.Italic;
            return new Font(casti[0], velikost, styl);
        }

        /// <summary>
        /// Barva ulozena navrharem FenriRex jako cele cislo ARGB (Color.ToArgb); jako navrhar bere
        /// necitelnou hodnotu za cernou.
        /// </summary>
        public static Color ConvertFromStringToColor(DBString barva)
        {
            int argb;
            if (barva.IsNull || !int.TryParse(barva.ToString(), out argb))
                return Color.Black;
            return Color.FromArgb(argb);
        }

        /// <summary>
        /// Ohraniceni ulozene navrharem FenriRex jako "barva ARGB|styl|sirka|levy|pravy|horni|dolni"
        /// (napr. "-16777216|Solid|1|1|1|1|1"); strana s 0 se nekresli (styl None).
        /// </summary>
        public static GeneralReportRdlc.Borders ConvertFromStringToBorder(string ohraniceni)
        {
            GeneralReportRdlc.Borders borders = new GeneralReportRdlc.Borders();
            string[] casti = (ohraniceni ?? "").Split('|');
            if (casti.Length < 3)
                return borders;

            GeneralReportRdlc.Border spolecne = new GeneralReportRdlc.Border();
            int argb;
            if (int.TryParse(casti[0], out argb)) spolecne.Color = Color.FromArgb(argb);
            GeneralReportRdlc.BorderStyle styl;
            if (Enum.TryParse(casti[1], true, out styl)) spolecne.Style = styl;
            double sirka;
            if (double.TryParse(casti[2], NumberStyles.Float, CultureInfo.InvariantCulture, out sirka)) spolecne.Width = sirka;
            borders.Border = spolecne;

            GeneralReportRdlc.Border[] strany = new GeneralReportRdlc.Border[4];
            for (int i = 0; i < strany.Length; i++)
            {
                strany[i] = new GeneralReportRdlc.Border();
                strany[i].Color = spolecne.Color;
                strany[i].Width = spolecne.Width;
                strany[i].Style = (casti.Length > 3 + i && casti[3 + i] == "0") ? GeneralReportRdlc.BorderStyle.None : spolecne.Style;
            }
            borders.LeftBorder = strany[0];
            borders.RightBorder = strany[1];
            borders.TopBorder = strany[2];
            borders.BottomBorder = strany[3];
            return borders;
        }

        /// <summary>
        /// Nastavi oddilum sestavy vzhled ze stylu (cRDReportDefinitionStyleSekce, radek na oddil): sekce je jmeno
        /// vlastnosti GeneralReportRdlc.Sections, font, barvaTextu, barvaPozadi a ohraniceni maji zapis jako prvky
        /// formularove sestavy. Prazdny sloupec necha oddilu jeho dosavadni vzhled.
        /// </summary>
        public static void ApplyStyleToGeneralReportRdlc(GeneralReportRdlc generalReportRdlc, DBGuid styleId)
        {
            DataTable sekce = CYVETODataCommunication.GetDataTableFromDataStore("cRDReportDefinitionStyleSekce", Session.Current.ID,
                new CYVETODataCommunication.CYVETODataProviderParameters("cRDReportDefinitionStyle_id", styleId));
            foreach (DataRow dr in sekce.Rows)
            {
                System.Reflection.PropertyInfo vlastnost = typeof(GeneralReportRdlc.Sections).GetProperty(dr["sekce"].ToString());
                GeneralReportRdlc.Section section = vlastnost == null ? null : vlastnost.GetValue(generalReportRdlc.ReportSections, null) as GeneralReportRdlc.Section;
                if (section == null)
                    continue;
                DBString font = dr["font"].ToString();
                DBString barvaTextu = dr["barvaTextu"].ToString();
                DBString barvaPozadi = dr["barvaPozadi"].ToString();
                DBString ohraniceni = dr["ohraniceni"].ToString();
                if (!font.IsNull) section.Font = ConvertFromStringToFont(font);
                if (!barvaTextu.IsNull) section.TextColor = ConvertFromStringToColor(barvaTextu);
                if (!barvaPozadi.IsNull) section.BackgroundColor = ConvertFromStringToColor(barvaPozadi);
                if (!ohraniceni.IsNull) section.Borders = ConvertFromStringToBorder(ohraniceni.ToString());
            }
        }
    }
}
