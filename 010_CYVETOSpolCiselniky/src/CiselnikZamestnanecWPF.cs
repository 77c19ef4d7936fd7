/*
 * Configures an employee picker over cZamestnanecCiselnik. Callers narrow it either with extra
 * parameters sent to the data source through PridejAdditionalParms and SmazAdditionalParms, or
 * with SQL text in Where. The key, fields, columns and Init are set in InitializeFromMDA rather
 * than in the constructors. Assigning DefiniceSestavy triggers setniSeAModul, which derives a
 * module code from the first two characters of the report definition code, passes it through the
 * Modul setter and refreshes the data only when the module actually changed. The Show switches and
 * the UpravSe methods add popup columns or parameters on top of the default layout.
 */
using System;
using System.Collections.Generic;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.SpolCiselniky
{
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikZamestnanecWpf")]
    public class CiselnikZamestnanecWpf : CYVETOCiselnik
    {
        /// <summary>
        /// NastavParametrOrganizacniStruktura sends these values by name through ToString, so
        /// renaming a member changes the parameter text the data source receives.
        /// </summary>
        public enum OrganizacniStrukturaEnum
        {
            StavAktualni,
            StavArchivni,
            StavNova,
            UcetniRok,
            All
        }

        /// <summary>
        /// Mirrors which display/detail pair is active; false means osobniCislo with celePrijmeni.
        /// </summary>
        private bool displayFieldPrijmeni = false;
        private string cVsSklad_id = null;
        private string modul = null;

        private bool showKonto = false;
        private bool showStredisko = false;

        public CiselnikZamestnanecWpf()
            : base()
        {
        }

        public CiselnikZamestnanecWpf(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
            : base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
        {
        }

        /// <summary>
        /// Both constructors only call the base, so the key, cache id, display and detail fields,
        /// popup columns and Init are all set here.
        /// </summary>
        protected override void InitializeFromMDA()
        {
            this.KeyField = "id";
            this.IDProCache = "cZamestnanec";

            this.DisplayField = "osobniCislo";
            this.AddPopupColumn("osobniCislo", "Osobní číslo", 80);

            this.DetailField = "celePrijmeni";
            this.AddPopupColumn("jmeno", "Jméno", 80);
            this.AddPopupColumn("prijmeni", "Příjmení", 80);
            this.AddPopupColumn("kodUtvaru", "Kód útvaru", 80);
            this.AddPopupColumn("nazevUtvaru", "Název útvaru", 80);

            // Init comes last, after the key, display and detail fields and popup columns are in
            // place.
            this.Init("cZamestnanecCiselnik");

        }

        public bool DisplayFieldPrijmeni
        {
            get { return displayFieldPrijmeni; }
            // Switching swaps both fields together; the popup columns stay as they are.
            set
            {
                displayFieldPrijmeni = value;
                if (value)
                {
                    this.DisplayField = "prijmeni";
                    this.DetailField = "jmeno";
                }
                else
                {
                    this.DisplayField = "osobniCislo";
                    this.DetailField = "celePrijmeni";
                }
            }
        }

        public string CVsSklad_id 
        {
            get { return cVsSklad_id; }
            // Null removes the cVsSklad_id parameter instead of sending an empty value, so the
            // getter and the parameter list stay in step.
            set
            {
                cVsSklad_id = value;
                if (value == null)
                    SmazAdditionalParms("cVsSklad_id");
                else
                    PridejAdditionalParms("cVsSklad_id", value);
            }
        }

        public string Modul
        {
            get { return modul; }
            set
            {
                // The raw value is stored first and may be rewritten below. After Modul = "SS",
                // the getter returns "RZ" and "RZ" is the value sent.
                modul = value;
                if (value == null)
                    SmazAdditionalParms("modul");
                else
                {
                    // Zavedl jsem prideleni modulu tak, jak je vlastne i v MDA metode.
                    // Obsahuje totiz jeden duplicitni modul, ktery je vhodny si pohlidat. Je nutno se s tim smirit

                    if (modul == "SS")
                        modul = "RZ";
                    PridejAdditionalParms("modul", modul);
                }
                
            }
        }

        public bool ShowKonto
        {
            get { return showKonto; }
            // Only switching on is supported. The first true adds the zustatek column once, a
            // repeat of the current value returns early, and setting false after true throws.
            set
            {
                if (value == showKonto) return;
                if (value)
                    AddPopupColumn("zustatek", "Zustatek", 100);
                else
                    throw new Exception("Value do ShowKonto nemůže nabývat hodnoty null.");

                showKonto = value;
            }
        }

        public bool ShowStredisko
        {
            get { return showStredisko; }
            // Same pattern as ShowKonto: true adds cisloStredisko once, and false after true
            // throws.
            set
            {
                if (value == showStredisko) return;
                if (value)
                    AddPopupColumn("cisloStredisko", "Středisko", 100);
                else
                    throw new Exception("Value do ShowStredisko nemůže nabývat hodnoty null.");

                showStredisko = value;
            }
        }

        /// <summary>
        /// Aplikuje parametry na zakladě nastavení DefiniceSestav
        /// </summary>
        public override CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get
            {
                return base.DefiniceSestavy;
            }

            // The base value is stored before setniSeAModul runs, because that method reads
            // this.DefiniceSestavy.
            set
            {
                base.DefiniceSestavy = value;
                setniSeAModul();
            }
        }

        /// <summary>
        /// Metoda nasatvi filtrovani zamestnancu - tedy vybr pouze tech, kteri nemaji prido$eleny usivetelsky ucet
        /// V aplikaci bych to metodu nemel pouzit u zamestnanecku konkretniho uzivatele (data jsou pro prechod v LOCU zpetovana)
        /// </summary>
        /// <param name="cUzivatel_id"></param>
        public void JenZamestnanceBezUzivatele(string cUzivatel_id, bool neboSmazaneUzivatelskeUcty)
        {
            // nemaUzivatele is always sent. smazaneUzivatelskeUcty carries the bool as given, and
            // cUzivatel_id is sent only when it is non-empty.
            PridejAdditionalParms("nemaUzivatele", "1");
            PridejAdditionalParms("smazaneUzivatelskeUcty", neboSmazaneUzivatelskeUcty);

            if (!String.IsNullOrEmpty(cUzivatel_id))
                PridejAdditionalParms("cUzivatel_id", cUzivatel_id);
        }

        /// <summary>
        /// Nastavi filtr pouze na neuknocene pracovni pomery
        /// </summary>
        public void JenNeukoncenyPracPomer()
        {
            // Filtr pouze na zamestnance s neukoncenym PP
            Where = " ukonceniPPV is null ";
        }

        /// <summary>
        /// Pouze na pracovni pomery, ktere nebyly ukonceny a datum ukonceni PP je vetsi nebo rovno dnesniho dne (>= 'YYYYMMDD')
        /// </summary>
        public void JenNeukoncenyPracPomerDnesVcetne()
        {
            // JenNeukoncenyPracPomer replaces Where entirely, so any earlier Where is lost.
            // Example result: "( ukonceniPPV is null  or ukonceniPPV >= 'D')", where D is the
            // server's current date formatted by UserFunction.GetDateTimeWhere.
            JenNeukoncenyPracPomer();
            // The OR is wrapped in parentheses together with the null test, so any condition added
            // later with AND applies to both terms.
            Where = "(" + Where + " or ukonceniPPV >= '" + UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date) + "')";
        }


        /// <summary>
        /// Pouze na pracovni pomery, ktere nebyly ukonceny a datum ukonceni PP je vetsi nez dnesni den (> 'YYYYMMDD'),
        /// </summary>
        public void JenNeukoncenyPracPomerDnes()
        {
            JenNeukoncenyPracPomer();
            // Same as the inclusive variant but with a strict comparison, so an employment ending
            // today is excluded.
            Where = "(" + Where + " or ukonceniPPV > '" + UserFunction.GetDateTimeWhere(Enviroment.ServerInfo.Now.Date) + "')";
        }

        /// <summary>
        /// Otoci pouze na platne pracovni pomery
        /// </summary>
        public void JenPlatne()
        {
            // Appends with "and", so this can follow the methods above; on an empty Where it
            // becomes the whole condition. Validity is judged by dbo.fnc_ValidOdDo on vznikPPV and
            // ukonceniPPV against the database server's getDate().
            if (!String.IsNullOrEmpty(Where))
                Where += " and ";
            Where += "((dbo.fnc_ValidOdDo(vznikPPV, ukonceniPPV, getDate()) = 1))";
        }

        public void UpravSeProVS()
        {
            // Along with the vsSazba parameter, switches the detail to prijmeniFunc and adds the
            // sazbaNazev column.
            PridejAdditionalParms("vsSazba", "1");
            this.DetailField = "prijmeniFunc";
            AddPopupColumn("sazbaNazev", "Kategorie", 100);
        }

        public void UpravSeProStejnyUtvar()
        {
            PridejAdditionalParms("mujUtvar", "1");
        }

        public void UpravSeProMajetek()
        {
            // Passes the int 1, unlike the string "1" used by the other flag parameters.
            PridejAdditionalParms("ViditelnostMajetku", 1);
        }


        public void NastavParametrOrganizacniStruktura(OrganizacniStrukturaEnum _oStruktura)
        {
            // Example: OrganizacniStrukturaEnum.UcetniRok is sent as the text "UcetniRok".
            PridejAdditionalParms("organizacniStruktura", _oStruktura.ToString());
        }


        public void ZrusDetailField()
        {
            this.DetailField = null;
        }

        public void OdstranSloupeckyZaUtvar()
        {
            // Removes the two unit columns added in InitializeFromMDA.
            RemovePopupColumn("kodUtvaru");
            RemovePopupColumn("nazevUtvaru");
        }

        #region Metody
        private void setniSeAModul()
        {
            // The viditelny parameter is cleared first, so it ends up present, with "0", only when
            // no report definition is set.
            SmazAdditionalParms("viditelny");
            // Saved so that a refresh happens only when the mapping really changes the module.
            string modulNaStart = this.modul;

            if (this.DefiniceSestavy == null)
                PridejAdditionalParms("viditelny", "0");
            else
            {
                // Maps the two-character prefix of the report definition code to a module code;
                // several prefixes share one module.
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("01", "EM");
                dic.Add("03", "OP");
                dic.Add("04", "RZ");
                dic.Add("05", "PU");
                dic.Add("06", "SS");
                dic.Add("07", "PO");
                dic.Add("08", "RO");
                dic.Add("09", "FA");
                dic.Add("10", "SO");
                dic.Add("11", "SB");
                dic.Add("12", "VS");
                dic.Add("13", "US");
                dic.Add("14", "IN");
                dic.Add("15", "PU");
                dic.Add("40", "UT");
                dic.Add("42", "UT");
                dic.Add("45", "PK");
                dic.Add("46", "PK");
                dic.Add("50", "RT");

                // Kod must have at least two characters, otherwise Substring throws.
                string modulKod = this.DefiniceSestavy.Kod.ToString().Substring(0, 2);
                // Assigned through the Modul property, so the parameter is updated and "SS" turns
                // into "RZ". An unmapped prefix leaves Modul unchanged and shows a warning when
                // Enviroment.JsemNaProseku() is true.
                if (dic.ContainsKey(modulKod))
                    this.Modul = dic[modulKod];
                else if (Enviroment.JsemNaProseku())
                    CYVETOAplication.MessageBox.Show(string.Format("{0} není nastaveno na viditelnost středisek. Nebude fungovat korektně viditelnost.", modulKod));
                // Example: modul was "RZ" and the prefix is "06". The setter rewrites "SS" to
                // "RZ", the values match, and no refresh happens.
                if (modul != modulNaStart)
                    this.RefreshDataSet();
            }
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Whenever the report path contains em16, ignoring case, Aktual is forced to true before
        /// the base getter runs. Otherwise Aktual is left as it is.
        /// </summary>
        public override DataView DataProCiselnik
        {
            get
            {
                // procedura se musela zpruvoznit, aby se nastavoval atribut aktualni vzdy na true
                if (this.DefiniceSestavy != null)
                    if (this.DefiniceSestavy.PathRpt.ToString().ToLower().IndexOf("em16") > -1)
                        this.Aktual = true;

                return base.DataProCiselnik;
            }
        }
        #endregion
    }
}
