/*
 * OK/Cancel form hosting a grid created by a factory in InitializeComponent. Init binds the grid
 * to a stored procedure, dataset-to-grid column names and a layout key. Nacti loads through a
 * lazily created IsDataProSeznam: the first load attaches it and requeries, and later loads only
 * refresh. The overload taking a row passes a key either as the grid's LoadKeyValue or as extra
 * procedure parameters. Load errors are reported to the user, and the wait window always closes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.EDS.Base
{
	/// <summary>
	/// Summary description for frmGridSeznam.
	/// </summary>
	public class frmGridSeznam : CYVETO.WinControls.BasicForms.frmOkZrus, CYVETO.WinControls.Interfaces.IDetailForm, CYVETO.CYVETOFramework.IOptionToXML
	{
        #region Deklarace

        /// <summary>
        /// Created on the first Nacti call and reused afterwards. A procedure name changed by a
        /// later Init therefore does not reach it.
        /// </summary>
        private IsDataProSeznam seznam;
        private IContainer components;
        /// <summary>
        /// Assigned in InitializeComponent, so it exists before any Init call that configures it.
        /// </summary>
        public CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostmaWin grid;
        private string UID_fieldName = null;
        private string paramName = null;
        private string sProcedureName;
        private string[] sDataSetNames;
        private string[] sGridNames;
        /// <summary>
        /// Each row is a name/value pair, with the name in column 0 and the value in column 1.
        /// Nacti(uid, dr) skips rows whose name is null.
        /// </summary>
        private string[,] additionalParams = null;
        public string[] LongDateTimeColumns
        {
            set
            {
                grid.LongDateTimeColumns = value;
            }
        }

        #endregion

        #region Inicializace
		/// <summary>
		/// Does not call Init, so the procedure name stays null until a subclass calls the
		/// protected Init.
		/// </summary>
		public frmGridSeznam()
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		public frmGridSeznam(string ProcedureName, string[] DataSetNames, string[] GridNames)
			: this(ProcedureName, DataSetNames, GridNames, false, null, null, null)
		{
		}

		public frmGridSeznam(string ProcedureName, string[] DataSetNames, string[] GridNames, bool GroupingEnabled)
			: this(ProcedureName, DataSetNames, GridNames, GroupingEnabled, null, null, null)
		{
		}

		public frmGridSeznam(string ProcedureName, string[] DataSetNames, string[] GridNames, bool GroupingEnabled, string UID_fieldName, string addParamsName)
			: this(ProcedureName, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName, null)
		{
		}

		public frmGridSeznam(string ProcedureName, string[] DataSetNames, string[] GridNames, bool GroupingEnabled, string UID_fieldName, string addParamsName, string guidForXML)
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// When guidForXML is null, the procedure name doubles as the layout key.
			this.Init(ProcedureName, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName, guidForXML ?? ProcedureName);
		}

		protected void Init(string ProcedureName, string[] DataSetNames, string[] GridNames, bool GroupingEnabled, string UID_fieldName, string addParamsName)
		{
			this.Init(ProcedureName, DataSetNames, GridNames, GroupingEnabled, UID_fieldName, addParamsName, ProcedureName);
		}

		/// <summary>
		/// Must run after InitializeComponent because it writes to grid. The layout key is the
		/// application identifier followed by guidForXML; for example, identifier "A1" and guid
		/// "spX" give "A1spX".
		/// </summary>
		protected void Init(string ProcedureName, string[] DataSetNames, string[] GridNames, bool GroupingEnabled, string UID_fieldName, string addParamsName, string guidForXML)
		{
			sProcedureName = ProcedureName;
			sDataSetNames = DataSetNames;
			sGridNames = GridNames;
			grid.ColumnMapping(sDataSetNames,sGridNames);
			grid.GroupingEnabled = GroupingEnabled;
            grid.FilterTabPageVisible = false;
			this.UID_fieldName = UID_fieldName;
            this.paramName = addParamsName;
			grid.GuidForXML = CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier.ToString() + guidForXML;
		}

        #endregion

        #region Metody
        protected virtual void of_postRequery()
        { }

        protected virtual void of_postReadDataset()
        { }

		/// <summary>
		/// Plain load without key or parameters. It uses the same first-load versus refresh logic
		/// as the overload below.
		/// </summary>
		public void Nacti()
		{
			// Returns a handle for the wait window, which the finally block closes even when
			// loading fails.
			string wi = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Načítají se data...");
			try
			{
				if (seznam == null)
					seznam = new IsDataProSeznam(sProcedureName, Session.Current.ID);
				// Drops parameters left by an earlier Nacti(uid, dr) call so that this load runs
				// without them.
				if (seznam.AdditionalParms != null)
					seznam.AdditionalParms.Clear();

				// A null ObjektProLoad marks the first load. Only then is the source attached,
				// Requery called and of_postRequery run. Later calls just refresh.
				if (grid.ObjektProLoad == null)
				{
					grid.ObjektProLoad = seznam;
					grid.Requery();
					this.of_postRequery();
				}
				else
					grid.RefreshDataset();

				this.of_postReadDataset();
            }
			catch(Exception ex)
			{
	            // Exceptions are shown to the user and not rethrown. of_postReadDataset is skipped
	            // when the load fails.
	            CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
            finally
            {
				CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(wi);
            }
		}

        /// <summary>
        /// When UID_fieldName is set, dr must be non-null and contain that column. Otherwise the
        /// indexer throws and the catch block reports the error.
        /// </summary>
        public void Nacti(string uid, DataRow dr)
        {
            string wi = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Načítají se data...");
            try
            {
                if (seznam == null)
                    seznam = new IsDataProSeznam(sProcedureName, Session.Current.ID);
                // With no UID field, uid becomes the load key directly. A null or empty uid leaves
                // any previous LoadKeyValue in place.
                if (UID_fieldName == null || UID_fieldName.Equals(""))
                {
                    if (uid != null && !uid.Equals(""))
                        grid.LoadKeyValue = uid;
                }
                else
                {
                    // Without a parameter name, the key value is taken from the row's UID column.
                    if (paramName == null)
                        grid.LoadKeyValue = dr[UID_fieldName].ToString();
                    else
                    {
                        // A fresh table is built on every call, so parameters from an earlier call
                        // are replaced.
                        Hashtable ht = new Hashtable();
                        if (additionalParams != null)
                        {
                            // Length counts every element of the two-column array, so Length/2 - 1
                            // is the last row index. For a 3x2 array, Length is 6 and i runs from
                            // 0 to 2.
                            for (int i = 0; i <= (additionalParams.Length / 2 - 1); i++)
                            {
                                if (additionalParams[i, 0] != null)
                                {
                                    ht.Add(additionalParams[i, 0], additionalParams[i, 1]);
                                }
                            }
                        }
                        // Hashtable.Add throws if paramName already appears among the additional
                        // parameter names. That exception lands in the catch block and is
                        // reported.
                        ht.Add(paramName, dr[UID_fieldName].ToString());
                        seznam.AdditionalParms = ht;
                    }
                }
                if (grid.ObjektProLoad == null)
                {
                    grid.ObjektProLoad = seznam;
                    grid.Requery();
                    // Only this overload restores the saved grid layout after the first Requery.
                    grid.ReadOptionFromXML();
                    this.of_postRequery();
                }
                else
                {
                    grid.RefreshDataset();
                }
                this.of_postReadDataset();
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
            finally
            {
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(wi);
            }
        }
        #endregion

        #region Interface

        /// <summary>
        /// Restores the grid layout. Failures are traced and shown to the user, not rethrown.
        /// </summary>
        public void ReadOptionFromXML()
        {
            try
            {
                if (this.grid != null)
                    this.grid.ReadOptionFromXML();
            }
            catch (Exception exc)
            {
                // Newlines are replaced with "|" so the whole exception fits on a single trace
                // line.
                AvTrace.WriteToTrace("ETACU:" + exc.ToString().Replace(System.Environment.NewLine, "|") + "-" + exc.Message.Replace(System.Environment.NewLine, "|"), "frmHistorieDoDetailu.cs", AvTrace.TraceType.Error, "13da6a04-051d-48f3-a5b4-aa4fd3377d5e");
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Saves the grid layout, with the same trace-and-report handling as ReadOptionFromXML.
        /// </summary>
        public void SaveOptionToXML()
        {
            try
            {
                if (this.grid != null)
                {
                    this.grid.SaveOptionToXML();
                }
            }
            catch (Exception exc)
            {
                AvTrace.WriteToTrace("ETACU:" + exc.ToString().Replace(System.Environment.NewLine, "|") + "-" + exc.Message.Replace(System.Environment.NewLine, "|"), "frmHistorieDoDetailu.cs", AvTrace.TraceType.Error, "d72e4633-a98e-4943-adcb-fa0c4d05ef5e");
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        #endregion

        #region Vyčistit všechny používané zdroje
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new Container();
            this.grid = (CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostmaWin)CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.VratSeznamSCudly();
            this.HorniPanel.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(266, 9);
            this.btnOK.Name = "btnOK";
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(346, 9);
            this.btnZrus.Name = "btnZrus";
            // 
            // DolniPanel
            // 
            this.DolniPanel.Name = "DolniPanel";
            this.DolniPanel.Size = new System.Drawing.Size(688, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.Add(this.grid as Control);
            this.HorniPanel.Name = "HorniPanel";
            this.HorniPanel.Size = new System.Drawing.Size(688, 272);
            // 
            // grid
            // 
            this.grid.CheckBoxColumns = null;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FilterEnabled = true;
            this.grid.FilterExpression = null;
            this.grid.GroupingEnabled = true;
            this.grid.GroupPanelShow = true;
            this.grid.GuidProText = null;
            this.grid.HlavickaIdParamertName = null;
            this.grid.IDIdentifier = "id";
            this.grid.IdParentSQLColumnName = null;
            this.grid.IdSqlColumnMaping = null;
            this.grid.InvisibleColumns = null;
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.LongDateTimeColumns = null;
            this.grid.Name = "grid";
            this.grid.ObjektProSynchronizaci = null;
            this.grid.PolozkyProGridReport = null;
            this.grid.Size = new System.Drawing.Size(688, 272);
            this.grid.SortEnabled = true;
            this.grid.TabIndex = 0;
            this.grid.UID = null;
            // 
            // frmGridSeznam
            // 
            this.Name = "frmGridSeznam";
            this.Size = new System.Drawing.Size(688, 312);
            this.HorniPanel.ResumeLayout(false);
            this.AutoScroll = true;
            this.DolniPanel.AutoScroll = true;
            this.HorniPanel.AutoScroll = true;
            

		}
        #endregion
        #endregion

        /// <summary>
        /// Must be set before Nacti(uid, dr) to take effect. It is read only when both
        /// UID_fieldName and the parameter name are set.
        /// </summary>
        public string[,] AdditionalParams
        {
            get
            {
                return additionalParams;
            }
            set
            {
                additionalParams = value;
            }
        }
    }
}
