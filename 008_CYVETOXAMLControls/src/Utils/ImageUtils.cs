using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Prevody obrazku z WinForms (System.Drawing) do WPF a nacitani ikon z adresare aplikace.
    /// </summary>
    public static class ImageUtils
    {
        /// <summary>
        /// Prevede obrazek System.Drawing na WPF BitmapSource pres pametovy proud v danem formatu
        /// (formaty bez kodeku, napr. Icon, ulozi GDI+ jako PNG).
        /// </summary>
        public static BitmapSource BitmapSourceFromImage(System.Drawing.Image img, ImageFormat format)
        {
            if (img == null)
                return null;
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, format);
                ms.Position = 0;
                BitmapImage bi = new BitmapImage();
                bi.BeginInit();
                bi.CacheOption = BitmapCacheOption.OnLoad;
                bi.StreamSource = ms;
                bi.EndInit();
                bi.Freeze();
                return bi;
            }
        }

        public static BitmapSource ToBitmapSource(System.Drawing.Bitmap bmp)
        {
            return BitmapSourceFromImage(bmp, ImageFormat.Png);
        }

        /// <summary>
        /// Nacte obrazek (ikonu v pozadovane velikosti) podle cesty relativni k adresari aplikace.
        /// Neexistujici soubor vrati null.
        /// </summary>
        public static ImageSource LoadImageSourceFromDll(string cesta, int velikost)
        {
            string plnaCesta = Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), cesta.Replace('/', Path.DirectorySeparatorChar));
            if (!File.Exists(plnaCesta))
                return null;
            if (plnaCesta.EndsWith(".ico", StringComparison.OrdinalIgnoreCase))
            {
                using (System.Drawing.Icon ikona = new System.Drawing.Icon(plnaCesta, velikost, velikost))
                using (System.Drawing.Bitmap bmp = ikona.ToBitmap())
                    return ToBitmapSource(bmp);
            }
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.CacheOption = BitmapCacheOption.OnLoad;
            bi.UriSource = new Uri(plnaCesta);
            bi.EndInit();
            bi.Freeze();
            return bi;
        }
    }
}
