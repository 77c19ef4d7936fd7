using System;
using System.IO;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Jeden soubor prilohy prenaseny mezi formularem a databazi (tabulka cFMSSouborVDB): jmeno,
    /// obsah, platnost a stav v seznamu priloh.
    /// </summary>
    [Serializable]
    public class OneFile
    {
        /// <summary>
        /// Pripona jmena souboru oznaceneho ke smazani (zobrazi se v seznamu priloh).
        /// </summary>
        public const string KeSmazaniText = " (ke smazání)";

        public string FileName { get; set; }
        public byte[] Data { get; set; }

        /// <summary>
        /// Obsah souboru (totez co Data).
        /// </summary>
        public byte[] Buffer
        {
            get { return this.Data; }
            set { this.Data = value; }
        }
        public DBDateTime PlatnostOd { get; set; }
        public DBDateTime PlatnostDo { get; set; }
        public OneFileStateEnum OneFileState { get; set; }

        /// <summary>
        /// Nacte soubor z disku jako novou prilohu; null, kdyz soubor neexistuje.
        /// </summary>
        public static OneFile ParseFile(string fileName)
        {
            return ParseFile(fileName, DBDateTime.Null, DBDateTime.Null);
        }

        /// <summary>
        /// Nacte soubor z disku jako novou prilohu s platnosti od-do; null, kdyz soubor neexistuje.
        /// </summary>
        public static OneFile ParseFile(string fileName, DBDateTime platnostOd, DBDateTime platnostDo)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return null;
            OneFile o = new OneFile();
            o.FileName = fileName;
            o.Data = File.ReadAllBytes(fileName);
            o.PlatnostOd = platnostOd;
            o.PlatnostDo = platnostDo;
            o.OneFileState = OneFileStateEnum.Insert;
            return o;
        }
    }
}
