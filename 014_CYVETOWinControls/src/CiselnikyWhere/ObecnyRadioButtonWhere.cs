using System;
using System.ComponentModel;
using System.Resources;
using CYVETO.Win32API;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.CiselnikyWhere {
    public partial class ObecnyRadioButtonWhere : AvPanel, CYVETOFramework.Interfaces.ISourceProFiltry, IWhereAbleControl, ICloneable, IUID {

        #region Variables

        // pole vyrazů, které mají být povoleny
        private string[] povoleneOperatory;

        // string pro operátor předvyplněný
        private string prednastavitOperator;

        // string pro hodnotu která se má předvyplnit
        private string hodnotaKPredvyplneni;

        // definice sestavy obecně
        private CYVETO.Sestavy.DefiniceSestavy definiceSestavy;

        // objekt pro shromážděné vyplněné hodnoty
        private CYVETOFramework.Interfaces.VyplneneHodnoty objektVyplneneHodnoty;

        private string uid;

        private int tabIndexProSimple;
        private int topProDetail;
        private int tabIndexProDetail;

        #endregion

        // vlastnost určuje povolené výrazy
        public string[] PovoleneOperatory {
            get { return povoleneOperatory; }
            set { povoleneOperatory = value; }
        }

        // vlastnost určující operátor, který se má předvolit po otevření sestavy
        public string PrednastavitOperator {
            get { return prednastavitOperator; }
            set { prednastavitOperator = value; }
        }

        // vlastnost určující hodnotu, která se má předvolit po otevření sestavy
        public string HodnotaKPredvyplneni {
            get { return hodnotaKPredvyplneni; }
            set { hodnotaKPredvyplneni = value; }
        }

        #region ISourceProFiltry
        /// <summary>
        /// Hodnota pro zápis do XML v podobě "1.13.09"
        /// </summary>
        public string GuidProXML {
            // This control draws no list from the database, so the ISourceProFiltry members in
            // this region return fixed empty or false values.
            get { return null; }
        }

        /// <summary>
        /// Definice sestavy, do které je plus where prvek vložen
        /// </summary>
        public CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy {
            get { return definiceSestavy; }
            set { definiceSestavy = value; }
        }

        /// <summary>
        /// Vlastnost vrací DataSet obsahující data pro ciselnik
        /// </summary>
        public virtual System.Data.DataView DataProCiselnik {
            get { return null; }
        }

        /// <summary>
        /// true znamená, že plus where prvek je typu multiselect
        /// </summary>
        public bool Multiselect {
            get { return false; }
        }

        /// <summary>
        /// Při pravdě se do SelectUseXX použije načtený DataSet, jinak se vytvoří temporální tabulka.
        /// </summary>
        public bool UseTempTable {
            get { return false; }
        }

        /// <summary>
        /// Pro pravdu se číselník zobrazí v popup okně a neumožní říkovat velikost ani pozici
        /// </summary>
        public bool NewWindow {
            get { return false; }
        }

        /// <summary>
        /// názvy databázových dotazů, ze kterých se může selector naplnit (global)
        /// </summary>
        public string[] DataSetNames {
            get { return null; }
        }

        /// <summary>
        /// názvy lokálních dotazů, ze kterých se může selector naplnit (local)
        /// </summary>
        public string[] PublicNames {
            get { return null; }
        }

        /// <summary>
        /// název sloupce, jehož obsah se zobrazí do detail boxu
        /// </summary>
        public string DetailField {
            get { return null; }
        }

        /// <summary>
        /// název sloupce, jehož obsah se zobrazí do display boxu
        /// </summary>
        public string DisplayField {
            get { return null; }
        }

        /// <summary>
        /// název sloupce, jehož obsah se uloží do textboxu (key)
        /// </summary>
        public string KeyField {
            get { return null; }
        }
        #endregion

        /// <summary>
        /// metoda se volá, pokud se změní data acivitou
        /// </summary>
        public virtual void ZpracujZmenuPriZadani() { }

        /// <summary>
        /// Objekt pro shromážděné vyplněné hodnoty
        /// </summary>
        public CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty {
            get { return objektVyplneneHodnoty; }
            set { objektVyplneneHodnoty = value; }
        }

        [System.ComponentModel.DefaultValue(null)]
        public string UID {
            get { return uid; }
            set { uid = value; }
        }

        #region  "zavedeni udalosti"

        public event System.EventHandler AfterValueChange;    // udalost signalizuje, že se změnila hodnota v ZO na formuláři

        /// <summary>
        /// metoda, kterou vyvolá radiobutton pri zmene svameho stavu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radio_CheckedChanged(object sender, System.EventArgs e) {
            if (AfterValueChange != null)
                AfterValueChange(this, new EventArgs());
        }

        #endregion

        #region Properties

        /// <summary>
        /// Určuje jestli se Where Control nachází v detail nebo simple okně.
        /// </summary>
        public FilterRezim Rezim {
            get { return rezim; }
            set { rezim = value; }
        }

        /// <summary>
        /// Vlastnost určuje pozici controlu v where control containeru pro simple režim
        /// </summary>
        public int TopProSimple {
            get { return topProSimple; }
            set { topProSimple = value; }
        }

        public int TabIndexProSimple {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }

        public int TopProDetail {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        public int TabIndexProDetail {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }

        #endregion

        #region IWhereAbleControl Members

        /// <summary>
        /// Vymaže where výraz
        /// </summary>
        public void Smaz() {
        }

        /// <summary>
        /// Rozebere vstupní výraz
        /// </summary>
        /// <param name="vyraz"></param>
        public void RozeberVyraz(string vyraz) {

        }

        /// <summary>
        /// Vrací where výraz podle nastavení where controlu
        /// </summary>
        /// <param name="cesky">Rozliší výstup jestlli je pro filtraci platný nebo ne</param>
        /// <returns></returns>
        public string VratVyrazWhere(bool cesky) {            
            AvRadioButton vybrany = VratRadioButton();
            // The "any" button stands for no restriction, so it yields no condition at all.
            if (vybrany.UID == bezO_id)
                return null;
            // In parameter mode the choice travels only through PridejAddParams, so no condition
            // text is built here.
            if (ModAddParams)
                return null;
            // The condition compares the column named by UID with the selected button's UID. For
            // example, UID "STAV" with a selected value "A" gives "STAV ='A' ".
            return UID + " ='" + vybrany.UID + "' ";
        }

        /// <summary>
        /// Pridá výraz where do hashtable addparams
        /// </summary>
        /// <param name="addp">hash table</param>
        /// <param name="cesky">Rozliší výstup jestlli je pro filtraci platný nebo ne</param>
        /// <returns>Where výraz</returns>
        public virtual string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky) {
            string vyraz = null;
            AvRadioButton vybrany = VratRadioButton();
            // Any earlier entry is removed first because Hashtable.Add throws on a duplicate key.
            // This also means choosing "any" clears a value left from a previous call.
            if ((UID != null) && (addp[UID] != null))
                addp.Remove(UID);
            // A parameter is added only when UID is set and a concrete value is chosen.
            if ((UID != null) && (vybrany.UID != bezO_id)) {
                addp.Add(UID, vybrany.UID);
                vyraz = UID + " " + vybrany.UID;
            }
            // When cesky is false the parameter is still stored in addp, but no descriptive text
            // is returned.
            if (!cesky)
                vyraz = null;
            return vyraz;
        }

        /// <summary>
        /// Pokud je vlastnost pravda tak probiha where podminka za pomocí parametru 
        /// </summary>
        public virtual bool ModAddParams {
            get { return modAddParams; }
            set { modAddParams = value; }
        }

        public virtual string DalsiWhere {
            get { return dalsiWhere; }
            set { dalsiWhere = value; }
        }

        /// <summary>
        /// Klonuje Where
        /// </summary>
        /// <returns></returns>
        public object Clone() {
            return null;
        }

        /// <summary>
        /// Pokud je Where control připojen na Where Control Conteiner pak tato
        /// vlastnost urcuje jak se budou davat where vyrazy do generovaneho where
        /// vyrazu z controlu, jestlize se nastavi na pravda tak se budou spojovat
        /// vyrazy controlu pres or, na nepravdu se budou spojovat pres and
        /// Vyrazy s and maji prednost
        /// </summary>
        public virtual bool VsechnyVyrazy
        {
            get { return vsechnyVyrazy; }
            set { vsechnyVyrazy = value; }
        }

        #endregion

        #region Variables
        [DefaultValue(FilterRezim.Simple)]
        private FilterRezim rezim = FilterRezim.Simple;
        private int topProSimple = -1;
        private bool modAddParams = false;
        private string dalsiWhere=null;
        private bool vsechnyVyrazy=false;
        #endregion

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// This is the UID of the "any" button. A real value equal to this string would be treated
        /// as "any" and produce no condition.
        /// </summary>
        private string bezO_id = "BEZOHLEDU";

        /// <summary>
        /// The string "null" means no preset value. The "any" button is then checked if it exists,
        /// otherwise the first choice is.
        /// </summary>
        public ObecnyRadioButtonWhere(string texty, string hodnoty, string bezOhledu) :
            this(texty, hodnoty, bezOhledu, "null") {
        }

        public ObecnyRadioButtonWhere(string texty, string hodnoty, string bezOhledu, string predvolenaHodnota) {
            InitializeComponent();

            // Labels and values are split on '|' and paired by index. hodnoty must have at least
            // as many parts as texty, or the loop throws IndexOutOfRangeException.
            string[] texty2 = texty.Split('|');
            string[] hodnoty2 = hodnoty.Split('|');
            AvRadioButton rb = null;
            int posunRadku = 0;
            int y = 3;
            int sirka = 100;

            // přidám "Bez ohledu"
            if (bezOhledu.ToLower() == "true") {
                rb = new AvRadioButton();
                // Each button is 6 pixels shorter than its default height, so the rows sit closer
                // together.
                rb.Height -= 6;
                rb.UID = bezO_id;
                rb.Text = "Bez ohledu";
                rb.Location = new System.Drawing.Point(10, y);
                if (predvolenaHodnota=="null")
                    rb.CYVETOChecked = true;
                rb.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
                // The width is the measured text plus 30 pixels for the radio glyph and spacing.
                // The panel width never goes below 100.
                rb.Width = WinSize.ComputeControlWidth(rb.Font, rb.Text) + 30;
                sirka = Math.Max(sirka, rb.Width);
                Controls.Add(rb);
                // posunRadku moves every value button down one row to make room for the "any" button
                // above them.
                posunRadku = 1;
            }

            for (int i = 0; i < texty2.Length; i++) {
                rb = new AvRadioButton();
                rb.Height -= 6;
                rb.UID = hodnoty2[i];
                // The first value is checked by default only when there is no "any" button and no
                // preset value.
                if (i == 0 && bezOhledu.ToLower() != "true" && predvolenaHodnota == "null")
                    rb.CYVETOChecked = true;
                // A preset value checks the button whose UID equals it. If no UID matches, only
                // the default from the lines above applies.
                if (predvolenaHodnota == rb.UID)
                    rb.CYVETOChecked = true;
                rb.Text = texty2[i];
                // With y = 3 and button height h, value i sits at 3 + (i + posunRadku) * h. With an
                // "any" button present, the first value is at 3 + h.
                rb.Location = new System.Drawing.Point(10, y + (i + posunRadku) * rb.Height);
                // metoda nasluchujici udalost CheckedChanged
                rb.CheckedChanged += new System.EventHandler(this.radio_CheckedChanged);
                rb.Width = WinSize.ComputeControlWidth(rb.Font, rb.Text) + 30;
                sirka = Math.Max(sirka, rb.Width);
                Controls.Add(rb);
            }
            // rb is never null here, because Split always returns at least one element. The panel
            // ends at the bottom of the last button and is 50 pixels wider than the widest one.
            Size = new System.Drawing.Size(sirka + 50, rb.Top + rb.Height);
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
    }
}
