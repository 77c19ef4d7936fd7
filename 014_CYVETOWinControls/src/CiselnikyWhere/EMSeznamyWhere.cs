/*
 * Provides a filter input for one coded-list field: an operator combo (cmdWhereOperators), a
 * drop-down of code/description items (txtOd), and a list box with a picker button (txtIn) that is
 * used only for the "in" operator. Every constructor builds the child controls, calls Init to
 * create txtIn over txtOd, and may then load txtOd's items from an object/property pair or from a
 * list-type string mapped in InicializujDDItems. Any change of operator, value or list text runs
 * cmdWhereOperators_SelectedIndexChanged, which chooses the visible, enabled and required input
 * and raises AfterValueChange. VratVyrazWhere turns the current state into a condition text that
 * starts with UID, RozeberVyraz parses such a text back into the controls, and PridejAddParams
 * writes the selected code into a hashtable under UID + "_od". The items of txtOd are also offered
 * to other filter components as a kod/popis DataView.
 */
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;




namespace CYVETO.WinControls.CiselnikyWhere
{
    public class EMSeznamyWhere : AvUserControl, IWhereAbleControl, IUID, CYVETO.WinControls.Interfaces.IEnumerable, ICloneable, ISourceProFiltry
    {
        /// <summary>
        /// Each operator entry ends with its SQL operator in parentheses, for example "(=)".
        /// RozeberVyraz finds the entry to select by searching for that text.
        /// </summary>
        protected cmdWhereOperators cmdWhereOperators;
        /// <summary>
        /// Its Kod is the value written into conditions and parameters. Its DDItems list also feeds
        /// DataProCiselnik and the picker dialog.
        /// </summary>
        protected DropDownComboBox txtOd;
        private VyplneneHodnoty objektVyplneneHodnoty;
        /// <summary>
        /// These layout values are only stored and returned here. Nothing in this class reads them.
        /// </summary>
        private int tabIndexProSimple;
        private int topProDetail;
        private int tabIndexProDetail;
        /// <summary>
        /// Created in Init, not in InitializeComponent, and it takes exactly txtOd's bounds. Only
        /// one of the two is visible at a time. Its text is a semicolon-separated list of codes
        /// such as "A;B".
        /// </summary>
        private AvTextBoxButtonFiltr txtIn;

        #region ISourceProFiltry Members
        public string GuidProXML
        {
            // Always null; this control supplies no GUID value.
            get
            {
                return null;
            }
        }

        public virtual DataView DataProCiselnik
        {
            // Each read builds a new table from the current txtOd items, so edits to the returned
            // view do not reach txtOd. An empty item list gives an empty view that still has the
            // kod and popis columns.
            get
            {
                DataTable dt = new DataTable();

                dt.Columns.Add("kod");
                dt.Columns.Add("popis");
               
                foreach (CYVETO.WinControls.Custom.DropDownSeznam.DDItem polozka in this.txtOd.DDItems.Items)
                {
                    DataRow row = dt.NewRow();
                    row["kod"] = polozka.Kod;
                    row["popis"] = polozka.Popis;
                    dt.Rows.Add(row);
                }

                return new DataView(dt);
            }
        }

        public bool Multiselect
        {
            // Multiselect, UseTempTable and NewWindow are fixed at false for this source.
            get
            {
                return false;
            }
        }

        public bool UseTempTable
        {
            get
            {
                return false;
            }
        }

        public bool NewWindow
        {
            get
            {
                return false;
            }
        }

        public string[] DataSetNames
        {
            // DataSetNames and PublicNames are read in parallel: the data column "popis" is shown
            // under the caption "Popis". The two arrays must keep the same length and order.
            get
            {
                return new string[1] {"popis"};
            }
        }

        public string[] PublicNames
        {
            get
            {
                return new string[1] { "Popis" };
            }
        }
        #endregion
        #region IWhereAbleControl Members

        public string DetailField
        {
            // DetailField, DisplayField and KeyField name the two columns built in
            // DataProCiselnik. A rename there must be repeated here.
            get
            {
                return "popis";
            }
        }

        public string DisplayField
        {
            get
            {
                return "popis";
            }
        }

        public string KeyField
        {
            get
            {
                return "kod";
            }
        }

        /// <summary>
        /// Empty virtual hook that derived controls can override.
        /// </summary>
        public virtual void ZpracujZmenuPriZadani()
        {

        }

        public VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get
            {
                return this.objektVyplneneHodnoty;
            }
            set
            {
                this.objektVyplneneHodnoty = value;
            }
        }

        /// <summary>
        /// Jaky rezim filtru uzivatel pouziva. menu = filtr zobrazuje ve formatu selectoveho menu, simple = filtr zobrazuje ve formatu komponenty Simple, detail = filtr zobrazuje ve formatu gridove definice filtru
        /// </summary>
        public FilterRezim Rezim
        {
            get
            {
                return this.rezim;
            }
            set
            {
                this.rezim = value;
            }
        }
        /// <summary>
        /// Pokud filtr pouziva rezim menu, lze zde nastavit pozici Top na jakou byt umistena ikona selectoveho menu.
        /// V pripade, ze hodnota je -1, misto na formulari pro menu je automaticky vypocteno z podilu tohoto controlu (WFRow) formulari. tzn.
        /// Pokud je control jedinym controlem na celem formulari, bude ikona menu umistena horizontalne doprostred. Pokud je control
        /// na prvnim radku z celkove vysky formulare, je ikona menu umistena do prvnich 30% vysky. Poslednim controlem na formulari
        /// se dolaďuje posledni cast formulare.
        /// Pokud formular nema Y a X souradnice 0,0 a mereni pozadavku na vysku ikony menu z teto strany je nepresne, lze opravit jeste tento
        /// pripadny nedostatek pomoci nastaveni konkretniho cisla zde. V pripade existence menu na SimpleBoxu a na detailu pomoci tohoto prosteredku
        /// lze nastavit mista umisteni obou ikon samostatne
        /// </summary>
        public int TopProSimple
        {
            get
            {
                return this.topProSimple;
            }
            set
            {
                this.topProSimple = value;
            }
        }

