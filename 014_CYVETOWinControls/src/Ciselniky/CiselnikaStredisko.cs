/*
 * Provides a picker over cStredisko whose data request carries additional parameters; Modul,
 * Vsechny, TypStrediska and OpravaKartyMajetku each write theirs when assigned. Assigning
 * DefiniceSestavy, and every read of DataProCiselnik, map the report code's first two characters
 * to a module, and the data set is refreshed only when that module changes. The constructors
 * register parameters and popup columns before NastavSqlObjectName calls Init.
 * CiselnikFSStrediskoX layers its own parameters and a tree view on top.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.Ciselniky
{
    public class CiselnikStrediskoX : AvCiselnik, AvICiselnik
    {
        /// <summary>
        /// Assigning a report definition also re-derives the module from its code.
        /// </summary>
        public override CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy
        {
            get
            {
                return base.DefiniceSestavy;
            }
            set
            {
                base.DefiniceSestavy = value;
                setniSeAModul();
            }
        }
        /// <summary>
        /// Uses the first two characters of DefiniceSestavy.Kod and does nothing when there is no
        /// definition. For example, 05, 15 and 17 all give PU, and 40 or 42 gives UT. An unlisted
        /// prefix such as 99 gives null, which makes the Modul setter turn Vsechny on and remove
        /// the modul parameter.
        /// </summary>
        private void setniSeAModul()
        {
            string puvodniModul = modul;
            if (this.DefiniceSestavy != null)
            {
                // Kod's text must have at least two characters, or Substring throws
                // ArgumentOutOfRangeException.
                switch (this.DefiniceSestavy.Kod.ToString().Substring(0, 2))
                {
                    case "01": Modul = "EM"; break;
                    case "03": Modul = "OP"; break;
                    case "04": Modul = "RZ"; break;
                    case "15":
                    case "17":
                    case "05": Modul = "PU"; break;
                    case "06": Modul = "SS"; break;
                    case "07": Modul = "PO"; break;
                    case "08": Modul = "RO"; break;
                    case "09": Modul = "FA"; break;
                    case "10": Modul = "SO"; break;
                    case "11": Modul = "SB"; break;
                    case "12": Modul = "VS"; break;
                    case "13": Modul = "US"; break;
                    case "14": Modul = "IN"; break;
                    case "40":
                    case "42": Modul = "UT"; break;
                    case "18": Modul = "EDS"; break;
                    case "19": Modul = "SMVS"; break;
                    default: Modul = null; break;
                }
                // String comparison is by value, so repeated reads with the same definition do not
                // refresh the data.
                if (this.modul != puvodniModul)
                {
                    this.RefreshDataSet();
                }
            }
        }

        /// <summary>
        /// Each read clears Vsechny before re-deriving the module. An unmatched prefix therefore
        /// turns it back on, while with no definition it stays false. CurrentDataView is returned
        /// when present, else the base data.
        /// </summary>
        public override System.Data.DataView DataProCiselnik
        {
            get
            {
                Vsechny = false;
                setniSeAModul();
                if (CurrentDataView == null)
                {
                    return base.DataProCiselnik;
                }
                return CurrentDataView;
            }
        }
        /// <summary>
        /// A non-null module clears Vsechny and adds the modul parameter; null sets Vsechny and
        /// removes the parameter.
        /// </summary>
        public string Modul
        {
            get { return modul; }
            set
            {
                modul = value;
                Vsechny = modul == null;
                if (value == null) SmazAdditionalParms("modul");
                else PridejAdditionalParms("modul", value);
            }
        }
        /// <summary>
        /// vse removes the typStrediska parameter; any other value is sent as its enum name text.
        /// </summary>
        public TypStrediskaEnum TypStrediska
        {
            get { return typStrediska; }
            set
            {
                typStrediska = value;
                switch (typStrediska)
                {
                    case TypStrediskaEnum.vse: SmazAdditionalParms("typStrediska"); break;
                    default:
                        {
                            PridejAdditionalParms("typStrediska", typStrediska.ToString());
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Only switches to strediskaObjektuSSpravcem; it never resets TypStrediska when the
        /// parameter is off.
        /// </summary>
        public void ZjistiANastavSiJestliPouzitSpravceRozpoctu()
        {
            if (PouzitSpravceRozpoctu()) TypStrediska = TypStrediskaEnum.strediskaObjektuSSpravcem;
        }
        /// <summary>
        /// Reads PouzitSpravceRozpoctu for the current session under GC; after Trim and ToLower
        /// only true matches, so " TRUE " counts and "1" does not.
        /// </summary>
        public static bool PouzitSpravceRozpoctu()
        {
            return cParametry.DejHodnotu("PouzitSpravceRozpoctu", Session.Current.ID, "GC").Trim().ToLower() == "true";
        }

        private System.ComponentModel.Container components = null;
        private String modul = "EM";
        private TypStrediskaEnum typStrediska = TypStrediskaEnum.strediskaObjektu;

        /// <summary>
        /// Field initialisers have run, so re-assigning through the properties turns the defaults
        /// (EM, Vsechny false) into parameters before Init.
        /// </summary>
        public CiselnikStrediskoX()
        {
            try
            {
                InitializeComponent();
                if (NotDesignMode)
                {
                    Modul = modul;
                    Vsechny = vsechny;
                    // With no database, or a year below 2010 from GetYearFromUcetniRok, no
                    // typStrediska parameter is added.
                    if (SharedFramework.NotDesignMode)
                        if (!AvTrace.BezimBezDatabaze)
                        {
                            int anoUcRok = UserFunctionSingl_Proxy.GetYearFromUcetniRok(Session.Current.CUcetniRok_id, Session.Current.ID);
                            if (anoUcRok >= 2010)
                            {
                                TypStrediska = typStrediska;
                            }
                        }
                    this.Width = 296;
                    this.DisplayWidth = 120;
                    KeyField = "id";
                    DisplayField = "cislo";
                    DetailField = "nazev";
                    IDProCache = "cStredisko";
                    AddPopupColumn("cislo", "Číslo", 250);
                    AddPopupColumn("nazev", "Název", 200);
                    // Runs after the parameters and columns are set, since NastavSqlObjectName
                    // calls Init.
                    NastavSqlObjectName("cStredisko");
                }
            }
            catch (Exception e)
            {
                // Any setup exception is only shown, not rethrown, so the control still exists
                // with whatever settings were reached.
                AvMessageBox.Show("Během inicializace číselníku středisko došlo k chybě: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fixed to module RO and adds relevantniProRO only when asked. It never applies
        /// TypStrediska, and Vsechny becomes false only through the Modul setter.
        /// </summary>
        public CiselnikStrediskoX(bool relevantniRO)
        {
            try
            {
                InitializeComponent();
                if (NotDesignMode)
                    if (NotDesignMode)
                    {
                        Modul = "RO";
                        if (relevantniRO)
                        {
                            PridejAdditionalParms("relevantniProRO", true);
                        }
                        this.Width = 296;
                        this.DisplayWidth = 120;
                        KeyField = "id";
                        DisplayField = "cislo";
                        DetailField = "nazev";
                        IDProCache = "cStredisko";
                        AddPopupColumn("cislo", "Číslo", 250);
                        AddPopupColumn("nazev", "Název", 200);
                        NastavSqlObjectName("cStredisko");
                    }
            }
            catch (Exception e)
            {
                AvMessageBox.Show("Během inicializace číselníku středisko došlo k chybě: " + e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region sqlObjectName
        private string mySqlObjectName = "cStredisko";
        public string GetSqlObjectName()
        {
            return mySqlObjectName;
        }
        /// <summary>
        /// Stores the name for GetSqlObjectName and binds the picker to it with Init.
        /// </summary>
        public void NastavSqlObjectName(string sqlObjectName)
        {
            mySqlObjectName = sqlObjectName;
            Init(sqlObjectName);
        }
        #endregion
        private void CiselnikStredisko_AfterKeyChangeEvent(object sender, string newKey)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private bool vsechny = false;

        /// <summary>
        /// Every assignment writes the vsechny parameter, true or false.
        /// </summary>
        [DefaultValue(false)]
        public bool Vsechny
        {
            get { return vsechny; }
            set
            {
                vsechny = value;
                PridejAdditionalParms("vsechny", value);
            }
        }

        private bool opravaKartyMajetku = false;
        [DefaultValue(false)]
        public bool OpravaKartyMajetku
        {
            get { return opravaKartyMajetku; }
            set
            {
                opravaKartyMajetku = value;
                PridejAdditionalParms("opravaKartyMajetku", value);
            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// Runs the base default constructor first, so EM and cStredisko are already in place. It then
    /// adds the ciselnik parameter 98, sets the module from the application identifier, switches
    /// Aktual on and adds a tree view.
    /// </summary>
    [MDANameAttribute("CYVETOCiselniky:CiselnikFSStredisko")]
    public class CiselnikFSStrediskoX : CiselnikStrediskoX
    {
        private System.ComponentModel.Container components = null;
        public CiselnikFSStrediskoX()
        {
            PridejAdditionalParms("ciselnik", 98);
            Modul = CYVETOAplication.Instance.ApplicationIdentifier.ToString();
            Aktual = true;
            // Nodes use KeyField with cStredisko_ID as the parent column, proStrom as text and
            // ikona as image index; vybratelny controls which nodes are selectable, and there is a
            // single icon.
            AvCiselnik.AddTreeViewButtonParams ituf = new AvCiselnik.AddTreeViewButtonParams();
            ituf.Column_id = KeyField;
            ituf.Column_parent_id = "cStredisko_ID";
            ituf.UseRowFilter = true;
            ituf.Column_text = "proStrom";
            ituf.Column_imageIndexField = "ikona";
            ituf.Column_isSelectAllowed = "vybratelny";
            ituf.Width = 600;
            ituf.Pictures = new string[] { "\\Images\\EDS\\EDS_Kolecko.ico" };
            AddTreeViewButton(ituf);
        }
        /// <summary>
        /// Write-only; each assignment sends the value as cStredisko_ID and then calls
        /// NactiRucneData at once.
        /// </summary>
        public string cStredisko_ID_vlastnika
        {
            set
            {
                PridejAdditionalParms("cStredisko_ID", value);
                NactiRucneData();
            }
        }
    }
}
