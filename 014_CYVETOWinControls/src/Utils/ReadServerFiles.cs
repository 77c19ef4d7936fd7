using System;
using System.IO;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Utils
{
    /// <summary>
    /// Soubory na disku serveru (sablony, napovedy, texty.xml, dokumenty): stazeni do mistniho
    /// adresare, ulozeni zpet a smazani. Disk serveru je adresar aplikace; relativni adresare
    /// se berou od nej.
    /// </summary>
    public class ReadServerFiles
    {
        private static string plnaCesta(string adresar)
        {
            if (string.IsNullOrEmpty(adresar))
                return Enviroment.GetAppPath();
            if (Path.IsPathRooted(adresar))
                return adresar;
            return Path.Combine(Enviroment.GetAppPath(), adresar.TrimStart('\\', '/'));
        }

        /// <summary>
        /// Vrati cestu k souboru v mistnim adresari; je-li na disku serveru novejsi (nebo mistni
        /// chybi), nejdriv ho tam zkopiruje.
        /// </summary>
        public string ReturnLocation(string fileName, string mistniAdresar, string adresarNaServeru)
        {
            string mistni = Path.Combine(plnaCesta(mistniAdresar), fileName);
            string naServeru = Path.Combine(plnaCesta(adresarNaServeru), fileName);
            if (File.Exists(naServeru) && !string.Equals(Path.GetFullPath(mistni), Path.GetFullPath(naServeru), StringComparison.OrdinalIgnoreCase)
                && (!File.Exists(mistni) || File.GetLastWriteTimeUtc(naServeru) > File.GetLastWriteTimeUtc(mistni)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(mistni));
                FileUtils.OdstranROAtribut(mistni);
                File.Copy(naServeru, mistni, true);
            }
            return mistni;
        }

        public bool FileExistOnServerDisk(string fileName, string adresarNaServeru)
        {
            return File.Exists(Path.Combine(plnaCesta(adresarNaServeru), fileName));
        }

        /// <summary>
        /// Zkopiruje soubor z disku serveru do adresare cilovyAdresar (prepise ho).
        /// </summary>
        public void CopyFile(string fileName, string cilovyAdresar, string adresarNaServeru)
        {
            Directory.CreateDirectory(cilovyAdresar);
            File.Copy(Path.Combine(plnaCesta(adresarNaServeru), fileName), Path.Combine(cilovyAdresar, fileName), true);
        }

        /// <summary>
        /// Ulozi mistni soubor mistniAdresar\fileName na disk serveru pod jmenem jmenoNaServeru;
        /// se smazatMistni se mistni soubor potom smaze.
        /// </summary>
        public void SaveToServerDisk(string fileName, string jmenoNaServeru, string mistniAdresar, string adresarNaServeru, bool smazatMistni)
        {
            string zdroj = Path.Combine(mistniAdresar, fileName);
            string cil = Path.Combine(plnaCesta(adresarNaServeru), string.IsNullOrEmpty(jmenoNaServeru) ? fileName : jmenoNaServeru);
            if (!string.Equals(Path.GetFullPath(zdroj), Path.GetFullPath(cil), StringComparison.OrdinalIgnoreCase))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(cil));
                FileUtils.OdstranROAtribut(cil);
                File.Copy(zdroj, cil, true);
                if (smazatMistni)
                    File.Delete(zdroj);
            }
        }

        /// <summary>
        /// Ulozi soubor (plna cesta) do adresare serveru, ktery se nemaze (Enviroment.AdresarKterySeNemaze),
        /// pod jmenem jmenoNaServeru do podadresare; bez prepsat existujici soubor nechava.
        /// </summary>
        public void SaveToServerDiskToNemazat(string fullFileName, string jmenoNaServeru, string podadresar, bool prepsat)
        {
            string adresar = plnaCesta(Enviroment.AdresarKterySeNemaze);
            if (!string.IsNullOrEmpty(podadresar))
                adresar = Path.Combine(adresar, podadresar);
            string cil = Path.Combine(adresar, string.IsNullOrEmpty(jmenoNaServeru) ? Path.GetFileName(fullFileName) : jmenoNaServeru);
            if (string.Equals(Path.GetFullPath(fullFileName), Path.GetFullPath(cil), StringComparison.OrdinalIgnoreCase))
                return;
            if (File.Exists(cil) && !prepsat)
                return;
            Directory.CreateDirectory(adresar);
            FileUtils.OdstranROAtribut(cil);
            File.Copy(fullFileName, cil, true);
        }

        public void DeleteFromServerDiskFullFileName(string fullFileName)
        {
            if (File.Exists(fullFileName))
            {
                FileUtils.OdstranROAtribut(fullFileName);
                File.Delete(fullFileName);
            }
        }
    }
}