        /// <summary>
        /// Do kolecka jakeho (v jakem rezimu filtru) je control aktualne zarazen
        /// </summary>
        public int TabIndexProSimple
        {
            get
            {
                return this.tabIndexProSimple;
            }
            set
            {
                this.tabIndexProSimple = value;
            }
        }
        /// <summary>
        /// Pokud filtr pouziva rezim detail, lze zde nastavit pozici Top na kterou byt umistena Definice filtru 
        /// V pripade, ze hodnota je -1, misto na formulari pro Definici Filtru je automaticky vypocteno z podilu tohoto controlu (WFRow) formulari. tzn.
        /// Pokud je control jedinym controlem na celem formulari, bude ikona menu umistena horizontalne doprostred. Pokud je control
        /// na prvnim radku z celkove vysky formulare, je ikona menu umistena do prvnich 30% vysky. Poslednim controlem na formulari
        /// se dolaďuje posledni cast formulare.
        /// Pokud formular nema Y a X souradnice 0,0 a mereni pozadavku na vysku ikony menu z teto strany je nepresne, lze opravit jeste tento
        /// pripadny nedostatek pomoci nastaveni konkretniho cisla zde. 
        /// </summary>
        public int TopProDetail
        {
            get
            {
                return this.topProDetail;
            }
            set
            {
                this.topProDetail = value;
            }
        }
        /// <summary>
        /// Do kolecka jakeho (v jakem rezimu filtru) je control aktualne zarazen
        /// </summary>
        public int TabIndexProDetail
        {
            get
            {
                return this.tabIndexProDetail;
            }
            set
            {
                this.tabIndexProDetail = value;
            }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Only typSeznamu is carried over, and only InicializujDDItems(string) sets it. A control
        /// loaded from an object/property pair or from a DropDownSeznam clones to one with no
        /// items. UID, operator settings and entered values are never copied.
        /// </summary>
        public object Clone()
        {
            if (this.typSeznamu != null) return new EMSeznamyWhere(this.typSeznamu);
            return new EMSeznamyWhere();
        }

        #endregion

        [DefaultValue(default(FilterRezim))]
        private FilterRezim rezim = default(FilterRezim);
        /// <summary>
        /// Starts at -1, the automatic-placement value described on TopProSimple. topProDetail has
        /// no initializer, so it starts at 0.
        /// </summary>
        private int topProSimple = -1;
        /// <summary>
        /// Defaults to true, matching the five-entry list that Init sets.
        /// </summary>
        private bool zobrazitOperatorVycet = true;
        /// <summary>
        /// These three stay null unless the five-argument constructor receives text other than
        /// "null".
        /// </summary>
        private string[] povoleneOperatory = null;
        private string prednastavitOperator = null;
        private string hodnotaKPredvyplneni = null;
        public bool ZobrazitOperatorVycet
        {
            get { return this.zobrazitOperatorVycet; }
            // The getter only returns the flag, but every set rebuilds the operator list, even
            // when the value does not change. With false the "výčet (in)" entry is left out, so
            // four entries remain and RozeberVyraz can no longer select "in".
            set 
            { 
                this.zobrazitOperatorVycet = value;
                string[] ops;
                if (this.zobrazitOperatorVycet)
                {
                    // The entries are padded with spaces to one width. Only the parenthesized
                    // operator at the end matters to the code.
                    ops = new string[] {"je rovno (=)              ", "různé (<>)                ", "výčet (in)                ", "je prázdný (is null)      ", 
                    "není prázdný (is not null)"};
                }
                else
                {
                    ops = new string[] {"je rovno (=)              ", "různé (<>)                ", "je prázdný (is null)      ", "není prázdný (is not null)"};
                }
                this.cmdWhereOperators.Operators = ops;
            }
        }
        /// <summary>
        /// Must run after InitializeComponent, because it copies txtOd's location and size to
        /// txtIn. txtIn's TextChanged goes to the same handler as an operator change, so editing
        /// the list re-evaluates the required state and raises AfterValueChange.
        /// </summary>
        public void Init()
        {
            this.txtIn = new AvTextBoxButtonFiltr();
            this.txtIn.Visible = false;
            this.txtIn.EnableEdit = true;
            this.txtIn.Location = this.txtOd.Location;
            this.txtIn.Size = new System.Drawing.Size(this.txtOd.Width, this.txtOd.Height);
            this.Controls.Add(this.txtIn);
            this.txtIn.TextChanged += new EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            this.txtIn.ButtonClick += new EventHandler(this.txtIn_ButtonClick);
            string[] ops = new string[] {"je rovno (=)              ", "různé (<>)                ", "výčet (in)                ", "je prázdný (is null)      ", 
            "není prázdný (is not null)"};
            this.cmdWhereOperators.Operators = ops;
            // EmptyValue is set through the type, so it is shared by every DropDownComboBox, not
            // only this one. The condition builders treat a Kod equal to it as no value.
            DropDownComboBox.EmptyValue = " ";

            txtOd.PovolitPrazdne = true;
        }
        /// <summary>
        /// Reverses Init. Removing the handlers with new delegate instances works because delegates
        /// compare equal by target and method. Afterwards txtIn is null, so anything that reads
        /// txtIn must not run until Init creates it again.
        /// </summary>
        public void Clean()
        {
            this.Controls.Remove(this.txtIn);
            this.txtIn.TextChanged -= new EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            this.txtIn.ButtonClick -= new EventHandler(this.txtIn_ButtonClick);
            this.txtIn.OdstranSiObjekty();
            this.txtIn.Dispose();
            this.txtIn = null;
        }
        public string[] PovoleneOperatory
        {
            get
            {
                return this.povoleneOperatory;
            }
        }
        public string PrednastavitOperator
        {
            get { return this.prednastavitOperator; }
        }
        public string HodnotaKPredvyplneni
        {
            get { return this.hodnotaKPredvyplneni; }
        }
        /// <summary>
        /// Chains to the object/property constructor first, so the controls and items exist before
        /// the operators are set. None of the three strings may be null, because ToLower is called
        /// on each. The text "null" in any letter case means "not given". "=|in" becomes {"=",
        /// "in"}, and a string without '|' becomes a one-element array.
        /// </summary>
        public EMSeznamyWhere(string objectName, string propertyName, string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni) :this(objectName,propertyName)
        {
            if (_povoleneOperatory.ToLower() != "null")
            {
                if (_povoleneOperatory.IndexOf("|") == -1) this.povoleneOperatory = new string[] { _povoleneOperatory };
                else this.povoleneOperatory = _povoleneOperatory.Split('|');
            }
            if (_prednastavitOperator.ToLower() != "null") this.prednastavitOperator = _prednastavitOperator;
            if (_hodnotaKPredvyplneni.ToLower() != "null") this.hodnotaKPredvyplneni = _hodnotaKPredvyplneni;
            // The parsed values are read back through their properties, so any argument given as
            // "null" is passed on as null.
            cmdWhereOperators.NastavOperatory(this.PovoleneOperatory, this.PrednastavitOperator, this.HodnotaKPredvyplneni);
            
            // Runs the handler by hand so visibility and the required state match the preselected
            // operator. AfterValueChange listeners receive null EventArgs here.
            cmdWhereOperators_SelectedIndexChanged(null, null);
        }

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Loads the items from an object/property pair. typSeznamu stays null, so Clone returns a
        /// control without items.
        /// </summary>
        public EMSeznamyWhere(string objectName, string propertyName)
        {
            InitializeComponent();
            this.Init();
            txtOd.DDItems = new CYVETO.WinControls.Custom.DropDownSeznam(objectName, propertyName);
        }

        /// <summary>
        /// Inicializuje komponentu, ale nenacte ciselnik dat. Pouzij metodu InicializujDDItems
        /// </summary>
        public EMSeznamyWhere()
        {
            InitializeComponent();
            this.Init();
        }

        /// <summary>
        /// Komponenta je inicializovana a pouzije se pro ni dany ciselnik
        /// </summary>
        /// <param name="typSeznamu">Textova reprezentace jednoho z poctu seznamu v namespacu CYVETO.LanbeVan.RegistrZamestnancu.Seznamy</param>
        public EMSeznamyWhere(string typSeznamu)
        {
            InitializeComponent();
            this.Init();
            this.InicializujDDItems(typSeznamu);
        }

        /// <summary>
        /// Slouzi k inicializaci ciselniku komponenty DropDownComboBox ve vlastnosti txtOd podle typu dat, ktere pozadujeme pro vlozeni do tohoto ciselniku
        /// </summary>
        /// <param name="objectName">Jmeno objektu</param>
        /// <param name="propertyName">Jmeno vlastnosti u objektu</param>
        public void InicializujDDItems(string objectName, string propertyName)
        {
            // Replaces the items but leaves typSeznamu untouched, so Clone still uses any earlier
            // list-type string.
            txtOd.DDItems = new CYVETO.WinControls.Custom.DropDownSeznam(objectName, propertyName);
        }

        public void InicializujDDItems(CYVETO.WinControls.Custom.DropDownSeznam _ddItems)
        {
            // Stores the given instance itself, so txtOd and the caller share one list object.
            txtOd.DDItems = _ddItems;
        }

        /// <summary>
        /// Slouzi k inicializaci ciselniku komponenty DropDownComboBox ve vlastnosti txtOd podle typu dat, ktere pozadujeme pro vlozeni do tohoto ciselniku 
        /// </summary>
        /// <param name="typSeznamu">Textova reprezentace jednoho z poctu seznamu v namespacu CYVETO.LanbeVan.RegistrZamestnancu.Seznamy</param>
        public void InicializujDDItems(string typSeznamu)
        {
            // Recorded before the switch, so even a string that no case matches is kept and given
            // again by Clone. When no case matches, txtOd.DDItems keeps whatever it held before,
            // which may be nothing after the parameterless constructor.
            this.typSeznamu = typSeznamu;
            #region Uzivatelske ciselniky
            switch (typSeznamu)
            {
                #region Evidence smluv
                // Some keys create a dedicated list class. Most build a generic DropDownSeznam
                // from an object name and a property name.
                case "CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.cPovaha":
                    txtOd.DDItems =
                        new CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.cPovaha();
                    break;
                case "CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.zaznamniPovinnost":
                    txtOd.DDItems =
                        new CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.cZaznamniPovinnost();
                    break;
                case "CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.cPredchudce":
                    txtOd.DDItems =
                           new CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.cPredchudce();
                    break;
                #endregion

                #region ROZPOCTY
                case "CYVETO.LanbeVan.Rozpocet.Seznamy.cRORozZaznamStav":
                    txtOd.DDItems =
                                     new CYVETO.LanbeVan.Rozpocet.Seznamy.cRORozZaznamStav();
                    break;
                case "CYVETO.LanbeVan.Rozpocet.Seznamy.cRORozZaznamFormaZaznamu":
                    txtOd.DDItems =
                                     new CYVETO.LanbeVan.Rozpocet.Seznamy.cRORozZaznamFormaZaznamu();
                    break;
                #endregion

                #region Objednavky

                case "CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.cStavRozsireny":
                    txtOd.DDItems =
                          new CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy.cStavRozsireny();
                    break;
                #endregion

                #region EvidenceMajetku

                #region karta majetku
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cDruhRozsirujicihoUdaje":
                    txtOd.DDItems =
                          new CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cDruhRozsirujicihoUdaje();
                    break;
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cStavInventury":
                    txtOd.DDItems =
                          new CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cStavInventury();
                    break;
                // Example of the generic form: this key loads property "VysledekInventury" of
                // object "cInventura".
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.VysledekInventury":
                    txtOd.DDItems =
                         new CYVETO.WinControls.Custom.DropDownSeznam("cInventura", "VysledekInventury");
                    break;
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cTypMajetku":
                    txtOd.DDItems =
                        new CYVETO.WinControls.Custom.DropDownSeznam("cKartaMajetku", "typMajetku");
                    break;
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cStavMajetku":
                    // The only dedicated list class in this switch that is built with a
                    // constructor argument.
                    txtOd.DDItems =
                          new CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cStavMajetku(false);
                    break;
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cTypExternihoDokladu":
                    txtOd.DDItems =
                              new CYVETO.WinControls.Custom.DropDownSeznam("cKartaMajetku", "typExternihoDokladu");
                    break;
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cStatistika":
                    txtOd.DDItems =
                        new CYVETO.WinControls.Custom.DropDownSeznam("cKartaMajetku", "statistika");
                    break;
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cZpusobUzivani":
                    txtOd.DDItems =
                        new CYVETO.WinControls.Custom.DropDownSeznam("cKartaMajetku", "zpusobUzivani");
                    break;
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cDruhPristupu":
                    txtOd.DDItems =
                        new CYVETO.LanbeVan.EvidenceMajetku.Seznamy.cDruhPristupu();
                    break;
                #endregion

                #region Inventura
                case "CYVETO.LanbeVan.EvidenceMajetku.Seznamy.funkceVkomisi":
                    txtOd.DDItems =
                          new WinControls.Custom.DropDownSeznam("cEmInventarizacniKomise", "FunkceVkomisi");
                    break;
                #endregion
                #endregion

                #region Zamestnance

                case "CYVETO.LanbeVan.RegistrZamestnancu.Seznamy.cPohlavi":
                    this.txtOd.DDItems = new CYVETO.LanbeVan.RegistrZamestnancu.Seznamy.cPohlavi();
                    break;
                // The key suffix and the loaded names need not match. Here "Zalozen" loads
                // property "zalozen" of "cZamestnanec".
                case "CYVETO.LanbeVan.RegistrZamestnancu.Seznamy.Zalozen":
                    this.txtOd.DDItems = new CYVETO.WinControls.Custom.DropDownSeznam("cZamestnanec", "zalozen");
                    break;
                #endregion

                #region pokladna
                case "CYVETO.LanbeVan.Pokladna.Seznamy.cTypUzlu":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cTypUzlu", "polozka");
                    break;
                #endregion

                #region Fakturace
                case "CYVETO.LanbeVan.Fakturace.Seznamy.DDZaznamniPovinnostPrijatyDoklad":
                    txtOd.DDItems =
                                 new WinControls.Custom.DropDownSeznam("cFaPrijatyDoklad", "zaznamniPovinnost");
                    break;
                case "CYVETO.LanbeVan.Fakturace.Seznamy.DDZaznamniPovinnostVydanyDoklad":
                    txtOd.DDItems =
                                 new WinControls.Custom.DropDownSeznam("cFaVydanyDoklad", "zaznamniPovinnost");
                    break;
                #endregion

                #region pokladna SPU
                case "CYVETO.LanbeVan.Pokladna.Seznamy.cTypPokladny":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cPokladna", "typPokladny");
                    break;
                case "CYVETO.LanbeVan.Pokladna.Seznamy.cTypPrenosu":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cPokladna", "typPrenosu");
                    break;
                case "CYVETO.LanbeVan.Pokladna.Seznamy.cTypDruhu":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cDruhPoDokladu", "typDruhu");
                    break;
                #endregion

                #region pokladna PO
                case "CYVETO.LanbeVan.PoOperace.Seznamy.cTypOperace":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cPoOperace", "typOperace");
                    break;
                case "CYVETO.LanbeVan.PoOperace.Seznamy.cTypPokladny":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cPoOperace", "typPokladny");
                    break;
                #endregion

                #region pokladna PK
                case "CYVETO.LanbeVan.PKOperace.Seznamy.cTypPKOperace":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cPKOperace", "typOperace");
                    break;
                #endregion

                #region PU
                case "CYVETO.LanbeVan.PU.Seznamy.typOperace":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("PU", "typOperace");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.zauctovaci_klic":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("PU", "zauctovaci_klic");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.prazdny":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("PU", "prazdny");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.pouziti":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cKurzovniRozdil", "pouziti");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.typKZ":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cKurzovniRozdil", "typKZ");
                    break;
                #endregion

                #region SKLAD
                case "CYVETO.LanbeVan.Sklad.Seznamy.zaokrouhleni_DPH":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "zaokrouhleni_DPH");
                    break;
                case "CYVETO.LanbeVan.Sklad.Seznamy.zaokrouhleni_dokladu":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "zaokrouhleni_dokladu");
                    break;
                // Keys and properties differ here: "stav_prijemky" loads "Stav", and the next key,
                // "stav_prevodky", loads "StavPrevodky".
                case "CYVETO.LanbeVan.Sklad.Seznamy.stav_prijemky":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "Stav");
                    break;
                case "CYVETO.LanbeVan.Sklad.Seznamy.stav_prevodky":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "StavPrevodky");
                    break;
                case "CYVETO.LanbeVan.Sklad.Seznamy.ucetnictvi":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "ucetnictvi");
                    break;
                case "CYVETO.LanbeVan.Sklad.Seznamy.uctovani":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "uctovani");
                    break;
                case "CYVETO.LanbeVan.Sklad.Seznamy.ocenovani":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "ocenovani");
                    break;
                case "CYVETO.LanbeVan.Sklad.Seznamy.sumarizace":
                    txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cUsSklad", "sumarizace");
                    break;
                #endregion

                case "CYVETO.LanbeVan.PU.Seznamy.charakter":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcet", "charakter");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.charakteristika":
                     txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("PU", "charakteristika");
                     break;
                // Two keys can read the same property name from different objects: "znamenkoV"
                // uses "cVysledovka" and "znamenkoR" uses "cRozvaha".
                case "CYVETO.LanbeVan.PU.Seznamy.znamenkoV":
                     txtOd.DDItems =
                         new WinControls.Custom.DropDownSeznam("cVysledovka", "znamenko");
                     break;
                case "CYVETO.LanbeVan.PU.Seznamy.znamenkoR":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cRozvaha", "znamenko");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.priznakRadku":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cVysledovka", "priznakRadku");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.druh":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cRozvaha", "druh");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.podminka1":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcVazba", "podminka1");
                    break;

                #region KL
                #region ucetni denik

                case "CYVETO.LanbeVan.PU.Seznamy.cUcDoklad_stav":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcDoklad", "stav");
                    break;

                case "CYVETO.LanbeVan.PU.Seznamy.cUcDoklad_stavStorno":
                    txtOd.DDItems =
                       new WinControls.Custom.DropDownSeznam("cUcDoklad", "stavStorno");
                    break;


                case "CYVETO.LanbeVan.PU.Seznamy.ucetDPH_zapocitat":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("uctyDPH", "zapocitat");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.ucetDPH_sloupec":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("uctyDPH", "sloupec");
                    break;
                    #endregion
                #endregion

                case "CYVETO.LanbeVan.PU.Seznamy.cUcKnihaImportOrganizace_typSouboru":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcKnihaImportOrganizace", "typSouboru");
                    break;
                case "CYVETO.LanbeVan.GC.Seznamy.cUcetniRokStav":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcetniRok", "stav");
                    break;
                case "CYVETO.LanbeVan.GC.Seznamy.menovyKurz_typ":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("menovyKurz", "typ");
                    break;
                case "CYVETO.LanbeVan.Rozpocet.Seznamy.cOpatreniStav":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cOpatreni", "stav");
                    break;
                case "CYVETO.LanbeVan.SB.Seznamy.typPlatby":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("SB_Platby", "typPlatby");
                    break;
                #region Výstojní sklad
                case "CYVETO.LanbeVan.VystrojniSklad.Seznamy.cVsDruhDokladu_Charakter":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cVsDruhDokladu", "charakter");
                    break;
                case "CYVETO.LanbeVan.VystrojniSklad.Seznamy.cVsPolozka_Typ":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cVsPolozka", "typ");
                    break;
                // Key "hrazeno" loads property "odber" of "cVsVydejka".
                case "CYVETO.LanbeVan.VystrojniSklad.Seznamy.hrazeno":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cVsVydejka", "odber");
                    break;
                #endregion

                #region Investice
                case "CYVETO.LanbeVan.Investice.Seznamy.cInProjekt_Typ":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cInProjekt", "typ");
                    break;
                case "CYVETO.LanbeVan.Investice.Seznamy.Dotace":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("InCerpaniIN", "Dotace");
                    break;
                case "CYVETO.LanbeVan.Investice.Seznamy.cInParametr_limit":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("isp_AkceParametr", "limit");
                    break;

                case "CYVETO.LanbeVan.Investice.Seznamy.cInUkazatelIN_cerpano":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cInUkazatelIN", "cerpano");
                    break;
                #endregion

                #region Fakturace

                case "CYVETO.LanbeVan.Fakturace.Seznamy.cFaDoklad_charakter":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cFaDoklad", "charakter");
                    break;
                case "CYVETO.LanbeVan.Fakturace.Seznamy.cFaDoklad_typ":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cFaDoklad", "typFiltr");
                    break;
                case "CYVETO.LanbeVan.Fakturace.Seznamy.cFaDPHVypocetHlav_typ":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cFaDPHVypocetHlav", "typ");
                    break;
                case "CYVETO.LanbeVan.Fakturace.Seznamy.cFaUkonceni":
                    this.txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cFaDoklad", "ukonceni");
                    break;
                case "CYVETO.LanbeVan.SB.Seznamy.pobocka":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cParametr", "Pobocka");
                    break;

                case "CYVETO.LanbeVan.SB.Seznamy.typSouboru":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("SB", "typSouboru");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.PrijemVydaj":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcPrijemVydaj", "typ");
                    break;

                #endregion

                case "CYVETO.LanbeVan.OP.Seznamy.ZpusobVyhodnoceni":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cZadavaciRizeni", "zpusobVyhodnoceni");
                    break;
                case "CYVETO.LanbeVan.OP.Seznamy.TypZakazky":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cZadavaciRizeniDruh", "typZakazky");
                    break;

                #region Danove priznani
                case "CYVETO.LanbeVan.SS.Seznamy.cTypZdanovacihoObdobi":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cSsCastkyProStatistiku", "typZdanovacihoObdobi");
                    break;
                case "CYVETO.LanbeVan.SS.Seznamy.cZpusobVyrizeni":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cSsCastkyProStatistiku", "zpusobVyrizeni");
                    break;
                #endregion
                
                #region Skripty
                case "CYVETO.LanbeVan.SS.Seznamy.cScriptCreate_typZmeny":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cScriptCreate", "typZmeny");
                    break;
                #endregion

                #region EmPredkontace
                case "CYVETO.LanbeVan.SS.Seznamy.cEMPredkontace_DruhPohybu":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cEMPredkontace", "DruhPohybu");
                    break;
                #endregion

                #region Import
                case "CYVETO.LanbeVan.RegistrZamestnancu.Seznamy.cRzImportSchedule_kodImportu":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cRzImportSchedule", "kodImportu");
                    break;
                #endregion

                #region GC
                case "CYVETO.LanbeVan.GC.Seznamy.cSchedule_typPeriody":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cSchedule", "typPeriody");
                    break;
                #endregion

                #region PU
                // Key "DropDown" loads list "SeznamAnoNe" of object "DropDown".
                case "CYVETO.LanbeVan.PU.Seznamy.DropDown":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("DropDown", "SeznamAnoNe");
                    break;
                #endregion

                case "CYVETO.LanbeVan.PU.Seznamy.cUcKnihaImportSchedule_kodImportu":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcKnihaImportSchedule", "kodImportu");
                    break;
                case "CYVETO.LanbeVan.PU.Seznamy.cUcKnihaImportSoucet_stavImportu":
                    txtOd.DDItems =
                        new WinControls.Custom.DropDownSeznam("cUcKnihaImportSoucet", "stavImportu");
                    break;
                #region RT
                case "CYVETO.LanbeVan.RT.Seznamy.StavPravomoci":
                    txtOd.DDItems =
                        new CYVETO.WinControls.Custom.DropDownSeznam("cRTPravomoc", "stav");
                    break;
                #endregion
            }
            #endregion
        }


        /// <summary>
        /// Passed to the picker dialog in txtIn_ButtonClick. A fresh default instance is used
        /// unless DefiniceEnum is assigned.
        /// </summary>
        private CYVETO.WinControls.Filter.cDefiniceEnum definiceEnum = new CYVETO.WinControls.Filter.cDefiniceEnum();
        /// <summary>
        /// Prefix of every condition built by VratVyrazWhere and base of the hashtable key in
        /// PridejAddParams.
        /// </summary>
        private string uid = null;

        public CYVETO.WinControls.Filter.cDefiniceEnum DefiniceEnum
        {
            get { return this.definiceEnum; }
            set { this.definiceEnum = value; }
        }

        /// <summary>
        /// Vlastnost do ktere lze ulozit informaci pro pripadny filtr konkretniho controlu. Filtr pauzuje pokud control nebude existovat (napr.
        /// filtr je nastaven pro konkretni predany control, program bude pouzit jinou variantu formulare
        /// </summary>
        /// <remarks>Defaultni hodnota je Nothing</remarks>
        [DefaultValue(null)]
        public string UID
        {
            get { return this.uid; }
            set { this.uid = value; }
        }

        /// <summary>
        /// Builds on the same entry test as VratVyrazWhere. The old "_od" entry is removed first,
        /// because Hashtable.Add throws on a duplicate key, so repeated calls overwrite the entry.
        /// When the test fails the old entry stays removed.
        /// </summary>
        public override string PridejAddParams(ref Hashtable addp, bool cesky)
        {
            string retval = null;
            string op = this.cmdWhereOperators.VratOperatorZComboBoxu();
            if (addp.ContainsKey(this.UID + "_od")) addp.Remove(this.UID + "_od");
            // Passes when a code is chosen and UID is set, when the operator is "is null" or "is
            // not null", or when "in" has a non-blank list.
            if ((this.UID != null && txtOd.Kod != null && txtOd.Kod != DropDownComboBox.EmptyValue && (op != "is null" || op != "is not null")) || op == "is null" || op == "is not null" || (op == "in" && this.txtIn.Text.Trim().Length > 0))
            {
                // The stored value is always txtOd.Kod, including for "in" and the null tests.
                // Example: UID "stav" and code "A" give addp["stav_od"] = "A" and the text "stav
                // A".
                addp.Add(this.UID + "_od", txtOd.Kod);
                retval = this.UID + " " + txtOd.Kod;
            }
            // With cesky false the hashtable is still updated, but the caller gets null.
            if (!cesky) retval = null;
            return retval;
        }

        /// <summary>
        /// Produces "UID operator value". Examples: "=" with code O'K gives stav = 'O''K'; "in"
        /// with list "A;B" gives stav in ('A', 'B'); "is null" gives stav is null. When the entry
        /// test fails, the result is null.
        /// </summary>
        public string VratVyrazWhere(bool cesky)
        {
            string retval = null;
            string op = this.cmdWhereOperators.VratOperatorZComboBoxu();
            if ((this.UID != null && txtOd.Kod != null && txtOd.Kod != DropDownComboBox.EmptyValue && (op != "is null" || op != "is not null")) || op == "is null" || op == "is not null" || (op == "in" && this.txtIn.Text.Trim().Length > 0))
            {
                retval = this.UID;

                switch (op)
                {
                    case "is null":
                        retval = retval + " " + op;
                        break;
                    case "is not null":
                        retval = retval + " " + op;
                        break;
                    case "in":
                        // Doubling single quotes keeps a quote inside the SQL string literal.
                        // Replacing each ';' with "', '" turns "A;B" into A', 'B, and the outer
                        // "('" and "')" close the list.
                        retval = retval + " " + op + " " + "('" + this.txtIn.Text.Replace("'", "''").Replace(";", "', '") + "')";
                        // The entry test can pass through its first clause when txtOd still holds
                        // a code. This check then turns an "in" with a blank list into null.
                        if (this.txtIn.Text.Trim().Length == 0) retval = null;
                        break;
                    default:
                        // Any other operator is used as it comes from the combo, for example "<>",
                        // followed by the quoted code.
                        retval = retval + " " + op;
                        retval = retval + " '" + this.txtOd.Kod.Replace("'", "''") + "'";
                        break;
                }

            }

            return retval;
        }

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

        /// <summary>
        /// Lays out the operator combo at x 0 with width 80 and txtOd at x 88 with width 228,
        /// inside a control 344 wide. Both children report changes to the shared handler, and Load
        /// adjusts PovolitPrazdne once. txtIn is added later by Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdWhereOperators = new CYVETO.WinControls.Filter.cmdWhereOperators();
            this.txtOd = new CYVETO.WinControls.Custom.DropDownComboBox();
            this.SuspendLayout();
            // 
            // cmdWhereOperators
            // 
            this.cmdWhereOperators.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmdWhereOperators.DropDownWidth = 120;
            this.cmdWhereOperators.Location = new System.Drawing.Point(0, 0);
            this.cmdWhereOperators.Name = "cmdWhereOperators";
            this.cmdWhereOperators.NenastavovatNahodnouHodnotu = false;
            this.cmdWhereOperators.PictureBoxProNevyplneny = null;
            this.cmdWhereOperators.Size = new System.Drawing.Size(80, 21);
            this.cmdWhereOperators.TabIndex = 2;
            this.cmdWhereOperators.ZobrazitJednuMoznostLabelem = true;
            this.cmdWhereOperators.SelectedIndexChanged += new System.EventHandler(this.cmdWhereOperators_SelectedIndexChanged);
            // 
            // txtOd
            // 
            this.txtOd.Location = new System.Drawing.Point(88, 0);
            this.txtOd.ModAddParams = false;
            this.txtOd.Name = "txtOd";
            this.txtOd.NenastavovatNahodnouHodnotu = false;
            this.txtOd.PictureBoxProNevyplneny = null;
            this.txtOd.Size = new System.Drawing.Size(228, 20);
            this.txtOd.TabIndex = 0;
            this.txtOd.VsechnyVyrazy = false;
            this.txtOd.ValueChanged += new System.EventHandler(this.txtOd_ValueChanged);
            // 
            // EMSeznamyWhere
            // 
            this.Controls.Add(this.txtOd);
            this.Controls.Add(this.cmdWhereOperators);
            this.Name = "EMSeznamyWhere";
            this.Size = new System.Drawing.Size(344, 21);
            this.Load += new System.EventHandler(this.EMSeznamyWhere_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Required flag set by NastavPovinne. The handler applies it only to whichever input is
        /// active.
        /// </summary>
        private bool povinneGeneral = false;
        /// <summary>
        /// For "is null" and "is not null" it disables and clears txtOd and makes nothing required.
        /// For "in" it hides txtOd and applies the flag to txtIn. Any other operator shows and
        /// enables txtOd, applies the flag to it, and allows an empty value only when the field is
        /// not required.
        /// </summary>
        private void cmdWhereOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            string op = this.cmdWhereOperators.VratOperatorZComboBoxu();

            switch (op)
            {
                case "is null":
                    this.txtOd.Enabled = false;
                    txtOd.Kod = null;
                    txtOd.Povinne = false;
                    txtOd.PovolitPrazdne = true;
                    txtOd.Visible = true;
                    txtIn.Povinne = false;
                    this.txtIn.Visible = false;
                    break;
                case "is not null":
                    this.txtOd.Enabled = false;
                    this.txtOd.Kod = null;
                    txtOd.Povinne = false;
                    txtOd.PovolitPrazdne = true;
                    txtOd.Visible = true;
                    txtIn.Povinne = false;
                    this.txtIn.Visible = false;
                    break;
                case "in":
                    this.txtOd.Visible = false;
                    txtOd.Povinne = false;
                    txtIn.Povinne = povinneGeneral;
                    this.txtIn.Visible = true;
                    break;

                default:
                    this.txtOd.Enabled = true;
                    txtOd.Visible = true;
                    txtOd.Povinne = povinneGeneral;
                    txtOd.PovolitPrazdne = !povinneGeneral;
                    this.txtIn.Visible = false;
                    txtIn.Povinne = false;
                    break;
            }
            // Listeners are notified before a blank code is turned into null, so they may still
            // see a code such as " ".
            if (AfterValueChange != null) AfterValueChange(this, e);
            // A code made only of spaces, such as EmptyValue " ", becomes null.
            if (txtOd.Kod != null && txtOd.Kod.Trim() == "") txtOd.Kod = null;
            System.Windows.Forms.Control ctrl = this.Parent;
            // Only the nearest AvFormBasedOnUserControl ancestor is asked to highlight the field.
            // When neither input is required the form is not called, so this handler only ever
            // passes true.
            if (txtOd.Povinne || txtIn.Povinne)
            {
                for (; ctrl != null; ctrl = ctrl.Parent)
                {
                    if (ctrl is CYVETO.WinControls.Custom.AvFormBasedOnUserControl)
                    {
                        ((AvFormBasedOnUserControl)ctrl).ZvyrazniPovinne(this,true);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Expects "field operator value", separated by single spaces. Searching from index 1 skips
        /// a leading space. Without a second space, Substring throws. Example: "stav = 'A'" gives
        /// operator "=" and value "A", txtOd.Kod becomes "A", and the entry containing "(=)" is
        /// selected.
        /// </summary>
        public void RozeberVyraz(string vyraz)
        {
            int start = vyraz.IndexOf(" ", 1);
            int start2 = vyraz.IndexOf(" ", start + 1);
            string op = vyraz.Substring(start + 1, start2 - start - 1);
            string val = vyraz.Substring(start2 + 1);
            string valShort = val.Replace("'", "");
            int i;
            switch (op.ToLower())
            {
                // "stav is not null" splits into "is" and "not null", which are joined back into
                // "is not null" to match "(is not null)".
                case "is":
                    op = op + " " + val;
                    break;
                case "in":
                    // "('A', 'B')" loses its quotes to become "(A, B)", then "(A;B)", and the
                    // outer parentheses are cut to give "A;B".
                    valShort = valShort.Replace(", ", ";");
                    txtIn.Text = valShort.Substring(1, valShort.Length - 2);
                    break;
                case "like":
                    // Strips one leading and one trailing % wildcard. None of the lists set by
                    // Init or ZobrazitOperatorVycet has a "(like)" entry, so the selected operator
                    // stays as it was.
                    if (valShort[0] == '%') valShort = valShort.Substring(1);
                    if (valShort.Length > 0 && valShort[valShort.Length - 1] == '%') valShort = valShort.Substring(0, valShort.Length - 1);
                    txtOd.Kod = valShort;
                    break;
                default:
                    txtOd.Kod = valShort;
                    break;
            }
            op = "(" + op + ")";
            // The loop does not stop at a match, so the last matching entry wins. Changing
            // SelectedIndex raises SelectedIndexChanged, which runs the handler; for the null
            // tests the handler then clears txtOd.Kod.
            for (i = 0; i < this.cmdWhereOperators.Items.Count; i++)
                if (this.cmdWhereOperators.Items[i].ToString().IndexOf(op, 0) >= 0) this.cmdWhereOperators.SelectedIndex = i;
        }

        /// <summary>
        /// Reruns the operator handler so the required state and AfterValueChange follow edits to
        /// the value. It passes null EventArgs.
        /// </summary>
        private void txtOd_ValueChanged(object sender, EventArgs e)
        {
            cmdWhereOperators_SelectedIndexChanged(sender, null);
        }

        /// <summary>
        /// Selects the first operator, which is "je rovno (=)" in the lists set here. It clears and
        /// enables txtOd but leaves txtIn.Text as it was, so switching back to "in" shows the old
        /// list.
        /// </summary>
        public void Smaz()
        {
            cmdWhereOperators.SelectedIndex = 0;
            txtOd.Text = "";
            txtOd.Enabled = true;
            txtIn.Visible = false;
        }

        /// <summary>
        /// txtOd's flag changes at once. txtIn and PovolitPrazdne pick up the new value only on the
        /// next handler run or on Load.
        /// </summary>
        public void NastavPovinne(bool jak)
        {
            this.txtOd.Povinne = jak;
            povinneGeneral = jak;
        }

        /// <summary>
        /// Raised by every run of the operator handler: operator change, txtOd value change, txtIn
        /// text change and the five-argument constructor.
        /// </summary>
        public event System.EventHandler AfterValueChange;

        /// <summary>
        /// Only InicializujDDItems(string) sets this, and Clone is the only reader.
        /// </summary>
        private string typSeznamu = null;
        /// <summary>
        /// Passed to the picker dialog as extra data for the list. It is null unless a derived
        /// control supplies a value.
        /// </summary>
        protected virtual DataProSeznam DifferentDataProIn { get; set;}
        /// <summary>
        /// Opens a picker over txtOd's items, preselecting the rows whose "col" value is among the
        /// current semicolon-separated codes. Cancelling or getting no selection table leaves txtIn
        /// unchanged. Any exception goes to the error reporter with the current session ID and
        /// login name.
        /// </summary>
        public void txtIn_ButtonClick(object sender, EventArgs e)
        {
            try
            {
                CiselnikVycetVyber f = new CiselnikVycetVyber(definiceEnum, true, txtOd.DDItems.Items, null, false, DifferentDataProIn);
                if (txtIn.Text.Length > 0)
                {
                    f.Grid.AvROGrid1.SelectRows(new int[1] { -1 });
                    string[] x = txtIn.Text.Split(";".ToCharArray());
                    f.Grid.AvROGrid1.SelectRows("col", x);
                }
                if (DialogResult.OK != f.ShowAsDialog()) return;

                DataTable dt = f.Grid.GetSelectedRows();
                if (dt == null) return;
                // Each assignment that changes txtIn.Text raises TextChanged. One rebuild
                // therefore runs the operator handler and AfterValueChange several times.
                txtIn.Text = "";

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    txtIn.Text = txtIn.Text + dt.Rows[i]["col"].ToString() + ";";
                }
                // Rows A and B first build "A;B;", and removing the last character leaves "A;B".
                if (this.txtIn.Text.Length > 0) this.txtIn.Text = this.txtIn.Text.Substring(0, this.txtIn.Text.Length - 1);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Applied once at load so a field marked required beforehand does not accept an empty
        /// value. Later changes are handled by the operator handler.
        /// </summary>
        private void EMSeznamyWhere_Load(object sender, EventArgs e)
        {
            txtOd.PovolitPrazdne = !txtOd.Povinne;
        }
    }
}
