/*
 * Writes a string to a new .txt file in a subfolder of the user's Templates folder, then opens
 * that file with Process.Start.
 */
using System;
using System.Diagnostics ;
using System.IO ;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Utils
{
    public class LogPreview
    {
        public LogPreview()
        {
        }

        /// <summary>
        /// zobrazi retezec v defaultni app pro OS pro prohlizeni .txt
        /// </summary>
        /// <param name="retezec"></param>
        /// <param name="fileName">jmeno souboru bez cesty</param>
        public static void Show(string retezec, string fileName)
        {
            string userTemplates = Environment.GetFolderPath(Environment.SpecialFolder.Templates);
            string tempDir = userTemplates + @"\LanbeVanTemp\";

            if (!Directory.Exists(tempDir))
                Directory.CreateDirectory(tempDir);

            int i = 1;
            string tempFile = tempDir + fileName + ".txt";

            // Existing files are never overwritten. If protokol.txt is present, the name becomes
            // protokol_1.txt, then protokol_2.txt, and so on until a free name is found.
            while (File.Exists(tempFile))
            {
                tempFile = tempDir + fileName + "_" + i.ToString() + ".txt";
                i ++;
            }

            // The writer is closed before Process.Start, so the text is flushed to the file before
            // it is opened.
            StreamWriter sw = File.CreateText(tempFile);
            sw.Write(retezec);            
            sw.Close();

            Process.Start(tempFile);
        }

        public static void Show(string retezec)
        {
            Show(retezec, "protokol");
        }
    }
}
