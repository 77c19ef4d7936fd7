/*
 * Wraps an AvGridView in a user control whose bottom toolbar shows the current row position and,
 * when the grid has sum columns, a read-only total box for each of them. SetDataTable binds a
 * DataTable, by default a copy, and keeps it in source; most other members read or change that
 * table or forward to the inner grid. Grid events feed back into the control: a cell edit raises
 * ColumnValueChanged and recomputes totals, a selection change raises SelectionChanged, and a
 * current-cell change rewrites the position label. Column order, widths, frozen state, header
 * height and sort can be saved to and restored from the per-user configuration under a
 * caller-supplied uid. OdstranSiObjekty tears down the toolbar once and is also called from
 * Dispose, so no toolbar member may be used after it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Text;
using CYVETO.WinControls.Basic;
using System.Linq;

using System.Collections;


using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.CYVETOFramework;


namespace CYVETO.WinControls.Custom
{
    public partial class AvRWGrid2 : AvUserControl
    {
        /// <summary>
        /// The table the grid is bound to, as set by SetDataTable: a copy of the caller's table
        /// when PracovatSKopiiTabulky is true, otherwise the caller's own instance. GetDataTable,
        /// WasChanged, GetSelectedRows and SaveNew all work on it.
        /// </summary>
        private DataTable source;
        private CYVETO.CYVETOFramework.cBaseDataCommunication bdc;

        /// <summary>
        /// Names of columns that SaveNew marks ReadOnly on its copy of the table before passing it
        /// to BusObjekt.
        /// </summary>
        private string[] dbReadOnlyColumns;

        /// <summary>
        /// Backing delegates for the three events declared below; they are swapped only through the
        /// compare-and-exchange loops in the event accessors.
        /// </summary>
        private ColumnChangedEventHandler columnValueChanged;
        private SelectionHandler selectionChanged;

        private CiselnikCreated ciselnikCreated;

        /// <summary>
        /// Parallel arrays filled only by SetAggregateColumns, so entry i of the names belongs with
        /// entry i of the functions.
        /// </summary>
        private string[] aggregateColumnsNames;
        private SummaryType[] aggregateColumnsFunctions;

        /// <summary>
        /// Recorded by vnitrniGrid_Sorted and written out by SaveOptionToXML; both stay null until
        /// the user sorts at least once.
        /// </summary>
        private string scolumn = null;             // sloupec pro serazeni pri opetovnem nacteni
        private string sorder = null;              // smer radeni


        #region OdstranSiObjekty
        /// <summary>
        /// Guards OdstranSiObjekty so the toolbar is disposed only once, even though both callers
        /// and Dispose may invoke it.
        /// </summary>
        bool _OdstranSiObjektyVolano = false;

        public bool OdstranSiObjektyVolano
        {
            get { return _OdstranSiObjektyVolano; }
            private set { _OdstranSiObjektyVolano = value; }
        }

        /// <summary>
        /// V destruktoru UserControl nefunguje. Tak je zde protoze de brany u nejkterejch UserControl z ifce volano jak dojebes okno
        /// </summary>
        public void OdstranSiObjekty()
        {
            // A second call finds the flag set and does nothing, so the toolbar is never disposed
            // twice.
            if (!OdstranSiObjektyVolano)
            {
                OdstranSiObjektyVolano = true;

                // The toolbar releases its own objects before it is detached from the panel and
                // disposed. After this, toolStrip1, toolStripLabel1 and toolStripSeparator1 are
                // null, so updateStatusBar, AddSumary, ReCalculate and EnableFancyLook must not
                // run afterwards.
                toolStrip1.OdstranSiObjekty();

                avPanel1.Controls.Remove(toolStrip1);
                toolStrip1.Dispose();
                toolStrip1 = null;

                toolStripSeparator1 = null;
                toolStripLabel1 = null;
            }
        }
        #endregion


        /// <summary>
        /// prostej dispose udelam velice opatrne pustim volani OdstranSiObjekty
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The grid is hidden before teardown. The null check covers the case where the grid
            // field was never assigned.
            if (vnitrniGrid != null)
                vnitrniGrid.Visible = false;

            // Runs whether or not disposing is true, so the toolbar teardown also happens on the
            // finalizer path.
            OdstranSiObjekty();

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Pokud je false, umožní uživatelům seřazení zdrojových dat v řádcích přidáním,
        /// kliknutím na záhlaví sloupce tabulky grid.
        /// </summary>
        public bool CYVETOZakazatSortovani
        {
            get
            {
                return this.vnitrniGrid.CYVETOZakazatSortovani;
            }
            set
            {
                this.vnitrniGrid.CYVETOZakazatSortovani = value;
            }
        }

        /// <summary>
        /// Defaults to true, which matches the DefaultValue attribute on PracovatSKopiiTabulky, so
        /// the designer does not serialize the default.
        /// </summary>
        private bool pracovatSKopiiTabulky = true;
        private Color mHeaderColor = SystemColors.Control;
        private Color mBottomCounterColor = SystemColors.Control;




        #region SQL a nove ulozeni
        private string sqlObjectName = null;
        private CYVETO.CYVETOFramework.SmallBaseObject busObjekt = null;
        private bool noveUkladani = false;
        #endregion

        private string idForXML = null;

        public AvRWGrid2()
        {
            // The designer must create the grid before init hooks its events.
            InitializeComponent();

            init();
        }

        /// <summary>
        /// hack co reseni chybu spojenou s elektronickym serverem (Ukoncuji editaci pri listovani zaznamu  )
        /// </summary>
        public void Finish()
        {
            // Commits any pending cell edit into the bound row so that code reading the table sees
            // the edited value.
            vnitrniGrid.EndEdit();
        }

        /// <summary>
        /// Hooks the grid events this wrapper turns into its own events, totals and status text. It
        /// is called once, from the constructor.
        /// </summary>
        private void init()
        {
            vnitrniGrid.CellValueChanged += new DataGridViewCellEventHandler(vnitrniGrid_CellValueChanged);
            vnitrniGrid.CurrentCellChanged += new EventHandler(vnitrniGrid_CurrentCellChanged);
            vnitrniGrid.SelectionChanged += new EventHandler(vnitrniGrid_SelectionChanged);

            vnitrniGrid.Sorted += new EventHandler(vnitrniGrid_Sorted);
            vnitrniGrid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(vnitrniGrid_ColumnHeaderMouseClick);

            vnitrniGrid.CiselnikCreatedEvent += new CiselnikCreated(vnitrniGrid_CiselnikCreatedEvent);
        }


        /// <summary>
        /// Forwards the inner grid's CiselnikCreated event to this control's subscribers, keeping
        /// the original sender.
        /// </summary>
        private void vnitrniGrid_CiselnikCreatedEvent(object sender, EventArgs args)
        {
            if (ciselnikCreated != null)
                ciselnikCreated(sender, args);
        }

        private void vnitrniGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        /// <summary>
        /// Stores the column name and the SortOrder text ("Ascending" or "Descending"), which
        /// ReadOptionFromXML later matches in its switch.
        /// </summary>
        private void vnitrniGrid_Sorted(object sender, EventArgs e)
        {
            scolumn = vnitrniGrid.SortedColumn.Name;
            sorder = vnitrniGrid.SortOrder.ToString();
        }

        /// <summary>
        /// Pro kazdy sloupec grida je možné nastavit, se kterou hodnotou, která se do něj vkládá (datum, cislo, string ) se má zacházet ( pokud ne nastavi se standarda XSD nebo CLR)
        /// pokud chceme nastavit RODecimalPlaces je AvGridViewFormatOption treba přetypovat
        /// pokud se chyba objevi až po loadu tabulky, je treba protnout nastavovani formatoptions (chyba zustane ale)
        /// </summary>
        public AvGridView.AvGridViewFormatOptionCollection ColumnFormatOptions
        {
            get
            {
                return this.vnitrniGrid.FormatOptions;
            }
        }

        #region editace kopie problem s vymazanim
        /// <summary>
        /// When true, SetDataTable binds a copy, so grid edits do not reach the caller's table; use
        /// GetDataTable to read the edited data.
        /// </summary>
        [DefaultValue(true)]
        public bool PracovatSKopiiTabulky
        {
            get
            {
                return this.pracovatSKopiiTabulky;
            }
            set
            {
                this.pracovatSKopiiTabulky = value;
            }
        }
        #endregion

        #region pracujicich s avci sloupci
        /// <summary>
        /// Returns the lookup data view the inner grid keeps for the named column. Aktual is passed
        /// through unchanged.
        /// </summary>
        public DataView CiselnikDataView(string ColumnName, bool Aktual)
        {
            return this.vnitrniGrid.CiselnikDataViewInColumn(ColumnName, Aktual);
        }
        #endregion


        public void ChangeColumnHeaderSize()
        {
            this.vnitrniGrid.ChangeColumnHeaderBySlashRSlashN();
        }

        public DataGridViewCell CurrentCell
        {
            get
            {
                return vnitrniGrid.CurrentCell;
            }
            set
            {
                vnitrniGrid.CurrentCell = value;
            }
        }


        /// <summary>
        /// Returns the bound table, which may be a copy; see PracovatSKopiiTabulky. It is null
        /// until SetDataTable has received a non-null table.
        /// </summary>
        public DataTable GetDataTable()
        {
            return source;
        }


        public DataGridViewColumnCollection VisualColumns
        {
            get { return this.vnitrniGrid.Columns; }
        }

        public DataGridViewAutoSizeColumnsMode VisualColumnsAutoSizeMode
        {
            get { return this.vnitrniGrid.AutoSizeColumnsMode; }
            set { this.vnitrniGrid.AutoSizeColumnsMode = value; }

        }

        /// <summary>
        /// Nastavi primo zdrojovou tabulku, sloupce budou natavovany v zavislosti na ni
        /// </summary>
        /// <param name="SourceTable"></param>
        public void SetDataTable(DataTable SourceTable)
        {
            // The one-argument form always lets the grid build its columns from the table.
            SetDataTable(SourceTable, true);
        }

        public int DefaultColumnHeight
        {
            get
            {
                return vnitrniGrid.DefaultColumnHeight;
            }
            set
            {
                vnitrniGrid.DefaultColumnHeight = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="SourceTable"></param>
        /// <param name="CreateColumns"></param>
        public void SetDataTable(DataTable SourceTable, bool CreateColumns)
        {
            // A null argument leaves the previously bound table in place, so the call only rebinds
            // and refreshes it.
            if (SourceTable != null)
            {
                if (pracovatSKopiiTabulky)
                    this.source = SourceTable.Copy();
                else
                    this.source = SourceTable;
            }
            try
            {
                // Sets column creation before the DataSource assignments, because those
                // assignments are what trigger column building.
                this.vnitrniGrid.CreateColumnsOnDataSourceChanged = CreateColumns;
                // tataz tabulka znovu (GridBilance.PridatRok ji prida sloupec roku): prirazeni tehoz objektu DataSourceChanged
                // nevyvola a mrizka sloupce nepostavi; prazdna kopie tabulky mezi tim ji k tomu prinuti
                if (this.vnitrniGrid.DataSource == source)
                    this.vnitrniGrid.DataSource = source.Clone();
                this.vnitrniGrid.DataSource = source;
            }
            catch (Exception exc)
            {
                // Binding errors are reported to the user with the current session and login; the
                // refresh and the totals below still run.
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName, (PraAgenda)null);
            }

            // Refresh is overridden below to also rewrite the row counter for the new row count.
            Refresh();

            // AddSumary must run before ReCalculate, because ReCalculate looks up the "TB_" text
            // boxes that AddSumary creates. A sum column that already has its text box is not
            // added again.
            AddSumary();
            ReCalculate();
        }

        /// <summary>
        /// Null when there is no current cell. Otherwise it unwraps the DataRowView behind the
        /// current row, so the grid must be bound to a DataTable or DataView.
        /// </summary>
        public DataRow CurrentDataRow
        {
            get
            {
                DataRow d = null;
                if (vnitrniGrid.CurrentCell != null)
                    d = ((DataRowView)vnitrniGrid.CurrentRow.DataBoundItem).Row;

                return d;
            }
        }

        /// <param name="index">index radku</param>
        public void SetCurrentDataRow(int index)
        {
            // Clears both the selection and the current cell first, so an index of -1 or an empty
            // grid leaves nothing current.
            ClearSelection();
            if (vnitrniGrid != null
                && vnitrniGrid.Rows.Count > 0
                && index > -1)
            {
                // The index must be below Rows.Count, or Rows[index] throws. A DataGridView cannot
                // make a hidden cell current, so the first visible cell of the row is used
                // instead; if none is visible, the row is not made current.
                if (vnitrniGrid.Rows[index].Cells[0].Visible)
                {
                    vnitrniGrid.CurrentCell = vnitrniGrid.Rows[index].Cells[0];
                }
                else
                {
                    foreach (DataGridViewCell cell in vnitrniGrid.Rows[index].Cells)
                    {
                        if (cell.Visible)
                        {
                            vnitrniGrid.CurrentCell = cell;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both indexes must be valid, or the Rows and Cells indexers throw. BeginEdit(true)
        /// selects the cell's existing content once the editor opens.
        /// </summary>
        public void BeginEdit(int row, int column)
        {
            if (vnitrniGrid != null)
            {

                vnitrniGrid.CurrentCell = vnitrniGrid.Rows[row].Cells[column];
                vnitrniGrid.BeginEdit(true);
            }

        }

        /// <summary>
        /// Vraci nebo nastavuje cislo aktualniho radku
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CurrentRowNumber
        {
            // Returns -1 when the grid has no current row, which updateStatusBar turns into
            // position 0.
            get
            {
                int i = -1;
                if (vnitrniGrid.CurrentRow != null)
                    i = vnitrniGrid.CurrentRow.Index;
                return i;

            }
            set
            {
                try
                {
                    // A value past the end moves to the last row instead; with 10 rows, setting 15
                    // makes row 9 current through its cell at index 1. Any other value, including
                    // negative ones, goes to SetCurrentDataRow.
                    if (value >= vnitrniGrid.Rows.Count)
                    {
                        if (vnitrniGrid.Rows.Count > 0)
                            vnitrniGrid.CurrentCell = vnitrniGrid.Rows[vnitrniGrid.Rows.Count - 1].Cells[1];
                    }
                    else
                    {

                        SetCurrentDataRow(value);
                    }
                }
                catch (Exception exc)
                {
                    // Failures while moving the current cell are reported rather than thrown to
                    // the caller.
                    CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
                }

            }
        }


        /// <summary>
        /// Pokud je null nastavuje se na ZERO
        /// </summary>
        public object DefaultEmptyValueForDec
        {
            get { return vnitrniGrid.DefaultEmptyValueForDec; }
            set { vnitrniGrid.DefaultEmptyValueForDec = value; }
        }


        /// <summary>
        /// Pokud je null nastavuje se na ZERO
        /// </summary>
        public object DefaultEmptyValueForInt32
        {
            get { return vnitrniGrid.DefaultEmptyValueForInt32; }
            set { vnitrniGrid.DefaultEmptyValueForInt32 = value; }
        }

        /// <summary>
        /// Oznaci řádky s stejnou položkou v daném sloupci
        /// </summary>
        public void SelectRowsWidthSameColumn(string _column)
        {

            // Collects the text of the column from every selected row and reduces it to distinct
            // values. If the selected rows hold "A", "A" and "B", every grid row whose cell text
            // is "A" or "B" becomes selected. Rows already selected stay selected.
            var sameColumnNames = from o in this.SelectedRowsDataView
                                  select o[_column].ToString();
            var distSameColumnNames = from o in sameColumnNames.Distinct()
                                      select o;

            foreach (var sameColumnName in distSameColumnNames)
            {
                foreach (DataGridViewRow row in this.Rows)
                {
                    // Compares by text, so values of different types that print the same match.
                    // The column is looked up by its grid column name.
                    if (row.Cells[_column].Value.ToString() == sameColumnName)
                    {
                        row.Selected = true;
                    }
                }
            }

        }

        /// <summary>
        /// Grid barvičkovatej moc
        /// </summary>
        public System.Drawing.Color GridHeadersColor
        {
            get
            {
                return this.mHeaderColor;
            }
            set
            {
                // Assigning EnableFancyLook its own current value runs its setter again, which
                // reapplies the header colour. The colour is only visible while fancy look is off.
                this.mHeaderColor = value;
                this.EnableFancyLook = this.EnableFancyLook;
            }
        }

        public AvGridView GridView
        {
            get
            {
                return this.vnitrniGrid;
            }
        }


        public int DefaultRowHeight
        {
            get
            {
                return vnitrniGrid.DefaultRowHeight;
            }
            set
            {
                vnitrniGrid.DefaultRowHeight = value;
            }
        }

        public System.Drawing.Color BottomCounterColor
        {
            get
            {
                return this.mBottomCounterColor;
            }
            // Unlike GridHeadersColor, this setter does not repaint; the colour is applied the
            // next time EnableFancyLook is set.
            set
            {
                this.mBottomCounterColor = value;
            }
        }

        public void ForceFlush()
        {
            this.vnitrniGrid.ForceColorFlush();
        }

        /// <summary>
        /// Nastaví nebo vrací hodnotu, která určuje, jestli v hlavičce sloupce
        /// i hlavičce řádku jsou chromované vzhled.
        /// Pokud je hodnota této vlastnosti true, pak je chromovaný vzhled
        /// v hlavičkách aktivovaný; jinak je false.
        /// Pokud je vlastnost EnableFancyLook true, pak bude hodnota vlastnosti
        /// GridHeadersColor ignorována.
        /// </summary>
        public bool EnableFancyLook
        {
            get
            {
                return vnitrniGrid.EnableHeadersVisualStyles;
            }
            set
            {
                // Fancy look hands header drawing to the system visual styles with raised borders
                // and resets the row header, panel and toolbar to the control colour.
                if (value)
                {
                    vnitrniGrid.EnableHeadersVisualStyles = true;
                    vnitrniGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                    vnitrniGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
                    vnitrniGrid.BackColor = SystemColors.Control;
                    vnitrniGrid.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;

                    this.avPanel1.BackColor = SystemColors.Control;
                    this.toolStrip1.BackColor = this.avPanel1.BackColor;

                }
                else
                {
                    // Plain look draws flat single-border headers in mHeaderColor and paints the
                    // panel and the bottom toolbar with mBottomCounterColor.
                    vnitrniGrid.EnableHeadersVisualStyles = false;
                    vnitrniGrid.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
                    vnitrniGrid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                    vnitrniGrid.ColumnHeadersDefaultCellStyle.BackColor = mHeaderColor;
                    vnitrniGrid.RowHeadersDefaultCellStyle.BackColor = mHeaderColor;

                    this.avPanel1.BackColor = this.mBottomCounterColor;
                    this.toolStrip1.BackColor = this.avPanel1.BackColor;
                }
            }
        }

        public void SetAutosizeProEDS()
        {
            this.vnitrniGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        }

        /// <summary>
        /// The two-name overload marks the column editable and leaves its cell type null.
        /// </summary>
        public void AddMetaDataInfo(string DataPropertyName, string ColumnName)
        {
            AddMetaDataInfo(DataPropertyName, ColumnName, false, null);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters)
        {
            // Every overload here passes Color.Empty as the colour argument, so no column colour
            // can be set through this wrapper.
            vnitrniGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, Color.Empty, AdditionalParameters);
        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize)
        {
            vnitrniGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, Color.Empty, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize);

        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize, Object columnDefaultEmptyValue)
        {
            vnitrniGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, Color.Empty, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue);

        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize)
        {
            vnitrniGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, Color.Empty, null, MaxAllowedColumnSize, MinAllowedColumnSize);

        }

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell)
        {
            vnitrniGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, Color.Empty);
        }

        public void RepaintAllHelpers()
        {
            this.vnitrniGrid.RepaintAllHelpers();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null)]
        public AvisGridStyle[] ColorStyles
        {
            get
            {
                return vnitrniGrid.Styles;
            }
            set
            {
                vnitrniGrid.Styles = value;
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue((string)null)]
        public ReadOnlyConditions[] ColumnsConditions
        {
            get
            {
                return vnitrniGrid.ReadOnlyCon;
            }
            set
            {
                vnitrniGrid.ReadOnlyCon = value;
            }
        }

        [DefaultValue(2)]
        public virtual int DefaultDecimalPlaces
        {
            get { return vnitrniGrid.DecimalPlaces; }
            set { vnitrniGrid.DecimalPlaces = value; }
        }

        public bool DefaultShowDetail
        {
            get { return vnitrniGrid.DetailsVisible; }
            set { vnitrniGrid.DetailsVisible = value; }
        }


        /// <summary>
        /// Pokud je DataGridViewAutoSizeColumnsMode nastaven na AllCellsExceptHeader nebo
        /// AllCells, pak je nastaveno, kolik řádků bude testováno při zvětšování
        /// nebo zmenšování sloupců. Hodnota 0 testuje všechny řádky. Opatrně s nastavováním na
        /// vyšší hodnotu - výpočty zabírají hodně prostředků.
        /// </summary>
        public int RowsCountForAutoSizeColumns
        {
            get { return vnitrniGrid.RowsCountForAutoSizeColumns; }
            set { vnitrniGrid.RowsCountForAutoSizeColumns = value; }
        }

        /// <summary>
        /// Vraci pocet radku
        /// </summary>
        public int RowsCount
        {
            get { return vnitrniGrid.Rows.Count; }
        }


        /// <summary>
        /// The setter gives the menu to both the inner grid and this control, so right-clicking
        /// either shows it. The getter reads only this control's menu.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                return base.ContextMenu;
            }
            set
            {
                vnitrniGrid.ContextMenu = value;
                base.ContextMenu = value;
            }
        }


        /// <summary>
        /// Builds a context menu strip with one item per entry of the given menu. Each item's Tag
        /// holds the entry cast to AvItem, and every item shares one click handler. The strip is
        /// set on both this control and the grid.
        /// </summary>
        public void SetCYVETOContextMenu(CYVETO.XAMLControls.Agendy.CYVETOObecneMenu _contextMenu)
        {
            CYVETO.WinControls.Basic.AvContextMenu cm = new AvContextMenu();
            EventHandler eh = new EventHandler(this.CYVETOContextMenuClick);

            CYVETO.XAMLControls.Agendy.AvItem item;
            AvMenuItem mi;
            foreach (CYVETO.CYVETOFramework.AvSeznamMenu.Item i in _contextMenu.Items)
            {
                // v "essence" je nutne vsechny CYVETOFramework.AvSeznamMenu.Item castovat na CYVETO.XAMLControls.Agendy.AvItem
                item = (CYVETO.XAMLControls.Agendy.AvItem)i;
                // Every entry must be an AvItem, or the explicit cast above throws and no menu is
                // installed.
                mi = new AvMenuItem(i.Label, eh);
                mi.Tag = item;
                cm.MenuItems.Add(mi);
            }

            this.ContextMenuStrip = cm;
            vnitrniGrid.ContextMenuStrip = cm;
        }

        /// <summary>
        /// Routes a click back to the AvItem stored in the clicked item's Tag and calls its
        /// ItemClick with the item's own ID. Any other sender or Tag is ignored, and exceptions
        /// from the action are reported to the user.
        /// </summary>
        private void CYVETOContextMenuClick(object sender, EventArgs e)
        {
            try
            {
                if (sender is AvMenuItem)
                {
                    AvMenuItem mi = (AvMenuItem)sender;
                    Object o = mi.Tag;
                    if (o is CYVETO.XAMLControls.Agendy.AvItem)
                    {
                        CYVETO.XAMLControls.Agendy.AvItem item = (CYVETO.XAMLControls.Agendy.AvItem)o;
                        item.ItemClick(item.ID);
                    }
                }
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Ukonci editovani aktualne vybrane bunky
        /// </summary>
        public void EndEdit()
        {
            if (vnitrniGrid != null)
            {
                vnitrniGrid.EndEdit();
            }
        }

        /// <summary>
        /// Registers a column with the grid's sum columns. SetDataTable must run afterwards to
        /// create its toolbar text box, because ReCalculate expects a "TB_" box for every sum
        /// column.
        /// </summary>
        public void AddSumToColumn(string Column)
        {
            this.vnitrniGrid.AddColumnToSumColumns(Column);
        }

        /// <summary>
        /// Naplni vsechny "sumari" ts (sumari je tam pro urcite sloupce => mam kolekci hashtable) 
        /// prepocito sumari => naplnim ho do storu....
        /// </summary>
        private void ReCalculate()
        {
            // The grid first recomputes its aggregates, then each value is copied into the text
            // box named "TB_" plus the column key. The toolbar indexer returns null for a missing
            // name, so every key needs its box.
            this.vnitrniGrid.CountAgregate();
            foreach (string s in this.vnitrniGrid.SumColumns.Keys)
            {
                toolStrip1.Items["TB_" + s].Text = this.vnitrniGrid.SumColumns[s].ToString();
            }
        }


        /// <summary>
        /// z hashtabulky sumColumns (zna nazvi beznach sloupcu a s nima souvisejich sumacnich sloupcu) , a z toho
        /// vytvori toolstriplabel a toolstriptextbox.
        /// </summary>
        private void AddSumary()
        {
            // Nothing is added when the grid reports no aggregates, leaving only the row counter
            // on the toolbar.
            if (this.vnitrniGrid.HasSomeAgregate())
            {

                foreach (string s in this.vnitrniGrid.SumColumns.Keys)
                {
                    if (toolStrip1.Items.ContainsKey("TB_" + s))
                        continue;

                    // The sigma character goes through a UTF-8 encode and decode round trip and
                    // comes back unchanged.
                    UTF8Encoding encoding = new UTF8Encoding();
                    byte[] encodedBytes = encoding.GetBytes("∑");
                    string SigmaSigma = encoding.GetString(encodedBytes);

                    // The caption pairs the column's display name with the sigma, for example "
                    // <display name> ∑", and is followed by a read-only box and a separator.
                    ToolStripLabel tsl = new ToolStripLabel(" " + this.vnitrniGrid.GetNameFromColumn(s) + " " + SigmaSigma);
                    ToolStripSeparator tss = new ToolStripSeparator();
                    ToolStripTextBox tstb = new ToolStripTextBox();

                    // The name "TB_" plus the column key links this box to ReCalculate and to the
                    // ContainsKey check above.
                    tstb.Name = "TB_" + s;
                    tstb.ReadOnly = true;
                    toolStrip1.Items.Add(tsl);
                    toolStrip1.Items.Add(tstb);
                    toolStrip1.Items.Add(tss);
                }
            }
        }


        public DataGridViewSelectedRowCollection SelectedRows
        {
            get
            {
                return vnitrniGrid.SelectedRows;

            }

        }
        /// <summary>
        /// Unwraps each selected grid row into its DataRowView, in the order of the grid's
        /// SelectedRows collection. An empty list means nothing is selected.
        /// </summary>
        public List<DataRowView> SelectedRowsDataView
        {
            get
            {
                DataGridViewSelectedRowCollection sRows = vnitrniGrid.SelectedRows;
                List<DataRowView> table = new List<DataRowView>();

                foreach (DataGridViewRow row in sRows)
                    table.Add((DataRowView)row.DataBoundItem);

                return table;
            }
        }


        public DataGridViewRowCollection AllRows
        {

            get
            {
                return vnitrniGrid.Rows;
            }

        }
        private void vnitrniGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            updateStatusBar();
        }

        /// <summary>
        /// Updatne Status bar label : aktualni pozice/celkovy pocet pozic
        /// </summary>
        private void updateStatusBar()
        {
            // Shows the one-based current position over the row count, with no space before the
            // slash: current index 4 of 10 rows gives "5/ 10", and no current row gives "0/ 10".
            toolStripLabel1.Text = (CurrentRowNumber + 1).ToString() + "/ " + vnitrniGrid.Rows.Count.ToString();
        }

        /// <summary>
        /// nastavuje filtr pro definovany sloupec
        /// </summary>
        /// <param name="DataPropertyName"></param>
        /// <param name="RowFilter"></param>
        public void SetRowFilterForColumn(string DataPropertyName, string RowFilter)
        {
            vnitrniGrid.SetRowFilterForColumn(DataPropertyName, RowFilter);
        }


        /// <summary>
        /// Rewrites the position label on every refresh; SetDataTable relies on this to show the
        /// new row count.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            updateStatusBar();
        }

        /// <summary>
        /// Nastaví nebo vrací hodnotu, která určuje, jestli uživatel muže vybrat
        /// více řádků najednou
        /// </summary>
        public bool IsMultiSelect { get { return vnitrniGrid.MultiSelect; } set { vnitrniGrid.MultiSelect = value; } }

        #region pro zjednoduseni delani gridu (SQL verze)

        public string SqlObjectName
        {
            get
            {
                return this.sqlObjectName;
            }
            set
            {
                this.sqlObjectName = value;
            }
        }

        public CYVETO.CYVETOFramework.SmallBaseObject BusObjekt
        {
            get
            {
                return this.busObjekt;
            }
            set
            {
                this.busObjekt = value;
            }
        }

        public bool NoveUkladani
        {
            get
            {
                return noveUkladani;
            }
            set
            {
                noveUkladani = value;
            }
        }

        /// <summary>
        /// Fetches a table by SqlObjectName for the current session and binds it with column
        /// creation on, subject to the copy setting. The id argument takes no part in the query.
        /// </summary>
        public void Load(string id)
        {
            DataTable tab = null;
            tab = CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL(this.sqlObjectName, Session.Current.ID);

            this.SetDataTable(tab);
        }

        public CYVETO.CYVETOFramework.cBaseDataCommunication Bdc
        {
            get
            {
                return bdc;
            }
            set
            {
                bdc = value;
            }
        }

        /// <summary>
        /// Returns on the first row whose state is not Unchanged, so one edited row is enough.
        /// </summary>
        public bool WasChanged()
        {
            // Modified, Added and Deleted rows all count. The source must
            // not be null.
            for (int i = 0; i < source.Rows.Count; i++)
            {
                if (source.Rows[i].RowState != DataRowState.Unchanged)
                    return true;
            }
            return false;
        }

        #region ciselniky
        public DataRow CurrentAvCiselnikDataRow
        {
            get
            {
                return vnitrniGrid.CurrentAvCiselnikDataRow;
            }

        }
        #endregion

        /// <summary>
        /// prova proceduru pro ulozeni
        /// </summary>

        public void SaveNew()
        {
            try
            {
                // An unset business object is raised as an exception, which the catch below
                // rethrows.
                if (busObjekt == null)
                    throw new Exception("Vlastnost BusObjekt v AvRwGridu je pri ukladani NULL");

                // ReadOnly flags are set on a copy, so the bound table and the grid's editing stay
                // unaffected. Each name in DBReadOnlyColumns must exist in the table.
                DataTable st = GetDataTable().Copy();
                if (dbReadOnlyColumns != null)
                {
                    for (int i = 0; i < dbReadOnlyColumns.Length; i++)
                    {
                        st.Columns[dbReadOnlyColumns[i]].ReadOnly = true;
                    }
                }
                busObjekt.ClientUlozDataZTabulky(st);
            }

            catch (Exception)
            {
                // On any failure the user's unsaved edits stay in the bound table, so the save
                // can be retried; the exception is rethrown.
                throw;
            }

        }

        public string[] DBReadOnlyColumns
        {
            get { return dbReadOnlyColumns; }
            set { dbReadOnlyColumns = value; }
        }

        #endregion

        #region eventy
        /// <summary>
        /// Each accessor retries combining or removing the handler until the compare-exchange
        /// confirms that no other thread replaced the delegate between the read and the swap.
        /// </summary>
        public event ColumnChangedEventHandler ColumnValueChanged
        {
            add
            {
                ColumnChangedEventHandler d = columnValueChanged;
                ColumnChangedEventHandler prev;
                do
                {
                    prev = d;
                    ColumnChangedEventHandler c = (ColumnChangedEventHandler)Delegate.Combine(prev, value);
                    d = System.Threading.Interlocked.CompareExchange<ColumnChangedEventHandler>(ref columnValueChanged, c, prev);
                }
                while ((object)d != (object)prev);
            }
            remove
            {
                ColumnChangedEventHandler d = columnValueChanged;
                ColumnChangedEventHandler prev;
                do
                {
                    prev = d;
                    ColumnChangedEventHandler c = (ColumnChangedEventHandler)Delegate.Remove(prev, value);
                    d = System.Threading.Interlocked.CompareExchange<ColumnChangedEventHandler>(ref columnValueChanged, c, prev);
                }
                while ((object)d != (object)prev);
            }
        }

        /// <summary>
        /// Inicializuje událost, která nastane při změně výběru v gridu
        /// </summary>
        public event SelectionHandler SelectionChanged
        {
            add
            {
                SelectionHandler d = selectionChanged;
                SelectionHandler prev;
                do
                {
                    prev = d;
                    SelectionHandler c = (SelectionHandler)Delegate.Combine(prev, value);
                    d = System.Threading.Interlocked.CompareExchange<SelectionHandler>(ref selectionChanged, c, prev);
                }
                while ((object)d != (object)prev);
            }
            remove
            {
                SelectionHandler d = selectionChanged;
                SelectionHandler prev;
                do
                {
                    prev = d;
                    SelectionHandler c = (SelectionHandler)Delegate.Remove(prev, value);
                    d = System.Threading.Interlocked.CompareExchange<SelectionHandler>(ref selectionChanged, c, prev);
                }
                while ((object)d != (object)prev);
            }
        }

        public event CiselnikCreated CiselnikCreated
        {
            add
            {
                CiselnikCreated d = ciselnikCreated;
                CiselnikCreated prev;
                do
                {
                    prev = d;
                    CiselnikCreated c = (CiselnikCreated)Delegate.Combine(prev, value);
                    d = System.Threading.Interlocked.CompareExchange<CiselnikCreated>(ref ciselnikCreated, c, prev);
                }
                while ((object)d != (object)prev);
            }
            remove
            {
                CiselnikCreated d = ciselnikCreated;
                CiselnikCreated prev;
                do
                {
                    prev = d;

                    CiselnikCreated c = (CiselnikCreated)Delegate.Remove(prev, value);
                    d = System.Threading.Interlocked.CompareExchange<CiselnikCreated>(ref ciselnikCreated, c, prev);
                }
                while ((object)d != (object)prev);
            }
        }

        /// <summary>
        /// Subscribers are notified before totals are recomputed, so a handler sees the new cell
        /// value before the toolbar sums are updated.
        /// </summary>
        private void vnitrniGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            this.onColumnValueChanged(e);
            ReCalculate();
        }

        private void vnitrniGrid_SelectionChanged(object sender, EventArgs e)
        {
            this.OnSelectionChanged(e);
        }

        /// <summary>
        /// Passes the number of selected rows in the arguments, and only when there is at least one
        /// subscriber.
        /// </summary>
        protected virtual void OnSelectionChanged(EventArgs e)
        {
            if (this.selectionChanged != null)
            {
                int selectedRowsCount = this.vnitrniGrid.SelectedRows.Count;

                selectionChanged(this, new SelectionChangedArgs(selectedRowsCount));
            }
        }


        /// <summary>
        /// Provede repaint tabulky vsech policek v definovatelnym radce
        /// </summary>
        /// <param name="column"></param>
        /// <param name="roValue"></param>
        public void RepaintTableDefinedROCondition(string column, string roValue)
        {
            this.vnitrniGrid.RepaintTableDefinedROCondition(column, roValue);
        }

        protected virtual void onColumnValueChanged(DataGridViewCellEventArgs e)
        {
            if (this.columnValueChanged != null)
            {
                // Header cells report -1 indexes and raise no event. Otherwise the args carry the
                // bound DataRow, the grid's current lookup row, the column's DataPropertyName and
                // the new cell value.
                if (e.ColumnIndex > -1 && e.RowIndex > -1)
                {
                    string DataProperty = vnitrniGrid.Columns[e.ColumnIndex].DataPropertyName;
                    Object val = vnitrniGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    DataRow r = ((DataRowView)vnitrniGrid.Rows[e.RowIndex].DataBoundItem).Row;
                    DataRow r1 = this.vnitrniGrid.CurrentAvCiselnikDataRow;
                    columnValueChanged(this,
                                       new AvCellValueChangedEventArgs2(r,
                                                                        r1,
                                                                        DataProperty,
                                                                        val));
                }
            }
        }
        #endregion

        /// <summary>
        /// Does nothing; neither argument is used.
        /// </summary>
        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
        }

        /// <summary>
        /// Nastavuje filtr pro celou tabulku
        /// </summary>
        /// <param name="filter"></param>
        public void FiltrujSe(string filter)
        {
            vnitrniGrid.SetRowFilterForGrid(filter);
        }

        public void UpdateTotalSummary()
        {
        }

        public void UpdateSummary()
        {

        }

        /// <summary>
        /// Vrací pole názvů sloupců, přes které se má dělat agregovaný sloupec. Není
        /// nutné je nastavovat. Nastavuje se metodou SetAggregateColumns(...).
        /// </summary>
        public String[] AggregateColumnsNames
        {
            get
            {
                return this.aggregateColumnsNames;
            }
        }

        /// <summary>
        /// Vrací pole funkcí, které určují, které sloupce jsou do sumy nebo průměru
        /// zahrnuty. Není nutné je nastavovat. Nastavuje se metodou SetAggregateColumns(...).
        /// Pokud je hodnota null pak této vlastnosti není přiřazena hodnota.
        /// </summary>
        public SummaryType[] AggregateColumnsFunctions
        {
            get
            {
                return this.aggregateColumnsFunctions;
            }
        }

        /// <summary>
        /// Both arrays must be the same length. They are copied element by element, so later
        /// changes to the caller's arrays do not affect this control.
        /// </summary>
        public void SetAggregateColumns(string[] names, SummaryType[] functions)
        {
            if (names.Length != functions.Length)
                throw new Exception("Parametry museji mit stejnou delku");

            aggregateColumnsNames = new string[names.Length];
            aggregateColumnsFunctions = new SummaryType[names.Length];

            for (int i = 0; i < names.Length; i++)
            {
                aggregateColumnsNames[i] = names[i];
                aggregateColumnsFunctions[i] = functions[i];
            }
        }

        /// <summary>
        /// Metoda která slouží k selektování všech řádků
        /// </summary>
        public void SelectAll()
        {
            vnitrniGrid.SelectAll();
        }

        /// <summary>
        /// Metoda zruší všechny označené řádky
        /// </summary>
        public void ClearSelection()
        {
            // Also clears the current cell, so CurrentRowNumber reads -1 afterwards.
            vnitrniGrid.ClearSelection();
            vnitrniGrid.CurrentCell = null;
        }

        /// <summary>
        /// Označí příslušné řádky
        /// </summary>
        /// <param name="cisla">Pole čísel řádků, jehož hodnoty jsou od 0 do RowsCount-1
        /// </param>
        public int SelectRows(int[] cisla)
        {
            // Each index must be within the grid's rows. The last index in the array is returned
            // and handed to SetCurrentDataRow; an empty array returns -1, and that call then only
            // clears the selection and the current cell.
            int res = -1;
            foreach (int i in cisla)
            {
                vnitrniGrid.Rows[i].Selected = true;
                res = i;
            }
            SetCurrentDataRow(res);
            return res;
        }

        public int SelectRows(string sColumn, string sValue)
        {
            int res = -1;
            // A null value changes nothing and returns -1.
            if (sValue != null)
            {
                foreach (DataGridViewRow r in vnitrniGrid.Rows)
                {
                    // Every row is set explicitly, so rows that do not match are deselected.
                    // Matching ignores case, so "abc" matches "ABC"; the last matching row becomes
                    // current and its index is returned.
                    r.Selected = ((DataRowView)r.DataBoundItem)[sColumn].ToString().ToLower() == sValue.ToLower();

                    if (r.Selected) res = r.Index;
                }
                SetCurrentDataRow(res);
            }
            return res;
        }

        public void UnselectRow(int i)
        {
            vnitrniGrid.Rows[i].Selected = false;
        }

        /// <summary>
        /// Vraci cisla aktualne vybranýc řádků
        /// </summary>
        /// <returns></returns>
        public int[] GetSelectedRowsNumbers()
        {
            // Returns null, not an empty array, when nothing is selected. Indexes follow the order
            // of the SelectedRows collection.
            int[] res = null;
            DataGridViewSelectedRowCollection dr = vnitrniGrid.SelectedRows;
            if (dr != null && dr.Count > 0)
            {
                res = new int[dr.Count];
                for (int i = 0; i < dr.Count; i++)
                    res[i] = dr[i].Index;
            }
            return res;
        }

        /// <summary>
        /// Vraci aktualne vybran DataTable vytvorenu z vybranych radku v gridu
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelectedRows()
        {
            // Clone copies only the schema; ImportRow then copies each selected row's values and
            // row state into the new table, leaving source unchanged.
            DataTable res = source.Clone();
            DataGridViewSelectedRowCollection dr = vnitrniGrid.SelectedRows;
            if (dr != null && dr.Count > 0)
            {
                for (int i = 0; i < dr.Count; i++)
                    res.ImportRow(((DataRowView)dr[i].DataBoundItem).Row);
            }
            return res;
        }

        public bool AutoResizeColumnsOnCreation
        {
            get { return this.vnitrniGrid.AutoResizeColumnsOnCreation; }
            set { this.vnitrniGrid.AutoResizeColumnsOnCreation = value; }
        }


        public DataGridViewRowCollection Rows
        {
            get
            {
                return vnitrniGrid.Rows;
            }
        }

        public bool AllowUserToDeleteRows
        {
            get { return vnitrniGrid.AllowUserToDeleteRows; }
            set { vnitrniGrid.AllowUserToDeleteRows = value; }
        }

        public string IdForXML
        {
            get
            {
                return idForXML;
            }
            set
            {
                idForXML = value;
            }
        }

        protected virtual string[] ReadOptions(string uid)
        {
            string[] res = new string[6];

            string key = "AvSeznamColumnsSettings\\" + uid;

            res[0] = AvClientUserConfigSingl.GetProperty(key + "\\ColumnsVisibleIndex", null);
            res[1] = AvClientUserConfigSingl.GetProperty(key + "\\ColumnsWidth", null);
            res[2] = AvClientUserConfigSingl.GetProperty(key + "\\ColumnHeadersHeight", null);
            res[3] = AvClientUserConfigSingl.GetProperty(key + "\\SortColumn", null);
            res[4] = AvClientUserConfigSingl.GetProperty(key + "\\SortOrder", null);
            res[5] = AvClientUserConfigSingl.GetProperty(key + "\\FrozenList", null);

            return res;
        }

        public void ReadOptionFromXML(string uid)
        {
            // pokud mam prazdny uid, nemam co ctu pryc (zalozeno na modifikaci AvRWGridu a treba u dokumentu / vykazu je toto vlastnost nastavena )
            if (uid == null || uid.Length == 0)
                return;

            // The uids "R" and "L" are skipped here, exactly as in SaveOptionToXML.
            if (uid == "R" || uid == "L")
                return;


            string[] vals = ReadOptions(uid);
            string cols = vals[0];
            string colw = vals[1];
            string colh = vals[2];
            string srtc = vals[3];
            string srto = vals[4];
            string frozen = vals[5];

            // sirka zahlavi
            if (colh != null)
            {
                // The stored text is "HeaderHeight=" followed by the number; that prefix is 13
                // characters, so "HeaderHeight=30" yields 30.
                string height = colh.Substring(13);
                int h = int.Parse(height);
                vnitrniGrid.ColumnHeadersHeight = h;

                // razeni
                ListSortDirection dir = ListSortDirection.Ascending;
                // The saved sort is only applied when a header height was stored. An empty sort
                // column, which is what SaveOptionToXML writes when no sort was recorded, skips
                // sorting.
                try
                {
                    if (!String.IsNullOrEmpty(srtc))
                    {
                        // Both values keep only the text after the last "=", so "SortColumn=Cena"
                        // leaves "Cena". An unknown order falls back to ascending.
                        srtc = srtc.Substring(srtc.LastIndexOf("=") + 1);
                        srto = srto.Substring(srto.LastIndexOf("=") + 1);
                        switch (srto)
                        {
                            case "Ascending": dir = ListSortDirection.Ascending; break;
                            case "Descending": dir = ListSortDirection.Descending; break;
                            default: dir = ListSortDirection.Ascending; break;
                        }

                        if (vnitrniGrid.Columns[srtc] != null)
                        {
                            vnitrniGrid.Sort(vnitrniGrid.Columns[srtc], dir);
                        }
                    }
                }
                catch (CYVETO.CYVETOFramework.Exceptions.OnlyErrorLogException) { } // Toto se vyskytne pri radeni pokud je nakazena hodnota v xml


            }

            //ukotveni
            if (frozen != null)
            {
                // Entries have the form "name=True|name2=False". Names with no matching grid
                // column are skipped, and Convert.ToBoolean accepts the "True"/"False" text that
                // bool.ToString writes.
                if (frozen.IndexOf("=") > 0)
                {
                    string[] colFrozen = frozen.Split('|');
                    foreach (string col in colFrozen)
                    {
                        string name = col.Substring(0, col.IndexOf("="));
                        bool state = Convert.ToBoolean(col.Substring(col.IndexOf("=") + 1));
                        if (vnitrniGrid.Columns[name] != null)
                            vnitrniGrid.Columns[name].Frozen = state;
                    }
                }
            }

            // poradi a sirka sloupcu
            if (cols != null)
            {
                if (cols.IndexOf("=") > 0)
                {
                    // Display order pairs are loaded into a scratch table so they can be sorted by
                    // position before they are applied.
                    DataTable columns = new DataTable();
                    columns.Columns.Add("nazev", Type.GetType("System.String"));
                    columns.Columns.Add("poradi", Type.GetType("System.Int32"));

                    string[] allCols = cols.Split('|');//radi xml string tak ho udelam vice prehlednej :)) (grr)

                    foreach (string c in allCols)
                    {
                        DataRow r = columns.NewRow();
                        string[] cs = c.Split('=');
                        r["nazev"] = cs[0];
                        r["poradi"] = Convert.ToInt32(cs[1]);

                        columns.Rows.Add(r);
                    }

                    // nastavim poradi sloupcu
                    DataRow[] cor = columns.Select(" 1=1 ", "poradi ASC");
                    foreach (DataRow c in cor)
                    {
                        if (vnitrniGrid.Columns[c["nazev"].ToString()] != null &&
                            vnitrniGrid.Columns[c["nazev"].ToString()].Visible)
                            vnitrniGrid.Columns[c["nazev"].ToString()].DisplayIndex = Convert.ToInt32(c["poradi"].ToString());
                    }
                }

                // Widths are restored only inside the display-order block, so they are applied
                // only when a display-order value was stored.
                if (colw != null)
                {
                    if (colw.IndexOf("=") > 0)
                    {
                        string[] colData = colw.Split('|');
                        foreach (string col in colData)
                        {
                            string name = col.Substring(0, col.IndexOf("="));
                            int width = Convert.ToInt32(col.Substring(col.IndexOf("=") + 1));
                            if (vnitrniGrid.Columns[name] != null)
                                vnitrniGrid.Columns[name].Width = width;
                        }
                    }
                }
            }
        }

        public DataGridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return this.vnitrniGrid.AutoSizeColumnsMode; }
            set { this.vnitrniGrid.AutoSizeColumnsMode = value; }
        }

        public DataGridViewAutoSizeRowsMode AutoSizeRowsMode
        {
            get { return this.vnitrniGrid.AutoSizeRowsMode; }
            set { this.vnitrniGrid.AutoSizeRowsMode = value; }
        }

        /// <summary>
        /// Writes the six option slots in the order ReadOptions reads them, batched into a single
        /// SetProperty call with parallel key and value arrays.
        /// </summary>
        protected virtual void SaveOptions(string uid, string[] options)
        {
            string key = "AvSeznamColumnsSettings\\" + uid;
            PoleProSetProperty pole = new PoleProSetProperty();

            pole.PridejDoPoleProSetProperty(key + "\\ColumnsVisibleIndex", options[0]);
            pole.PridejDoPoleProSetProperty(key + "\\ColumnsWidth", options[1]);
            pole.PridejDoPoleProSetProperty(key + "\\ColumnHeadersHeight", options[2]);
            pole.PridejDoPoleProSetProperty(key + "\\SortColumn", options[3]);
            pole.PridejDoPoleProSetProperty(key + "\\SortOrder", options[4]);
            pole.PridejDoPoleProSetProperty(key + "\\FrozenList", options[5]);
            object[] o = pole.VratPoleProSetProperty();
            pole = null;// imho setProp roundtrip vyre => leave it :)
            AvClientUserConfigSingl.SetProperty((string[])o[0], (string[])o[1]);
        }

        public void SaveOptionToXML(string uid)
        {
            // pokud mam prazdny uid, nemam co ulozit :))) (zalozeno na modifikaci AvRWGridu a treba u dokumentu / vykazu je toto vlastnost nastavena 
            if (uid == null || uid.Length == 0)
                return;

            if (uid == "R" || uid == "L")
                return;

            // Each list is built as "name=value" pairs joined by "|". Two columns A and B, at
            // display indexes 1 and 0 with widths 100 and 80, give "A=1|B=0", "A=100|B=80" and
            // "A=False|B=False".
            string oColumns = "";
            string colw = "";
            string colh = "";

            string srtc = "";
            string srto = "";
            string frozen = "";

            for (int i = 0; i < vnitrniGrid.Columns.Count; i++)
            {
                // probehne ulozeni sloupcuu o viditelnosti
                string dl = (oColumns.Length > 0) ? "|" : "";
                int displayIndex = vnitrniGrid.Columns[i].DisplayIndex;
                oColumns +=
                    dl + vnitrniGrid.Columns[i].DataPropertyName;
                oColumns += "=" + displayIndex;

                // probehne ulozeni sirky
                colw +=
                    dl + vnitrniGrid.Columns[i].DataPropertyName;
                colw += "=" + vnitrniGrid.Columns[i].Width;

                frozen +=
                    dl + vnitrniGrid.Columns[i].DataPropertyName;
                frozen += "=" + vnitrniGrid.Columns[i].Frozen.ToString();
            }

            // ReadOptionFromXML strips this 13-character prefix to get the height back.
            colh = "HeaderHeight=" + vnitrniGrid.ColumnHeadersHeight;

            // With no recorded sort, both sort values are saved as empty strings, which
            // ReadOptionFromXML treats as no sort.
            if (scolumn != null)
            {
                srtc = "SortColumn=" + scolumn;
                srto = "SortOrder=" + sorder;
            }

            string[] o = new string[6];
            o[0] = oColumns;
            o[1] = colw;
            o[2] = colh;
            o[3] = srtc;
            o[4] = srto;
            o[5] = frozen;
            SaveOptions(uid, o);
        }

        private void aToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
