using System.IO;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Pomucky pro soubory.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// Odstrani ze souboru atribut jen pro cteni (pred prepsanim); neexistujici soubor preskoci.
        /// </summary>
        public static void OdstranROAtribut(string soubor)
        {
            if (!File.Exists(soubor))
                return;
            FileAttributes atributy = File.GetAttributes(soubor);
            if ((atributy & FileAttributes.ReadOnly) != 0)
                File.SetAttributes(soubor, atributy & ~FileAttributes.ReadOnly);
        }
    }
}
