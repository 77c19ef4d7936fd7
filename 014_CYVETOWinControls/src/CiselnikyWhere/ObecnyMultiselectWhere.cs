/*
 * Wraps a read-only grid over a data source so the user can pick several rows, which subclasses
 * turn into filter where-expressions or report parameters. NactiSe must run first, because it
 * stores the source in mzdrojDat and creates roGrid; most other members use one or both. Before
 * binding, it extends the source's column mapping and DataView with optional bool check-box
 * columns and an optional undefined row. Grid selection and row changes are relayed as
 * AfterValueChange. ObecnyMultiselectWhereString builds an inline list or a pipe-delimited LIKE
 * match, while ObecnyMultiselectWhereTempTabulka writes the selected keys to a session temp table
 * and returns a subquery over it.
 */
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
using System.Collections.Generic;
using CYVETO.WinControls.Custom;
using System.Data.Common;
using System.Drawing;
using System.Linq;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Summary description for ObecnyMultiselectWhere.
    /// </summary>
    public abstract class ObecnyMultiselectWhere : AvUserControl, IWhereAbleControl, ICloneable, IUID, ICheckable, CYVETO.Sys.XamlPrizpusobeni.IAutofillControl, IOptionToXML, ISourceProFiltry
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
            // Hands the current filled-values object to the wrapped source before forwarding the
            // call, so the source works with the same values as this control.
            mzdrojDat.ObjektVyplneneHodnoty = ObjektVyplneneHodnoty;
            mzdrojDat.ZpracujZmenuPriZadani();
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

        /// <summary>
        /// Ciselnik/datovy zdroj, ktery byl do tohoto controlu poslan jako parametr
        /// </summary>
        private ISourceProFiltry originalniCiselnik = null;
        /// <summary>
        /// Ciselnik/datovy zdroj, ktery byl do tohoto controlu poslan jako parametr
        /// </summary>
        public ISourceProFiltry OriginalniCiselnik
        {
            get { return originalniCiselnik; }
            set { originalniCiselnik = value; }
        }

        /// <summary>
        /// With the default false, NastavSiNahodnouHodnotu selects every grid row.
        /// </summary>
        private bool nenastavovatNahodnouHodnotu = false;
        /// <summary>
        /// Nastaveni, jestli nahodnou hodnotu nastavit nebo ne. Pokud false, nastavi.
        /// </summary>
        public bool NenastavovatNahodnouHodnotu
        {
            get { return nenastavovatNahodnouHodnotu; }
            set { nenastavovatNahodnouHodnotu = value; }
        }

        /// <summary>
        /// Returns true only when it selected all rows. When NenastavovatNahodnouHodnotu is set, it
        /// returns false and leaves the selection untouched. It needs roGrid, so NactiSe must have
        /// run.
        /// </summary>
        public bool NastavSiNahodnouHodnotu()
        {
            bool rValue = false;
            if (!this.nenastavovatNahodnouHodnotu)
            {
                roGrid.SelectAll();
                rValue = true;
            }
            return rValue;
        }

        public void SaveOptionToXML()
        {
            // Grid options are stored under the source's GuidProXML key, and ReadOptionFromXML
            // reads them back from the same key.
            roGrid.SaveOptionToXML(mzdrojDat.GuidProXML);
        }

        public void ReadOptionFromXML()
        {
            roGrid.ReadOptionFromXML(mzdrojDat.GuidProXML);
            //kdyby se zavolalo OznacVsechny pred smyckou ReadOptionFromXML neprojevilo by se zahrnuti nenastavenych hodn.
            if (byloZavolanoOznacVsechny)
            {
                // OznacVsechny sets the flag to true again, so the flag stays set and every later
                // ReadOptionFromXML call reselects all rows after restoring the options.
                byloZavolanoOznacVsechny = false;
                OznacVsechny();
            }
        }

        private bool povinne = false;
        [DefaultValue(false)]
        public bool Povinne
        {
            get { return this.povinne; }
            set { this.povinne = value; }
        }

        /// <summary>
        /// Validity depends only on GetSelectedRows returning a table; the subclasses also treat a
        /// null result as no selection. Povinne is not consulted here.
        /// </summary>
        public bool IsValid()
        {
            if (roGrid.GetSelectedRows() != null)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private string uid;
        [DefaultValue(null)]
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }
        public event EventHandler AfterValueChange;
        /// <summary>
        /// Both grid handlers ignore the grid's arguments (UID, row, count) and raise
        /// AfterValueChange with this control as the sender.
        /// </summary>
        private void roGrid_RowChange(string UID, DataRow dr)
        {
            if (this.AfterValueChange != null) this.AfterValueChange(this, new EventArgs());
        }
        private void roGrid_SelectionChange(int iPocet)
        {
            if (this.AfterValueChange != null) this.AfterValueChange(this, new EventArgs());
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
            // Clearing works through roGrid, so it relies on NactiSe having created the grid.
            roGrid.ClearSelection();
        }

        /// <summary>
        /// rozebere vyraz ve filteru na slozky
        /// </summary>
        /// <param name="vyraz">vyraz ktery se ma pouzit pro prednastaveni hodnot</param>
        public void RozeberVyraz(string vyraz)
        {
            // nebude se nic implementovat - nedava to zadny smysl
        }

        /// <summary>
        /// Null until NactiSe runs. mzdrojDat is assigned in the same call and later supplies
        /// KeyField, DisplayField, GuidProXML and the source for Clone.
        /// </summary>
        protected CYVETO.WinControls.Custom.AvROGrid roGrid = null;
        /// <summary>
        /// Inner mzdrojDat of this istance of ObecnyMultiselectWhere
        /// </summary>
        protected CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry mzdrojDat;

        /// <summary>
        /// funkce, kterou definuje programator pro vraceni where vyrazu
        /// </summary>
        abstract public string VratVyrazWhere(bool cesky);

        /// <summary>
        /// funkce, kterou definuje programator pro pridani parametru pri spousteni custom reportu
        /// </summary>
        abstract public string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky);

        /// <summary>
        /// funkce, ktera vraci clona daneho ciselniku ve vyberove where
        /// </summary>
        abstract public object Clone();

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The constructor hides this panel, so its two buttons cannot be reached by the user;
        /// OznacVsechny and OdznacVsechny call their handlers directly.
        /// </summary>
        private AvPanel horniPanel;
        private AvPanel spodniPanel;
        private AvButton btnOznacVsechny;
        private AvButton btnOdznacVsechny;
        /// <summary>
        /// When true, doplnRadekNedefinovano adds a row whose display text is _Nedefinovano.
        /// </summary>
        private bool nabizetNedefinovano = false;

        public ObecnyMultiselectWhere()
        {
            InitializeComponent();
            horniPanel.Visible = false;
            // The fixed border is applied only when NotDesignMode is false.
            if (!this.NotDesignMode) this.BorderStyle = BorderStyle.FixedSingle;
        }
        public bool NabizetNedefinovano
        {
            get { return nabizetNedefinovano; }
            set { nabizetNedefinovano = value; }
        }

        /// <summary>
        /// Maps each check-box column identifier to its header text. Entries must be added before
        /// NactiSe, which reads them once to extend the mapping and the data. Dictionary.Add throws
        /// on a duplicate identifier. Keys and Values enumerate in matching order, so identifiers
        /// and headers line up in the two mapping arrays.
        /// </summary>
        protected Dictionary<string, string> checkBoxColumns = new Dictionary<string, string>();
        public void AddCheckBoxColumn(string _identifikator, string _nadpis)
        {
            checkBoxColumns.Add(_identifikator, _nadpis);
        }

        /// <summary>
        /// Metoda pro načtení containeru - tato metoda je povinná!
        /// </summary>
        public void NactiSe(ISourceProFiltry zdrojDat)
        {
            // The order matters: the mapping is built with the check-box entries appended, then
            // the undefined row and the bool columns are added directly to dvZdrojDat.Table, and
            // only then is the view bound to the grid.
            mzdrojDat = zdrojDat;
            roGrid = new CYVETO.WinControls.Custom.AvROGrid();
            roGrid.ColumnMapping(
                doplnCheckBoxDoColumnMapping(zdrojDat.DataSetNames, true),
                doplnCheckBoxDoColumnMapping(zdrojDat.PublicNames, false));

            DataView dvZdrojDat = zdrojDat.DataProCiselnik;
            // The undefined row is added before the check-box columns, so doplnCheckBoxColumns
            // also sets it to false if the view's filter lets it through.
            doplnRadekNedefinovano(dvZdrojDat);
            doplnCheckBoxColumns(dvZdrojDat);

            roGrid.SetDataTable(dvZdrojDat, true);
            roGrid.UpravSloupce();
            roGrid.IsMultiSelect = true;
            roGrid.GroupingEnabled = false;

            // Selection and row changes relay to AfterValueChange; a double-click toggles the
            // check-box columns of the current row.
            roGrid.RowChange += new AvROGrid.EventHandlerUID(this.roGrid_RowChange);
            roGrid.SelectionChange += new AvROGrid.EventHandlerA(this.roGrid_SelectionChange);
            roGrid.DoubleClick += new EventHandler(this.roGrid_DoubleClick);

            spodniPanel.Controls.Add(roGrid);

            // An AvCiselnik source gets a back-reference to this control. It can also ask for all
            // rows to be selected right after loading.
            if (mzdrojDat is AvCiselnik)
            {
                AvCiselnik objCiselnik = (AvCiselnik)mzdrojDat;
                objCiselnik.MultiCiselnikVSestave = this;

                if (objCiselnik.SelectAllOnObecnyMultiselectWhere)
                    OznacVsechny();
            }

            
            // pokud je control soucasti formulare, tak se musi nastavit velikost promoci Fill.
            if (this.Parent == null || Utils.Utils.FoundParentOfTypeWindowsFormsHost(this.Parent) == null)
            {
                // This branch runs when the control has no parent yet or no WindowsFormsHost is
                // found above it. Otherwise the grid gets explicit sizes from
                // nastaveniVelikostiGridu.
                roGrid.Dock = DockStyle.Fill;
                spodniPanel.Dock = DockStyle.Fill;
                roGrid.ZmensiVelikostNaVnitrniSirku(this);
            }
            else
            {
                nastaveniVelikostiGridu();
            }
        }

        /// <summary>
        /// Nastaví velikost gridu podle velikosti controlu
        /// </summary>
        private void nastaveniVelikostiGridu()
        {
            // The current control size is copied once; later resizes of the control are not
            // applied to the grid or panel here.
            roGrid.Width = this.Width;
            roGrid.Height = this.Height;
            spodniPanel.Width = this.Width;
            spodniPanel.Height = this.Height;
        }

        /// <summary>
        /// Nabídne uživateli, aby mohl vybrat pouze jeden radek
        /// </summary>
        public void VyberPouzeJedenRadek()
        {
            // Does nothing before NactiSe. After it, the grid is switched to single-row selection
            // until IsMultiSelect is set again.
            if (roGrid != null)
                roGrid.IsMultiSelect = false;
        }

        /// <summary>
        /// Zmena stavu checkboxu v poli.
        /// </summary>
        private void roGrid_DoubleClick(object sender, EventArgs e)
        {
            // Every check-box column of the current row flips at once, not only the clicked cell.
            // The bool cast relies on each cell holding a bool, which doplnCheckBoxColumns sets
            // for the rows visible at load time.
            DataRow currentRow = roGrid.CurrentDataRow;
            if (currentRow != null && checkBoxColumns.Count > 0)
            {
                foreach (string identifikator in checkBoxColumns.Keys)
                {
                    currentRow[identifikator] = !(bool)currentRow[identifikator];
                }
            }
        }

        /// <summary>
        /// Metoda by se měla přetížit v datových typech, které potřebují doplnit dostupný
        /// zdroj dat o řádek nedefinováno.
        /// 
        /// Default implementace doplní řádek nedefinováno, pokud je NabizetNedefinovano true.
        /// </summary>
        /// <param name="_dvZdroj">Datový zdroj pro ciselnik.</param>
        protected virtual void doplnRadekNedefinovano(DataView _dvZdroj)
        {
            // Only DisplayField is filled, so the key column stays empty. The row is recognised
            // later only by comparing its display text with _Nedefinovano. A platnost column, if
            // present, is set to "P".
            if (NabizetNedefinovano)
            {
                DataRow dr = _dvZdroj.Table.NewRow();
                _dvZdroj.Table.Rows.Add(dr);
                dr[mzdrojDat.DisplayField] = _Nedefinovano;
                if (_dvZdroj.Table.Columns.Contains("platnost"))
                    dr["platnost"] = "P";
            }
        }

        /// <summary>
        /// Doplní sloupce z checkBoxColumns do mapování sloupců.
        /// </summary>
        /// <param name="_zdroj">columnid zdroj.</param>
        /// <param name="_dataSetNames">true doplní identifikátory, false nadpisy.</param>
        protected virtual string[] doplnCheckBoxDoColumnMapping(string[] _zdroj, bool _dataSetNames)
        {
            // Example: with _zdroj {"kod","nazev"} and checkBoxColumns {"vybrat":"Vybrat"}, the
            // identifier call returns {"kod","nazev","vybrat"} and the header call returns
            // {"kod","nazev","Vybrat"}. A null source, or no check-box columns, returns the input
            // array itself.
            string[] mapa = _zdroj;
            if (checkBoxColumns.Count > 0 && _zdroj != null)
            {
                mapa =
                    new string[_zdroj.Length + checkBoxColumns.Count];

                Array.Copy(_zdroj, mapa, _zdroj.Length);

                int j = _zdroj.Length;

                string pridavanaPolozka;

                if (_dataSetNames)
                {
                    foreach (string identifikator in checkBoxColumns.Keys)
                    {
                        pridavanaPolozka = identifikator;
                        mapa[j] = pridavanaPolozka;
                        j++;
                    }
                }
                else
                {
                    foreach (string popisek in checkBoxColumns.Values)
                    {
                        pridavanaPolozka = popisek;
                        mapa[j] = pridavanaPolozka;
                        j++;
                    }
                }
            }
            return mapa;
        }

        /// <summary>
        /// Doplní checkboxy do datového zdroje.
        /// </summary>
        /// <param name="_dvZdroj">Zdroj dat.</param>
        protected virtual void doplnCheckBoxColumns(DataView _dvZdroj)
        {
            foreach (string identifikator in checkBoxColumns.Keys)
            {
                // DataColumnCollection.Add throws when a column with this name already exists, so
                // the source table must not contain the identifier. Rows hidden by the view's
                // filter keep DBNull in the new column.
                _dvZdroj.Table.Columns.Add(identifikator, typeof(bool));

                foreach (DataRowView datarow in _dvZdroj)
                    datarow[identifikator] = false;
            }
        }

        /// <summary>
        /// nahrazuje dataset ciselniku
        /// </summary>
        /// <param name="dvZdroj">novy zdroj</param>
        public void RefreshData(DataView dvZdroj)
        {
            // The check-box columns and the undefined row are not added here, so a replacement
            // view must already contain them if double-click toggling or check-box grouping
            // depends on them.
            roGrid.SetDataTable(dvZdroj, false);
        }
        /// <summary>
        /// vrati aktualni radek acivni grid
        /// </summary>
        public DataView CurrentDataView
        {
            get
            {
                // A new DataView over the grid's table is built on each access. It carries no
                // filter or sort from the grid.
                return new DataView(roGrid.GetDataTable());
            }
        }
        /// <summary>
        /// vrati aktualni radek acivni grid
        /// </summary>
        public DataRow CurrentDataRow
        {
            get
            {
                return roGrid.CurrentDataRow;
            }
        }

        /// <summary>
        /// vrati aktualni DataSouce pro ciselnik
        /// </summary>
        public ISourceProFiltry InnerMzdrojDat
        {
            get
            {
                return mzdrojDat;
            }
        }
        /// <summary>
        /// vrati vybrané řádky daného multiselectového číselníku
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelectedRows()
        {
            return roGrid.GetSelectedRows();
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

        #region XAML extensions 
        public void SelectItems(List<string> Ids)
        {
            //kod pro XAML inicializaci
            if (roGrid != null && roGrid.GetDataTable() != null && roGrid.GetDataTable().Rows != null && roGrid.GetDataTable().Rows.Count > 0)
            {
                // Each requested id found in the IDIdentifier column (compared as a string) is
                // stored at the same position as in Ids; ids that are not found leave null at
                // their position. Example: Ids {"a","x"} with only "a" in the table gives {"a",
                // null}. Nothing happens while the grid is unloaded or empty.
                string[] ids = new string[Ids.Count]; // pole selektovanych radku

                int i = 0; // index do pole
                foreach (var item in Ids)
                {
                    foreach (DataRow dr in roGrid.GetDataTable().Rows)
                    {
                        if (item == dr[roGrid.IDIdentifier].ToString())
                        {
                            ids[i] = item;
                        }
                    }
                    i++;
                }

                roGrid.SelectRows(roGrid.IDIdentifier, ids);
            }
        }
        
        #endregion


        #endregion
        #region

        /// <summary>
        /// spodniPanel starts undocked at y=24, below the 24-pixel button panel; NactiSe later
        /// docks it or sizes it explicitly.
        /// </summary>
        private void InitializeComponent()
        {
            this.horniPanel = new CYVETO.WinControls.Basic.AvPanel();
            this.spodniPanel = new CYVETO.WinControls.Basic.AvPanel();
            this.btnOznacVsechny = new CYVETO.WinControls.Basic.AvButton();
            this.btnOdznacVsechny = new CYVETO.WinControls.Basic.AvButton();
            this.horniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // horniPanel
            // 
            this.horniPanel.Controls.Add(this.btnOdznacVsechny);
            this.horniPanel.Controls.Add(this.btnOznacVsechny);
            this.horniPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.horniPanel.Location = new System.Drawing.Point(0, 0);
            this.horniPanel.Name = "horniPanel";
            this.horniPanel.Size = new System.Drawing.Size(600, 24);
            this.horniPanel.TabIndex = 0;
            // 
            // spodniPanel
            // 
            this.spodniPanel.Dock = System.Windows.Forms.DockStyle.None;

            this.spodniPanel.Location = new System.Drawing.Point(0, 24);
            this.spodniPanel.Name = "spodniPanel";
            this.spodniPanel.Size = new System.Drawing.Size(600, 216);
            this.spodniPanel.TabIndex = 1;
            // 
            // btnOznacVsechny
            // 
            this.btnOznacVsechny.Location = new System.Drawing.Point(0, 0);
            this.btnOznacVsechny.Name = "btnOznacVsechny";
            this.btnOznacVsechny.Size = new System.Drawing.Size(136, 23);
            this.btnOznacVsechny.TabIndex = 0;
            this.btnOznacVsechny.Text = "Označ všechny";
            this.btnOznacVsechny.Click += new System.EventHandler(this.btnOznacVsechny_Click);
            // 
            // btnOdznacVsechny
            // 
            this.btnOdznacVsechny.Location = new System.Drawing.Point(144, 0);
            this.btnOdznacVsechny.Name = "btnOdznacVsechny";
            this.btnOdznacVsechny.Size = new System.Drawing.Size(136, 23);
            this.btnOdznacVsechny.TabIndex = 1;
            this.btnOdznacVsechny.Text = "Odznač všechny";
            this.btnOdznacVsechny.Click += new System.EventHandler(this.btnOdznacVsechny_Click);
            // 
            // ObecnyMultiselectWhere
            // 
            this.Controls.Add(this.spodniPanel);
            this.Controls.Add(this.horniPanel);
            this.Name = "ObecnyMultiselectWhere";
            this.Size = new System.Drawing.Size(600, 240);
            this.horniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnOznacVsechny_Click(object sender, EventArgs e)
        {
            // Unlike the clear handler, this has no null check, so calling it before NactiSe
            // throws a NullReferenceException, which OznacVsechny catches.
            roGrid.SelectAll();
        }

        private void btnOdznacVsechny_Click(object sender, EventArgs e)
        {
            if (roGrid != null)
                roGrid.ClearSelection();
        }

        public void OdznacVsechny()
        {
            btnOdznacVsechny_Click(null, null);
        }

        /// <summary>
        /// Set before the select attempt, so a request made before the grid exists (exception
        /// caught) is still reapplied by ReadOptionFromXML.
        /// </summary>
        private bool byloZavolanoOznacVsechny = false;
        public void OznacVsechny()
        {
            try
            {
                byloZavolanoOznacVsechny = true;
                btnOznacVsechny_Click(null, null);
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// The marker text, with its leading space, both creates the undefined row and identifies
        /// it later by display text. It is public and static, so a change affects every instance.
        /// </summary>
        public static String _Nedefinovano = " Nedefinováno";

    }

    /// <summary>
    /// usercontrol, ktery obsahuje obecnou multiselectovou where pro filtry v sestave
    /// </summary>
    public class ObecnyMultiselectWhereString : ObecnyMultiselectWhere
    {
        /// <summary>
        /// Adds no row. It throws only when NabizetNedefinovano is set and
        /// Enviroment.JsemNaProseku() returns true; otherwise the setting is silently ignored.
        /// </summary>
        protected override void doplnRadekNedefinovano(DataView _dvZdroj)
        {
            if (NabizetNedefinovano && Enviroment.JsemNaProseku())
            {
                throw new Exception("Nedefinováno není implementováno pro prvek ObecnyMultiselectWhereString.");
            }
        }

        public override string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
        {
            // The old entry is removed first so a stale value does not stay when nothing is
            // selected now; Hashtable.Add would also throw on an existing key. Example: selected
            // keys 5 and 7 with display values A and B give the entry "|5|7" and the text "UID in
            // (A,B)".
            string vyraz = null;

            //Jde o to, ze pokud se menily hodnoty v ciselniku, tak se musi hodnoty artefaktu/parametru explicitne smazat
            if (addp[this.UID] != null)
                addp.Remove(this.UID);

            //neboli parametry se budou menit (i přidávat) pouze pokud je grid naplněný
            string uids = null;
            DataTable oznacene = roGrid.GetSelectedRows();
            if (oznacene != null)
            {
                vyraz = this.UID + " in (";
                System.Text.StringBuilder uids2Vratit = new System.Text.StringBuilder();
                foreach (DataRow dr in oznacene.Rows)
                {
                    uids2Vratit.Append("|" + dr[mzdrojDat.KeyField].ToString());
                    vyraz += dr[mzdrojDat.DisplayField].ToString() + ",";
                }
                //vim, je to hnusne
                vyraz += ")";
                // Trims the trailing comma: "X in (A,B,)" becomes "X in (A,B)".
                vyraz = vyraz.Replace(",)", ")");
                uids = uids2Vratit.ToString();
            }

            // The parameter is added only when something is selected, and it is updated even when
            // cesky is false and the returned text is null.
            if (!string.IsNullOrEmpty(uids)) addp.Add(this.UID, uids);

            if (!cesky)
                vyraz = null;

            return vyraz;
        }

        public override string VratVyrazWhere(bool cesky)
        {
            string vyraz = null;

            DataTable oznacene = roGrid.GetSelectedRows();
            if (oznacene != null)
            {
                System.Text.StringBuilder vybraneUIDy = new System.Text.StringBuilder();
                vyraz = this.UID + " in (";
                foreach (DataRow dr in oznacene.Rows)
                {
                    vybraneUIDy.Append("|" + dr[mzdrojDat.KeyField].ToString());
                    vyraz += dr[mzdrojDat.DisplayField].ToString() + ",";
                }
                vyraz += ")";
                vyraz = vyraz.Replace(",)", ")");
                // Example: keys 5 and 7 give "'|5|7|' like '%|'+cast(X as varchar(36))+'|%'",
                // which matches when the column value as text appears between pipes. Single quotes
                // in the keys are doubled. With no selection, the method returns null in both
                // modes.
                if (!cesky)
                    vyraz = " '" + vybraneUIDy.ToString().Replace("'", "''") + "|' like '%|'+cast(" + this.UID + " as varchar(36))+'|%'";
            }

            return vyraz;
        }

        public override object Clone()
        {
            // Only the source is carried over: the selection, check-box column definitions and
            // NabizetNedefinovano start fresh in the copy.
            ObecnyMultiselectWhereString oc = new ObecnyMultiselectWhereString();
            oc.NactiSe(mzdrojDat);
            return oc;
        }
    }
    /// <summary>
    /// predek ukladani vybranych uidu do temp tabulky
    /// </summary>
    public class ObecnyMultiselectWhereTempTabulka : ObecnyMultiselectWhere
    {
        /// <summary>
        /// Created anew by every VratVyrazWhere call that has rows to use; until then
        /// VymazatTempTabulku finds it null.
        /// </summary>
        private cTempTabulka tempTabulka = null;

        /// <summary>
        /// metoda vymaze temp tabulku
        /// </summary>
        public void VymazatTempTabulku()
        {
            // A missing table throws only when Enviroment.JsemNaProseku() returns true; otherwise
            // the call does nothing.
            if (tempTabulka == null && Enviroment.JsemNaProseku())
            {
                throw new Exception("TempTabulka je null, nelze vymazat.");
            }
            if (tempTabulka != null)
            {

                // Clearing goes through NaplnTempTabulku with its last argument true, unlike the
                // false passed when selections are stored.
                tempTabulka.NaplnTempTabulku(new string[] { "id" }, "", true);

            }
            
        }

        /// <summary>
        /// funkce, kterou definuje programator pro pridani parametru pri spousteni custom reportu
        /// </summary>
        public override string PridejAddParams(ref System.Collections.Hashtable addp, bool cesky)
        {
            // The hashtable is not touched. With cesky false, this still fills the temp table as a
            // side effect of VratVyrazWhere.
            return VratVyrazWhere(cesky);
        }

        private string znacka = null;
        /// <summary>
        /// identifikace skupiny pro ulozeni / vraceni vysledku z temp tabulky
        /// </summary>
        public string Znacka
        {
            get { return znacka; }
            set { znacka = value; }
        }

        private bool pokudNeniVybranoVratVsechnyZaznamy = false;
        /// <summary>
        /// kdyz neni vybrana zadna hodnota, vraci vse
        /// </summary>
        public bool PokudNeniVybranoVratVsechnyZaznamy
        {
            // Write-only; Clone copies the field directly.
            set { pokudNeniVybranoVratVsechnyZaznamy = value; }
        }

        /// <summary>
        /// funkce, kterou definuje programator pro vraceni where vyrazu
        /// </summary>
        public override string VratVyrazWhere(bool cesky)
        {
            string vyraz = null;
            DataTable oznacene = roGrid.GetSelectedRows();
            // This fallback applies only to the SQL form: when nothing is selected and the flag is
            // set, a copy of every grid row is used instead.
            if (!cesky && oznacene == null && pokudNeniVybranoVratVsechnyZaznamy)
            {
                oznacene = roGrid.GetDataTable().Copy();
            }

            string sloupecPro_IDselectedv_TempTable = "IDselected";
            if (oznacene != null)
            {
                // The key type is decided from the first row only: Guid keys go to IDselected,
                // anything else to IDselectedString. Reading Rows[0] requires oznacene to have at
                // least one row.
                bool jeToGuid = oznacene.Rows[0][mzdrojDat.KeyField] is Guid;
                if (!jeToGuid)
                    sloupecPro_IDselectedv_TempTable = "IDselectedString";
                // Each call binds a new temp-table object to Session.Current.ID; the same ID is
                // written into the returned subquery.
                this.tempTabulka = new cTempTabulka(Session.Current.ID);

                List<string> dataZap = new List<string>();
                Dictionary<string, List<string>> predaneCheckLists = new Dictionary<string, List<string>>();
                if (!cesky)
                {
                    // The undefined row contributes no key; instead it adds an "is null"
                    // alternative to the expression.
                    bool byloNedefinovano = false;
                    foreach (DataRow dr in oznacene.Rows)
                    {
                        if (!string.IsNullOrEmpty(mzdrojDat.DisplayField) && dr[mzdrojDat.DisplayField].ToString() == _Nedefinovano)
                            byloNedefinovano = true;
                        else
                        {
                            dataZap.Add(dr[mzdrojDat.KeyField].ToString());

                            // Each ticked check-box column becomes its own group in the temp
                            // table, named by its identifier. Example: rows 5 (vybrat true) and 7
                            // (vybrat false) put {5,7} under Znacka and {5} under "vybrat".
                            if (checkBoxColumns.Count > 0)
                            {
                                foreach (string identifikator in checkBoxColumns.Keys)
                                {
                                    if ((bool)dr[identifikator])
                                    {
                                        if (!predaneCheckLists.ContainsKey(identifikator))
                                            predaneCheckLists.Add(identifikator, new List<string>());
                                        predaneCheckLists[identifikator].Add(dr[mzdrojDat.KeyField].ToString());
                                    }
                                }
                            }
                        }
                    }

                    string[] uids = dataZap.ToArray();
                    // All selected keys are stored under Znacka, which may be null; the check-box
                    // groups are then stored under their own identifiers.
                    this.tempTabulka.NaplnTempTabulku(uids, sloupecPro_IDselectedv_TempTable, false, this.znacka);
                    foreach (string klic in predaneCheckLists.Keys)
                    {
                        uids = predaneCheckLists[klic].ToArray();
                        this.tempTabulka.NaplnTempTabulku(uids, sloupecPro_IDselectedv_TempTable, false, klic);
                    }

                    string znackaSql = "";
                    // The znacka filter is added only when Znacka is set, with single quotes
                    // doubled.
                    if (!string.IsNullOrEmpty(this.znacka)) znackaSql = string.Format(" and znacka='{0}' ", this.znacka.Replace("'", "''"));
                    // Example: UID "id_x" with Guid keys and Znacka "A" gives "(cast(id_x as
                    // varchar(256)) in (select distinct IDselected from dbo.cTemp (nolock) where
                    // SessionID='…' and IDselected is not null  and znacka='A' ) )". A selected
                    // undefined row inserts " or id_x is null " before the closing parenthesis.
                    vyraz = "(cast(" + this.UID + " as varchar(256)) in " +
                        "(select distinct " + sloupecPro_IDselectedv_TempTable + " from dbo.cTemp (nolock) " +
                        "where SessionID='" + Session.Current.ID.ToString() + "' and " + sloupecPro_IDselectedv_TempTable + " is not null " + znackaSql + ") ";
                    if (byloNedefinovano)
                        vyraz += " or " + UID + " is null ";
                    vyraz += ")";
                }
                else
                {
                    vyraz = this.UID + " in (";
                    foreach (DataRow dr in oznacene.Rows)
                    {
                        // The readable form writes the marker as the plain word without its
                        // leading space.
                        if (!string.IsNullOrEmpty(mzdrojDat.DisplayField) && dr[mzdrojDat.DisplayField].ToString() == _Nedefinovano)
                            vyraz += "Nedefinováno,";
                        else
                            vyraz += dr[mzdrojDat.DisplayField].ToString() + ",";
                    }
                    vyraz += ")";
                    vyraz = vyraz.Replace(",)", ")");
                }
            }

            return vyraz;
        }

        /// <summary>
        /// Clone
        /// </summary>
        public override object Clone()
        {
            // Znacka and the fallback flag are copied; the temp-table object and the selection are
            // not.
            ObecnyMultiselectWhereTempTabulka oc = new ObecnyMultiselectWhereTempTabulka();
            oc.Znacka = this.znacka;
            oc.pokudNeniVybranoVratVsechnyZaznamy = this.pokudNeniVybranoVratVsechnyZaznamy;
            oc.NactiSe(mzdrojDat);
            return oc;
        }
    }
}
