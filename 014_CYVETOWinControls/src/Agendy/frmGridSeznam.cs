/*
 * Hosts a list grid on a form that shows rows loaded through a DataProSeznam, built either from a
 * procedure name or from an agenda grid's detail settings. Every constructor reaches init exactly
 * once, which records the procedure name, the paired column-name arrays and the key field. The
 * grid itself is built lazily by prestavba the first time Grid, Nacti or a column-setting method
 * is used. Settings kept in fields (where clause, extra parameters, hidden, colour, date and
 * numeric columns) are pushed into the grid at build time or on each Nacti. The first load runs
 * Requery and then restores saved options from XML; later loads only refresh.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Custom;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.BasicForms;
using System.Collections.Generic;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Agendy
{
	/// <summary>
	/// Summary description for frmGridSeznam.
	/// </summary>
	public class frmGridSeznam : frmOkZrus, IDetailForm, IOptionToXML
    {
        
        /// <summary>
        /// Loading object given to the grid as ObjektProLoad; when no constructor supplies one, it
        /// is created on the first build from sProcedureName and the session ID.
        /// </summary>
        private DataProSeznam seznam;
		private System.ComponentModel.IContainer components; //Slouží pro uvolnìní pamìti 

		private System.String paramName = null;
		
		private System.String sProcedureName = null;
		/// <summary>
		/// Data set column names, paired index by index with sGridNames; the mapping is applied
		/// only when both arrays are non-null.
		/// </summary>
		public System.String[] sDataSetNames = null;
		public System.String[] sGridNames = null;
		private string[] groupColumns = null;

		private PraAgenda agendaGrid;
		private bool GroupingEnabled;
		private string addParamsName;

		/// <summary>
		/// Columns grouped after every load; they are applied only when the array is non-empty, and
		/// that step casts the grid to AvSeznamSCudly.
		/// </summary>
		public string[] GroupColumns
		{
			set{groupColumns = value;}
		}
		
        private ISeznamSCudlySeVsemaVlastnostma grid;

		public frmGridSeznam(String ProcedureName, System.String[] DataSetNames, System.String[] GridNames)
			: this(ProcedureName, DataSetNames, GridNames, false, null, null)
		{
		}

        public frmGridSeznam(DataProSeznam seznam, System.String[] DataSetNames, System.String[] GridNames)
            : this(seznam.SQLObjectName, seznam, DataSetNames, GridNames, false, null, null)
        {
        }

		public frmGridSeznam(String ProcedureName, System.String[] DataSetNames, System.String[] GridNames, bool GroupingEnabled)
			: this(ProcedureName, DataSetNames, GridNames, GroupingEnabled, null, null)
		{
		}

		public frmGridSeznam(String ProcedureName, System.String[] DataSetNames, System.String[] GridNames, bool GroupingEnabled, System.String UID_fieldName, System.String addParamsName)
			: this(ProcedureName, null, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName)
		{
		}

		#region Uzivatelska nastaveni

		/// <summary>
		/// Grouping flag actually handed to the grid; it is applied after EndUpdate, so it
		/// overrides the true default set during the build.
		/// </summary>
		private bool groupingEnabled = true;

        /// <summary>
        /// Read only when the grid is built, so changing it after the first prestavba does not
        /// reach the grid.
        /// </summary>
        public bool SortEnabled = true;

		/// <summary>
		/// True until prestavba has built the grid, so the build runs once.
		/// </summary>
		private bool panna = true;

		/// <summary>
		/// This overload passes oPro as the load object, so its configuration is kept.
		/// </summary>
		public frmGridSeznam(CYVETO.CYVETOFramework.AgendaGridBase agendaGrid, bool GroupingEnabled, string UID_fieldName, string addParamsName)
		{
			DataProSeznam oPro = agendaGrid.GetOProNacteniDatForDetail();

			Dictionary<String, String> columnMap = agendaGrid.GetColumnMappingForDetail();

			string[] DataSetNames = new string[columnMap.Count];
			string[] GridNames = new string[columnMap.Count];

			// init prefers oPro.SQLObjectName anyway, because oPro is passed as the loading object
			// too.
			string ProcedureName = oPro.SQLObjectName;

			// Data set names come from the keys and grid names from the values; Keys and Values
			// enumerate in the same order, so index i of both arrays describes one column.
			columnMap.Keys.CopyTo(DataSetNames, 0);
            columnMap.Values.CopyTo(GridNames, 0);

            init(ProcedureName, oPro, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName);
		}

        public frmGridSeznam(String ProcedureName, DataProSeznam seznam, Dictionary<String, String> columnMap, bool GroupingEnabled, string UID_fieldName, string addParamsName)
        {
            string[] DataSetNames = new string[columnMap.Count];
            string[] GridNames = new string[columnMap.Count];

            columnMap.Keys.CopyTo(DataSetNames, 0);
            columnMap.Values.CopyTo(GridNames, 0);

            init(ProcedureName, seznam, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName);
        }

		/// <summary>
		/// Pro formuláøe na detailu vyvolavané horním menu, které pøes reflection dostanou v okamžiku vyvolání následující parametry:
		/// ProcedureName, DataSetNames, GridNames, UID_fieldName, addParamsName
		/// </summary>
		public frmGridSeznam(String ProcedureName, DataProSeznam seznam, System.String[] DataSetNames, System.String[] GridNames, bool GroupingEnabled, System.String UID_fieldName, System.String addParamsName)
		{
		    init(ProcedureName, seznam, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName);
		}
		
        /// <summary>
        /// This overload builds the form through the agenda grid overload, which calls init.
        /// </summary>
        public frmGridSeznam(PraAgenda agendaGrid, bool GroupingEnabled, string UID_fieldName, string addParamsName)
            : this((CYVETO.CYVETOFramework.AgendaGridBase)agendaGrid, GroupingEnabled, UID_fieldName, addParamsName)
        {
            // These assignments run after the chained constructor has already called init;
            // UID_fieldName is written again with the same value.
            this.agendaGrid = agendaGrid;
            this.GroupingEnabled = GroupingEnabled;
            this.UID_fieldName = UID_fieldName;
            this.addParamsName = addParamsName;
        }

        /// <summary>
        /// Shared by all constructors: it creates the designer controls first, then stores the
        /// settings. A non-null seznam decides the procedure name, so ProcedureName only matters
        /// when seznam is null.
        /// </summary>
        private void init(string ProcedureName, DataProSeznam seznam, String[] DataSetNames, String[] GridNames, bool GroupingEnabled, System.String UID_fieldName, System.String addParamsName)
        {
            InitializeComponent();

            this.seznam = seznam;
            if (this.seznam != null)
                sProcedureName = seznam.SQLObjectName;
            else
                sProcedureName = ProcedureName;
            sDataSetNames = DataSetNames;
            sGridNames = GridNames;
            this.UID_fieldName = UID_fieldName;
            paramName = addParamsName;

            groupingEnabled = GroupingEnabled;
        }

        /// <summary>
        /// Reading Grid builds it on first access, so callers get a configured instance rather than
        /// null.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma Grid
        {
            get
            {
                prestavba();
                return grid;
            }
        }
        
        /// <summary>
        /// Builds and configures the grid once. The defaults set between BeginUpdate and EndUpdate
        /// reset colour styles, check boxes, selection and UID. The form's own settings are applied
        /// after EndUpdate, so they win over those defaults.
        /// </summary>
        protected virtual void prestavba()
        {
            if (panna)
            {
                // The grid comes from the application's factory and is added to HorniPanel, docked
                // to fill it.
                grid = HlavniTrida.Instance.VratSeznamSCudly(components);
                grid.BeginUpdate();

                System.Windows.Forms.Control control = (System.Windows.Forms.Control)grid;

                this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] { control });

                // 
                // Seznam
                // 
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                control.Name = "grid";
                control.Size = new System.Drawing.Size(688, 272);
                control.TabIndex = 0;

                if (grid is AvSeznamSCudly)
                    ((AvSeznamSCudly)grid).ZnovuVytvoritSloupcePriRefreshDataset = this.znovuVytvoritSloupcePriRefreshDataset;

                grid.ColorStyles = null;

                grid.SortEnabled = true;
                grid.FilterEnabled = true;
                grid.GroupingEnabled = true;
                grid.CheckBoxColumns = null;
                grid.IsMultiSelect = false;
                grid.ItemForDoubleClick = null;
                grid.ObjektProSynchronizaci = null;
                grid.UID = null;

                if (sDataSetNames != null && sGridNames != null)
                    grid.ColumnMapping(sDataSetNames, sGridNames);

                if (this.seznam == null)
                    this.seznam = new DataProSeznam(sProcedureName, Session.Current.ID);

                grid.ObjektProLoad = this.seznam;

                
                grid.EndUpdate();

                grid.GroupingEnabled = groupingEnabled;
                grid.SortEnabled = SortEnabled;

                grid.FilterTabPageVisible = false;

                if (this.gridColorStyles != null)
                    grid.ColorStyles = this.gridColorStyles;

                if (this.invisibleColumns != null)
                    grid.InvisibleColumns = this.invisibleColumns;

                if (this.longDateTimeColumns != null)
                {
                    grid.LongDateTimeColumns = this.longDateTimeColumns;
                }

                // panna is cleared before SetColumnNumericFormat because that method calls
                // prestavba itself; clearing it afterwards would start the build again
                // recursively.
                panna = false;
                SetColumnNumericFormat();
            }
        }
        
        /// <summary>
        /// Loads or refreshes the data with the current where clause and extra parameters, with no
        /// key handling. The wait cursor is shown only when the parent form's ToString text lacks
        /// the main-window caption, and the finally block restores it even if loading fails. Errors
        /// are reported through CYVETOErrors, not rethrown.
        /// </summary>
        public void Nacti()
		{
            prestavba();

            if (this.ParentForm != null
                && this.ParentForm.ToString().IndexOf("Hlavní okno aplikace") == -1)
            {
                this.Cursor = Cursors.WaitCursor;
            }

			try
			{
                // A null additionalParams does not set the loading object's table to null. It
                // empties whatever table the object already holds, so stale parameters from an
                // earlier load are dropped.
                if (additionalParams != null)
                    seznam.AdditionalParms = additionalParams;
                else
                {
                    if (seznam.AdditionalParms != null)
                        seznam.AdditionalParms.Clear();
                }

                seznam.Where = this.where;

                // The first load runs Requery and then reads saved options, which need the columns
                // that Requery creates; later loads only refresh the data set.
                if (grid.UzProbehlRequery)
                    grid.RefreshDataset();
                else
                {
                    grid.Requery();
                    ReadOptionFromXML();
                }

                if ((this.groupColumns != null) && (this.groupColumns.Length > 0)) ((AvSeznamSCudly)grid).AvROGrid1.Grupovani(this.groupColumns);
			}
			catch(Exception ec)
			{
                CYVETOErrors.UserErrors(ec, Session.Current.ID, Session.Current.LoginName);
			}
            finally
            {
                if (this.ParentForm != null
                && this.ParentForm.ToString().IndexOf("Hlavní okno aplikace") == -1)
                {
                    this.Cursor = Cursors.Default;
                }
            }
		}

        /// <summary>
        /// Copied into an AvSeznamSCudly grid both at build time and by the setter, so it takes
        /// effect whichever happens first.
        /// </summary>
        private bool znovuVytvoritSloupcePriRefreshDataset = false;

	    public bool ZnovuVytvoritSloupcePriRefreshDataset
        {
            get { return znovuVytvoritSloupcePriRefreshDataset; }
            set
            {
                znovuVytvoritSloupcePriRefreshDataset = value;
                if (grid != null && grid is AvSeznamSCudly)
                    ((AvSeznamSCudly)grid).ZnovuVytvoritSloupcePriRefreshDataset = value;
            }
        }

        /// <summary>
        /// Loads the list for a detail record, where uid or the row dr selects what is shown. The
        /// order matters: the loading object and where clause are set, ChangeAdditionalParamsEvent
        /// handlers may replace additionalParams by reference, the table is applied, and only then
        /// is the key value or key parameter worked out.
        /// </summary>
        public void Nacti(String uid, DataRow dr)
		{
            prestavba();

            if (this.ParentForm != null
                && this.ParentForm.ToString().IndexOf("Hlavní okno aplikace") == -1)
            {
                this.Cursor = Cursors.WaitCursor;
            }

			try
			{
                if (seznam == null)
                    seznam = new DataProSeznam(sProcedureName, Session.Current.ID);

                seznam.Where = this.where;

                if (changeAdditionalParams != null)
                    changeAdditionalParams(ref additionalParams);

                if (additionalParams != null)
                    seznam.AdditionalParms = additionalParams;
                else
                {
                    if (seznam.AdditionalParms != null)
                        seznam.AdditionalParms.Clear();
                }

                // With UseAddParams and a Preddoklad both set, the table is cleared, dropping
                // whatever handlers or callers put there, and refilled with idZavislaka and
                // zuctovaci. seznam may hold this same table, so it is assigned again afterwards.
                // uid is then nulled so it is not also used as LoadKeyValue below. Example: uid
                // null and preddoklad "X" give idZavislaka = a new Guid string and zuctovaci =
                // "X".
                if ((useAddParams)
                    && (preddoklad != null))
                {
                    if (additionalParams == null)
                        additionalParams = new Hashtable();

                    additionalParams.Clear();

                    // ID zavislaka musi byt vzdy a unikatni
                    if (uid == null)
                        additionalParams.Add("idZavislaka", System.Guid.NewGuid().ToString());
                    else
                        additionalParams.Add("idZavislaka", uid);

                    additionalParams.Add("zuctovaci", preddoklad);

                    seznam.AdditionalParms = additionalParams;

                    uid = null;
                }

                // Without a key field name, a non-empty uid becomes the grid's LoadKeyValue.
                // Otherwise the key is read from dr[UID_fieldName], and nothing is set when dr is
                // null.
                if (UID_fieldName == null || UID_fieldName.Equals(""))
                {
                    if (uid != null && !uid.Equals(""))
                        grid.LoadKeyValue = uid;
                }
                else
                {
                    if (dr != null)
                    {
                        // Without paramName the key goes into LoadKeyValue; a DBNull or empty
                        // value is replaced by a new Guid string, which the shown code stores
                        // nowhere else.
                        if (paramName == null)
                        {
                            if ((dr[UID_fieldName] == DBNull.Value || dr[UID_fieldName].ToString().Length == 0))
                                grid.LoadKeyValue = Guid.NewGuid().ToString();
                            else
                                grid.LoadKeyValue = dr[UID_fieldName].ToString();
                        }
                        else
                        {
                            // With paramName the key is passed as that extra parameter instead.
                            // DBNull.Value converts to an empty string, so it also gets a new
                            // Guid.
                            if (String.IsNullOrEmpty(dr[UID_fieldName].ToString()))
                                seznam.AdditionalParms = this.pridejParam(seznam.AdditionalParms, paramName, Guid.NewGuid().ToString());
                            else
                                seznam.AdditionalParms = this.pridejParam(seznam.AdditionalParms, paramName, dr[UID_fieldName].ToString());
                        }
                    }
                }

                if (grid.UzProbehlRequery)
                {
                    grid.RefreshDataset();
                    // Only this overload rebuilds the columns after a refresh, and only when
                    // ZnovuVytvoritSloupcePriRefreshDataset is set.
                    if (this.znovuVytvoritSloupcePriRefreshDataset)
                        grid.UpravSloupce();
                }
                else
                {
                    grid.Requery();
                    ReadOptionFromXML();
                }

                if (this.groupColumns != null && this.groupColumns.Length > 0)
                    ((AvSeznamSCudly)grid).AvROGrid1.Grupovani (this.groupColumns);
			}
			catch(Exception ec)
			{
                CYVETOErrors.UserErrors(ec, Session.Current.ID, Session.Current.LoginName);
			}
            finally
            {
                if (this.ParentForm != null
                    && this.ParentForm.ToString().IndexOf("Hlavní okno aplikace") == -1)
                {
                    this.Cursor = Cursors.Default;
                }
            }
		}

        /// <summary>
        /// Lets subscribers rewrite or replace the extra parameter table just before Nacti(uid, dr)
        /// applies it; because the parameter is ref, a handler may assign a new Hashtable.
        /// </summary>
        public delegate void ChangeAdditionalParamsDelegate(ref Hashtable _additionalParams);
        private ChangeAdditionalParamsDelegate changeAdditionalParams;

        /// <summary>
        /// Add and remove retry with CompareExchange until no other thread has changed changeAdditionalParams in
        /// between, so concurrent subscribers are not lost.
        /// </summary>
        public event ChangeAdditionalParamsDelegate ChangeAdditionalParamsEvent
        {
            add
            {
                ChangeAdditionalParamsDelegate prevCf;
                ChangeAdditionalParamsDelegate statecf;

                do
                {
                    prevCf = changeAdditionalParams;
                    statecf = (ChangeAdditionalParamsDelegate)System.Delegate.Combine(prevCf, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref changeAdditionalParams, statecf, prevCf) != prevCf);
            }
            remove
            {
                ChangeAdditionalParamsDelegate prevCf;
                ChangeAdditionalParamsDelegate statecf;

                do
                {
                    prevCf = changeAdditionalParams;
                    statecf = (ChangeAdditionalParamsDelegate)System.Delegate.Remove(prevCf, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref changeAdditionalParams, statecf, prevCf) != prevCf);
            }
        }

        private Hashtable additionalParams = null;

        /// <summary>
        /// Adds or overwrites klic in adpar and returns the table. When adpar is null a new one is
        /// created, so callers must use the returned value. Example: {a=1} with klic a and hodnota
        /// 2 gives {a=2}; null with klic b gives a new table holding only b.
        /// </summary>
        private Hashtable pridejParam(Hashtable adpar, object klic, object hodnota)
        {
            if (adpar == null)
                adpar = new Hashtable();

            if (adpar.ContainsKey(klic))
                adpar[klic] = hodnota;
            else
                adpar.Add(klic, hodnota);

            return adpar;
        }

        public CYVETO.WinControls.Custom.AvisGridStyle[] GridColorStyles
        {
            get { return gridColorStyles; }
            set { gridColorStyles = value; }
        }

        /// <summary>
        /// The setter also pushes the table into the grid's loading object when the grid already
        /// exists; otherwise Nacti applies it on the next load.
        /// </summary>
        public Hashtable AdditionalParams
        {
            get { return additionalParams; }
            set
            {
                additionalParams = value;
                if (grid!=null)grid.ObjektProLoad.AdditionalParms = value;
            }
        }

        #region metody pro cisleni

        /// <summary>
        /// Forces the build, then pushes the long date/time columns. This is needed when the
        /// property is set after the grid was built, since the build copies them only once.
        /// </summary>
        public void SetLongDateTimeColumns()
        {
            prestavba();
            if (this.longDateTimeColumns != null)
            {
                grid.LongDateTimeColumns = longDateTimeColumns;
            }
        }

        /// <summary>
        /// Builds the grid if needed, then passes both arrays on unchanged.
        /// </summary>
        public void SetAggregateColumns(string[] AggregateColumns, CYVETO.WinControls.Custom.SummaryType[] SummaryType)
        {
            prestavba();
            grid.SetAggregateColumns(AggregateColumns, SummaryType);
        }

        /// <summary>
        /// Nastaví na èíselné sloupci dané mu formátování, používounejèastìji ve smyslu poètu desetinných míst.
        /// </summary>
        private void SetColumnNumericFormat()
        {
            // columnNumericFormat and decimalData are parallel, so column i gets value i. Example:
            // {"Cena","DPH"} with {2,0} gives Cena 2 and DPH 0. Arrays of different lengths set
            // nothing and show a message instead. When this is reached from the build, the
            // prestavba call returns at once because panna is already false.
            prestavba();
            if (columnNumericFormat != null && decimalData != null)
            {
                if (columnNumericFormat.Length == decimalData.Length)
                {
                    for (int i = 0; i < columnNumericFormat.Length; i++)
                        grid.SetColumnNumericFormat(columnNumericFormat[i], decimalData[i]);
                }
                else
                    CYVETO.WinControls.Basic.AvMessageBox.Show("Property v " + this.Name + " columnNumericFormat a decimalData maji jinou delku");
            }
        }

        #endregion
        #endregion



        #region STANDARDNI NASTAVENI
        /// <summary>
        /// Disposes the designer container before the base class runs its own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			//Nastaví objekty na noll, aby se Garbage Collektor mohl postarat o nevyužitelné objekty.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(266, 9);
            this.btnOK.Visible = true;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(346, 9);
            this.btnZrus.Visible = true;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Size = new System.Drawing.Size(688, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Size = new System.Drawing.Size(688, 272);
            // 
            // frmGridSeznam
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "frmGridSeznam";
            this.Size = new System.Drawing.Size(688, 312);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Deklarace promìnných
        /// <summary>
        /// Preddoklad and UseAddParams act only together: Nacti(uid, dr) switches to the
        /// idZavislaka and zuctovaci parameters only when UseAddParams is true and Preddoklad is
        /// non-null.
        /// </summary>
        private string preddoklad = null;

		/// <summary>
		/// pro formy, ktere se otevrou z vystavit doklad uzavírek a premostení
		/// </summary>
		public string Preddoklad
		{
			get { return preddoklad;}
			set { preddoklad = value;}
		}

		private bool useAddParams = false;

		/// <summary>
		/// pro formy, ktere se otevrou z vystavit doklad uzavírek a premostení
		/// </summary>
		public bool UseAddParams
		{
			get { return useAddParams;}
			set { useAddParams = value;}
		}



		#region variables


		/// <summary>
		/// Popis sloupce, kterou chceme na seznamu skrýt
		/// </summary>
		private string[] invisibleColumns = null;

		/// <summary>
		/// Pole obsahující provedená nastavení barev Gridu.
		/// </summary>
		private CYVETO.WinControls.Custom.AvisGridStyle[] gridColorStyles = null;

		private string[] longDateTimeColumns = null;

		private string[] columnNumericFormat = null;

		private int[] decimalData = null;

        /// <summary>
        /// Where clause copied into seznam.Where on every Nacti, so a change takes effect on the
        /// next load.
        /// </summary>
        private string where = null;
		#endregion

		#region getters and setters

		/// <summary>
		/// Popis sloupce, kterou chceme na seznamu skrýt
		/// </summary>
		public string[] InvisibleColumns
		{
			get
			{
				return invisibleColumns;
			}
			set
			{
				invisibleColumns = value;
			}
		}

        public string[] LongDateTimeColumns
        {
            set
            {
                this.longDateTimeColumns = value;
            }
        }

        public string[] ColumnNumericFormat
        {
            set
            {
                this.columnNumericFormat = value;
            }
        }

        public int[] DecimalData
        {
            set
            {
                this.decimalData = value;
            }
        }

        public string Where
        {
            get
            {
                return where;
            }

            set
            {
                where = value;
            }
        }
		#endregion
		#endregion
        #endregion

       /// <summary>
       /// Reads saved grid options, first giving the grid the prefix "frmGridSeznam" when it has
       /// none. It does nothing before the grid is built, and errors are reported rather than
       /// thrown.
       /// </summary>
       public void ReadOptionFromXML()
        {
            try
            {
                if (this.grid != null)
                {
                    if (String.IsNullOrEmpty(this.grid.PrefixForGuidForXML))
                        this.grid.PrefixForGuidForXML = "frmGridSeznam";

                    this.grid.ReadOptionFromXML();
                }
            }
            catch (Exception ec)
            {
                CYVETOErrors.UserErrors(ec, Session.Current.ID, Session.Current.LoginName);
            }
        }

       /// <summary>
       /// When false, SaveOptionToXML writes nothing; reading saved options still happens.
       /// </summary>
       private bool ukladatNastaveniDoXML = true;
       /// <summary>
       /// Určuje, zda se nastavení seznamu ukládá do XML. Výchozí hodnota je true.
       /// </summary>
       public bool UkladatNastaveniDoXML
       {
           get { return ukladatNastaveniDoXML; }
           set { ukladatNastaveniDoXML = value; }
       }

        /// <summary>
        /// Saves only when the grid has been built and saving is enabled; errors are reported, not
        /// thrown.
        /// </summary>
        public void SaveOptionToXML()
		{
			try
			{
                if (this.grid != null && this.ukladatNastaveniDoXML)
                    this.grid.SaveOptionToXML();
			}
			catch(Exception ec)
			{
                CYVETOErrors.UserErrors(ec, Session.Current.ID, Session.Current.LoginName); 
			}
		}

    }
}
