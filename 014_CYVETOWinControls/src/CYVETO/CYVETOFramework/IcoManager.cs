using System;
using System.Drawing;
using System.IO;
using System.Reflection;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Nacitani ikon (.ico) do bitmap dane velikosti: ze souboru, nebo z prostredku sestavy
    /// (jmeno "slozka.soubor.ico", napr. "univerzalni.filter.ico").
    /// </summary>
    public static class IcoManager
    {
        public enum IkonaSize
        {
            Small16 = 16,
            Medium24 = 24,
            Large32 = 32
        }

        /// <summary>
        /// Bitmapa z ikony v male velikosti (16 x 16, napr. pro polozky menu).
        /// </summary>
        public static Bitmap NavalBitmapuZIkony(string ikona)
        {
            return NavalBitmapuZIkony(ikona, IkonaSize.Small16);
        }

        public static Bitmap NavalBitmapuZIkony(string ikona, IkonaSize velikost)
        {
            return NavalBitmapuZIkony(ikona, (int)velikost);
        }

        /// <summary>
        /// Bitmapa z ikony v pozadovane velikosti; null, kdyz ikona neexistuje.
        /// </summary>
        public static Bitmap NavalBitmapuZIkony(string ikona, int velikost)
        {
            Icon ico = NactiIkonu(ikona, velikost);
            if (ico == null)
                return null;
            using (ico)
            {
                Bitmap bmp = ico.ToBitmap();
                if (bmp.Width == velikost && bmp.Height == velikost)
                    return bmp;
                Bitmap zmenena = new Bitmap(bmp, new Size(velikost, velikost));
                bmp.Dispose();
                return zmenena;
            }
        }

        /// <summary>
        /// Spoji dve ikony: druhou (ikonaNad) nakresli pres prvni.
        /// </summary>
        public static Bitmap SpojDveIkony(string ikona, string ikonaNad, int velikost)
        {
            Bitmap spodni = NavalBitmapuZIkony(ikona, velikost);
            Bitmap horni = NavalBitmapuZIkony(ikonaNad, velikost);
            if (spodni == null)
                return horni;
            if (horni != null)
            {
                using (Graphics g = Graphics.FromImage(spodni))
                    g.DrawImage(horni, 0, 0, velikost, velikost);
                horni.Dispose();
            }
            return spodni;
        }

        /// <summary>
        /// Ikona z prostredku sestavy (slozka.soubor), jinak ze souboru slozka\soubor u aplikace;
        /// kdyz neni ani jedno, vychozi ikona chyby (ErrorProvider).
        /// </summary>
        public static Icon LoadIconFromResource(string slozka, string soubor)
        {
            Icon ico = NactiZProstredku(slozka + "." + soubor, 0);
            if (ico != null)
                return ico;
            string cesta = Path.Combine(Path.Combine(Enviroment.GetAppPath(), slozka), soubor);
            if (File.Exists(cesta))
                return new Icon(cesta);
            using (System.Windows.Forms.ErrorProvider ep = new System.Windows.Forms.ErrorProvider())
                return (Icon)ep.Icon.Clone();
        }

        /// <summary>
        /// Obrazek (bmp, jpg ...) z prostredku sestavy (slozka.soubor, podslozky souboru oddelene
        /// teckou), jinak ze souboru slozka\soubor u aplikace; null, kdyz neni ani jedno.
        /// </summary>
        public static Bitmap LoadBitmapFromResource(string slozka, string soubor)
        {
            string jmeno = (slozka + "." + soubor).Replace('\\', '.').Replace('/', '.');
            Assembly asm = typeof(IcoManager).Assembly;
            foreach (string res in asm.GetManifestResourceNames())
            {
                if (res.EndsWith("." + jmeno, StringComparison.OrdinalIgnoreCase) || string.Equals(res, jmeno, StringComparison.OrdinalIgnoreCase))
                {
                    using (Stream s = asm.GetManifestResourceStream(res))
                    using (Bitmap b = new Bitmap(s))
                        return new Bitmap(b);
                }
            }
            string cesta = Path.Combine(Path.Combine(Enviroment.GetAppPath(), slozka), soubor);
            return File.Exists(cesta) ? new Bitmap(cesta) : null;
        }

        private static Icon NactiIkonu(string ikona, int velikost)
        {
            if (string.IsNullOrEmpty(ikona))
                return null;
            if (File.Exists(ikona))
                return new Icon(ikona, velikost, velikost);
            // ikona programu podle cesty (\Images\<slozka>\<ikona>, i za adresarem aplikace) je v prostredcich
            // programu pod jmenem Images.<slozka>.<ikona>
            int images = ikona.Replace('/', '\\').IndexOf("\\Images\\", StringComparison.OrdinalIgnoreCase);
            if (images >= 0)
                return NactiZProstredku(ikona.Substring(images + 1).Replace('\\', '.').Replace('/', '.'), velikost);
            return NactiZProstredku(ikona, velikost);
        }

        private static Icon NactiZProstredku(string jmeno, int velikost)
        {
            Assembly asm = typeof(IcoManager).Assembly;
            foreach (string res in asm.GetManifestResourceNames())
            {
                if (res.EndsWith("." + jmeno, StringComparison.OrdinalIgnoreCase) || string.Equals(res, jmeno, StringComparison.OrdinalIgnoreCase))
                {
                    using (Stream s = asm.GetManifestResourceStream(res))
                        return velikost > 0 ? new Icon(s, velikost, velikost) : new Icon(s);
                }
            }
            return null;
        }
    }
}
