using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sestavy;
using System.Resources;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Summary description for ObecnyCheckBoxButtonWhere.
    /// </summary>
    public class ObecnyCheckBoxButtonWhere : AvPanel, ISourceProFiltry, IWhereAbleControl, ICloneable, IUID
    {
        private string[] povoleneOperatory;
        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string[] PovoleneOperatory
        {
            get { return povoleneOperatory; }
            set { povoleneOperatory = value; }
        }

        private string prednastavitOperator;
        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string PrednastavitOperator
        {
            get { return prednastavitOperator; }
            set { prednastavitOperator = value; }
        }

        private string hodnotaKPredvyplneni;
        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string HodnotaKPredvyplneni
        {
            get { return hodnotaKPredvyplneni; }
            set { hodnotaKPredvyplneni = value; }
        }

        /// <summary>
        /// GUID pro ukládání na XML
        /// </summary>
        public string GuidProXML
        {
            get { return null; }
        }

        /// <summary>
        /// Inner definice sestavy
        /// </summary>
        private DefiniceSestavy definiceSestavy;
        /// <summary>
        /// Inner definice sestavy
        /// </summary>
        public DefiniceSestavy DefiniceSestavy
        {
            get { return definiceSestavy; }
            set { definiceSestavy = value; }
        }

        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        virtual public DataView DataProCiselnik
        {
            get { return null; }
        }

        /// <summary>
        /// multiselect?
        /// </summary>
        public bool Multiselect
        {
            get { return false; }
        }

        /// <summary>
        /// use temp table?
        /// </summary>
        public bool UseTempTable
        {
            get { return false; }
        }

        /// <summary>
        /// new window?
        /// </summary>
        public bool NewWindow
        {
            get { return false; }
        }

        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string[] DataSetNames
        {
            get { return null; }
        }

        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string[] PublicNames
        {
            get { return null; }
        }

        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string DetailField
        {
            get { return null; }
        }

        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string DisplayField
        {
            get { return null; }
        }

        /// <summary>
        /// Inner datovy zdroj
        /// </summary>
        public string KeyField
        {
            get { return null; }
        }

        /// <summary>
        /// Metoda ktera se zavola po zmene hodnot v argumentech (ObjektVyplneneHodnoty).
        /// </summary>
        virtual public void ZpracujZmenuPriZadani()
        {
        }

        /// <summary>
        /// Objekt s pomocnými funkcemi pro práci s uloženými hodnotami.
        /// </summary>
        private VyplneneHodnoty objektVyplneneHodnoty;
        /// <summary>
        /// Objekt s pomocnými funkcemi pro práci s uloženými hodnotami.
        /// </summary>
        public VyplneneHodnoty ObjektVyplneneHodnoty
        {
            get { return objektVyplneneHodnoty; }
            set { objektVyplneneHodnoty = value; }
        }

        private string uid;
        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }
        public event EventHandler AfterValueChange;
        private void check_CheckedChanged(object sender, EventArgs e)
        {
            if (AfterValueChange != null)
                AfterValueChange(this, new EventArgs());
        }

        [DefaultValue(FilterRezim.Detail)]
        private FilterRezim rezim = FilterRezim.Detail;
        public FilterRezim Rezim
        {
            get { return rezim; }
            set { rezim = value; }
        }
        int tabIndexProSimple = 0;
        public int TabIndexProSimple
        {
            get { return tabIndexProSimple; }
            set { tabIndexProSimple = value; }
        }

        private int topProSimple = -1;
        public int TopProSimple
        {
            get { return topProSimple; }
            set { topProSimple = value; }
        }
        int tabIndexProDetail = 0;
        public int TabIndexProDetail
        {
            get { return tabIndexProDetail; }
            set { tabIndexProDetail = value; }
        }
        int topProDetail = 0;
        public int TopProDetail
        {
            get { return topProDetail; }
            set { topProDetail = value; }
        }

        /// <summary>
        /// Metoda, vola se, kdyz se v dialogu F5 stiskne tlacitko smaz
        /// </summary>
        public void Smaz()
        {
        }

        /// <summary>
        /// rozebere vyraz ve filteru na slozky
        /// </summary>
        /// <param name="vyraz">vyraz ktery se ma pouzit pro prednastaveni hodnot</param>
        public void RozeberVyraz(string vyraz)
        {
        }

        /// <summary>
        /// funkce, kterou definuje programator pro vraceni where vyrazu v pripade, ze
        /// jsou zvoleny urcite check boxy
        /// </summary>
        public virtual string VratVyrazWhere(bool cesky)
        {
            string dataZap = "";

            // In parameter mode the choices go to PridejAddParams instead, so no WHERE text is
            // produced.
            if (ModAddParams)
                return null;

            string sqlNazev = UID;

            foreach (Control ctrl in Controls)
            {
                if (ctrl is AvCheckBox)
                {
                    if (((AvCheckBox)ctrl).Checked)
                    {
                        if (dataZap.Length > 0)
                            dataZap += ",";
                        // Quotes are doubled ('' around each UID), so the result is meant to sit
                        // inside an outer SQL string literal; UIDs "a" and "b" give "UID in
                        // (''a'',''b'') ".
                        dataZap +=
                            "''" + ((AvCheckBox)ctrl).UID + "''";
                    }
                }
            }

            string vyraz = null;

            // Nothing ticked gives null, meaning no filter, not an empty IN list.
            if (dataZap.Length > 0 )
                vyraz = sqlNazev + " in (" + dataZap + ") ";
            return vyraz;
        }
        
                /// <summary>
        /// funkce, kterou definuje programator pro pridani parametru pri spousteni custom reportu
        /// </summary>
        /// <param name="addp">referencni hashtabulka, vraci se ve funkci. 
        ///                    programator sem vkladi sve operace</param>
        /// <param name="cesky">true celý vyraz pro parametry, false pouze klic</param>
        public virtual string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
        {
            if (!ModAddParams)
                return null;

            string vyraz = null;

            foreach (Control ctrl in Controls)
            {
                if (ctrl is AvCheckBox)
                {
                    AvCheckBox tcb = (AvCheckBox)ctrl;
                    // Indeterminate boxes add no parameter and leave any earlier value for their
                    // key in place.
                    if (tcb.CheckState == CheckState.Indeterminate) continue;
                    // Key is "<control UID>_<box UID>", so the boxes of one control never collide;
                    // the value is "1" or "0".
                    string key = this.UID + "_" + tcb.UID;
                    // Remove before Add because Hashtable.Add throws on a duplicate key; this lets
                    // the method run again over the same table.
                    if (addp[key] != null)
                        addp.Remove(key);
                    addp.Add(key, tcb.Checked ? "1" : "0");
                    // Only the last non-indeterminate box survives in the description.
                    vyraz = this.UID + (tcb.Checked ? " = Ano" : " = Ne");
                }
            }

            // With cesky false only the parameters matter; the description is dropped.
            if (!cesky)
                vyraz = null;

            return vyraz;
        }

        /// <summary>
        /// Test na manualni taky where argument
        /// </summary>
        virtual public bool ModAddParams
        {
            get { return this.modAddParams; }
            set { this.modAddParams = value; }
        }

        /// <summary>
        /// Test na manualni dalsi where argument
        /// </summary>
        virtual public string DalsiWhere
        {
            get { return this.dalsiWhere; }
            set { this.dalsiWhere = value; }
        }

        /// <summary>
        /// Clone
        /// </summary>
        public object Clone()
        {
            return null;
        }

        /// <summary>
        /// pokud je v AND modu where vyraz nastavený na true - hodnoty jako And
        /// pokud je v OR modu tak false hlasky jako or, které se vloží pouze pokud je rozdíl sad
        /// </summary>
        virtual public bool VsechnyVyrazy
        {
            get { return this.vsechnyVyrazy; }
            set { this.vsechnyVyrazy = value; }
        }

        private bool modAddParams = false;
        private string dalsiWhere = null;
        private bool vsechnyVyrazy = false;

        public ObecnyCheckBoxButtonWhere(string texty, string hodnoty)
            : this(texty, hodnoty, null)
        { }

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// texty, hodnoty and defaultValues are '|' separated lists read by the same index; hodnoty
        /// and defaultValues must have at least as many items as texty or indexing throws. Only "1"
        /// ticks a box.
        /// </summary>
        public ObecnyCheckBoxButtonWhere(string texty, string hodnoty, string defaultValues)
        {
            InitializeComponent();

            string[] cT = texty.Split('|');
            string[] cH = hodnoty.Split('|');
            string[] cD = null;
            if (defaultValues != null) cD = defaultValues.Split('|');
            AvCheckBox cb = null;

            int posunRadku = 0;
            int posun = 3;
            int maxSirka = 100;

            for (int i = 0; i < cT.Length; i++)
            {
                cb = new AvCheckBox();
                // Boxes are made 6 px shorter and stacked from y = 3 with no gap: box i sits at 3
                // + i * height.
                cb.Height -= 6;
                cb.UID = cH[i];
                cb.Text = cT[i];

                if (cD != null)
                {
                    switch (cD[i])
                    {
                        case "1":
                            cb.Checked = true;
                            break;
                    }
                }

                cb.Location = new System.Drawing.Point(10, posun + (i + posunRadku) * cb.Height);
                cb.CheckStateChanged += this.check_CheckedChanged;
                // Width is measured text plus 30 px; the panel is the widest box (at least 100)
                // plus 50 and ends at the bottom of the last box.
                cb.Width = Win32API.WinSize.ComputeControlWidth(cb.Font, cb.Text) + 30;
                maxSirka = Math.Max(maxSirka, cb.Width);
                Controls.Add(cb);
            }
            // cb is the last box created; texty always yields at least one item from Split, so cb
            // is not null here.
            Size = new System.Drawing.Size(maxSirka + 50, cb.Top + cb.Height);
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

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            // 
            // ObecnyCheckBoxButtonWhere
            // 
        }
    }
    /// <summary>
    /// Yes/no variant: a single check box built with an empty caption and UID "od"; its own UID is
    /// the column name used in the expressions.
    /// </summary>
    public class ObecnyCheckBoxButtonAnoNeWhere : ObecnyCheckBoxButtonWhere
    {
        public ObecnyCheckBoxButtonAnoNeWhere()
            : this(null)
        { }

        public ObecnyCheckBoxButtonAnoNeWhere(string defaultValues)
            : base("", "od", defaultValues)
        {
            // With no defaults the box starts indeterminate, which VratVyrazWhere and
            // PridejAddParams treat as no filter; with defaults it stays two-state.
            if (defaultValues == null)
            {
                foreach (Control ctrl in Controls)
                {
                    if (ctrl is AvCheckBox)
                    {
                        ((AvCheckBox)ctrl).ThreeState = true;
                        ((AvCheckBox)ctrl).CheckState = CheckState.Indeterminate;
                    }
                }
            }
        }

        /// <summary>
        /// Returns " isnull(UID, 0)=1" when checked, " isnull(UID, 0)=0" when unchecked and null
        /// when indeterminate, so a NULL column counts as unchecked.
        /// </summary>
        public override string VratVyrazWhere(bool cesky)
        {
            if (ModAddParams)
                return null;

            string vyraz = null;

            // Only one check box exists, so the last-wins assignment in this loop yields a single
            // condition.
            foreach (Control ctrl in Controls)
            {
                if (ctrl is AvCheckBox)
                {
                    if (((AvCheckBox)ctrl).CheckState != CheckState.Indeterminate)
                    {
                        if (((AvCheckBox)ctrl).Checked)
                            vyraz = " isnull(" + this.UID + ", 0)=1";
                        else
                            vyraz = " isnull(" + UID + ", 0)=0";
                    }
                }
            }

            return vyraz;
        }
        
    }
}
