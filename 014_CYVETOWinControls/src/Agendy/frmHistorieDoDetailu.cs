/*
 * A dialog that lists the change history of one object in a grid created on first use. prestavba
 * builds the grid once, chooses between two column mappings depending on whether the data store
 * has the delegated-user column, attaches a DataProHistorii loader and then restores saved grid
 * options. Nacti and NactiHistorii supply the object ID, either the uid or a chosen column of the
 * row, then refresh the grid, apply the optional filter and call the UpravDataSet hook. Colour
 * styles, checkbox columns and mappings are only read while the grid is being built, so they must
 * be set before the first load.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Summary description for _frmHistorieDoDetailu.
    /// </summary>
    public class frmHistorieDoDetailu : frmOkZrus, IDetailForm, IOptionToXML
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stays null until prestavba runs; FreeMemory sets it back to null.
        /// </summary>
        protected ISeznamSCudlySeVsemaVlastnostma gridH;

        private string jinySloupec;
        /// <summary>
        /// Reading this property is one way to force the grid to be built.
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma GridHistorie
        {
            get
            {
                if (gridH ==null) prestavba();
                return gridH;
            }
        }

        /// <summary>
        /// The loader shared by the grid and NactiHistorii; changing its ID or parameters and then
        /// refreshing the grid is how another object's history is shown.
        /// </summary>
        DataProHistorii seznam = null;
        AvisGridStyle[] gridColorStyles = null; /*Predane odspodu*/
        string filter = null; /*predane odspodu*/
        /// <summary>
        /// True until the grid has been built; prestavba does its work only while this is set.
        /// </summary>
        bool panna = true;
        [System.ComponentModel.DefaultValue(null)]
        string objectTable = null;
        [System.ComponentModel.DefaultValue("NO_TABLE_DEFINED")]
        string sqlObjectName = "NO_TABLE_DEFINED";

        /// <summary>
        /// The two parallel array pairs map data set columns to grid headers by index. The newer
        /// pair adds the delegated-user column as an eighth entry.
        /// </summary>
        private string[] mappingDataSetNamesOld = new string[] { "poradoveCisloZmeny", "property", "staraHodnota", "novaHodnota", "cas", "interniCas", "login" };
        private string[] mappingGridNamesOld = new string[] { "Poř. č. změny", "Vlastnost", "Původní hodnota", "Nová hodnota", "Účetní datum", "Systémové datum", "Uživatel" };
        private string[] mappingDataSetNames = new string[] { "poradoveCisloZmeny", "property", "staraHodnota", "novaHodnota", "cas", "interniCas", "login", "loginZastupovanyUzivatel" };
        private string[] mappingGridNames = new string[] { "Poř. č. změny", "Vlastnost", "Původní hodnota", "Nová hodnota", "Účetní datum", "Systémové datum", "Uživatel", "Zastupovaný uživatel" };
        private string[] checkBoxColumns = null;

        public frmHistorieDoDetailu()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public AvisGridStyle[] GridColorStyles
        {
            set
            {
                gridColorStyles = value;
            }
            get
            {
                return gridColorStyles;
            }
        }

        public string Filter
        {
            set
            {
                filter = value;
            }
            get
            {
                return filter;
            }
        }

        /// <summary>
        /// Builds, configures and first fills the history grid. BeginUpdate and EndUpdate bracket
        /// all the setup, including the first Requery.
        /// </summary>
        private void prestavba()
        {
            if (panna)
            {
                gridH = (ISeznamSCudlySeVsemaVlastnostma)CYVETOAgendaGridGenerator.CreateAgendaGrid();

                gridH.BeginUpdate();
                System.Windows.Forms.Control gridHControl = (Control)gridH;

                gridHControl.Dock = System.Windows.Forms.DockStyle.Fill;
                gridHControl.Name = "gridH";
                gridHControl.Size = new System.Drawing.Size(504, 248);
                gridHControl.TabIndex = 0;


                this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] { gridHControl });

                if (gridColorStyles != null)
                    gridH.ColorStyles = gridColorStyles;
                gridH.FilterEnabled = true;
                gridH.GroupingEnabled = true;
                //Grid se ihned nastavi na preloadnuty checkbox sloupec zde
                gridH.CheckBoxColumns = checkBoxColumns;
                gridH.IsMultiSelect = false;
                gridH.ItemForDoubleClick = null;
                gridH.LoadKeyValue = null;
                gridH.ObjektProSynchronizaci = null;
                gridH.SortEnabled = true;
                gridH.UID = null;
                // The history source named cHistoryShow (compared case-insensitively) always gets
                // the newer mapping without a query. Any other source is fetched from the data
                // store, with a newly generated GUID as the third argument, only to check whether
                // the delegated-user column exists.
                if (sqlObjectName.ToLower() == "cHistoryShow".ToLower() ||
                    CYVETODataCommunication.GetDataTableFromDataStore(sqlObjectName, Session.Current.ID, Guid.NewGuid().ToString()).Columns.Contains("loginZastupovanyUzivatel"))
                    gridH.ColumnMapping(mappingDataSetNames, mappingGridNames);
                else
                    gridH.ColumnMapping(mappingDataSetNamesOld, mappingGridNamesOld);

                // Orders changes by sequence number, newest first, and shows the system time
                // column with its full time part.
                gridH.SetSortOrder(new string[] { "poradoveCisloZmeny" }, new ColumnSortOrder[] { ColumnSortOrder.Descending });
                gridH.LongDateTimeColumns = new string[] { "interniCas" };

                // The loader comes from the virtual VytvorSeznam and gets a new GUID as
                // IDProHistorii before the first Requery; NactiHistorii overwrites that ID with
                // the real object ID.
                gridH.ObjektProLoad = seznam = VytvorSeznam();
                seznam.IDProHistorii = Guid.NewGuid().ToString();
                // When objectTable is set, it is passed to the loader as the only additional
                // parameter, under the key object; any previous parameters are cleared first.
                if (objectTable != null)
                {
                    Hashtable table1 = new Hashtable();
                    table1.Add("object", objectTable);
                    if (seznam.AdditionalParms != null) seznam.AdditionalParms.Clear();
                    seznam.AdditionalParms = table1;
                }
                gridH.Requery();
                gridH.EndUpdate();
                // Saved options are read only after the columns and data exist, so the stored
                // layout is applied to the finished grid.
                ReadOptionFromXML();
                panna = false;
            }
        }

        /// <summary>
        /// Tato metoda se pouziva pokud se vytvari datova sada, ktera pouziva jine spousteny objekt (objectTable)
        /// </summary>
        protected virtual DataProHistorii VytvorSeznam()
        {
            // Subclasses override this to supply a loader for a different data set.
            return new DataProHistorii(SQLObjectName, Session.Current.ID);
        }

        public string ObjectTable
        {
            get
            {
                return objectTable;
            }
            set
            {
                objectTable = value;
            }
        }

        /// <summary>
        /// Before the grid is built, only the field changes and prestavba reads it later. Once the
        /// loader exists, a different value also retargets the loader and hands it to the grid
        /// again.
        /// </summary>
        public string SQLObjectName
        {
            get
            {
                return this.sqlObjectName;
            }
            set
            {
                if (sqlObjectName != value)
                {
                    if (seznam != null)
                    {
                        seznam.SQLObjectName = value;
                        if (gridH != null) gridH.ObjektProLoad = seznam;
                    }
                }
                this.sqlObjectName = value;
            }
        }

        public string JinySloupec
        {
            get
            {
                return jinySloupec;
            }
            set
            {
                jinySloupec = value;
            }
        }

        /// <summary>
        /// With JinySloupec set, the ID comes from that column of the row instead of from uid, so
        /// dr must be non-null and contain that column.
        /// </summary>
        public virtual void Nacti(string uid, DataRow dr)
        {
            if (jinySloupec == null)
                NactiHistorii(uid);
            else
                NactiHistorii(dr[jinySloupec].ToString());
        }

        /// <summary>
        /// Builds the grid if needed, then reloads it for one object. A null or empty ID is
        /// replaced by a new GUID before the refresh.
        /// </summary>
        public void NactiHistorii(string idObjektu)
        {
            prestavba();
            string id = idObjektu;
            if (id == null || id == "")
                id = Guid.NewGuid().ToString();
            // Resets the additional parameters on every load, either to the objectTable entry or
            // to empty, so parameters from a previous load do not carry over.
            if (objectTable != null)
            {
                Hashtable table1 = new Hashtable();
                table1.Add("object", objectTable);
                if (seznam.AdditionalParms != null) seznam.AdditionalParms.Clear();
                seznam.AdditionalParms = table1;
            }
            else
                if (seznam.AdditionalParms != null) seznam.AdditionalParms.Clear();
            seznam.IDProHistorii = id;
            gridH.RefreshDataset();

            // The filter is applied after the refresh, so it works on the newly loaded rows.
            if (filter != null)
            {
                gridH.FilterExpression = filter;
                gridH.FiltrujSe(gridH.FilterExpression);
            }

            UpravDataSet();


        }

        /// <summary>
        /// An empty hook that runs after each load; subclasses use it to adjust the loaded data.
        /// </summary>
        protected virtual void UpravDataSet()
        {
        }


        /// <summary>
        /// Only the newer mapping pair can be replaced, and only before the grid is built.
        /// </summary>
        public string[] MappingDataSetNames
        {
            set
            {
                mappingDataSetNames = value;
            }
        }

        public string[] MappingGridNames
        {
            set
            {
                mappingGridNames = value;
            }
        }

        public string[] CheckBoxColumns
        {
            set
            {
                checkBoxColumns = value;
            }
        }

        /// <summary>
        /// Writes straight to the grid, so the grid must already exist, built through GridHistorie
        /// or NactiHistorii.
        /// </summary>
        public bool GroupingEnabled
        {
            set
            {
                gridH.GroupingEnabled = value;
            }
        }

        /// <summary>
        /// Detaches the grid from the upper panel and disposes it; it does nothing when the grid is
        /// absent.
        /// </summary>
        public void FreeMemory()
        {
            if (gridH != null)
            {
                this.HorniPanel.Controls.Remove((Control)gridH);
                ((Control)gridH).Dispose();
                gridH = null;
            }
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
            btnOK.Location = new System.Drawing.Point(174, 9);
            this.btnOK.Visible = true;
            //
            // btnZrus
            //
            btnZrus.Location = new System.Drawing.Point(254, 9);
            this.btnZrus.Visible = true;
            //
            // DolniPanel
            //
            this.DolniPanel.Location = new System.Drawing.Point(0, 248);
            this.DolniPanel.Size = new System.Drawing.Size(504, 40);
            this.HorniPanel.Size = new System.Drawing.Size(504, 248);
            this.Controls.AddRange(new System.Windows.Forms.Control[]
                                       {
                                           this.HorniPanel,
                                           this.DolniPanel
                                       });
            this.Name = "frmHistorieDoDetailu";
            this.Size = new System.Drawing.Size(504, 288);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


        #region IOptionToXML Members

        /// <summary>
        /// Errors while loading or saving grid options are reported through CYVETOErrors.UserErrors
        /// and are not rethrown; with no grid nothing happens.
        /// </summary>
        public void ReadOptionFromXML()
        {
            try
            {
                if (gridH != null)
                    gridH.ReadOptionFromXML();
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
            }
        }

        public void SaveOptionToXML()
        {
            try
            {
                if (gridH != null)
                    gridH.SaveOptionToXML();
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e, Session.Current.ID, Session.Current.LoginName);
            }
        }
        #endregion

    }
}
