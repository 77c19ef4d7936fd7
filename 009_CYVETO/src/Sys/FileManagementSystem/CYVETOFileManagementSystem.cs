using System;
using System.Diagnostics;
using System.IO;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Prilohy ulozene v databazi (cFMSSouborVDB): vlozeni a nahrada souboru, nahled a ulozeni na disk.
    /// </summary>
    public static class CYVETOFileManagementSystem
    {
        /// <summary>
        /// Ulozi soubor o jako novou prilohu zaznamu baseObjekt; vraci ulozenou prilohu.
        /// </summary>
        public static object SaveNewFile(SmallBaseObject baseObjekt, OneFile o)
        {
            cFMSSouborVDB soubor = new cFMSSouborVDB(Session.Current.ID);
            soubor.CObjectID = baseObjekt.ID;
            soubor.VazbaNaObjekt = baseObjekt.SQLObjectName;
            naplnZOneFile(soubor, o);
            soubor.ID = soubor.ClientSave();
            return soubor;
        }

        /// <summary>
        /// Nahradi prilohu id souborem o; bez obsahu souboru (o.Data == null) zmeni jen platnost.
        /// </summary>
        public static void OverrideExistingFile(SmallBaseObject baseObjekt, string id, OneFile o)
        {
            cFMSSouborVDB soubor = (cFMSSouborVDB)new cFMSSouborVDB(Session.Current.ID).ClientLoad(id);
            naplnZOneFile(soubor, o);
            soubor.ClientSave();
        }

        private static void naplnZOneFile(cFMSSouborVDB soubor, OneFile o)
        {
            if (o.Data != null)
            {
                soubor.NazevSouboru = Path.GetFileName(o.FileName);
                soubor.Data = o.Data;
            }
            soubor.PlatnostOd = o.PlatnostOd;
            soubor.PlatnostDo = o.PlatnostDo;
        }

        /// <summary>
        /// Zapise prilohu id do docasne slozky a otevre ji programem prirazenym k jeji pripone (pod Mono pres xdg-open).
        /// vazbaNaObjekt je objekt (SQLObjectName), ke kteremu priloha patri.
        /// </summary>
        public static void ShowPreview(string id, string vazbaNaObjekt)
        {
            cFMSSouborVDB soubor = (cFMSSouborVDB)new cFMSSouborVDB(Session.Current.ID).ClientLoad(id);
            string slozka = Path.Combine(Path.GetTempPath(), "CYVETO_FMS", id);
            Directory.CreateDirectory(slozka);
            string cesta = Path.Combine(slozka, soubor.NazevSouboru.ToString());
            File.WriteAllBytes(cesta, soubor.Data ?? new byte[0]);
            // na Unixu otevre soubor xdg-open programem prirazenym k jeho typu, jinde Process.Start
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", "\"" + cesta + "\"");
            else
                Process.Start(cesta);
        }

        /// <summary>
        /// Nabidne ulozeni prilohy id na disk pod jejim jmenem; zruseni dialogu nic neulozi.
        /// </summary>
        public static void SaveFileHDD(string id)
        {
            cFMSSouborVDB soubor = (cFMSSouborVDB)new cFMSSouborVDB(Session.Current.ID).ClientLoad(id);
            Microsoft.Win32.SaveFileDialog fd = new Microsoft.Win32.SaveFileDialog();
            fd.FileName = soubor.NazevSouboru.ToString();
            if (fd.ShowDialog() == true)
                File.WriteAllBytes(fd.FileName, soubor.Data ?? new byte[0]);
        }
    }
}
