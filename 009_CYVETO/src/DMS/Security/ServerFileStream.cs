using System;
using System.IO;
using CYVETO.CYVETOFramework;

namespace CYVETO.DMS.Security
{
    /// <summary>
    /// Prenos souboru mezi klientem a uloziste souboru serveru (slozka ServerFileStream v docasne
    /// slozce aplikace). Treti parametr WriteFileToClient volajici predava true i false; co ridi,
    /// z volajicich nelze poznat.
    /// </summary>
    public static class ServerFileStream
    {
        private static string slozkaServeru()
        {
            string slozka = Path.Combine(Enviroment.GetTempPath(), "ServerFileStream");
            Directory.CreateDirectory(slozka);
            return slozka;
        }

        /// <summary>
        /// Zapise klientsky soubor fileSource na server pod jmenem fileName; vraci cestu na serveru.
        /// </summary>
        public static string WriteFileToServer(string fileName, ServerFileStreamFileMode mode, string fileSource)
        {
            string cil = Path.Combine(slozkaServeru(), Path.GetFileName(fileName));
            zapis(fileSource, cil, mode);
            return cil;
        }

        /// <summary>
        /// Zapise soubor serveru fileName ke klientovi jako clientFileName; vraci cestu u klienta.
        /// </summary>
        public static string WriteFileToClient(string fileName, string clientFileName, bool priznak, ServerFileStreamFileMode mode)
        {
            string cil = Path.GetFullPath(clientFileName);
            zapis(Path.Combine(slozkaServeru(), Path.GetFileName(fileName)), cil, mode);
            return cil;
        }

        private static void zapis(string zdroj, string cil, ServerFileStreamFileMode mode)
        {
            using (FileStream vstup = File.OpenRead(zdroj))
            using (FileStream vystup = new FileStream(cil, FileMode.CreateNew))
                vstup.CopyTo(vystup);
        }
    }
}
