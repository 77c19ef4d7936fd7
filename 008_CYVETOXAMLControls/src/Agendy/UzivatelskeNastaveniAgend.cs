/*
 * Loads and saves the user's agenda-panel settings through AvClientUserConfigSingl, under keys
 * beneath SeznamAgend, keeping each setting as a '|'-separated string. NactiUzivatelskeNastaveni
 * splits the stored strings into the public properties. It also keeps the raw FormSettings,
 * TabsSettings and ModulListSettings parts in fields. UlozUzivatelskeNastaveni joins the
 * properties back and writes those kept parts unchanged, so it relies on a load having run first.
 * Between the two calls, OdeberAgenduZeZalozky and PridejAgenduDoZalozky edit the two agenda lists
 * chosen by the codes SU and UZ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.XAMLControls.Agendy
{
    public class UzivatelskeNastaveniAgend
    {
        /// <summary>
        /// Prefix of every configuration key this class reads or writes; for example, the start-up
        /// list is stored under SeznamAgend\StartUp.
        /// </summary>
        string mainNode = "SeznamAgend";

        /// <summary>
        /// Velikost zobrazení ikon u spuštěných agend.
        /// </summary>
        CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum velikostIkony;
        /// <summary>
        /// Velikost zobrazení ikon u spuštěných agend.
        /// </summary>
        public CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum VelikostIkony
        {
            get { return velikostIkony; }
            set { velikostIkony = value; }
        }
        PanelAgend.TypZobrazeni typZobrazeni;
        public PanelAgend.TypZobrazeni TypZobrazeni
        {
            get { return typZobrazeni; }
            set { typZobrazeni = value; }
        }
        TypAgendy seznamDefinovanychAgend;
        public TypAgendy SeznamDefinovanychAgend
        {
            get { return seznamDefinovanychAgend; }
            set { seznamDefinovanychAgend = value; }
        }
        string posledniVybranaZalozka;
        public string PosledniVybranaZalozka
        {
            get { return posledniVybranaZalozka; }
            set { posledniVybranaZalozka = value; }
        }

        /// <summary>
        /// Seznam rozbalených modulů.
        /// </summary>
        List<string> expandedsModuls;
        /// <summary>
        /// Seznam rozbalených modulů.
        /// </summary>
        public List<string> ExpandedsModuls
        {
            get { return expandedsModuls; }
            set { expandedsModuls = value; }
        }

        double sirkaSeznamu;
        public double SirkaSeznamu
        {
            get { return sirkaSeznamu; }
            set { sirkaSeznamu = value; }
        }

        /// <summary>
        /// Seznam GUD agend po spuštění.
        /// </summary>
        List<string> agendyPoSpusteni;
        /// <summary>
        /// Seznam GUD agend po spuštění.
        /// </summary>
        public List<string> AgendyPoSpusteni
        {
            get { return agendyPoSpusteni; }
            set { agendyPoSpusteni = value; }
        }

        /// <summary>
        /// Seznam GUD agend uživatelské záložky.
        /// </summary>
        List<string> agendyUzivatelskaZalozka;
        /// <summary>
        /// Seznam GUD agend uživatelské záložky.
        /// </summary>
        public List<string> AgendyUzivatelskaZalozka
        {
            get { return agendyUzivatelskaZalozka; }
            set { agendyUzivatelskaZalozka = value; }
        }

        /// <summary>
        /// Raw split parts from the last load. Saving writes back the parts this class does not
        /// interpret (window sizes, the first two module-list parts and the last two tab parts).
        /// These fields stay null until NactiUzivatelskeNastaveni has run, and saving before that
        /// fails on the null arrays.
        /// </summary>
        string[] formSettings;
        string[] tabsSettings;
        string[] modulListSettings;

        /// <summary>
        /// Metoda načítá uživatelská nastavení.
        /// </summary>
        public void NactiUzivatelskeNastaveni()
        {
           
            //Načtení GUD agend po spuštění.
            string startUp = AvClientUserConfigSingl.GetProperty(mainNode + @"\StartUp", "");
            // Empty entries are dropped, so 'a||b' gives [a, b] and the default empty string gives
            // an empty list.
            AgendyPoSpusteni = startUp.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            //Načtení GUD agend uživatelské záložky.
            string uzivatelskaZalozka = AvClientUserConfigSingl.GetProperty(mainNode + @"\UzivatelskaZalozka", "");
            AgendyUzivatelskaZalozka = uzivatelskaZalozka.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            //Načtení nastavení seznamu modulů.
            string modulListSetting = AvClientUserConfigSingl.GetProperty(mainNode + @"\ModulListSettings", "2|List|200");
            // The default '2|List|200' has three parts, and only the third, the width, is
            // interpreted here.
            modulListSettings = modulListSetting.Split(new char[] { '|' });
            // An empty third part falls back to 200; for example, '2|List|' gives 200 and
            // '2|List|350' gives 350.
            SirkaSeznamu = string.IsNullOrEmpty(modulListSettings[2]) ? 200 : double.Parse(modulListSettings[2]);
            //Načtení posledního vybraného listu.
            PosledniVybranaZalozka = AvClientUserConfigSingl.GetProperty(mainNode + @"\PosledniVybranaZalozka", "");
            //Načtení nastavení zobrazení ikon a záložek
            string tabsSetting = AvClientUserConfigSingl.GetProperty(mainNode + @"\TabsSettings", "1|LargeIcon|200|300");
            tabsSettings = tabsSetting.Split(new char[] { '|' });
            // Only the text '2' means large icons. Any other first part, including the default
            // '1', gives small icons, which matches the 1/2 written by the save.
            VelikostIkony = tabsSettings[0].Equals("2") ? CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velke : CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Male;
            // An unrecognised second part leaves TypZobrazeni at its previous value.
            switch (tabsSettings[1])
            {
                case "List": TypZobrazeni = PanelAgend.TypZobrazeni.Seznam; break;
                case "LargeIcon": TypZobrazeni = PanelAgend.TypZobrazeni.Ikony; break;
                case "Details": TypZobrazeni = PanelAgend.TypZobrazeni.Podrobnosti; break;
            }
            //Načtení nastavení formuláře.
            string formSetting = AvClientUserConfigSingl.GetProperty(mainNode + @"\FormSettings", "600|600|250|200|Tabs|600|600");
            formSettings = formSetting.Split(new char[] { '|' });
            // Only the fifth of the seven parts is interpreted here; an unrecognised value leaves
            // SeznamDefinovanychAgend unchanged.
            switch (formSettings[4])
            {
                case "Tabs": SeznamDefinovanychAgend = TypAgendy.Tabs; break;
                case "ListView": SeznamDefinovanychAgend = TypAgendy.ListView; break;
                case "TreeView": SeznamDefinovanychAgend = TypAgendy.TreeView; break;
            }
            //Načtení rozbalených modulů.
            string rozbaleneModuly = AvClientUserConfigSingl.GetProperty(mainNode + @"\ExpandedsModuls", "");
            // Unlike the other lists, empty entries are kept here, so an empty stored value yields
            // a list holding one empty string. That list joins back to an empty string, which the
            // save then skips writing.
            string[] rozbaleneModulyA = rozbaleneModuly.Split(new char[] { '|' });
            ExpandedsModuls = rozbaleneModulyA.ToList();
        }


        /// <summary>
        /// Metoda ukládá uživatelská nastavení.
        /// </summary>
        public void UlozUzivatelskeNastaveni()
        {
            // Nothing is written while Sys.AvTrace.BezimBezDatabaze is true.
            if (!Sys.AvTrace.BezimBezDatabaze)
            {
                // All values are collected first and then written by the single SetProperty call
                // at the end.
                PoleProSetProperty setProps = new PoleProSetProperty();
                //Uložení posledního vybraného listu.
                setProps.PridejDoPoleProSetProperty(mainNode + @"\PosledniVybranaZalozka", PosledniVybranaZalozka);
                //Uložení GUD agend po spuštění.
                string startUp = string.Join("|", AgendyPoSpusteni);
                setProps.PridejDoPoleProSetProperty(mainNode + @"\StartUp", startUp);
                //Uložení GUD agend uživatelské záložky.
                string uzivatelskaZalozka = string.Join("|", AgendyUzivatelskaZalozka);
                setProps.PridejDoPoleProSetProperty(mainNode + @"\UzivatelskaZalozka", uzivatelskaZalozka);
                //Uložení nastavení zobrazení ikon a záložek
                string velikostIkonySetting = this.VelikostIkony == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Male ? "1" : "2";
                // Stays empty if TypZobrazeni holds a value outside the three mapped cases.
                string typZobrazeniSetting = "";
                switch (this.TypZobrazeni)
                {
                    case PanelAgend.TypZobrazeni.Seznam: typZobrazeniSetting = "List"; break;
                    case PanelAgend.TypZobrazeni.Ikony: typZobrazeniSetting = "LargeIcon"; break;
                    case PanelAgend.TypZobrazeni.Podrobnosti: typZobrazeniSetting = "Details"; break;
                }
                // The third and fourth parts are copied unchanged from the last load.
                setProps.PridejDoPoleProSetProperty(mainNode + @"\TabsSettings", String.Format("{0}|{1}|{2}|{3}", velikostIkonySetting, typZobrazeniSetting, this.tabsSettings[2], this.tabsSettings[3]));
                //Uložení nastavení formuláře = velikostí.
                setProps.PridejDoPoleProSetProperty(mainNode + @"\FormSettings", String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}", this.formSettings[0], this.formSettings[1], this.formSettings[2], this.formSettings[3], this.SeznamDefinovanychAgend.ToString(), this.formSettings[5], this.formSettings[6]));
                //Uložení rozbalených modulů.
                string rozbaleneModuly = string.Join("|", ExpandedsModuls);
                // When the expanded-module list joins to an empty string, the key is not written,
                // so the previously stored value remains.
                if (!string.IsNullOrEmpty(rozbaleneModuly))
                    setProps.PridejDoPoleProSetProperty(mainNode + @"\ExpandedsModuls", rozbaleneModuly);
                //Uložení nastavení seznamu modulů.
                setProps.PridejDoPoleProSetProperty(mainNode + @"\ModulListSettings", String.Format("{0}|{1}|{2}", modulListSettings[0], modulListSettings[1], SirkaSeznamu.ToString()));
                //Uložení do pole.
                object[] poleProUlozSetProps = setProps.VratPoleProSetProperty();
                // The first two elements of the collected array are cast to string arrays and
                // passed as SetProperty's two arguments, after which
                // cXmlConfigClientCache.UlozNastaveni is called.
                AvClientUserConfigSingl.SetProperty((string[])poleProUlozSetProps[0], (string[])poleProUlozSetProps[1]);
                cXmlConfigClientCache.UlozNastaveni();
            }
        }

        /// <summary>
        /// Metoda odebírá zástupce agendy z oblíbených.
        /// </summary>
        /// <param name="modulGuid">GUID modulu.</param>
        /// <param name="agendaGuid">GUID agendy, která se má ozbírat ze zvoleného modulu.</param>
        public void OdeberAgenduZeZalozky(string modulGuid, string agendaGuid)
        {
            // SU selects the start-up list and UZ the user tab; any other code is ignored.
            // Removing a GUID that is not in the list changes nothing.
            switch (modulGuid)
            {
                case "SU": this.AgendyPoSpusteni.Remove(agendaGuid); break;
                case "UZ": this.AgendyUzivatelskaZalozka.Remove(agendaGuid); break;
            }
        }

        /// <summary>
        /// Metoda přidává zástupce agendy k oblíbeným.
        /// </summary>
        /// <param name="modulGuid">GUID modulu.</param>
        /// <param name="agendaGuid">GUID agendy, která se má přidat do zvoleného modulu.</param>
        /// <param name="popis">Popis, který se zobrazí v hlášce v případě, že již zástupce v daném modul existuje.</param>
        public void PridejAgenduDoZalozky(string modulGuid, string agendaGuid, string popis)
        {
            // Uses the same SU/UZ codes as removal, and other codes are ignored. A GUID already in
            // the chosen list raises OnlyMessageBoxException with popis appended, so this method
            // never adds a duplicate.
            switch (modulGuid)
            {
                case "SU":
                    if (!this.AgendyPoSpusteni.Contains(agendaGuid))
                        this.AgendyPoSpusteni.Add(agendaGuid);
                    else
                        throw new OnlyMessageBoxException("Záložka Po spuštění již obsahuje zástupce agendy:\n\r" + popis);
                    break;
                case "UZ":
                    if (!this.AgendyUzivatelskaZalozka.Contains(agendaGuid))
                        this.AgendyUzivatelskaZalozka.Add(agendaGuid);
                    else
                        throw new OnlyMessageBoxException("Uživatelská záložka již obsahuje zástupce agendy:\n\r" + popis);
                    break;
            }
        }

        /// <summary>
        /// Member names are stored as text in FormSettings through ToString and matched by the
        /// load's switch. Renaming a member therefore changes the stored values and stops older
        /// stored values from being recognised.
        /// </summary>
        public enum TypAgendy
        {
            Tabs,
            ListView,
            TreeView
        }
    }
}
