/*
 * Wraps the DevExpress grid control with a default grid view, alignment by column type, and
 * helpers for numeric display formats. Each instance registers itself under a GUID with
 * KontrolaPameti when it is built, can rename that entry with its parent path, and removes the
 * entry in Dispose(bool). OdstranSiObjekty releases the default view and repository once, guarded
 * by a flag, while Dispose(bool) tears down the tooltip controller and the main view. Alignment
 * comes from three static settings shared by every AvGrid, applied only to the view that
 * initMyGridView builds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections;

using DevExpress.XtraGrid.Views.Grid;
using CYVETO.CYVETOFramework;
using DevExpress.XtraGrid.Columns;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace CYVETO.WinControls.Basic
{
    public class AvGrid : DevExpress.XtraGrid.GridControl, IKontrolaPameti, IOdstranSiObjekty, IDisposable
    {
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private System.Collections.Hashtable seznamJinychNumericFormat;

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.Name = "AvGrid";
            this.Size = new System.Drawing.Size(296, 248);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AvGrid_KeyDown);
        }

        /// <summary>
        /// Backs OsetrovatKeyDownVAgende; it is false by default, so key presses are not forwarded.
        /// </summary>
        private bool ed;
        public bool OsetrovatKeyDownVAgende
        {
            get { return ed; }
            set { ed = value; }
        }


        #region pokusy
        private void AvGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // When this is enabled, each key press on the grid goes to the main application form's
            // OsetriShortCutKlavesyZMenuNaAgendu with a null sender.
            if (OsetrovatKeyDownVAgende)
            {
                CYVETO.Prizpusobeni.IMainAppForm hlavniForm = CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject();
                hlavniForm.OsetriShortCutKlavesyZMenuNaAgendu(null, e);
            }
        }
        /// <summary>
        /// Exposes the protected base RaiseDataSourceChanged to code in this assembly.
        /// </summary>
        internal void RaiseDataSourceChanged2()
        {
            base.RaiseDataSourceChanged();
        }
        /// <summary>
        /// Lets outside code run the grid's mouse-down handling with the given event arguments.
        /// </summary>
        public void VyvolejOnMouseDown(MouseEventArgs ev)
        {  
            this.OnMouseDown(ev);
        }
        #endregion



        /// <summary>
        /// Passing null makes the main constructor build the default view.
        /// </summary>
        public AvGrid():this(null)
        {}
        /// <summary>
        /// The key under which this instance is tracked in KontrolaPameti, from the constructor
        /// until Dispose(bool).
        /// </summary>
        private string guid = Guid.NewGuid().ToString();
        /// <summary>
        /// Set by the first OdstranSiObjekty call, so that later calls do nothing.
        /// </summary>
        private bool odstranSiObjektyVolano = false;
        /// <summary>
        /// Registers with KontrolaPameti first. A supplied view becomes MainView as it is, without
        /// the alignment handler or the default editor; null builds gridView1 through
        /// initMyGridView.
        /// </summary>
        public AvGrid(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            KontrolaPameti.ZapisObjektDoTabulky(guid, "AvGrid ");
            InitializeComponent();
            if (gridView != null)
                MainView = gridView;
            else
                initMyGridView();
            this.ForeColor = System.Drawing.Color.Blue;
        }

        /// <summary>
        /// Builds gridView1 with a text-edit repository item as its default editor, fixed column
        /// widths and the alignment handler. It then makes gridView1 the MainView and installs the
        /// persistent repository as the grid's external repository. The BeginInit/EndInit pairs
        /// bracket this setup.
        /// </summary>
        private void initMyGridView()
        {
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1});
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowFocused = false;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.gridView1.DefaultEdit = this.repositoryItemTextEdit1;
            // 
            // gridView1
            // 
            this.gridView1.GroupPanelText = "K seskupení podle sloupce přetáhni myší hlavičku sloupce sem";
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.RowCellDefaultAlignment += new DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventHandler(this.gridView1_RowCellDefaultAlignment);
            // 
            // AvGrid
            // 
            this.MainView = this.gridView1;
            this.ExternalRepository = this.persistentRepository1;
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
        }




        /// <summary>
        /// Runs at most once. The first block unhooks the alignment handler and detaches DataSource
        /// and MainView; the second block then disposes the view and the repository objects. Each
        /// block reports its own exception to developers, so a failure in one does not skip the
        /// other. The fields are nulled afterwards, so Dispose() finds gridView1 already gone.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            if (!odstranSiObjektyVolano)
            {
                odstranSiObjektyVolano = true;

                Exception err;
                try
                {
                    if (gridView1 != null)
                        gridView1.RowCellDefaultAlignment -= new DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventHandler(this.gridView1_RowCellDefaultAlignment);
                    DataSource = null;
                    MainView = null;
                }
                catch (Exception e)
                {
                    err = e;
                    CYVETOErrors.UserErrorsDeveloperOnly(err);
                }
                try
                {
                    if (gridView1 != null)
                    {
                        gridView1.Dispose();
                        gridView1 = null;
                    }
                    if (persistentRepository1 != null)
                    {
                        persistentRepository1.Dispose();
                        persistentRepository1 = null;
                    }
                    if (repositoryItemTextEdit1 != null)
                    {
                        repositoryItemTextEdit1.Dispose();
                        repositoryItemTextEdit1 = null;
                    }
                }
                catch (Exception e)
                {
                    err = e;
                    CYVETOErrors.UserErrorsDeveloperOnly(err);
                }
            }
        }

        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }


        /// <summary>
        /// Rewrites this grid's KontrolaPameti description as "AvGrid | uid | path", where the path
        /// joins control names from the outermost parent down. Example: a grid named grid1 in panel
        /// pnl on form frm gives frm.pnl.grid1. Errors are shown only when
        /// Enviroment.JsemNaProseku() returns true; otherwise they are swallowed.
        /// </summary>
        public void NastavNazevProKontroluPameti(string uid)
        {
            try
            {
                Control parentC = this.Parent;
                string name = this.Name;
                while (parentC != null)
                {
                    name = parentC.Name + "." + name;
                    parentC = parentC.Parent;
                }
                KontrolaPameti.ObnovPopisVTabulce(guid, "AvGrid | " + uid + " | " + name);
            }
            catch (Exception e)
            {
                if (Enviroment.JsemNaProseku())
                    CYVETOErrors.UserErrors(e);
            }
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // The controller is detached from this grid, then it and its container are
                // disposed and the property is cleared.
                if (ToolTipController != null)
                {
                    ToolTipController.RemoveClientControl(this);
                    KontrolaPameti.DisposeNotNull(ToolTipController.Container);
                    KontrolaPameti.DisposeNotNull(ToolTipController);
                    ToolTipController = null;
                }

                if (MainView != null)
                {
                    // Asks KontrolaPameti to remove delegates for MainView from the static
                    // ActiveChanged member of GridLocalizer, then disposes the view.
                    KontrolaPameti.RemoveDelegateStatic(typeof(DevExpress.XtraGrid.Localization.GridLocalizer), "ActiveChanged", MainView);
                    KontrolaPameti.DisposeNotNull(MainView);
                    MainView = null;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }

            // Sits outside the try, so the tracking entry is removed and base disposal runs even
            // when the cleanup above throws.
            KontrolaPameti.OdmazniObjektZTabulky(guid);
            base.Dispose(disposing);
        }



        /// <summary>
        /// The three alignment settings are static, so changing one affects every AvGrid.
        /// </summary>
        private static HorizontalAlignment zarovnaniTextu = HorizontalAlignment.Left;
        /// <summary>
        /// Defaultne levá, plati pro DevEXpress grid
        /// </summary>
        public static HorizontalAlignment ZarovnaniTextu
        {
            get { return zarovnaniTextu; }
            set { zarovnaniTextu = value; }
        }

        public static HorizontalAlignment zarovnaniCisel = HorizontalAlignment.Right;
        /// <summary>
        /// Defaultně pravá
        /// </summary>
        public static HorizontalAlignment ZarovnaniCisel
        {
            get { return zarovnaniCisel; }
            set { zarovnaniCisel = value; }
        }

        public static HorizontalAlignment zarovnaniDatumu = HorizontalAlignment.Right;
        /// <summary>
        /// Defaultně pravá
        /// </summary>
        public static HorizontalAlignment ZarovnaniDatumu
        {
            get { return zarovnaniDatumu; }
            set { zarovnaniDatumu = value; }
        }

        private void gridView1_RowCellDefaultAlignment(object sender, DevExpress.XtraGrid.Views.Base.RowCellAlignmentEventArgs e)
        {
            // Columns are matched by full type name. String, the six listed numeric types and
            // DateTime each take their static setting; any other type, such as Single or Boolean,
            // keeps the alignment the event already carries.
            if (e.Column.ColumnType.ToString() == "System.String")
            {
                switch (zarovnaniTextu)
                {
                    case HorizontalAlignment.Right:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Far;
                        break;
                    case HorizontalAlignment.Center:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Center;
                        break;
                    default:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Near;
                        break;
                }
            }

            if ((e.Column.ColumnType.ToString() == "System.Byte") || (e.Column.ColumnType.ToString() == "System.Decimal") ||
            (e.Column.ColumnType.ToString() == "System.Double") || (e.Column.ColumnType.ToString() == "System.Int16") ||
            (e.Column.ColumnType.ToString() == "System.Int32") || (e.Column.ColumnType.ToString() == "System.Int64"))
            {
                // Right and any unlisted value both map to Far.
                switch (zarovnaniCisel)
                {
                    case HorizontalAlignment.Left:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Near;
                        break;
                    case HorizontalAlignment.Center:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                    default:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Far;
                        break;
                }
            }

            if (e.Column.ColumnType.ToString() == "System.DateTime")
            {
                switch (zarovnaniDatumu)
                {
                    case HorizontalAlignment.Left:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Near;
                        break;
                    case HorizontalAlignment.Center:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Center;
                        break;
                    case HorizontalAlignment.Right:
                    default:
                        e.HorzAlignment =
                            DevExpress.Utils.HorzAlignment.Far;
                        break;
                }
            }

        }

        /// <summary>
        /// Maps each column name to the decimal count from the last SetColumnNumericFormat call; it
        /// stays null until the first call.
        /// </summary>
        public Hashtable SeznamJinychNumericFormat
        {
            get { return this.seznamJinychNumericFormat; }
        }

        /// <summary>
        /// Musi mit dátový typ GridColum double
        /// </summary>
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // A repeat call replaces the entry, so the map holds one entry per name, even when
            // gridView has no such column.
            if (this.seznamJinychNumericFormat == null)
                this.seznamJinychNumericFormat = new Hashtable();

            if (this.seznamJinychNumericFormat.Contains(nazevSloupce))
                this.seznamJinychNumericFormat.Remove(nazevSloupce);
            this.seznamJinychNumericFormat.Add(nazevSloupce, pocetDesetin);

            GridColumn gc = gridView.Columns[nazevSloupce];
            if (gc != null)
            {
                // s holds pocetDesetin zeros, but it is used only when pocetDesetin is above zero.
                // For 3, the format becomes "# ### ### ### ### ##0.000", and "0.00" in the summary
                // format becomes "0.000". For 0, the format ends with the bare decimal point.
                string s = "0".PadLeft(pocetDesetin, '0');
                gc.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                gc.DisplayFormat.FormatString = "# ### ### ### ### ##0.";
                if (pocetDesetin > 0)
                {
                    gc.DisplayFormat.FormatString += s;
                    if (gc.SummaryItem != null)
                        gc.SummaryItem.DisplayFormat = gc.SummaryItem.DisplayFormat.Replace("0.00", "0." + s);
                }
            }
        }

        /// <summary>
        /// Chooses the format by FormatType alone: Numeric columns get two decimals, and every
        /// other type gets the integer pattern. Both patterns group digits with spaces.
        /// </summary>
        public static string GetColumnFormatString(GridColumn gColumn)
        {
            //rozpozna dle datového typu sloupce string pro lokalizovany format 
            //cisel s mezerou jako oddelovacem tisicu
            if (gColumn.DisplayFormat.FormatType ==
                DevExpress.Utils.FormatType.Numeric)
                return "{0:# ### ### ### ### ##0.00}";
            else
                return "{0:# ### ### ### ### ##0}";
        }

        public static string GetColumnFormatString(GridColumn gColumn, DevExpress.Data.SummaryItemType type)
        {
            // Sum, Min, Max and Average add a prefix to the column format. Count replaces it with
            // a plain count, None gives "none", and any other type returns the column format
            // unchanged. Example: a Numeric column with Sum gives "Σ {0:# ### ### ### ###
            // ##0.00}".
            string formatString = GetColumnFormatString(gColumn);
            //nastavi dane, automat. sumarizace
            switch (type.ToString())
            {
                case "Sum":
                    formatString = "Σ " + formatString;
                    break;
                case "Min":
                    formatString = "Min " + formatString;
                    break;
                case "Max":
                    formatString = "Max " + formatString;
                    break;
                case "Count":
                    formatString = "Počet {0}";
                    break;
                case "Average":
                    formatString = "Ø " + formatString;
                    break;
                case "None":
                    formatString = "none";
                    break;
            }
            return formatString;
        }

        /// <summary>
        /// Hides Component.Dispose instead of overriding it, so it runs only when called through an
        /// AvGrid reference. It disposes gridView1 unless OdstranSiObjekty has already cleared it,
        /// then calls base disposal.
        /// </summary>
        public new void Dispose()
        {
            if (gridView1 != null)
                gridView1.Dispose();
            base.Dispose();
        }
    }
}
