using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Zaklad WinForms ciselniku: textove pole s kodem (DisplayField), tlacitko s vyberem z popup seznamu
    /// a popisek (DetailField). Radky cte z datoveho zdroje dsp_[SqlObjectName]_select (Init) s podminkou
    /// WHEre a dodatecnymi parametry; vybrany radek je Key (hodnota KeyField).
    /// </summary>
    public class AvCiselnik : AvUserControl, AvICiselnik, CYVETO.Sys.XamlPrizpusobeni.ICiselnik, ICheckable, ISecurityWinControl, IDataGridViewEditingControl, CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry
    {
        public enum MaskTypes
        {
            None,
            Regular
        }

        /// <summary>
        /// Co ciselnik vraci do filtru sestavy: zobrazeny kod, nebo id radku.
        /// </summary>
        public enum CoMamVracetDoFiltruEnum
        {
            Display,
            ID,
            ObjektVse
        }

        /// <summary>
        /// Nactene tabulky ciselniku se stejnym IDProCache a stejnymi parametry (IdentString).
        /// </summary>
        private static readonly Dictionary<string, DataTable> cache = new Dictionary<string, DataTable>();

        private TextBox txtZaklad;
        private Button btnPopup;
        private Label lblPopisek;
        private Button btnCaption;
        private Button btnAgenda;
        private Button btnTree;
        private AvCiselnikTreePopup treePopup;
        private AvCiselnikPopup popup;

        private string sqlObjectName;
        private string keyField;
        private string displayField;
        private string detailField;
        private string idProCache;
        private string where;
        private Hashtable additionalParms;
        private NameValueCollection popupColumns = new NameValueCollection();
        private Dictionary<string, string> imagesProPopup = new Dictionary<string, string>();
        private string popupFilter = "";
        private string key;
        private DataRow currentDataRow;
        private DataView currentDataView;
        private bool aktual;
        private bool popisekVisible = true;
        private bool zvyraznit;
        private bool nastavujiText;
        private readonly object zamekNacitani = new object();

        public event EventHandler AfterReadData;
        public event KeyChangeEventHandler AfterKeyChangeEvent;
        public event EventHandler ButtonPressed;
        public event EventHandler ButtonCaptionPressed;

        /// <summary>
        /// Dotaz pred zmenou klice; vrati-li obsluha false, zustane puvodni klic.
        /// </summary>
        public delegate bool RetKeyChangeEventHandler(object sender, string newKey);

        public event RetKeyChangeEventHandler BeforeKeyChangeEvent;

        /// <summary>
        /// Stisk obnovit v popupu; obsluha data ciselniku obnovi sama.
        /// </summary>
        public event EventHandler RefreshButtonClick;

        /// <summary>
        /// Odlozene vyvolani AfterKeyChangeEvent; ciselnik ho vyvolava hned pri zmene klice, volajici
        /// nastavuji jen false.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        public bool NevyvolavejKeyChangeOkamzite { get; set; }

        /// <summary>
        /// Zmena textu v poli s kodem (psanim i vyberem radku).
        /// </summary>
        public event EventHandler AfterTextChanged;

        public AvCiselnik()
        {
            txtZaklad = new TextBox();
            btnPopup = new Button();
            lblPopisek = new Label();
            txtZaklad.Width = 80;
            btnPopup.Text = "▼";
            btnPopup.Width = 22;
            btnPopup.TabStop = false;
            lblPopisek.AutoSize = false;
            lblPopisek.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(txtZaklad);
            Controls.Add(btnPopup);
            Controls.Add(lblPopisek);
            Height = txtZaklad.PreferredHeight;
            btnPopup.Click += new EventHandler(btnPopup_Click);
            txtZaklad.Validating += new CancelEventHandler(txtZaklad_Validating);
            txtZaklad.KeyDown += new KeyEventHandler(txtZaklad_KeyDown);
            txtZaklad.TextChanged += new EventHandler(txtZaklad_TextChanged);
            txtZaklad.DoubleClick += new EventHandler(txtZaklad_DoubleClick);
            InitializeFromMDA();
            rozmistiPrvky();
        }

        public AvCiselnik(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplneni)
            : this()
        {
            PovoleneOperatory = _povoleneOperatory;
            PrednastavitOperator = _prednastavitOperator;
            HodnotaKPredvyplneni = _hodnotaKPredvyplneni;
        }

        /// <summary>
        /// Nastaveni poli a datoveho zdroje podle metadat; potomci volaji na konci Init.
        /// </summary>
        protected virtual void InitializeFromMDA()
        {
        }

        #region Datovy zdroj

        /// <summary>
        /// Nastavi datovy zdroj (dsp_[sqlObjectName]_select); data se nactou az pri potrebe (ReadData).
        /// </summary>
        protected void Init(string sqlObject)
        {
            sqlObjectName = sqlObject;
            Loaded = false;
            currentDataView = null;
        }

        /// <summary>
        /// Nastavi datovy zdroj a hned ho nacte.
        /// </summary>
        public void LoadSeznam(string sqlObject)
        {
            Init(sqlObject);
            ReadData();
            nastavKlic(key, false);
        }

        /// <summary>
        /// Pouzije dodanou tabulku jako seznam ciselniku (bez datoveho zdroje).
        /// </summary>
        public void LoadSeznam(DataTable tabulka)
        {
            ReadData(tabulka);
            nastavKlic(key, false);
        }

        [Browsable(false)]
        public string SqlObjectName
        {
            get { return sqlObjectName; }
        }

        [DefaultValue(null)]
        public string KeyField
        {
            get { return keyField; }
            set { keyField = value; }
        }

        [DefaultValue(null)]
        public string DisplayField
        {
            get { return displayField; }
            set { displayField = value; }
        }

        [DefaultValue(null)]
        public string DetailField
        {
            get { return detailField; }
            set { detailField = value; }
        }

        /// <summary>
        /// Klic sdilene cache nactenych dat; bez nej se ciselnik cte pokazde ze serveru.
        /// </summary>
        [DefaultValue(null)]
        public string IDProCache
        {
            get { return idProCache; }
            set { idProCache = value; }
        }

        /// <summary>
        /// Podminka predavana procedure datoveho zdroje (parametr where).
        /// </summary>
        [DefaultValue(null)]
        public string Where
        {
            get { return where; }
            set { where = value; }
        }

        [DefaultValue(null)]
        public string WHEre
        {
            get { return where; }
            set { where = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Hashtable AdditionalParms
        {
            get { return additionalParms; }
            set { additionalParms = value; }
        }

        public void PridejAdditionalParms(string klic, object hodnota)
        {
            if (string.IsNullOrEmpty(klic))
                return;
            if (additionalParms == null)
                additionalParms = new Hashtable();
            additionalParms[klic] = hodnota;
        }

        public void SmazAdditionalParms(string klic)
        {
            if (additionalParms != null && additionalParms.ContainsKey(klic))
                additionalParms.Remove(klic);
        }

        /// <summary>
        /// Prazdna hodnota parametr odebere, jinak ho nastavi na text guidu.
        /// </summary>
        public void SetAdditionalParmsValue_DBGuid(string klic, DBGuid hodnota)
        {
            if (hodnota.IsNull)
                SmazAdditionalParms(klic);
            else
                PridejAdditionalParms(klic, hodnota.ToString());
        }

        public DBGuid GetAdditionalParmsValue_DBGuid(string klic)
        {
            if (additionalParms != null && additionalParms.ContainsKey(klic) && additionalParms[klic] != null)
                return (DBGuid)additionalParms[klic].ToString();
            return DBGuid.Null;
        }

        public DBBool GetAdditionalParmsValue_DBBool(string klic)
        {
            if (additionalParms != null && additionalParms.ContainsKey(klic) && additionalParms[klic] != null)
                return (DBBool)Convert.ToBoolean(additionalParms[klic]);
            return DBBool.Null;
        }

        /// <summary>
        /// Prazdna hodnota parametr odebere, jinak ho nastavi.
        /// </summary>
        public void SetAdditionalParmsValue_DBBool(string klic, DBBool hodnota)
        {
            if (hodnota.IsNull)
                SmazAdditionalParms(klic);
            else
                PridejAdditionalParms(klic, (bool)hodnota);
        }

        /// <summary>
        /// Totozny zdroj, cache a parametry: ciselniky se stejnym IdentString se ctou jen jednou.
        /// </summary>
        [Browsable(false)]
        public string IdentString
        {
            get
            {
                string ident = sqlObjectName + "|" + idProCache + "|" + where;
                if (additionalParms != null && additionalParms.Count > 0)
                {
                    List<string> parametry = new List<string>();
                    foreach (DictionaryEntry de in additionalParms)
                        parametry.Add(de.Key + "=" + Convert.ToString(de.Value));
                    parametry.Sort(StringComparer.Ordinal);
                    ident += "|" + string.Join(";", parametry.ToArray());
                }
                return ident;
            }
        }

        [Browsable(false)]
        public bool ThreadingRead { get; set; } = true;

        [Browsable(false)]
        public bool NoWait { get; set; }

        [Browsable(false)]
        public bool Loaded { get; set; }

        [Browsable(false)]
        public bool FromCache { get; set; }

        private bool readLookupsProbehlo;

        public void SetReadLookupsProbehlo()
        {
            readLookupsProbehlo = true;
        }

        [Browsable(false)]
        public bool ReadLookupsProbehlo
        {
            get { return readLookupsProbehlo; }
        }

        [Browsable(false)]
        public DateTime? StartReadTime { get; private set; }

        [Browsable(false)]
        public DateTime? EndReadTime { get; private set; }

        [Browsable(false)]
        public TimeSpan ReadDuration
        {
            get { return EndReadTime.Value - StartReadTime.Value; }
        }

        /// <summary>
        /// Nacte radky ciselniku (ze sdilene cache podle IDProCache, jinak ze serveru).
        /// </summary>
        public virtual void ReadData()
        {
            if (sqlObjectName == null)
                return;
            StartReadTime = DateTime.Now;
            ReadData(nactiTabulku(false));
        }

        /// <summary>
        /// Pouzije dodanou tabulku jako data ciselniku.
        /// </summary>
        public virtual void ReadData(DataTable source)
        {
            lock (zamekNacitani)
            {
                if (!StartReadTime.HasValue)
                    StartReadTime = DateTime.Now;
                currentDataView = new DataView(source);
                Loaded = true;
                AfterLoad(source);
                currentDataView.RowFilter = vratCelyFiltr();
                EndReadTime = DateTime.Now;
            }
            if (AfterReadData != null)
                AfterReadData(this, EventArgs.Empty);
        }

        /// <summary>
        /// Vstupni bod vlakna nacitani (ReadLookups); chyby hlasi uzivateli, nevyhazuje je.
        /// </summary>
        public void DoReadData()
        {
            try
            {
                if (!Loaded)
                    ReadData();
                if (IsHandleCreated && InvokeRequired)
                    BeginInvoke(new MethodInvoker(obnovZobrazeni));
                else
                    obnovZobrazeni();
            }
            catch (System.Threading.ThreadAbortException)
            {
                CYVETO.Sys.SharedFramework.ResetAbort();
            }
            catch (Exception ex)
            {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Nacte data hned (mimo ReadLookups) a znovu zobrazi vybrany klic.
        /// </summary>
        public void NactiRucneData()
        {
            ReadData();
            nastavKlic(key, false);
        }

        /// <summary>
        /// Nacte data znovu ze serveru (obejde cache a obnovi ji).
        /// </summary>
        public virtual void RefreshDataSet()
        {
            if (sqlObjectName == null)
                return;
            StartReadTime = DateTime.Now;
            ReadData(nactiTabulku(true));
            nastavKlic(key, false);
        }

        /// <summary>
        /// Zdroj radku ciselniku pro datovy zdroj sqlobjectname (dsp_[sqlobjectname]_select relace);
        /// potomci mohou data brat odjinud.
        /// </summary>
        protected virtual IDataSource GetIDataSource(string sqlobjectname)
        {
            return new CYVETO.WinControls.Agendy.DataProSeznam(sqlobjectname, Session.Current.ID);
        }

        private IDataSource vratZdroj()
        {
            IDataSource zdroj = GetIDataSource(sqlObjectName);
            zdroj.Where = where;
            zdroj.AdditionalParms = additionalParms;
            return zdroj;
        }

        /// <summary>
        /// Uprava nactene tabulky pred jejim pouzitim.
        /// </summary>
        protected virtual void AfterLoad(DataTable table)
        {
        }

        private DataTable nactiTabulku(bool ignorujCache)
        {
            string ident = IdentString;
            DataTable dt = null;
            FromCache = false;
            if (idProCache != null && !ignorujCache)
            {
                lock (cache)
                {
                    if (cache.TryGetValue(ident, out dt))
                        FromCache = true;
                }
            }
            if (dt == null)
            {
                dt = vratZdroj().LoadTable();
                if (idProCache != null)
                {
                    lock (cache)
                        cache[ident] = dt;
                }
            }
            lock (dt)
                return dt.Copy();
        }

        /// <summary>
        /// Ulozi upravenou tabulku do sdilene cache (jen s IDProCache).
        /// </summary>
        public void SetCacheNew(DataTable table)
        {
            if (idProCache == null || table == null)
                return;
            lock (cache)
                cache[IdentString] = table.Copy();
        }

        /// <summary>
        /// Radky ciselniku s aktualnim filtrem; null, dokud se data nenacetla. Prirazeny pohled
        /// dostane filtr ciselniku.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataView CurrentDataView
        {
            get { return currentDataView; }
            set
            {
                currentDataView = value;
                if (currentDataView != null)
                    currentDataView.RowFilter = vratCelyFiltr();
            }
        }

        /// <summary>
        /// Nactena tabulka ciselniku (null pred nactenim).
        /// </summary>
        [Browsable(false)]
        public DataTable Data
        {
            get { return currentDataView != null ? currentDataView.Table : null; }
        }

        /// <summary>
        /// Data pro popup a vyberove seznamy; nenactena data se nactou.
        /// </summary>
        [Browsable(false)]
        public virtual DataView DataProCiselnik
        {
            get
            {
                if (!Loaded)
                    ReadData();
                return currentDataView;
            }
        }

        [Browsable(false)]
        public DataRow CurrentDataRow
        {
            get { return currentDataRow; }
        }

        /// <summary>
        /// Pri Aktual zobrazuje jen platne radky (sloupec platnost = 'P', nebo platnostOd/platnostDo).
        /// </summary>
        [DefaultValue(false)]
        public bool Aktual
        {
            get { return aktual; }
            set
            {
                aktual = value;
                if (currentDataView != null)
                    currentDataView.RowFilter = vratCelyFiltr();
            }
        }

        /// <summary>
        /// Filtr radku ciselniku; potomci k nemu pridavaji sve podminky.
        /// </summary>
        public virtual string VratRowFilter()
        {
            string filtr = "";
            if (aktual && currentDataView != null)
            {
                DataColumnCollection sloupce = currentDataView.Table.Columns;
                string ted = "#" + DateTime.Now.ToString("M/d/yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "#";
                if (sloupce.Contains("platnost"))
                    filtr = "platnost = 'P'";
                else if (sloupce.Contains("platnostOd") && sloupce.Contains("platnostDo"))
                    filtr = "(platnostOd is null or platnostOd <= " + ted + ") and (platnostDo is null or platnostDo >= " + ted + ")";
            }
            return filtr;
        }

        private string vratCelyFiltr()
        {
            string filtr = VratRowFilter() ?? "";
            if (!orgStrukturaFiltr.IsNull && currentDataView != null && currentDataView.Table.Columns.Contains("cOrganizacniStruktura_id"))
            {
                string org = "cOrganizacniStruktura_id = Convert('" + orgStrukturaFiltr.ToString() + "', 'System.Guid')";
                filtr = filtr.Length > 0 ? "(" + filtr + ") and " + org : org;
            }
            if (!string.IsNullOrEmpty(popupFilter))
                filtr = filtr.Length > 0 ? "(" + filtr + ") and (" + popupFilter + ")" : popupFilter;
            foreach (string klicovany in popupFiltry.Values)
                filtr = filtr.Length > 0 ? "(" + filtr + ") and (" + klicovany + ")" : klicovany;
            return filtr;
        }

        /// <summary>
        /// Omezeni nabidky podle organizacni struktury na serveru: stav se predava procedure jako znak
        /// (parametr organizacniStrukturaStav); Nepouzit omezeni zrusi.
        /// </summary>
        public void SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav stav)
        {
            orgStrukturaFiltr = DBGuid.Null;
            if (stav == VyberPodleOrgStrukturaStav.Nepouzit)
                SmazAdditionalParms("organizacniStrukturaStav");
            else
                PridejAdditionalParms("organizacniStrukturaStav", ((char)stav).ToString());
            if (currentDataView != null)
                currentDataView.RowFilter = vratCelyFiltr();
        }

        /// <summary>
        /// Omezeni nabidky na radky jedne organizacni struktury (sloupec cOrganizacniStruktura_id).
        /// </summary>
        public void SetFiltrOrganizacniStruktura_id(DBGuid cOrganizacniStruktura_id)
        {
            SmazAdditionalParms("organizacniStrukturaStav");
            orgStrukturaFiltr = cOrganizacniStruktura_id;
            if (currentDataView != null)
                currentDataView.RowFilter = vratCelyFiltr();
        }

        private DBGuid orgStrukturaFiltr = DBGuid.Null;

        /// <summary>
        /// Filtr zadany uzivatelem v popup okne (prazdny text ho zrusi).
        /// </summary>
        public void SetPopupFilter(object sender, string filtr)
        {
            popupFilter = filtr ?? "";
            if (currentDataView != null)
                currentDataView.RowFilter = vratCelyFiltr();
        }

        private readonly Dictionary<string, string> popupFiltry = new Dictionary<string, string>();

        /// <summary>
        /// Filtr nabidky nastaveny programem pod klicem (stejny klic ho nahradi, prazdny text zrusi);
        /// plati spolu s ostatnimi filtry.
        /// </summary>
        public void SetPopupFilter(string key, string filtr)
        {
            if (string.IsNullOrEmpty(filtr))
                popupFiltry.Remove(key);
            else
                popupFiltry[key] = filtr;
            if (currentDataView != null)
                currentDataView.RowFilter = vratCelyFiltr();
        }

        /// <summary>
        /// Zrusi filtr nabidky nastaveny pod klicem.
        /// </summary>
        public void RemovePopupFilter(string key)
        {
            if (popupFiltry.Remove(key) && currentDataView != null)
                currentDataView.RowFilter = vratCelyFiltr();
        }

        /// <summary>
        /// Pri stisku obnovit v popupu; true = potomek data obnovil sam.
        /// </summary>
        public virtual bool OnRefreshButtonClick()
        {
            if (RefreshButtonClick == null)
                return false;
            RefreshButtonClick(this, EventArgs.Empty);
            return true;
        }

        #endregion

        #region Klic a zobrazeni

        /// <summary>
        /// Hodnota KeyField vybraneho radku (null = nic); pri prirazeni se nenactena data nactou.
        /// </summary>
        [DefaultValue(null)]
        public string Key
        {
            get { return key; }
            set { nastavKlic(string.IsNullOrEmpty(value) ? null : value, true); }
        }

        private void nastavKlic(string novy, bool nacist)
        {
            if (nacist && novy != null && !Loaded)
                ReadData();
            DataRow radek = null;
            if (novy != null && currentDataView != null && keyField != null)
            {
                foreach (DataRow r in currentDataView.Table.Rows)
                {
                    if (r.RowState != DataRowState.Deleted && string.Equals(Convert.ToString(r[keyField]), novy, StringComparison.OrdinalIgnoreCase))
                    {
                        radek = r;
                        break;
                    }
                }
            }
            if (radek == null && novy != null && Loaded && PovolitDonacistJedenZaznamPodleKey && sqlObjectName != null && currentDataView != null)
                radek = donactiZaznam(novy);
            string stary = key;
            string novyKlic = radek != null ? Convert.ToString(radek[keyField]) : (Loaded ? null : novy);
            if (stary != novyKlic && BeforeKeyChangeEvent != null && !BeforeKeyChangeEvent(this, novyKlic))
            {
                // zmena zamitnuta: pole znovu ukaze puvodni vybrany radek
                nastavujiText = true;
                try
                {
                    txtZaklad.Text = hodnota(currentDataRow, displayField);
                    lblPopisek.Text = hodnota(currentDataRow, detailField);
                }
                finally
                {
                    nastavujiText = false;
                }
                return;
            }
            currentDataRow = radek;
            key = radek != null ? Convert.ToString(radek[keyField]) : (Loaded ? null : novy);
            obnovZobrazeni();
            if (stary != key && AfterKeyChangeEvent != null)
                AfterKeyChangeEvent(this, key);
        }

        /// <summary>
        /// Klic, ktery v nactenych datech neni, se docte ze serveru (radek s timto id) a prida do tabulky.
        /// </summary>
        [DefaultValue(false)]
        public bool PovolitDonacistJedenZaznamPodleKey { get; set; }

        private DataRow donactiZaznam(string id)
        {
            DataTable dt = vratZdroj().LoadTable(id);
            if (dt.Rows.Count == 0)
                return null;
            DataTable tabulka = currentDataView.Table;
            tabulka.ImportRow(dt.Rows[0]);
            return tabulka.Rows[tabulka.Rows.Count - 1];
        }

        private void obnovZobrazeni()
        {
            if (currentDataRow == null && key != null && Loaded)
            {
                nastavKlic(key, false);
                return;
            }
            nastavujiText = true;
            try
            {
                txtZaklad.Text = hodnota(currentDataRow, displayField);
                lblPopisek.Text = hodnota(currentDataRow, detailField);
            }
            finally
            {
                nastavujiText = false;
            }
        }

        /// <summary>
        /// Text, ktery ciselnik zobrazi pro radek (jeho DisplayField); grid jim zobrazuje klice bunek.
        /// </summary>
        public virtual string GetValueToDisplay(DataRow radek)
        {
            return hodnota(radek, displayField);
        }

        private static string hodnota(DataRow radek, string sloupec)
        {
            if (radek == null || string.IsNullOrEmpty(sloupec) || !radek.Table.Columns.Contains(sloupec))
                return "";
            return Convert.ToString(radek[sloupec]);
        }

        /// <summary>
        /// Zobrazeny kod (DisplayField) vybraneho radku; prirazenim se vybere radek s timto kodem.
        /// </summary>
        [DefaultValue("")]
        public virtual string Display
        {
            get { return txtZaklad.Text; }
            set { vyberPodleTextu(value); }
        }

        public override string Text
        {
            get { return txtZaklad.Text; }
            set { vyberPodleTextu(value); }
        }

        /// <summary>
        /// Popis (DetailField) vybraneho radku.
        /// </summary>
        [Browsable(false)]
        public string DetailText
        {
            get { return lblPopisek.Text; }
        }

        /// <summary>
        /// Hodnota DetailField vybraneho radku; null, kdyz neni vybran zadny radek.
        /// </summary>
        [Browsable(false)]
        public string DisplayDetail
        {
            get { return currentDataRow != null ? hodnota(currentDataRow, detailField) : null; }
        }

        /// <summary>
        /// Delka oznaceneho textu v poli s kodem.
        /// </summary>
        [Browsable(false)]
        public int SelectionLength
        {
            get { return txtZaklad.SelectionLength; }
            set { txtZaklad.SelectionLength = value; }
        }

        /// <summary>
        /// Hostitel, kdyz je ciselnik vlozen do XAML formulare.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.Sys.XamlPrizpusobeni.ISSWWinFormsHost CYVETOWinFormHost { get; set; }

        /// <summary>
        /// Najde radek s textem v DisplayField (bez ohledu na velikost pismen); jediny nalez vybere,
        /// prazdny text vyber zrusi. Vrati false, kdyz text neodpovida prave jednomu radku.
        /// </summary>
        private bool vyberPodleTextu(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                nastavKlic(null, false);
                return true;
            }
            if (!Loaded)
                ReadData();
            DataRow nalezeny = null;
            int pocet = 0;
            if (currentDataView != null && displayField != null)
            {
                foreach (DataRowView drv in currentDataView)
                {
                    if (string.Equals(Convert.ToString(drv.Row[displayField]).Trim(), text.Trim(), StringComparison.OrdinalIgnoreCase))
                    {
                        nalezeny = drv.Row;
                        pocet++;
                    }
                }
            }
            if (pocet == 1)
            {
                nastavKlic(Convert.ToString(nalezeny[keyField]), false);
                return true;
            }
            return false;
        }

        [DefaultValue(MaskTypes.None)]
        public MaskTypes MaskType { get; set; }

        /// <summary>
        /// Regularni vyraz, kteremu musi odpovidat zapsany kod (MaskType = Regular).
        /// </summary>
        [DefaultValue(null)]
        public string EditMask { get; set; }

        private void txtZaklad_Validating(object sender, CancelEventArgs e)
        {
            if (nastavujiText || txtZaklad.Text == hodnota(currentDataRow, displayField))
                return;
            // ciselnik bunky mrizky, jejiz editace skoncila (bunku uz needituje), nic nekontroluje ani neotevira
            if (EditingControlDataGridView != null
                && (EditingControlDataGridView.EditingControl != this || !EditingControlDataGridView.IsCurrentCellInEditMode))
                return;
            string text = txtZaklad.Text;
            if (UseMaskBox && !string.IsNullOrEmpty(Blank))
                text = text.Replace(Blank, "").Trim();
            if (text.Length > 0 && MaskType == MaskTypes.Regular && !string.IsNullOrEmpty(EditMask)
                && !Regex.IsMatch(text, "^(?:" + EditMask + ")$"))
            {
                e.Cancel = true;
                return;
            }
            if (UseMaskBox && !SaveLiteral)
                text = text.Replace(" ", "");
            if (!vyberPodleTextu(text) && !(FillText && doplnPodleZacatku(text)))
                ukazPopup();
        }

        /// <summary>
        /// Doplneni textu: jediny radek, jehoz kod zacina zapsanym textem, se vybere.
        /// </summary>
        private bool doplnPodleZacatku(string text)
        {
            if (string.IsNullOrEmpty(text) || currentDataView == null || displayField == null)
                return false;
            DataRow nalezeny = null;
            foreach (DataRowView drv in currentDataView)
            {
                if (Convert.ToString(drv.Row[displayField]).StartsWith(text, StringComparison.OrdinalIgnoreCase))
                {
                    if (nalezeny != null)
                        return false;
                    nalezeny = drv.Row;
                }
            }
            if (nalezeny == null)
                return false;
            nastavKlic(Convert.ToString(nalezeny[keyField]), false);
            return true;
        }

        /// <summary>
        /// Zapsany zacatek kodu se doplni podle jedineho odpovidajiciho radku.
        /// </summary>
        [DefaultValue(true)]
        public bool FillText { get; set; } = true;

        /// <summary>
        /// Zapsany text se cte jako maska: znaky Blank (nevyplnena mista) se vynechaji.
        /// </summary>
        [DefaultValue(false)]
        public bool UseMaskBox { get; set; }

        /// <summary>
        /// Nevyplnene misto masky.
        /// </summary>
        [DefaultValue(null)]
        public string Blank { get; set; }

        /// <summary>
        /// Mezery z masky zustavaji v hledane hodnote (jinak se vynechaji).
        /// </summary>
        [DefaultValue(false)]
        public bool SaveLiteral { get; set; }

        /// <summary>
        /// Povinna polozka: bez vybraneho radku neni platna.
        /// </summary>
        [DefaultValue(false)]
        public bool Povinne { get; set; }

        public virtual bool IsValid()
        {
            return !Povinne || key != null;
        }

        /// <summary>
        /// Povinny ciselnik s jedinym radkem si ho vybere sam (DoplnHodnotuProPovinnePriJednomZaznamu).
        /// </summary>
        [DefaultValue(true)]
        public bool DoplnovatHodnotuProPovinnePriJednomZaznamu { get; set; } = true;

        /// <summary>
        /// U povinneho ciselniku bez vybraneho klice, ktery po filtru nabizi jediny radek, vybere tento radek
        /// (nenactene radky nacte; formular bez databaze nenacita, ma jen radky z otevreneho souboru).
        /// </summary>
        public void DoplnHodnotuProPovinnePriJednomZaznamu()
        {
            if (!Povinne || !DoplnovatHodnotuProPovinnePriJednomZaznamu || key != null || keyField == null)
                return;
            DataView data = Enviroment.BezimBezDatabaze ? currentDataView : DataProCiselnik;
            if (data != null && data.Count == 1)
                Key = Convert.ToString(data[0][keyField]);
        }

        /// <summary>
        /// Ve filtru s dvojici od-do je ciselnik polozkou "od" (jen ta se predvyplnuje); frmFilter
        /// nastavuje druhemu z dvojice false.
        /// </summary>
        [DefaultValue(true)]
        public bool VeFiltruJsemOd { get; set; } = true;

        /// <summary>
        /// Ciselnik je polozkou filtru sestavy.
        /// </summary>
        [DefaultValue(false)]
        public bool JsemVeFiltru { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CoMamVracetDoFiltruEnum CoMamVracetDoFiltru { get; set; }

        private void txtZaklad_TextChanged(object sender, EventArgs e)
        {
            if (AfterTextChanged != null)
                AfterTextChanged(this, e);
        }

        /// <summary>
        /// V bunce mrizky otevre seznam i dvojklik v poli s kodem.
        /// </summary>
        private void txtZaklad_DoubleClick(object sender, EventArgs e)
        {
            if (EditingControlDataGridView != null)
                ukazPopup();
        }

        private void txtZaklad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down))
            {
                ukazPopup();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Zpracovani hodnot vyplnenych ve filtru (ObjektVyplneneHodnoty); potomci podle nich upravi data.
        /// </summary>
        public virtual void ZpracujZmenuPriZadani()
        {
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.CYVETOFramework.Interfaces.VyplneneHodnoty ObjektVyplneneHodnoty { get; set; }

        #endregion

        #region Vzhled

        /// <summary>
        /// Sirka textoveho pole s kodem.
        /// </summary>
        [DefaultValue(80)]
        public int DisplayWidth
        {
            get { return txtZaklad.Width; }
            set
            {
                txtZaklad.Width = value;
                rozmistiPrvky();
            }
        }

        [DefaultValue(true)]
        public bool PopisekVisible
        {
            get { return popisekVisible; }
            set
            {
                popisekVisible = value;
                lblPopisek.Visible = value;
            }
        }

        [DefaultValue(false)]
        public bool Zvyraznit
        {
            get { return zvyraznit; }
            set
            {
                zvyraznit = value;
                txtZaklad.BackColor = value ? AvStyle.Zvyraznit : SystemColors.Window;
            }
        }

        protected string[] povoleneOperatory;

        /// <summary>
        /// Operatory nabizene ve filtru, oddelene carkou.
        /// </summary>
        [DefaultValue(null)]
        public string PovoleneOperatory
        {
            get { return povoleneOperatory == null ? null : string.Join(",", povoleneOperatory); }
            set { povoleneOperatory = string.IsNullOrEmpty(value) ? null : value.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries); }
        }

        protected string prednastavitOperator;

        [DefaultValue(null)]
        public string PrednastavitOperator { get { return prednastavitOperator; } set { prednastavitOperator = value; } }

        [DefaultValue(null)]
        public string HodnotaKPredvyplneni { get; set; }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            rozmistiPrvky();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (!Enabled)
                zavriPopup();
        }

        private void rozmistiPrvky()
        {
            if (txtZaklad == null)
                return;
            txtZaklad.Location = new Point(0, 0);
            btnPopup.Location = new Point(txtZaklad.Right, 0);
            btnPopup.Height = txtZaklad.Height;
            int vpravo = btnPopup.Right;
            if (btnAgenda != null)
            {
                btnAgenda.Location = new Point(vpravo, 0);
                btnAgenda.Height = txtZaklad.Height;
                vpravo = btnAgenda.Right;
            }
            if (btnTree != null)
            {
                btnTree.Location = new Point(vpravo, 0);
                btnTree.Height = txtZaklad.Height;
                vpravo = btnTree.Right;
            }
            if (btnCaption != null)
            {
                btnCaption.Location = new Point(vpravo, 0);
                btnCaption.Height = txtZaklad.Height;
                vpravo = btnCaption.Right;
            }
            lblPopisek.Location = new Point(vpravo + 3, 0);
            lblPopisek.Size = new Size(Math.Max(0, Width - lblPopisek.Left), txtZaklad.Height);
        }

        /// <summary>
        /// Prida za tlacitko vyberu druhe tlacitko s textem; stisk vyvola ButtonCaptionPressed.
        /// </summary>
        public void AddButtonCaption(string text)
        {
            if (btnCaption == null)
            {
                btnCaption = new Button();
                btnCaption.TabStop = false;
                btnCaption.Click += new EventHandler(lblPopisek_Click);
                Controls.Add(btnCaption);
            }
            btnCaption.Text = text;
            btnCaption.Width = 22;
            rozmistiPrvky();
        }

        private void lblPopisek_Click(object sender, EventArgs e)
        {
            if (ButtonCaptionPressed != null)
                ButtonCaptionPressed(this, e);
        }

        #endregion

        #region Popup

        [Browsable(false)]
        public NameValueCollection PopupColumns
        {
            get { return popupColumns; }
        }

        /// <summary>
        /// Sloupec popup seznamu: pod nazvem datoveho sloupce je nadpis a sirka.
        /// </summary>
        public void AddPopupColumn(string dataColumnName, string popUpColumnName, int width)
        {
            popupColumns.Add(dataColumnName, popUpColumnName);
            popupColumns.Add(dataColumnName, width.ToString());
        }

        public void RemovePopupColumn(string dataColumnName)
        {
            popupColumns.Remove(dataColumnName);
        }

        [Browsable(false)]
        public string[] DataSetNames
        {
            get { return popupColumns.AllKeys; }
        }

        [Browsable(false)]
        public string[] PublicNames
        {
            get
            {
                string[] nazvy = DataSetNames;
                string[] nadpisy = new string[nazvy.Length];
                for (int i = 0; i < nazvy.Length; i++)
                    nadpisy[i] = popupColumns.GetValues(nazvy[i])[0];
                return nadpisy;
            }
        }

        /// <summary>
        /// Obrazek k radkum popupu (klic -> soubor obrazku).
        /// </summary>
        public void AddImage(string klic, string souborObrazku)
        {
            imagesProPopup[klic] = souborObrazku;
        }

        /// <summary>
        /// Sloupce popupu dostanou pevne sirky z AddPopupColumn, jinak se prizpusobi obsahu.
        /// </summary>
        [DefaultValue(false)]
        public bool AutoWidth { get; set; }

        /// <summary>
        /// Popup se radi podle kodu (DisplayField); false ponecha poradi ze serveru.
        /// </summary>
        [DefaultValue(true)]
        public bool Sort { get; set; } = true;

        /// <summary>
        /// Razeni popup seznamu ("sloupec ASC, sloupec2 DESC").
        /// </summary>
        [DefaultValue(null)]
        public string SortStr { get; set; }

        [Browsable(false)]
        public string GuidProXML
        {
            get { return GetType().FullName; }
        }

        #region Security
        private string guidProPravo;
        private CYVETO.CYVETOFramework.Security.ConditionList condList;
        private CYVETO.CYVETOFramework.Security.Pristupnosti pristup = CYVETO.CYVETOFramework.Security.Pristupnosti.Write;

        /// <summary>
        /// GUID prava k polozce; formular podle nej pres RefreshSecurityStatus nastavi Pristup.
        /// </summary>
        [DefaultValue(null)]
        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.CYVETOFramework.Security.ConditionList CondList
        {
            get { return condList; }
            set { condList = value; }
        }

        /// <summary>
        /// Write nechava ciselnik jak je, Read a Deny ho zakazou.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.CYVETOFramework.Security.Pristupnosti Pristup
        {
            get { return pristup; }
            set
            {
                pristup = value;
                if (!pristup.Equals(CYVETO.CYVETOFramework.Security.Pristupnosti.Write))
                    Enabled = false;
            }
        }

        /// <summary>
        /// Nacte prava k polozce podle GuidProPravo (a podminek); prvni povolene z Write, Read, Deny vyhrava.
        /// </summary>
        public void RefreshSecurityStatus()
        {
            if (GuidProPravo == null)
                return;
            CYVETO.CYVETOFramework.Security.Pristupnosti? p = CYVETO.WinControls.Utils.Utils.VratPristup(GuidProPravo, CondList);
            if (p != null)
                Pristup = p.Value;
        }
        #endregion

        /// <summary>
        /// Id agendy otevirane z ciselniku (null = zadna).
        /// </summary>
        public virtual string GetIdProAgenduNaCudliku()
        {
            return null;
        }

        private void btnPopup_Click(object sender, EventArgs e)
        {
            ukazPopup();
        }

        /// <summary>
        /// Parametry agendy otevirane tlacitkem z AddButton.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.Client.DefiniceParametruProAgendu ParametryProAgendu { get; set; }

        /// <summary>
        /// Prida tlacitko agendy ciselniku (pro pridani zaznamu); jeho stisk vyvola ButtonPressed.
        /// </summary>
        public void AddButton()
        {
            if (btnAgenda != null)
                return;
            btnAgenda = new Button();
            btnAgenda.Text = "...";
            btnAgenda.Width = 22;
            btnAgenda.TabStop = false;
            new ToolTip().SetToolTip(btnAgenda, "Agenda pro přidání číselníku.");
            btnAgenda.Click += new EventHandler(btnAgenda_Click);
            Controls.Add(btnAgenda);
            rozmistiPrvky();
        }

        private void btnAgenda_Click(object sender, EventArgs e)
        {
            if (ButtonPressed != null)
                ButtonPressed(this, e);
        }

        /// <summary>
        /// Otevre seznam k vyberu pod polem; vyber radku nastavi Key.
        /// </summary>
        public void ShowPopup()
        {
            ukazPopup();
        }

        /// <summary>
        /// Presune focus do pole s kodem.
        /// </summary>
        public bool CYVETOFocus()
        {
            return txtZaklad.Focus();
        }

        private void ukazPopup()
        {
            if (popup != null || !Enabled)
                return;
            DataView data = DataProCiselnik;
            if (data == null)
                return;
            if (!string.IsNullOrEmpty(SortStr))
                data.Sort = SortStr;
            else if (Sort && displayField != null && data.Table.Columns.Contains(displayField))
                data.Sort = displayField;
            popup = new AvCiselnikPopup(this, data);
            Point misto = PointToScreen(new Point(0, Height));
            popup.Location = misto;
            popup.FormClosed += new FormClosedEventHandler(popup_FormClosed);
            popup.Show(FindForm());
        }

        private void popup_FormClosed(object sender, FormClosedEventArgs e)
        {
            AvCiselnikPopup p = (AvCiselnikPopup)sender;
            popup = null;
            if (p.VybranyKlic != null)
                Key = p.VybranyKlic;
            txtZaklad.Focus();
        }

        /// <summary>
        /// Zavre otevreny popup bez vyberu.
        /// </summary>
        public void ClosePopupForm()
        {
            zavriPopup();
        }

        private void zavriPopup()
        {
            if (popup != null)
            {
                AvCiselnikPopup p = popup;
                popup = null;
                p.Close();
            }
            if (treePopup != null)
            {
                AvCiselnikTreePopup t = treePopup;
                treePopup = null;
                t.Close();
            }
        }

        #endregion

        #region Strom

        /// <summary>
        /// Nastaveni vyberu ze stromu: radky se skladaji pod rodice (Column_parent_id), text uzlu je
        /// Column_text, obrazek Pictures[Column_imageIndexField]; vybrat lze jen radky s Column_isSelectAllowed.
        /// </summary>
        public class AddTreeViewButtonParams
        {
            public AddTreeViewButtonParams()
            {
            }

            public AddTreeViewButtonParams(string caption, string column_id, string column_parent_id, string column_text,
                string column_imageIndexField, string column_selectedImageIndexField, params string[] pictures)
            {
                Caption = caption;
                Column_id = column_id;
                Column_parent_id = column_parent_id;
                Column_text = column_text;
                Column_imageIndexField = column_imageIndexField;
                Column_selectedImageIndexField = column_selectedImageIndexField;
                Pictures = pictures;
            }

            public string Caption { get; set; }

            /// <summary>
            /// Nadpis okna stromu (jinak Caption).
            /// </summary>
            public string NadpisNadForm { get; set; }
            public string Column_id { get; set; }
            public string Column_parent_id { get; set; }
            public string Column_text { get; set; }
            public string Column_imageIndexField { get; set; }
            public string Column_selectedImageIndexField { get; set; }
            public string Column_isSelectAllowed { get; set; }
            public string[] Pictures { get; set; }

            /// <summary>
            /// Strom ukazuje jen radky vyhovujici filtru ciselniku (a jejich predky).
            /// </summary>
            public bool UseRowFilter { get; set; }
            public bool ExpandAllAfterRead { get; set; }
            public bool ExpandSelectedAfterRead { get; set; } = true;
            public int Width { get; set; } = 300;
        }

        /// <summary>
        /// Nastaveni stromu pridaneho AddTreeViewButton (null = bez stromu).
        /// </summary>
        public AddTreeViewButtonParams treeviewParams;

        /// <summary>
        /// Prida tlacitko s vyberem ze stromu radku ciselniku.
        /// </summary>
        public void AddTreeViewButton(AddTreeViewButtonParams parametry)
        {
            treeviewParams = parametry;
            if (btnTree == null)
            {
                btnTree = new Button();
                btnTree.Text = "+";
                btnTree.Width = 22;
                btnTree.TabStop = false;
                btnTree.Click += new EventHandler(btnTree_Click);
                Controls.Add(btnTree);
            }
            rozmistiPrvky();
        }

        private void btnTree_Click(object sender, EventArgs e)
        {
            if (treePopup != null || !Enabled || treeviewParams == null)
                return;
            DataView data = DataProCiselnik;
            if (data == null)
                return;
            treePopup = new AvCiselnikTreePopup(this, data, treeviewParams);
            treePopup.Location = PointToScreen(new Point(0, Height));
            treePopup.FormClosed += new FormClosedEventHandler(treePopup_FormClosed);
            treePopup.Show(FindForm());
        }

        private void treePopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            AvCiselnikTreePopup p = (AvCiselnikTreePopup)sender;
            treePopup = null;
            if (p.VybranyKlic != null)
                Key = p.VybranyKlic;
        }

        #endregion

        #region Filtry sestav

        /// <summary>
        /// Ve filtru sestavy se nabizi vyber vice radku.
        /// </summary>
        [Browsable(false)]
        public virtual bool Multiselect
        {
            get { return false; }
        }

        /// <summary>
        /// Vybrane radky filtru se predavaji docasnou tabulkou.
        /// </summary>
        [Browsable(false)]
        public virtual bool UseTempTable
        {
            get { return false; }
        }

        /// <summary>
        /// Vyber vsech radku po otevreni vyberu ve filtru.
        /// </summary>
        [Browsable(false)]
        public virtual bool SelectAllOnObecnyMultiselectWhere
        {
            get { return false; }
        }

        /// <summary>
        /// Vyberovy prvek filtru sestavy, ktery ciselnik zobrazuje.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object MultiCiselnikVSestave { get; set; }

        /// <summary>
        /// Sestava, v jejimz filtru ciselnik je; potomci podle ni upravuji nabidku.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual CYVETO.Sestavy.DefiniceSestavy DefiniceSestavy { get; set; }

        /// <summary>
        /// Parametry ciselniku predane z definice sestavy.
        /// </summary>
        public virtual void NastavParametry(object param)
        {
        }

        #endregion

        #region Nahodna hodnota, delka kodu, zavisle ciselniky

        /// <summary>
        /// Ciselnik se nevyplnuje nahodnou hodnotou (automaticke vyplneni formulare pro testy).
        /// </summary>
        [DefaultValue(false)]
        public bool NenastavovatNahodnouHodnotu { get; set; }

        /// <summary>
        /// Vybere nahodny radek nactenych dat (nenactena data nejdriv nacte); jen kdyz je ciselnik
        /// pristupny a nema NenastavovatNahodnouHodnotu. Vrati true, kdyz radek vybral.
        /// </summary>
        public virtual bool NastavSiNahodnouHodnotu()
        {
            if (NenastavovatNahodnouHodnotu || !Enabled)
                return false;
            if (!Loaded)
                NactiRucneData();
            if (currentDataView == null || currentDataView.Count == 0 || keyField == null)
                return false;
            int nahodnyIndex = 0;
            if (currentDataView.Count > 1)
                nahodnyIndex = new Random().Next(currentDataView.Count);
            Key = Convert.ToString(currentDataView[nahodnyIndex][keyField]);
            return true;
        }

        /// <summary>
        /// Nejvetsi delka zapisovaneho kodu.
        /// </summary>
        [DefaultValue(32767)]
        public int MaxLength
        {
            get { return txtZaklad.MaxLength; }
            set { txtZaklad.MaxLength = value; }
        }

        /// <summary>
        /// Text zapsany v poli s kodem, jak ho uzivatel pise; prirazeni nevybira radek (to dela Display).
        /// </summary>
        [DefaultValue("")]
        public string LookupText
        {
            get { return txtZaklad.Text; }
            set { txtZaklad.Text = value; }
        }

        /// <summary>
        /// Obnoveni dat tlacitkem obnovit: nacte radky znovu ze serveru a znovu zobrazi vybrany klic.
        /// </summary>
        public void RefreshClasic()
        {
            RefreshDataSet();
        }

        /// <summary>
        /// Mrizka, v jejiz bunce ciselnik edituje (null = ciselnik neni v mrizce).
        /// </summary>
        [Browsable(false)]
        public DataGridView EditingControlDataGridView { get; set; }

        /// <summary>
        /// Hodnota editovane bunky: klic vybraneho radku.
        /// </summary>
        [Browsable(false)]
        public object EditingControlFormattedValue
        {
            get { return Key; }
            set { Key = Convert.ToString(value); }
        }

        /// <summary>
        /// Radek mrizky, ve kterem ciselnik edituje.
        /// </summary>
        [Browsable(false)]
        public int EditingControlRowIndex { get; set; }

        /// <summary>
        /// Hodnota v mrizce se od zacatku editace zmenila.
        /// </summary>
        [Browsable(false)]
        public bool EditingControlValueChanged { get; set; }

        [Browsable(false)]
        public Cursor EditingPanelCursor
        {
            get { return Cursors.Default; }
        }

        [Browsable(false)]
        public bool RepositionEditingControlOnValueChange
        {
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            txtZaklad.Font = dataGridViewCellStyle.Font;
        }

        /// <summary>
        /// Sipky vlevo a vpravo posouvaji kurzor v poli s kodem, dokud ma kam; nahoru a dolu patri mrizce.
        /// </summary>
        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            switch (keyData)
            {
                case Keys.Left:
                    return txtZaklad.SelectionStart != 0;
                case Keys.Right:
                    return txtZaklad.SelectionStart != txtZaklad.TextLength;
                case Keys.Up:
                case Keys.Down:
                    return false;
                default:
                    return !dataGridViewWantsInputKey;
            }
        }

        /// <summary>
        /// Klic vybraneho radku. Kod zapsany v poli vybere radek hned (jeho Validating prijde az po konci editace
        /// bunky); kod, ktery zadny radek nevybere, dostane bunka tak, jak je zapsany.
        /// </summary>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            if (txtZaklad.Text != hodnota(currentDataRow, displayField)
                && !vyberPodleTextu(txtZaklad.Text) && !(FillText && doplnPodleZacatku(txtZaklad.Text)))
                return txtZaklad.Text;
            return Convert.ToString(EditingControlFormattedValue);
        }

        /// <summary>
        /// Klavesu, kterou mrizka posle ciselniku v bunce (editace zacata klavesou mimo editaci), dostane pole s kodem:
        /// F4 otevre seznam, znak se zapise.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EditingControlDataGridView != null)
                txtZaklad_KeyDown(txtZaklad, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (EditingControlDataGridView != null && !char.IsControl(e.KeyChar))
                txtZaklad.SelectedText = e.KeyChar.ToString();
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            txtZaklad.Focus();
            if (selectAll)
                txtZaklad.SelectAll();
            EditingControlValueChanged = false;
        }

        /// <summary>
        /// Polozka kontextove nabidky, ke ktere ciselnik patri.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object PolozkaContextMenu { get; set; }

        /// <summary>
        /// Ciselniky, ktere se obnovi, kdyz se z tohoto ciselniku spusti jeho agenda (a v ni se data zmeni).
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CYVETO.Sys.XamlPrizpusobeni.ICiselnik[] SeznamZavislychCiselnikuProSpusteniAgendyZCiselniku { get; set; }

        void CYVETO.Sys.XamlPrizpusobeni.ICiselnik.Init(string sqlobjectname)
        {
            Init(sqlobjectname);
        }

        #endregion

        public override void OdstranSiObjekty()
        {
            zavriPopup();
            base.OdstranSiObjekty();
        }
    }
}
