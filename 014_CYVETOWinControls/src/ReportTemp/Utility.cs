using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CYVETO.WinControls.ReportTemp
{
    /// <summary>
    /// Pomocne upravy textu filtru sestav pro zobrazeni uzivateli.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Datum v apostrofech (napr. '2006-11-15' z Cast(... as datetime)) prepise do ceskeho zapisu
        /// bez apostrofu (15.11.2006 0:00:00; nulovy cas pak odrizne volajici). Jine texty nemeni.
        /// </summary>
        public static string UpravDatumFiltru(string vyraz)
        {
            if (vyraz == null)
                return null;
            CultureInfo cs = new CultureInfo("cs-CZ");
            return Regex.Replace(vyraz, "'([^']*)'", m =>
            {
                DateTime datum;
                if (DateTime.TryParseExact(m.Groups[1].Value, new string[] { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out datum)
                    || DateTime.TryParse(m.Groups[1].Value, cs, DateTimeStyles.None, out datum))
                    return datum.ToString(cs);
                return m.Value;
            });
        }
    }
}
