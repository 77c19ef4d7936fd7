namespace CYVETO.XAMLControls.Agendy {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.WinControls.Prizpusobeni;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Agendy;
    using CYVETO.Prizpusobeni;
    using CYVETO.XAMLControls.Custom;
    using CYVETO.XAMLControls.BasicForms;
    using CYVETO.XAMLControls.Interfaces;

    /// <summary>
    /// Class pro prehledovy form do detailu.
    /// </summary>
    public class frmGridSeznam : CYVETOBaseEditForm, IDetailForm, IOptionToXML, INoScrollBarInDetail {
        #region Fields

        protected DataProSeznam seznam;
        private string paramName;
        protected string sProcedureName;
        public bool SortEnabled = true;
        private bool panna = true;
        public string[] sDataSetNames;
        public string[] sGridNames;
        private string defaultFilter = null;
        private bool znovuVytvoritSloupcePriRefreshDataset = false;
        private bool useAddParams = false;

        private AgendaGridBase predanaAgendaGrid;
        protected ISeznamSCudlySeVsemaVlastnostma grid;
        #endregion

        public event EventHandler CYVETODoubleClick;

        #region constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        protected frmGridSeznam() {
        }

        /// <summary>
        /// Konstruktor pro prehledovy form do detailu
        /// </summary>
        /// <param name="ProcedureName">Nazev procedury, ktera se vola do seznamu</param>
        /// <param name="DataSetNames">Pole nazvu sloupcu podle SQL procedury, ktera se vola do seznamu</param>
        /// <param name="GridNames">Pole nazvu sloupcu, ktere se maji defaultne zobrazit</param>
        public frmGridSeznam(string ProcedureName, string[] DataSetNames, string[] GridNames) :
            this(ProcedureName, DataSetNames, GridNames, false, null, null) {
        }

        /// <summary>
        /// Konstruktor pro prehledovy form do detailu
        /// </summary>
        /// <param name="seznam">Prednastaveny datasource pro seznam</param>
        /// <param name="DataSetNames">Pole nazvu sloupcu podle SQL procedury, ktera se vola do seznamu</param>
        /// <param name="GridNames">Pole nazvu sloupcu, ktere se maji defaultne zobrazit</param>
        public frmGridSeznam(DataProSeznam seznam, string[] DataSetNames, string[] GridNames) :
            this(seznam.SQLObjectName, seznam, DataSetNames, GridNames, false, null, null) {
        }

        /// <summary>
        /// Konstruktor pro prehledovy form do detailu
        /// </summary>
        /// <param name="ProcedureName">Nazev procedury, ktera se vola do seznamu</param>
        /// <param name="DataSetNames">Pole nazvu sloupcu podle SQL procedury, ktera se vola do seznamu</param>
        /// <param name="GridNames">Pole nazvu sloupcu, ktere se maji defaultne zobrazit</param>
        /// <param name="GroupingEnabled">Pokud je true, tak se v seznamu zobrazuje GROUP BY</param>
        public frmGridSeznam(string ProcedureName, string[] DataSetNames, string[] GridNames, bool GroupingEnabled) :
            this(ProcedureName, DataSetNames, GridNames, GroupingEnabled, null, null) {
        }

        /// <summary>
        /// Konstruktor pro prehledovy form do detailu
        /// </summary>
        /// <param name="ProcedureName">Nazev procedury, ktera se vola do seznamu</param>
        /// <param name="seznam">Prednastaveny datasource pro seznam</param>
        /// <param name="columnMap">Mapovani nazvu sloupcu podle SQL procedury na nazvy sloupcu, ktere se maji defaultne zobrazit</param>
        /// <param name="GroupingEnabled">Pokud je true, tak se v seznamu zobrazuje GROUP BY</param>
        /// <param name="UID_fieldName">Pokud je zadano, nastavi se jako keyValue pro historii ze sloupecku, ktery ma zadany nazev</param>
        /// <param name="addParamsName">Pokud je zadano, bude s tímto názvem do adtionalParams přidaná hodnota z UID_fieldName</param>
        public frmGridSeznam(string ProcedureName, CYVETO.WinControls.Agendy.DataProSeznam seznam, Dictionary<string, string> columnMap, bool GroupingEnabled, string UID_fieldName, string addParamsName) :
            this(ProcedureName, seznam, columnMap, GroupingEnabled, UID_fieldName, addParamsName, null) { }
        
        /// <summary>
        /// Konstruktor pro prehledovy form do detailu
        /// </summary>
        /// <param name="ProcedureName">Nazev procedury, ktera se vola do seznamu</param>
        /// <param name="DataSetNames">Pole nazvu sloupcu podle SQL procedury, ktera se vola do seznamu</param>
        /// <param name="GridNames">Pole nazvu sloupcu, ktere se maji defaultne zobrazit</param>
        /// <param name="GroupingEnabled">Pokud je true, tak se v seznamu zobrazuje GROUP BY</param>
        /// <param name="UID_fieldName">Pokud je zadano, nastavi se jako keyValue pro historii ze sloupecku, ktery ma zadany nazev</param>
        /// <param name="addParamsName">Pokud je zadano, bude s tímto názvem do adtionalParams přidaná hodnota z UID_fieldName</param>
        public frmGridSeznam(string ProcedureName, string[] DataSetNames, string[] GridNames, bool GroupingEnabled, string UID_fieldName, string addParamsName) :
            this(ProcedureName, null, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName) { }

        /// <summary>
        /// Konstruktor pro prehledovy form do detailu
        /// </summary>
        /// <param name="agendaGrid">Agenda grid, ze kterého byl vyvolán detailní formulář</param>
        /// <param name="GroupingEnabled">Pokud je true, tak se v seznamu zobrazuje GROUP BY</param>
        /// <param name="UID_fieldName">Pokud je zadano, nastavi se jako keyValue pro historii ze sloupecku, ktery ma zadany nazev</param>
        /// <param name="addParamsName">Pokud je zadano, bude s tímto názvem do adtionalParams přidaná hodnota z UID_fieldName</param>
        /// <param name="forcedProcedure">Nazev procedury, ktera se vola do seznamu</param>
        public frmGridSeznam(AgendaGridBase agendaGrid, bool GroupingEnabled, string UID_fieldName, string addParamsName, string forcedProcedure = null) :
            this(forcedProcedure, null, null, GroupingEnabled, UID_fieldName, addParamsName, agendaGrid) { }

        /// <summary>
        /// Konstruktor pro prehledovy form do detailu
        /// </summary>
        /// <param name="ProcedureName">Nazev procedury, ktera se vola do seznamu</param>
        /// <param name="seznam">Prednastaveny datasource pro seznam</param>
        /// <param name="columnMap">Mapovani nazvu sloupcu podle SQL procedury na nazvy sloupcu, ktere se maji defaultne zobrazit</param>
        /// <param name="GroupingEnabled">Pokud je true, tak se v seznamu zobrazuje GROUP BY</param>
        /// <param name="UID_fieldName">Pokud je zadano, nastavi se jako keyValue pro historii ze sloupecku, ktery ma zadany nazev</param>
        /// <param name="addParamsName">Pokud je zadano, bude s tímto názvem do adtionalParams přidaná hodnota z UID_fieldName</param>
        /// <param name="agendaGrid">Agenda grid, ze kterého byl vyvolán detailní formulář</param>
        public frmGridSeznam(string ProcedureName, DataProSeznam seznam, Dictionary<string, string> columnMap, bool GroupingEnabled, string UID_fieldName, string addParamsName, AgendaGridBase agendaGrid) {
            Init(ProcedureName, seznam, columnMap, GroupingEnabled, UID_fieldName, addParamsName, agendaGrid);
        }


        protected void Init(string ProcedureName, DataProSeznam seznam, Dictionary<string, string> columnMap, bool GroupingEnabled, string UID_fieldName, string addParamsName, AgendaGridBase agendaGrid) {
            this.predanaAgendaGrid = agendaGrid;
            if (agendaGrid != null) {
                // Without a procedure name or preset data source, the data source comes from the
                // passed agenda grid; a non-empty ProcedureName keeps seznam null, so prestavba
                // later builds one from that name.
                if (String.IsNullOrEmpty(ProcedureName) && seznam == null && String.IsNullOrEmpty(ProcedureName))
                    seznam = agendaGrid.GetOProNacteniDatForDetail();
                // An empty or null map is replaced by the agenda grid's mapping; with no agenda
                // grid a null map throws on the next line.
                if (columnMap == null || columnMap.Count == 0)
                    columnMap = agendaGrid.GetColumnMappingForDetail();
            }
            // Keys become data-set column names and values become headers, copied in the same
            // enumeration order so index i of both arrays stays paired.
            string[] cols = new string[columnMap.Count];
            string[] headers = new string[columnMap.Count];
            columnMap.Keys.CopyTo(cols, 0);
            columnMap.Values.CopyTo(headers, 0);

            this.seznam = seznam;
            // A preset data source wins over ProcedureName: its SQLObjectName becomes
            // sProcedureName and the argument is ignored.
            if (this.seznam != null)
                sProcedureName = seznam.SQLObjectName;
            else
                sProcedureName = ProcedureName;
            sDataSetNames = cols;
            sGridNames = headers;

            this.UID_fieldName = UID_fieldName;
            paramName = addParamsName;

            this.GroupingEnabled = GroupingEnabled;


            this.DocUpresneniPopisu = "obecný grid do detailu";

            // Only the WPF double-click is hooked here; a WinForms grid gets its own handler in
            // prestavba, once the grid exists.
            this.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(frmGridSeznam_MouseDoubleClick);
        }

        public frmGridSeznam(string ProcedureName, CYVETO.WinControls.Agendy.DataProSeznam seznam, string[] DataSetNames, string[] GridNames, bool GroupingEnabled, string UID_fieldName, string addParamsName)
            : this(ProcedureName, seznam, columnMapingFromArrays(DataSetNames, GridNames), GroupingEnabled, UID_fieldName, addParamsName) {          
        }


        //1.vyvolání double click události při double clicku v gridu  
        private void frmGridSeznam_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            // The agenda grid is notified only when a row is current, while CYVETODoubleClick
            // fires even with no row and passes null event args.
            if (this.predanaAgendaGrid != null && this.Grid.CurrentDataRow != null)
                this.predanaAgendaGrid.AkceNaDoubleClickVDetailu(this.Grid.CurrentDataRow);
            if (CYVETODoubleClick != null)
                CYVETODoubleClick(this, null);
        }

        //1.vyvolání double click události při double clicku v gridu  
        private void oldGridSeznam_DoubleClick(object sender, EventArgs e) {
            if (this.predanaAgendaGrid != null && this.Grid.CurrentDataRow != null)
                this.predanaAgendaGrid.AkceNaDoubleClickVDetailu(this.Grid.CurrentDataRow);
            if (CYVETODoubleClick != null)
                CYVETODoubleClick(this, null);
        }

        /// <summary>
        /// GridNames must be at least as long as DataSetNames, or indexing throws; a duplicate
        /// data-set name throws from Dictionary.Add. A null DataSetNames gives an empty map.
        /// </summary>
        protected static Dictionary<string, string> columnMapingFromArrays(string[] DataSetNames, string[] GridNames) {
            Dictionary<string, string> colMap = new Dictionary<string, string>();
            if (DataSetNames != null)
                for (int i = 0; i < DataSetNames.Length; i++)
                    colMap.Add(DataSetNames[i], GridNames[i]);
            return colMap;
        }

        #endregion

        /// <summary>
        /// Reading Grid builds the grid on first access, so callers never see it null, but reading
        /// it early fixes settings such as FilterEnabled and GroupingEnabled before later
        /// assignments can apply.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma Grid {
            get {
                prestavba();
                return grid;
            }
        }

        protected bool GroupingEnabled { get; set; }
        protected bool FilterTabPageVisible { get; set; }
        public bool FilterEnabled { get; set; }

        #region prestavba

        /// <summary>
        /// Runs its body once; panna turns false at the end, so every setting read here must be
        /// assigned before the first call to Grid, Nacti or the setters that call prestavba.
        /// </summary>
        protected virtual void prestavba() {
            if (panna) {
                // A grid created here is always replaced by the next if/else, which alone decides
                // the grid type.
                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.RaltelioWinControls && (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.NoveWPF || CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.NoveWPFReadOnlyKlienti)) {
                    grid = new SSWC1ROGrid();
                }

                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.NoveWPFReadOnlyKlienti) {
                    grid = new SSWC1ROGrid();
                } else {
                    grid = (ISeznamSCudlySeVsemaVlastnostma)CYVETOAgendaGridGenerator.CreateAgendaGrid();
                }

                //vyvolání double click události při double clicku v gridu
                if (grid is CYVETO.WinControls.Agendy.AvSeznamSCudly)
                    ((CYVETO.WinControls.Agendy.AvSeznamSCudly)grid).DoubleClick += new EventHandler(oldGridSeznam_DoubleClick);
					

                // Content is swapped and columns, data source and long date columns are set inside
                // BeginUpdate/EndUpdate, so the grid takes them as one change.
                grid.BeginUpdate();
                if(grid is System.Windows.Controls.Control) {
                    this.Content = (System.Windows.Controls.Control)grid;
                }
                // A WinForms grid cannot be WPF content directly, so it is wrapped in a host
                // control.
                if (grid is System.Windows.Forms.Control) {
                    CYVETOHostUserControl host = new CYVETOHostUserControl(true);
                    host.HostControl((System.Windows.Forms.Control)grid);
                    this.Content = host;
                }
                

                grid.FilterEnabled = this.FilterEnabled;
                grid.GroupingEnabled = this.GroupingEnabled;
                grid.FilterTabPageVisible = this.FilterTabPageVisible;

                // Set before the data source is assigned.
                grid.NevyvolavejSynchroEventy = true;

                if (sDataSetNames != null && sGridNames != null)
                    grid.ColumnMapping(sDataSetNames, sGridNames);


                // Built from sProcedureName and the current session only when no preset data
                // source was given.
                if (seznam == null)
                    seznam = new DataProSeznam(sProcedureName, Session.Current.ID);

                if (longDateTimeColumns != null && longDateTimeColumns.Length > 0)
                    grid.LongDateTimeColumns = longDateTimeColumns;

                grid.ObjektProLoad = seznam;
                grid.EndUpdate();

                // Colour styles, totals and hidden columns go in after EndUpdate; later changes to
                // GridColorStyles are pushed by its setter, the others are not.
                if (gridColorStyles != null)
                    grid.ColorStyles = gridColorStyles;

                SetAggregateColumns();



                if (invisibleColumns != null)
                    grid.InvisibleColumns = invisibleColumns;

                panna = false;
                SetColumnNumericFormat();
            }
        }

        private void SetAggregateColumns() {
            // Keys and values are copied in one dictionary's order, so each column keeps its
            // summary type.
            if (CYVETOAggregateColumns != null && CYVETOAggregateColumns.Count > 0) {
                string[] DataSetNames = new string[CYVETOAggregateColumns.Count];
                SummaryType[] SummaryTypes = new SummaryType[CYVETOAggregateColumns.Count];
                CYVETOAggregateColumns.Keys.CopyTo(DataSetNames, 0);
                CYVETOAggregateColumns.Values.CopyTo(SummaryTypes, 0);
                grid.SetAggregateColumns(DataSetNames, SummaryTypes);
            }
        }

        #endregion prestavba

        #region vlastnosti

        /// <summary>
        /// Delegát pro metodu ChangeAdditionalParams
        /// </summary>
        /// <param name="_additionalParams">Pole parametrů přidávané díky metodě ChangeAdditionalParams kvůli předchozím hodnotám v tomto poli</param>
        public delegate void ChangeAdditionalParamsDelegate(ref Hashtable _additionalParams);
        public event ChangeAdditionalParamsDelegate ChangeAdditionalParamsEvent;

        /// <summary>
        /// metoda vyvolana kazdym sposobem nacteni dat (klasicke i sluzba)
        /// </summary>
        /// <param name="uid">UID, které je nastaveno v detailu</param>
        /// <param name="dr">DataRow, které je nastaveno v detailu</param>
        public virtual void BeforeNacti(string uid, DataRow dr) { }

        /// <summary>
        /// Defaultní filtr pro zobrazení dat v momentě načtení.
        /// Používá se pro skrytí dat z důvodu neplnění n-m vazby namísto kompletního zobrazení všech dat.
        /// </summary>
        public string DefaultFilter {
            set {
                defaultFilter = value;
            }
        }

        /// <summary>
        /// Nacte seznam
        /// </summary>
        public void Nacti() {
            // Unlike Nacti(uid, dr), this overload does not create seznam when missing; it relies
            // on prestavba having done so.
            prestavba();
            try {
                grid.ZobrazitFilterPriPrvnimNacteni = false;
                // Handlers receive the field by ref, so they may replace the whole table,
                // including swapping null for a new one.
                if (ChangeAdditionalParamsEvent != null)
                    ChangeAdditionalParamsEvent(ref additionalParams);

                // With no parameters, the data source's existing table is cleared in place rather
                // than dropped, so stale parameters from a previous load are not sent.
                if (additionalParams != null)
                    seznam.AdditionalParms = additionalParams;
                else {
                    if (seznam.AdditionalParms != null)
                        seznam.AdditionalParms.Clear();
                }

                seznam.Where = Where;
                // The first load does a full Requery; later loads only refresh the data set.
                if (grid.UzProbehlRequery)
                    grid.RefreshDataset();
                else
                    grid.Requery();
                // The default filter is reapplied after every load because reloading replaces the
                // shown rows.
                if (defaultFilter != null) {
                    grid.FiltrujSe(defaultFilter);
                }

            } catch (Exception ex) {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        /// <summary>
        /// The setter discards its value, so this stays false and UpravSloupce in Nacti(uid, dr) is
        /// not reached.
        /// </summary>
        public bool ZnovuVytvoritSloupcePriRefreshDataset {
            get {
                return znovuVytvoritSloupcePriRefreshDataset;
            }
            set {
            }
        }

        /// <summary>
        /// Nacte seznam - v detailu
        /// </summary>
        /// <param name="uid">UID, které je nastaveno</param>
        /// <param name="dr">DataRow, které je nastaveno v detailu</param>
        public void Nacti(string uid, DataRow dr) {
            // BeforeNacti runs before the grid exists, so overrides may still change settings that
            // prestavba reads.
            BeforeNacti(uid, dr);
            prestavba();
            try {
                grid.ZobrazitFilterPriPrvnimNacteni = false;
                if (seznam == null)
                    seznam = new DataProSeznam(sProcedureName, Session.Current.ID);

                seznam.Where = Where;
                if (ChangeAdditionalParamsEvent != null)
                    ChangeAdditionalParamsEvent(ref additionalParams);

                if (additionalParams != null)
                    seznam.AdditionalParms = additionalParams;
                else {
                    if (seznam.AdditionalParms != null)
                        seznam.AdditionalParms.Clear();
                }

                // Without UID_fieldName the detail's uid is the load key; with it, the key comes
                // from that column of dr instead and uid is ignored.
                if (UID_fieldName == null || UID_fieldName.Equals("")) {
                    if (uid != null && !uid.Equals(""))
                        grid.LoadKeyValue = uid;
                } else {
                    if (dr != null) {
                        if (paramName == null) {
                            // An empty or DBNull key value is replaced by a fresh Guid, so the
                            // load matches no rows instead of using an empty key.
                            if (dr[UID_fieldName] == DBNull.Value || dr[UID_fieldName].ToString().Length == 0)
                                grid.LoadKeyValue = Guid.NewGuid().ToString();
                            else
                                grid.LoadKeyValue = dr[UID_fieldName].ToString();
                        } else {
                            // With paramName set, the column value goes into the additional
                            // parameters under that name instead of LoadKeyValue; this runs after
                            // the parameter event, so it overrides any entry of the same name.
                            if(String.IsNullOrEmpty(dr[UID_fieldName].ToString()))
                                seznam.AdditionalParms = pridejParam(seznam.AdditionalParms, paramName, Guid.NewGuid().ToString());
                            else
                                seznam.AdditionalParms = pridejParam(seznam.AdditionalParms, paramName, dr[UID_fieldName].ToString());
                        }
                    }
                }

                if (grid.UzProbehlRequery) {
                    grid.RefreshDataset();
                    if(ZnovuVytvoritSloupcePriRefreshDataset) grid.UpravSloupce();
                } else {
                    grid.ZobrazitFilterPriPrvnimNacteni = false;
                    grid.Requery();
                    ReadOptionFromXML();
                }

                if (defaultFilter != null) {
                    grid.FiltrujSe(defaultFilter);
                }
            } catch (Exception ex) {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }
        /// <summary>
        /// Creates the table when null and overwrites an existing key instead of throwing, so
        /// repeated loads can set the same parameter.
        /// </summary>
        private Hashtable pridejParam(Hashtable adpar, object klic, object hodnota) {
            if (adpar == null)
                adpar = new Hashtable();
            if (adpar.ContainsKey(klic))
                adpar[klic] = hodnota;
            else
                adpar.Add(klic, hodnota);
            return adpar;
        }

        /// <summary>
        /// Formats apply pairwise by index; arrays of different length are reported and nothing is
        /// applied.
        /// </summary>
        private void SetColumnNumericFormat() {
            // musi se volat jeste pred Zobrazenim gridu
            prestavba();
            if (columnNumericFormat != null && decimalData != null) {
                if (columnNumericFormat.Length == decimalData.Length) {
                    for (int i = 0; i < columnNumericFormat.Length; i++)
                        grid.SetColumnNumericFormat(columnNumericFormat[i], decimalData[i]);
                } else
                    CYVETOAplication.MessageBox.Show("Property v " + this.Name + " columnNumericFormat a decimalData maji jinou delku");
            }
        }

        // musi se volat jeste pred Zobrazenim gridu
        public void SetAggregateColumns(string[] AggregateColumns, SummaryType[] SummaryType) {
            prestavba();
            grid.SetAggregateColumns(AggregateColumns, SummaryType);
        }


        public bool UseAddParams {
            get {
                return useAddParams;
            }

            set {
                useAddParams = value;
            }
        }

        private string[] invisibleColumns = null;
        public string[] InvisibleColumns {
            get {
                return invisibleColumns;
            }

            set {
                invisibleColumns = value;
            }
        }

        AvisGridStyle[] gridColorStyles = null;
        public AvisGridStyle[] GridColorStyles {
            get {
                return gridColorStyles;
            }

            set {
                gridColorStyles = value;
                if (grid != null && gridColorStyles != null)
                    grid.ColorStyles = gridColorStyles;
            }
        }

        Hashtable additionalParams;
        public Hashtable AdditionalParams {
            get {
                return additionalParams;
            }

            set {
                // The table is pushed into the live data source only once the grid exists; before
                // that, Nacti hands it over at load time.
                additionalParams = value;
                if (grid != null)
                    grid.ObjektProLoad.AdditionalParms = value;
            }
        }

        public Dictionary<string, SummaryType> CYVETOAggregateColumns { get; set; }

        private string[] columnNumericFormat = null;
        public string[] ColumnNumericFormat {
            set {
                columnNumericFormat = value;
            }
        }

        private int[] decimalData = null;
        public int[] DecimalData {
            set {
                decimalData = value;
            }
        }

        private string where = null;
        public string Where {
            get {
                return where;
            }
            set {
                where = value;
            }
        }

        private bool ukladatNastaveniDoXML = true;
        public bool UkladatNastaveniDoXML {
            get {
                return ukladatNastaveniDoXML;
            }
            set {
                ukladatNastaveniDoXML = value;
            }
        }

        private string[] longDateTimeColumns = null;
        public string[] LongDateTimeColumns {
            set {
                longDateTimeColumns = value;
            }
        }

        #endregion

        public void NactiDoTextBoxuNewBusiness(object sender, System.ComponentModel.CancelEventArgs e) {
        }

        #region IOptionToXML Members

        public void SaveOptionToXML() {
            try {
                // Nothing is saved before the grid is built or when saving is turned off.
                if (grid != null && ukladatNastaveniDoXML)
                    grid.SaveOptionToXML();
            } catch (Exception ex) {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        public void ReadOptionFromXML() {
            try {
                if (grid != null) {
                    // A grid without its own prefix shares the "frmGridSeznam" prefix for its
                    // saved layout.
                    if (string.IsNullOrEmpty(grid.PrefixForGuidForXML))
                        grid.PrefixForGuidForXML = "frmGridSeznam";
                    grid.ReadOptionFromXML();
                }
            } catch (Exception ex) {
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        #endregion
    }
}
