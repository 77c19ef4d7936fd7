/*
 * Writes a device-independent bitmap to an image file, given as pointers to its header and to its
 * pixel data. SaveDIBAs asks the user for a file name. Save creates the target directory and picks
 * the encoder from the file extension. vytvorBitmapu copies the header values, the palette and the
 * pixel rows into a GDI+ Bitmap. Both pointers are only read; unsupported formats throw
 * NotSupportedException.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CYVETO.WinControls.GdiPlusLib
{
    /// <summary>
    /// Ulozeni obrazku DIB (hlavicka BITMAPINFOHEADER a pixely) do souboru; format podle pripony.
    /// </summary>
    public static class Gdip
    {
        /// <summary>
        /// Zepta se uzivatele na soubor (vychozi jmeno picname) a obrazek do nej ulozi; false pri zruseni.
        /// </summary>
        public static bool SaveDIBAs(string picname, IntPtr bminfo, IntPtr pixdat)
        {
            using (SaveFileDialog sd = new SaveFileDialog())
            {
                sd.FileName = picname;
                sd.Title = "Uložit obrázek";
                sd.Filter = "JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|TIFF (*.tif)|*.tif|BMP (*.bmp)|*.bmp|GIF (*.gif)|*.gif";
                // A cancelled dialog returns false and writes nothing.
                if (sd.ShowDialog() != DialogResult.OK)
                    return false;
                return Save(sd.FileName, bminfo, pixdat);
            }
        }

        /// <summary>
        /// Ulozi obrazek do souboru (adresar se zalozi).
        /// </summary>
        public static bool Save(string fileName, IntPtr bminfo, IntPtr pixdat)
        {
            // Save either returns true or throws. The bitmap is disposed once it has been encoded.
            using (Bitmap obrazek = vytvorBitmapu(bminfo, pixdat))
            {
                // A bare file name has no directory part, so directory creation is skipped.
                string adresar = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(adresar))
                    Directory.CreateDirectory(adresar);
                obrazek.Save(fileName, formatPodlePripony(fileName));
            }
            return true;
        }

        private static ImageFormat formatPodlePripony(string fileName)
        {
            // A missing or unknown extension falls back to JPEG, which also covers ".jpg".
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".png":
                    return ImageFormat.Png;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                case ".bmp":
                    return ImageFormat.Bmp;
                case ".gif":
                    return ImageFormat.Gif;
                default:
                    return ImageFormat.Jpeg;
            }
        }

        /// <summary>
        /// Prevede nekomprimovany DIB (1, 8, 24 nebo 32 bitu na bod; radky zarovnane na 4 bajty, kladna
        /// vyska = radky odspodu) na bitmapu.
        /// </summary>
        private static Bitmap vytvorBitmapu(IntPtr bminfo, IntPtr pixdat)
        {
            // These are the standard BITMAPINFOHEADER offsets: header size, width, height, bit
            // count, compression and colours used. The header size also marks where the palette
            // begins.
            int hlavicka = Marshal.ReadInt32(bminfo, 0);
            int sirka = Marshal.ReadInt32(bminfo, 4);
            int vyska = Marshal.ReadInt32(bminfo, 8);
            int bity = Marshal.ReadInt16(bminfo, 14);
            int komprese = Marshal.ReadInt32(bminfo, 16);
            int barev = Marshal.ReadInt32(bminfo, 32);
            // Only compression 0, uncompressed RGB, can be copied row by row.
            if (komprese != 0)
                throw new NotSupportedException("Komprimovaný obrázek DIB nelze uložit.");

            PixelFormat format;
            switch (bity)
            {
                case 1: format = PixelFormat.Format1bppIndexed; break;
                case 8: format = PixelFormat.Format8bppIndexed; break;
                case 24: format = PixelFormat.Format24bppRgb; break;
                case 32: format = PixelFormat.Format32bppRgb; break;
                default: throw new NotSupportedException("Obrázek s " + bity + " bity na bod nelze uložit.");
            }
            // A positive height means rows are stored bottom-up; a negative height means top-down.
            bool odspodu = vyska > 0;
            vyska = Math.Abs(vyska);
            // Source rows are padded to 4 bytes. Example: width 10 at 24 bits gives 240 + 31 =
            // 271, masked to 256 bits, which is 32 bytes per row.
            int radek = ((sirka * bity + 31) & ~31) >> 3;
            Bitmap bmp = new Bitmap(sirka, vyska, format);

            if (bity <= 8)
            {
                ColorPalette paleta = bmp.Palette;
                // A colours-used value of 0 means a full palette, 2 entries at 1 bit or 256 at 8
                // bits. Each entry is read as a little-endian int of blue, green, red and a spare
                // byte, so red sits in bits 16-23.
                int pocet = barev == 0 ? 1 << bity : barev;
                for (int i = 0; i < pocet && i < paleta.Entries.Length; i++)
                {
                    int rgb = Marshal.ReadInt32(bminfo, hlavicka + i * 4);
                    paleta.Entries[i] = Color.FromArgb((rgb >> 16) & 0xFF, (rgb >> 8) & 0xFF, rgb & 0xFF);
                }
                // Bitmap.Palette returns a copy, so the edited palette only takes effect when
                // assigned back.
                bmp.Palette = paleta;
            }

            BitmapData data = bmp.LockBits(new Rectangle(0, 0, sirka, vyska), ImageLockMode.WriteOnly, format);
            try
            {
                byte[] buffer = new byte[radek];
                for (int y = 0; y < vyska; y++)
                {
                    // Bottom-up sources are read from the last row upward so the output is not
                    // flipped.
                    int zdroj = odspodu ? vyska - 1 - y : y;
                    Marshal.Copy(new IntPtr(pixdat.ToInt64() + (long)zdroj * radek), buffer, 0, radek);
                    // At most the smaller of source row and destination stride is copied, which
                    // keeps a padded destination row from being overrun.
                    Marshal.Copy(buffer, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), Math.Min(radek, Math.Abs(data.Stride)));
                }
            }
            finally
            {
                // The bits are unlocked even if a copy throws.
                bmp.UnlockBits(data);
            }
            return bmp;
        }
    }
}
