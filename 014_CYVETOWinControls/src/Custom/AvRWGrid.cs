/*
 * Hosts a DevExpress grid view and a status bar as an editable grid control bound to a private
 * copy of a DataTable. SetDataTable copies and binds the table and can rebuild columns, formats,
 * footer summaries, colour rules and a stored sort. ColumnMapping and UpravSloupce then decide
 * which columns show, with which captions and editors, and under which access rights. Focus
 * changes run through focuseRowChanged, which records the current row, applies per-row read-only
 * rules and raises RowChange; because the constructor subscribes OnSynchronize to RowChange,
 * SynchronizeEvent follows each row change unless it is suppressed. Cell edits fill lookup detail
 * columns, raise ColumnValueChanging and ColumnValueChanged and may refresh summaries. Column
 * layout can be saved to and restored from user settings keyed by SqlObjectName.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils; 
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CYVETOFramework = CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.CYVETOFramework.Security;
using CYVETO.WinControls.Interfaces; 
using CYVETO.WinControls.Basic;
using System.Threading;
using System.Windows.Threading;
using CYVETO.WinControls.Utils;


#endregion

namespace CYVETO.WinControls.Custom
{
    [DefaultEvent("RowChange")]
    public partial class AvRWGrid : System.Windows.Forms.UserControl, CYVETO.CYVETOFramework.IKontrolaPameti, IDisposable, CYVETO.CYVETOFramework.IOdstranSiObjekty
    {
        /// --------------------------INIT OBJECTS-------------------------------------- //
        private DevExpress.XtraEditors.Repository.PersistentRepository persistentRepository1;
        /// <summary>
        /// The editors live in persistentRepository1, the grid's external repository. UpravSloupce
        /// assigns the int, decimal, checkbox and date items to columns by type or by name list,
        /// and repositoryItemTextEdit1 is the view's default editor.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        /// <summary>
        /// This item also carries the KeyUp handler that opens the '*' add-to-value popup, so only
        /// columns given this editor get that behaviour.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemDecimalEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemIntEdit1;
        /// <summary>
        /// The inner AvGrid is built around gridView and docked to fill the control above
        /// StatusBar1; most public members here work on gridView rather than on grid.
        /// </summary>
        private CYVETO.WinControls.Basic.AvGrid grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        /// <summary>
        /// Holds the single panel PozicePocet, whose text updatujStatusBar rewrites with the
        /// position, the row count and, in multi-select mode, the selected count.
        /// </summary>
        private AvStatusBar StatusBar1;
        private StatusBarPanel PozicePocet;

        /// -------------------------SET PROPERTIES-------------------------------------- //
        bool resum = false;

        /// <summary>
        /// Started in the constructor with a 100 ms interval and stopped in Dispose; each tick runs
        /// vyridPozadavekNaRowChange, which acts only while odpocetRowChange is positive.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer timerProVyvolaniRowChange;
        /// <summary>
        /// Maps a lookup column's field name to its ColumnLookUpInfo. AddLookUpColumn fills it, and
        /// setLookUpDetail and InitLookUpDetail read it to find which cells to fill.
        /// </summary>
        private Hashtable detLookUpColumns;
        private frmTextBoxMoneyAdd frmTBMA;
        /// <summary>
        /// The table the grid is bound to. SetDataTable replaces it with a copy of the caller's
        /// table, so edits land here and not in the caller's table, and GetDataTable hands out this
        /// instance.
        /// </summary>
        private DataTable source;
        /// <summary>
        /// Rows of [data column name, caption, rights suffix]. ColumnMapping writes them, and
        /// UpravSloupce, sortChanged and GetColumnMapping read them; the field is null until
        /// ColumnMapping is called.
        /// </summary>
        private string[,] visibleColumnDefinition;
        /// <summary>
        /// Holds a sort request that setSortOrder keeps while the view has no columns yet.
        /// SetDataTable applies it once columns exist, and again on each later call.
        /// </summary>
        private string[] sortColumns;
        private DevExpress.Data.ColumnSortOrder[] sortOrder;
        /// <summary>
        /// Maps a column name to the name of the column it should sort by;
        /// NastavRazeniPodleJinehoSloupce fills it once per column.
        /// </summary>
        private Hashtable raditPodleJinehoSloupce = new Hashtable();
        private Hashtable otevreneGrupy = new Hashtable();

        /// <summary>
        /// Signature shared by ColumnValueChanged and ColumnValueChanging; the sender passed is
        /// always this control, not the inner view.
        /// </summary>
        public delegate void ColumnChangedEventHandler(object sender, AvCellValueChangedEventArgs e);
        /// <summary>
        /// Immutable record of how a lookup column feeds other cells. DetailColumnName is the grid
        /// column to fill and may be null, DetaiLookUplField is the lookup-table field copied into
        /// it, and DisplayLookUplField is the lookup-table field whose text goes into the
        /// "_ProRazeni" helper column.
        /// </summary>
        internal class ColumnLookUpInfo
        {
            string detailColumnName;
            string detaiLookUplField;
            string displayLookUplField;
            public ColumnLookUpInfo(string detailColumnName, string detaiLookUplField, string displayLookUplField)
            {
                this.detailColumnName = detailColumnName;
                this.detaiLookUplField = detaiLookUplField;
                this.displayLookUplField = displayLookUplField;
            }
            public string DetailColumnName { get { return detailColumnName; } }
            public string DetaiLookUplField { get { return detaiLookUplField; } }
            public string DisplayLookUplField { get { return displayLookUplField; } }
        }
        /// This event occurs when the value of a cell changes.
        public event ColumnChangedEventHandler ColumnValueChanged;
        /// This event occurs when the value of a cell changing.
        public event ColumnChangedEventHandler ColumnValueChanging;
       
        #region IDs

        /// <summary>
        /// Passed to KontrolaPameti on construction, in ReadOptionFromXML and in Dispose, so the
        /// same value has to identify this instance for its whole life.
        /// </summary>
        private string guid = Guid.NewGuid().ToString(); // Identifikační číslo objektu
        private string uid; // Unikátní ID
        private int odpocetRowChange = -1; // Slouží pro to, aby se nevyvolávala nová synchronizace, pokud 
        /// <summary>
        /// Backing delegate for SynchronizeEvent. OnSynchronize invokes it directly, and only the
        /// event's add and remove accessors change it.
        /// </summary>
        private SynchronizeDelegate synchronizeHandlers = null; // Synchronizace
      
        private string sqlObjectName = null; // Jméno sql objektu s rekordy
        private CYVETO.CYVETOFramework.SmallBaseObject busObjekt = null; // Business objekt, na kterém by měl být komponent založen
        private bool noveUkladani = false;
        #endregion

        /// <summary>
        /// Also forms the settings key "RWG" + name used by SaveOptionToXML and ReadOptionFromXML,
        /// and names the SQL object Load reads from; a null name gives the key "RWG" alone.
        /// </summary>
        public string SqlObjectName
        {
            get { return sqlObjectName; }
            set { sqlObjectName = value; }
        }

        /// <summary>
        /// Must be set before SaveNew, which throws otherwise and hands this object a copy of the
        /// grid table.
        /// </summary>
        public CYVETO.CYVETOFramework.SmallBaseObject BusObjekt
        {
            get { return busObjekt; }
            set { busObjekt = value; }
        }

        public bool NoveUkladani
        {
            get { return noveUkladani; }
            set { noveUkladani = value; }
        }

        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }

        /// <summary>
        /// Pair each call with EndUpdate. The grid defers repainting between the two calls, and
        /// RefreshRow uses the same pair around its reload.
        /// </summary>
        public void BeginUpdate()
        {
            grid.BeginUpdate();
        }

        public void EndUpdate()
        {
            grid.EndUpdate();
        }

        /// <summary>
        /// Název sloupce, na kterém je fokus
        /// </summary>
        public string FocusedColumnName
        {
            // Returns the field name, not the caption, of the focused column, or null when no
            // column has focus.
            get
            {
                if (gridView != null && gridView.FocusedColumn != null)
                    return gridView.FocusedColumn.FieldName;
                else
                    return null;
            }
            // An unknown name leaves the focus where it is instead of throwing.
            set
            {
                if (gridView != null && gridView.Columns[value] != null)
                    gridView.FocusedColumn = gridView.Columns[value];
            }
        }

        /// <summary>
        /// Hodnota buňky, na které je fokus
        /// </summary>
        public object FocusedValue
        {
            get
            {
                if (gridView != null)
                    return gridView.FocusedValue;
                else
                    return null;
            }
        }

        ///Synchronizační událost -> je volaná už v prvním kole aplikace. Je ho možné vyvolat i ručně: <see cref="FirstSynchronize"/>
        public event SynchronizeDelegate SynchronizeEvent
        {
            // Lock-free subscription. The current delegate is read, combined with the new handler
            // and swapped in only if the field still holds what was read; if another thread
            // changed it in between, the loop retries with the newer value. Remove works the same
            // way, and removing the last handler leaves the field null.
            add
            {
                SynchronizeDelegate _prev;
                SynchronizeDelegate _next;
                do
                {
                    _prev = this.synchronizeHandlers;
                    _next = (SynchronizeDelegate)Delegate.Combine(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<SynchronizeDelegate>(ref synchronizeHandlers, _next, _prev));
            }
            remove
            {
                SynchronizeDelegate _prev;
                SynchronizeDelegate _next;
                do
                {
                    _prev = this.synchronizeHandlers;
                    _next = (SynchronizeDelegate)Delegate.Remove(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<SynchronizeDelegate>(ref synchronizeHandlers, _next, _prev));
            }
        } //SynchronizeEvent
        /// <summary>
        /// The last UID and row passed to OnSynchronize. They are kept even while raising is
        /// suppressed, so FirstSynchronize can replay them, and vyridPozadavekNaRowChange also uses
        /// them.
        /// </summary>
        private string lastUID = null;
        private DataRow lastDataRow = null;
        /// <summary>
        /// Makes FirstSynchronize one-shot; no member of this class sets it back to false.
        /// </summary>
        private bool probehloFirstSynchronize = false;

        /// <summary>
        /// Ručně vyvolá první synchronizaci s posledním známým řádkem
        /// </summary>
        public void FirstSynchronize()
        {
            // Runs at most once, and only when no row is remembered or the remembered row is not
            // Detached. A detached row makes the call do nothing and leaves it open for a later
            // attempt.
            if (!probehloFirstSynchronize)
                if (lastDataRow == null || lastDataRow.RowState != DataRowState.Detached)
                {
                    // Re-enables raising for good, so after the first synchronisation
                    // NevyvolavejSynchroEventy stays false unless it is set again.
                    nevyvolavejSynchroEventy = false;
                    OnSynchronize(lastUID, lastDataRow);
                    probehloFirstSynchronize = true;
                }
        }

        private bool nevyvolavejSynchroEventy = false;
        ///<summary>
        /// True -> nevyvolává se synchronizační událost
        /// False -> synchro událost se vyvolává (POZOR: musí existovat tabulka <b>#imCacheInfo</b>! <i>Není v designeru!</i>)
        ///</summary>
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NevyvolavejSynchroEventy
        {
            get { return nevyvolavejSynchroEventy; }
            set { nevyvolavejSynchroEventy = value; }
        }

        #region Private Methods and Handlers

        ///<summary>
        /// Metoda vyvolávající událost <see cref="SynchronizeDelegate"/>
        ///</summary>
        /// <param name="UID">Unikátní ID</param>
        /// <param name="dr">Je z tabulky získaný řádek posledního fokusu</param>
        public void OnSynchronize(string UID, DataRow dr) //Event pro synchro
        {
            if (OdstranSiObjektyVolano)
                return;
            // Stored before the suppression check, so the last row is tracked even when no handler
            // runs.
            lastUID = UID;
            lastDataRow = dr;

            // Suppression silences only SynchronizeEvent. RowChange handlers still run, because
            // focuseRowChanged calls them, and this method is itself one of them.
            if (!nevyvolavejSynchroEventy)
                if (synchronizeHandlers != null)
                {
                    synchronizeHandlers(UID, dr);
                }
        }
        /// <summary>
        /// Default true. When false, edits no longer refresh group and footer summaries, and
        /// callers must use UpdateSummary and UpdateTotalSummary themselves.
        /// </summary>
        private bool provadejUpdatePriColumnValueCh = true;   
        ///<summary>
        ///Zda se má při nastalé události <see cref="ColumnValueChanged"/> provadet UpdateSummary a UpdateTotalSummary
        ///</summary>
        public bool ProvadejUpdatePriColumnValueCh
        {
            get { return provadejUpdatePriColumnValueCh; }
            set { provadejUpdatePriColumnValueCh = value; }
        }
        /// <summary>
        /// Forwards a committed edit to ColumnValueChanged subscribers first. It then recalculates
        /// summaries only when the edit came through a text editor (resum, set in
        /// gridVieew_CellValueChanged) and ProvadejUpdatePriColumnValueCh allows it, so subscribers
        /// still see the old summary values.
        /// </summary>
        private void ColumnValueChangedFun(object sender, AvCellValueChangedEventArgs e)
        {
            if (ColumnValueChanged != null)
            {
                ColumnValueChanged(this, e);
            }

            if (resum && provadejUpdatePriColumnValueCh)
            {
                gridView.UpdateSummary();
                gridView.UpdateTotalSummary();
            }
        }
        /// <summary>
        /// Hands the work to the AvGrid instance, passing this control's view so the format lands
        /// on gridView's column.
        /// </summary>
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            grid.SetColumnNumericFormat(nazevSloupce, pocetDesetin, gridView);
        }
        public void UpdateSummary()
        {
            gridView.UpdateSummary();
        }

        public void UpdateTotalSummary()
        {
            gridView.UpdateTotalSummary();
        }

        private void ColumnValueChangingFun(object sender, AvCellValueChangedEventArgs e)
        {
            if (ColumnValueChanging != null)
            {
                ColumnValueChanging(this, e);
            }
        }

        /// <summary>
        /// Runs while the user is still editing, and e.Value holds the pending value. Lookup detail
        /// columns are filled first, then ColumnValueChanging subscribers are told, and finally the
        /// read-only rules are checked again, because the new value may change which columns are
        /// editable.
        /// </summary>
        private void gridVieew_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            setLookUpDetail(e.RowHandle, e.Column, e.Value, e.Column.FieldName);
            ColumnValueChangingFun(sender, new AvCellValueChangedEventArgs(e.RowHandle, e.Column.FieldName, e.Value));
            // Checks the rules for currentRowNumber, the row last recorded by focuseRowChanged or
            // the CurrentRowNumber setter.
            parseReadOnlyColumns(currentRowNumber);
        }

        /// <summary>
        /// Obsluha timeru pro zpožděné vyvolání RowChange
        /// </summary>
        private void vyridPozadavekNaRowChange(object sender, EventArgs e)
        {
            // odpocetRowChange at -1 means no delayed row change is pending. A positive value counts down
            // by one per timer tick, and the handler fires with the last remembered UID and row
            // when it reaches 0, then goes back to -1.
            if (odpocetRowChange > 0)
                odpocetRowChange--;
            if (odpocetRowChange == 0)
            {
                odpocetRowChange = -1;
                // Exceptions from RowChange handlers are reported through CYVETOErrors.UserErrors
                // and not rethrown, so a failing handler does not escape into the dispatcher loop
                // that runs the timer.
                try
                {
                    if (rowChangeHandlers != null)
                        rowChangeHandlers(lastUID, lastDataRow);
                }
                catch (Exception exc)
                {
                    CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName, (PraAgenda)null);
                }
            }
        }

        /// <summary>
        /// Called by the view's SelectionChanged event and also directly with null arguments from
        /// focuseRowChanged and LockChanges, so it must not read e. It reports the selected row
        /// count to SelectionChange, refreshes the status bar and repaints the grid.
        /// </summary>
        private void RefreshPoSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (selectionChangeHandlers != null)
                selectionChangeHandlers(gridView.SelectedRowsCount);
            updatujStatusBar();
            grid.Invalidate();
        }

        /// <summary>
        /// Chooses each cell's default horizontal alignment from the column's .NET type name and
        /// the shared AvGrid settings. Strings go left unless the text setting is Right or Center;
        /// numbers and dates go right unless their settings are Left or Center.
        /// </summary>
        private void gridView_RowCellDefaultAlignment(object sender, RowCellAlignmentEventArgs e)
        {
            string typSloupce = e.Column.ColumnType.ToString();
            if (typSloupce == "System.String")
            {
                switch (AvGrid.ZarovnaniTextu)
                {
                    case HorizontalAlignment.Right:
                        e.HorzAlignment = HorzAlignment.Far;
                        break;
                    case HorizontalAlignment.Center:
                        e.HorzAlignment = HorzAlignment.Center;
                        break;
                    default:
                        e.HorzAlignment = HorzAlignment.Near;
                        break;
                }
            }
            // Only these six numeric types are matched; other types such as Single or Boolean keep
            // the view's own default alignment.
            if (typSloupce == "System.Byte" || typSloupce == "System.Decimal" || typSloupce == "System.Double"
                || typSloupce == "System.Int16" || typSloupce == "System.Int32" || typSloupce == "System.Int64")
            {
                switch (AvGrid.ZarovnaniCisel)
                {
                    case HorizontalAlignment.Left:
                        e.HorzAlignment = HorzAlignment.Near;
                        break;
                    case HorizontalAlignment.Center:
                        e.HorzAlignment = HorzAlignment.Center;
                        break;
                    default:
                        e.HorzAlignment = HorzAlignment.Far;
                        break;
                }
            }
            if (typSloupce == "System.DateTime")
            {
                switch (AvGrid.ZarovnaniDatumu)
                {
                    case HorizontalAlignment.Left:
                        e.HorzAlignment = HorzAlignment.Near;
                        break;
                    case HorizontalAlignment.Center:
                        e.HorzAlignment = HorzAlignment.Center;
                        break;
                    default:
                        e.HorzAlignment = HorzAlignment.Far;
                        break;
                }
            }
        }

        #endregion

        #region ISSWObjectMemory Members

        public bool OdstranSiObjektyVolano
        {
            get
            {
                return false;
            }
        }

        #endregion


        /// <summary>
        /// Per-control switch. The '*' popup in decimal cells needs both this and the
        /// application-wide AvTextBoxMoney.PovolCelyAplikaciPridavatVNovymTextBoxuMoney to be true.
        /// </summary>
        bool povolPridavatDecimalyVNovymTextBoxu = true;
        ///<summary>
        /// Zda je v komponentu povoleno opakovně pridavat decimály do netextboxu oblasti "máska"
        ///</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool PovolPridavatDecimalyVNovymTextBoxu
        {
            get { return povolPridavatDecimalyVNovymTextBoxu; }
            set { povolPridavatDecimalyVNovymTextBoxu = value; }
        }
        /// <summary>
        /// When '*' is released in a decimal cell (numpad Multiply or Shift+8), opens
        /// frmTextBoxMoneyAdd next to the editor so the user can type an amount to add to the cell.
        /// frmTBMA_Closing does the addition when the popup closes.
        /// </summary>
        private void repositoryItemDecimalEdit1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if ( CYVETO.WinControls.Basic.AvTextBoxMoney.PovolCelyAplikaciPridavatVNovymTextBoxuMoney           // Zda je povoleno celý aplikaci pridávat decimály v nový textbox oblasti "Maska"
                     &&  povolPridavatDecimalyVNovymTextBoxu           // Zda je povoleno v Comp pridávat decimály v nový textbox oblasti "Maska"
                     && (e.KeyCode == Keys.Multiply || (e.KeyCode == Keys.D8 && e.Shift))) // Pokud je zmáčknuta klavesa *
                {
                    // The position is built by adding up Left and Top of the editor and of each
                    // parent up to the top-level control. Wherever an AvFormBasedOnUserControl
                    // with a Thisform is met, that form's offset is added too; the width is the
                    // editor's own width.
                    int x = 0;
                    int y = 0;
                    int width = 0;
                    try
                    {
                        Control myControl = (Control)sender;
                        width = myControl.Width;

                        while (myControl.Parent != null)
                        {
                            x = x + myControl.Left;
                            y = y + myControl.Top;

                            if (myControl is AvFormBasedOnUserControl)
                            {
                                if (((AvFormBasedOnUserControl)myControl).Thisform != null)
                                {
                                    x = x + ((AvFormBasedOnUserControl)myControl).Thisform.Left;
                                    y = y + ((AvFormBasedOnUserControl)myControl).Thisform.Top;
                                }
                            }
                            myControl = myControl.Parent;
                        }

                    }
                    catch (Exception myexcmycs)
                    {
                        // If the walk throws, all three values become int.MinValue and the error
                        // is shown to developers only; the popup still opens with these values.
                        x = int.MinValue;
                        y = int.MinValue;
                        width = int.MinValue;
                        CYVETOErrors.UserErrorsDeveloperOnly(myexcmycs);
                    }
                    

                    frmTBMA = new frmTextBoxMoneyAdd();
                    // Decimal places come from the focused column's display format, counting the
                    // characters after the last '.'. "### ### ##0.00" has 14 characters with '.'
                    // at index 11, giving 14 - 11 - 1 = 2. A format without '.' gives "0", and "2"
                    // stays if the count throws.
                    string pocetDesetin = "2";
                    if (gridView.FocusedColumn.DisplayFormat.FormatString.LastIndexOf(".") > -1)
                    {
                        try
                        {
                            pocetDesetin = (gridView.FocusedColumn.DisplayFormat.FormatString.Length - gridView.FocusedColumn.DisplayFormat.FormatString.LastIndexOf(".") - 1).ToString();
                        }
                        catch { }
                    }
                    else
                        pocetDesetin = "0";

                    // The decimal count is spliced into the mask string handed to the popup;
                    // frmTextBoxMoneyAdd interprets the rest of the mask.
                    frmTBMA.NastavMasku("%#15," + pocetDesetin + "OF ");
                    // Each keypress creates a new popup with its own Closing subscription. frmTBMA
                    // always points at the most recent one, which is the one frmTBMA_Closing
                    // reads.
                    frmTBMA.Closing += new System.ComponentModel.CancelEventHandler(frmTBMA_Closing);
                    frmTBMA.ZobrazSe(x, y, width);
                    // Returning here skips e.Handled, so the '*' key is not marked handled. All
                    // other keys, and the '*' path after an exception, reach the assignment at the
                    // end.
                    return;
                }
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Adds the popup's amount to the focused cell when the popup reports VemSiHodnotu. A cell
        /// holding 10.50 with 2 entered gets 12.50, written through SetRowCellValue, which raises
        /// the view's cell events like a user edit.
        /// </summary>
        private void frmTBMA_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (frmTBMA.VemSiHodnotu)
                {
                    // A zero amount writes nothing, but the flag is still reset below.
                    if (frmTBMA.Hodnota != (DBDecimal)0)
                    {
                        // The current cell is read through its string form and converted to
                        // DBDecimal. If that throws, the catch reports it and the cell is left
                        // unchanged.
                        DBDecimal hodnota = (DBDecimal)gridView.FocusedValue.ToString();
                        hodnota = hodnota + frmTBMA.Hodnota;
                        gridView.SetRowCellValue(gridView.FocusedRowHandle, gridView.FocusedColumn, hodnota.ToDecimal());
                    }
                    // Clearing the flag keeps a later close of the same popup from adding the
                    // amount again.
                    frmTBMA.NastavVemSiHodnotu(false);
                }
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
            }
            CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
        }
        
        
        #region IKontrolaPameti Members

        #endregion
        #region Creator + Dispose

        /// <summary>
        /// Registers the instance with KontrolaPameti before anything else and builds the designer
        /// controls. It then styles the view, wires the handlers that keep the current row,
        /// selection, status bar and edits in step, and starts the RowChange timer.
        /// </summary>
        public AvRWGrid()
        {
            CYVETOFramework.KontrolaPameti.ZapisObjektDoTabulky(guid, "AvRWGrid ");
            InitializeComponent();
            grid.LookAndFeel.SetWindowsXPStyle();
            // Odd rows are painted white and even rows light grey (223, 223, 223), both with black
            // 8 pt Microsoft Sans Serif text.
            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;
            grid.Styles.AddReplace("OddRow", new DevExpress.Utils.ViewStyle("OddRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(255, 255, 255), System.Drawing.Color.FromArgb(0, 0, 0)));
            grid.Styles.AddReplace("EvenRow", new DevExpress.Utils.ViewStyle("EvenRow", "GridView", new System.Drawing.Font("Microsoft Sans Serif", 8F), "", DevExpress.Utils.StyleOptions.StyleEnabled, true, false, false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Utils.VertAlignment.Center, null, System.Drawing.Color.FromArgb(223, 223, 223), System.Drawing.Color.FromArgb(0, 0, 0)));
           
            // The localizers are assigned to the static Active properties, so they apply to every
            // XtraGrid and XtraEditors control in the process, not just this one.
            DevExpress.XtraGrid.Localization.GridCZLocalizer grLoc = new DevExpress.XtraGrid.Localization.GridCZLocalizer();
            DevExpress.XtraGrid.Localization.GridLocalizer.Active = grLoc;

            DevExpress.XtraEditors.Controls.EditCZLocalizer edLoc = new DevExpress.XtraEditors.Controls.EditCZLocalizer();
            DevExpress.XtraEditors.Controls.Localizer.Active = edLoc;

            // Routes focus changes, the end of a sort, selection changes and default alignment
            // requests to this class's handlers.
            gridView.FocusedRowChanged += new FocusedRowChangedEventHandler(focuseRowChanged);
            detLookUpColumns = new Hashtable();

            gridView.EndSorting += new EventHandler(sortChanged);
            // Columns keep their own widths (from BestFitColumns, SetColumnWidth or restored
            // settings) instead of being squeezed to the control width.
            gridView.OptionsView.ColumnAutoWidth = false;
            gridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(RefreshPoSelectionChanged);
            gridView.RowCellDefaultAlignment += new RowCellAlignmentEventHandler(gridView_RowCellDefaultAlignment);
            // Starts with an empty table, so GetDataTable, WasChanged and GetFilteredRows have a
            // table to work on before SetDataTable is called. The ColumnChanged subscription is
            // attached to this first table only.
            source = new DataTable();
            source.ColumnChanged += new System.Data.DataColumnChangeEventHandler(columnChanged);
            gridView.Columns.View.CellValueChanged += new CellValueChangedEventHandler(gridVieew_CellValueChanged);
            gridView.Columns.View.CellValueChanging += new CellValueChangedEventHandler(gridVieew_CellValueChanging );
            // This subscription chains SynchronizeEvent to row changes. focuseRowChanged raises
            // RowChange, and OnSynchronize records the UID and row and forwards them unless
            // suppressed.
            this.RowChange+=new EventHandlerUID (OnSynchronize);
            // Editors open on mouse-up and select their whole content on entry, so typing replaces
            // the cell value.
            gridView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseUp;
            gridView.OptionsBehavior.AutoSelectAllInEditor = true;

            // The if governs only the container assignment; the timer below is created and started
            // on every construction.
            if (components == null)
                components = new System.ComponentModel.Container();
                // Timer pro zpozdeny RowChange
                timerProVyvolaniRowChange = new System.Windows.Threading.DispatcherTimer();
                // A countdown of N in odpocetRowChange therefore fires RowChange after about N ×
                // 100 ms.
                timerProVyvolaniRowChange.Interval = TimeSpan.FromMilliseconds(100);
                timerProVyvolaniRowChange.Tick += this.vyridPozadavekNaRowChange;
                timerProVyvolaniRowChange.Start();


            grid.Tag = "Design";
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Deregisters from KontrolaPameti and stops the DispatcherTimer whether or not
            // disposing is true. The timer is not in components, and a started DispatcherTimer
            // keeps ticking and holding this control until it is stopped.
            CYVETOFramework.KontrolaPameti.OdmazniObjektZTabulky(guid);
            if (timerProVyvolaniRowChange != null)
            {
                timerProVyvolaniRowChange.Stop();
                timerProVyvolaniRowChange.Tick -= this.vyridPozadavekNaRowChange;
                timerProVyvolaniRowChange = null;
            }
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

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grid = new CYVETO.WinControls.Basic.AvGrid(gridView);
            this.persistentRepository1 = new DevExpress.XtraEditors.Repository.PersistentRepository();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemDecimalEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemIntEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();


            this.StatusBar1 = new CYVETO.WinControls.Basic.AvStatusBar();
            this.PozicePocet = new System.Windows.Forms.StatusBarPanel();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDecimalEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIntEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozicePocet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // persistentRepository1
            // 
            this.persistentRepository1.Items.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemIntEdit1,
            this.repositoryItemDecimalEdit1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemDateEdit1});
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AllowFocused = false;
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemDecimalEdit1
            // 
            this.repositoryItemDecimalEdit1.AllowFocused = false;
            this.repositoryItemDecimalEdit1.AutoHeight = false;
            this.repositoryItemDecimalEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemDecimalEdit1.Mask.EditMask = "[-0-9,0-9]*";
            this.repositoryItemDecimalEdit1.Mask.Blank = "";
            this.repositoryItemDecimalEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.repositoryItemDecimalEdit1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.repositoryItemDecimalEdit1_KeyUp);
            this.repositoryItemDecimalEdit1.Mask.IgnoreMaskBlank = false;
            this.repositoryItemDecimalEdit1.Name = "repositoryItemDecimalEdit1";
            // 
            // repositoryItemIntEdit1
            // 
            this.repositoryItemIntEdit1.AllowFocused = false;
            this.repositoryItemIntEdit1.AutoHeight = false;
            this.repositoryItemIntEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemIntEdit1.Mask.EditMask = "[-0-9]*";
            this.repositoryItemIntEdit1.Mask.Blank = "";
            this.repositoryItemIntEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Regular;
            this.repositoryItemIntEdit1.Name = "repositoryItemIntEdit1";
            
            // 
            // repositoryItemCheckEdit1
            // 

            this.repositoryItemCheckEdit1.AllowFocused = false;
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";

            this.repositoryItemDateEdit1.AllowFocused = false;
            this.repositoryItemDateEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemDateEdit1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.PopupBorderStyle = DevExpress.XtraEditors.Controls.PopupBorderStyles.Flat;
            

            // 
            // gridView
            // 
            this.gridView.BehaviorOptions = ((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags)((((((((DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AllowPixelScrolling | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AcceptsEmptyString)
                        | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.AcceptsEscapeKey)
                        | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.TabMovesToGridOutsideRows)
                        | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.TabMovesToGridOutsideCols)
                        | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.CopyToClipboardWithFieldNames)
                        | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.SmartMouseSelection)
                        | DevExpress.XtraGrid.Views.Grid.BehaviorOptionsFlags.PopupMenuOnRightClick)));
            
            this.gridView.OptionsDetail.AllowZoomDetail = true;
            this.gridView.OptionsCustomization.AllowFilter = true;
            this.gridView.OptionsCustomization.AllowGroup = true;
            this.gridView.OptionsCustomization.AllowSort = true;
            this.gridView.OptionsDetail.EnableMasterViewMode = true;
            this.gridView.OptionsView.ShowFilterPanel = true;
            this.gridView.OptionsBehavior.SmartVertScrollBar = true;
            
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.gridView.DefaultEdit = this.repositoryItemTextEdit1;
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView.GroupPanelText = "K seskupení podle sloupce přetáhni myší hlavičku sloupce sem";
            this.gridView.MenuOptions = DevExpress.XtraGrid.Views.Grid.MenuOptionsFlags.None;
            this.gridView.Name = "gridView";
            this.gridView.VertScrollTipFieldName = null;
            this.gridView.ViewOptions = ((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags)(((((DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.EnableAppearanceEvenRow | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.EnableAppearanceOddRow)
                        | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.ShowGroupedColumns)
                        | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.Editable)
                        | DevExpress.XtraGrid.Views.Grid.ViewOptionsFlags.UseSortGlyph)));
            // 
            // StatusBar1
            // 
            this.StatusBar1.Location = new System.Drawing.Point(0, 276);
            this.StatusBar1.Name = "StatusBar1";
            this.StatusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.PozicePocet
            });
            this.StatusBar1.ShowPanels = true;
            this.StatusBar1.Size = new System.Drawing.Size(336, 20);
            this.StatusBar1.SizingGrip = false;
            this.StatusBar1.TabIndex = 1;
            this.StatusBar1.Text = "Info:";
           // 
           // PozicePocet
           // 
            this.PozicePocet.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.PozicePocet.Text = "0/0";
            this.PozicePocet.Width = 150;

            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.ExternalRepository = this.persistentRepository1;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MainView = this.gridView;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(336, 276);
            this.grid.TabIndex = 0;

            this.grid.Click += new EventHandler(grid_Click);
            this.grid.DoubleClick += new EventHandler(grid_DoubleClick);
            this.grid.Leave += new EventHandler(grid_Leave);

            // 
            // AvRWGrid
            // 
            this.Controls.Add(this.grid);
            this.Controls.Add(this.StatusBar1);
            this.Name = "AvRWGrid";
            this.Size = new System.Drawing.Size(336, 296);
            this.Resize += new System.EventHandler(this.AvRWGrid_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDecimalEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemIntEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PozicePocet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Public METHODS for parent form and other
        /// <summary>
        /// FilterEnabled, SortEnabled, IsMultiSelect and GroupingEnabled each keep a field and push
        /// the value straight into the view's options, so they can be set before or after data is
        /// bound.
        /// </summary>
        bool filterEnabled = true;
        [DefaultValue(true)]
        public bool FilterEnabled
        {
            get { return filterEnabled; }
            set
            {
                filterEnabled = value;

                if (value)
                    gridView.OptionsCustomization.AllowFilter = true;
                else
                    gridView.OptionsCustomization.AllowFilter = false;
            }
        }
        bool sortEnabled = true;
        [DefaultValue(true)]
        public bool SortEnabled
        {
            get { return sortEnabled; }
            set
            {
                sortEnabled = value;

                gridView.OptionsCustomization.AllowSort = value;
            }
        }


        bool isMultiSelect = false;
        [DefaultValue(false)]
        public bool IsMultiSelect
        {
            get { return isMultiSelect; }
            set
            {
                // Setting the same value again is ignored, so the view's MultiSelect option is
                // only touched on a real change.
                if (value != isMultiSelect)
                {
                    isMultiSelect = value;

                    if (isMultiSelect)
                        gridView.OptionsSelection.MultiSelect = true;
                    else
                        gridView.OptionsSelection.MultiSelect = false;
                }
            }
        }


        ///<summary>Vrací pole indexu označených řádků</summary>
        ///<returns>Pole integerů vyjadřující indexy označených řádků</returns>
        public int [] GetSelectedRowsNumbers()
        {
            // Returns view row handles, not indexes into the source table; group rows have
            // negative handles.
            return gridView.GetSelectedRows();
        }

        ///<summary>Vrací počet označených řádků</summary>
        public int GetSelectedRowsCount()
        {
            return gridView.SelectedRowsCount;
        }

        ///<summary>Vrací kopii označených řádků jako tabulku</summary>
        ///<returns>Tabulka s označenými řádky nebo null, pokud není nic označeno</returns>
        public DataTable GetSelectedRows()
        {
            // Returns null when there is no current data row or nothing is selected. Otherwise an
            // empty clone of the source schema is filled with copies of the selected data rows, so
            // changes to the result never reach the grid.
            DataTable vybraneRadky = null;
            // Makes sure currentRowNumber reflects the selection before it is tested below.
            srovnejOznaceni();
            if (CurrentRowNumber > -1 && gridView.SelectedRowsCount > 0)
            {
                vybraneRadky = source.Clone();
                int[] radky = gridView.GetSelectedRows();
                // Without a selected-rows array, only the current row is copied.
                if (radky == null)
                    radky = new int[] { CurrentRowNumber };
                for (int i = 0; i < radky.Length; i++)
                {
                    // Negative handles belong to group rows, which have no DataRow, so they are
                    // skipped.
                    if (radky[i] >= 0)
                        vybraneRadky.ImportRow(gridView.GetDataRow(radky[i]));
                }
            }
            return vybraneRadky;
        }

        ///<summary>Vrací kopii řádků, které prošly aktuálním filtrem</summary>
        public DataTable GetFilteredRows()
        {
            // Copies only the rows that pass the current filter, using indexes 0 to DataRowCount -
            // 1 as data row handles.
            DataTable filtrovaneRadky = source.Clone();
            int pocet = gridView.DataRowCount;
            for (int i = 0; i < pocet; i++)
                filtrovaneRadky.ImportRow(gridView.GetDataRow(i));
            return filtrovaneRadky;
        }

        /// <summary>
        /// Provádíme kontrolu na páry CurrentRownumber a SelectedRows -> ujišťujeme se, zda jsou správně nastaveny
        /// </summary>
        private void srovnejOznaceni()
        {
            // Repairs the case where rows are selected but no current row is known
            // (currentRowNumber -1). The first selected handle, if it is a data row, becomes the
            // current row; the CurrentRowNumber setter then focuses it and raises RowChange.
            bool lockChangesPomocna = lockChanges;
            if ((currentRowNumber == -1) && gridView.SelectedRowsCount > 0)
                if (gridView.GetSelectedRows()[0] > -1) // pokud -1 tak je to jen fake a ne ple
                { 
                    // Zda jsme v multiselectu a přitom je hotovo vyvolání RowChange (focusedRowChanged) a nejde to o vyvolání v RefreshPoSelectionChange
                                    blah =   isMultiSelect
                                            && (gridView.DataRowCount > 0)
                                            && (gridView.SelectedRowsCount > 0) 
                                            && ( (gridView.FocusedRowHandle < 0));

                    CurrentRowNumber = gridView.GetSelectedRows()[0];
                }
        }

        /// <summary>
        /// Aktualizuje text ve stavovém řádku (pozice / počet řádků, případně počet označených)
        /// </summary>
        private void updatujStatusBar()
        {
            //jen upozornění: Tato metoda je volaná z eventu focusedRowChaged a z RefreshPoSelectionChanged

            PozicePocet.Text = ((currentRowNumber + 1).ToString()) + "/ " + gridView.RowCount;
            // The position text built just above reads like "5/ 20" for handle 4 of a view with 20
            // rows, or "0/ 20" when no data row is current. The selected count is read defensively
            // and appended only in multi-select mode.
            int selectedRows = 0;
            try
            {
                selectedRows = this.GetSelectedRowsCount();
            }
            catch { }
            if (IsMultiSelect)
                PozicePocet.Text = PozicePocet.Text + ", označených " + selectedRows;
        }

        /// <summary>
        /// Handles the end of a sort. Sorting can put another record under handle 0 while the
        /// focused handle stays 0, so focus processing runs again. This happens only once
        /// ColumnMapping has been given and its entries do not outnumber the view's columns.
        /// </summary>
        void sortChanged(object sender, EventArgs e)
        {
            if (currentRowNumber == 0 && 
                    visibleColumnDefinition != null && visibleColumnDefinition.GetLength(0) <= gridView.Columns.Count)
                focuseRowChanged(null, null);
        }

        /// <summary>
        /// Setting LockChanges to false replays focus and selection processing once, raising
        /// RowChange and SelectionChange for the current state. Setting it to true changes nothing
        /// by itself.
        /// </summary>
        bool lockChanges = false;
        public bool LockChanges
        {
            get { return lockChanges; }
            set
            {
                lockChanges = value;
                if (!lockChanges)
                { 
                    focuseRowChanged(null, null);
                    RefreshPoSelectionChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Nutné položka, je zdejší obdoba <see cref="currentRowNumber"/>, ovšem v multiselectu
        /// </summary>
        private bool blah = false;

        /// <summary>
        /// Metoda vyvolaná z události, když dojde ke změně focusu uvnitř gridu
        /// </summary>
        private void focuseRowChanged(Object o, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
                // Focus processing shared by the FocusedRowChanged event and by CurrentRowNumber,
                // sortChanged, LockChanges and RefreshRow, which pass null arguments, so neither
                // argument may be read. It records the focused data row, applies read-only rules
                // for it, raises RowChange with the row's id text and updates the status bar.
                string UIDDecision = null; // UID vraceny event OnSynchronize()
                DataTable tableToSynchronize = source;
            
                // Cleared first, so a group row or an empty grid leaves CurrentDataRow null.
                currentDataRow = null;

                // Data rows have handles of 0 or more; a group row, or an empty view, sets
                // currentRowNumber to -1.
                if (gridView.FocusedRowHandle >= 0 && gridView.RowCount > 0) // It is data row
                {
                    currentRowNumber = gridView.FocusedRowHandle;
                    DataRow dr = gridView.GetDataRow(CurrentRowNumber);
                    parseReadOnlyColumns(CurrentRowNumber);

                    try
                    {
                        // The id column defaults to "id". If it is missing or the row is null, the
                        // exception is swallowed and RowChange receives a null UID.
                        string IDIdent = (iDIdentifier == null) ? "id" : iDIdentifier;

                        UIDDecision = dr[IDIdent].ToString();
                    }
                    catch (Exception) { }
                    currentDataRow = dr;
                }
                else // It is group row
                    currentRowNumber = -1;
                
                // The constructor subscribes OnSynchronize here, so SynchronizeEvent fires from
                // this call as well.
                if (rowChangeHandlers != null)
                { 
                    rowChangeHandlers(UIDDecision, currentDataRow);
                }
                updatujStatusBar();

                // In single-select mode the focus move also counts as a selection change:
                // SelectionChange is raised with the selected count and the grid is repainted.
                if (isMultiSelect == false)
                    RefreshPoSelectionChanged(null, null);
        }

        /// <summary>
        /// Names the column whose text is passed as UID in RowChange and compared in
        /// SetCurrentDataRow. focuseRowChanged and RefreshRow fall back to "id" when it is null,
        /// but SetCurrentDataRow then does nothing.
        /// </summary>
        private string iDIdentifier;
        /// <summary>
        /// Název sloupce s identifikátorem řádku (pokud není zadán, použije se "id")
        /// </summary>
        public string IDIdentifier
        {
            get { return iDIdentifier; }
            set { iDIdentifier = value; }

        }
        /// <summary>
        /// Backing delegate of RowChange. vyridPozadavekNaRowChange also invokes it directly with
        /// the last synchronised UID and row.
        /// </summary>
        private EventHandlerUID rowChangeHandlers;  
        ///<summary>
        /// Událost, která je vyvolaná po nastavení CurrentDataRow ~ CurrentRowNumber(setter)
        ///</summary>
        public event EventHandlerUID RowChange
        {
            add
            {
                EventHandlerUID _prev;
                EventHandlerUID _next;
                do
                {
                    _prev = this.rowChangeHandlers;
                    _next = (EventHandlerUID)Delegate.Combine(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandlerUID>(ref rowChangeHandlers, _next, _prev));
            }
            remove
            {
                EventHandlerUID _prev;
                EventHandlerUID _next;
                do
                {
                    _prev = this.rowChangeHandlers;
                    _next = (EventHandlerUID)Delegate.Remove(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandlerUID>(ref rowChangeHandlers, _next, _prev));
            }
        } //RowChange

        /// <summary>
        /// Backing delegate of SelectionChange; RefreshPoSelectionChanged invokes it with the
        /// view's selected row count.
        /// </summary>
        private EventHandlerA selectionChangeHandlers;

        /// <summary>
        /// Jak se bude metoda jmenovat, nema vystup a ma string jako parametr
        /// </summary>
        public delegate void EventHandlerUID(string UID, DataRow dr);

        /// <summary>
        /// une metode delegatu
        /// </summary>
        public delegate void EventHandlerA( int iPocet );
        /// <summary>
        /// Událost vyvolaná při změně označení řádků
        /// </summary>
        public event EventHandlerA SelectionChange
        {
            add
            {
                EventHandlerA _prev;
                EventHandlerA _next;
                do
                {
                    _prev = this.selectionChangeHandlers;
                    _next = (EventHandlerA)Delegate.Combine(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandlerA>(ref selectionChangeHandlers, _next, _prev));
            }
            remove
            {
                EventHandlerA _prev;
                EventHandlerA _next;
                do
                {
                    _prev = this.selectionChangeHandlers;
                    _next = (EventHandlerA)Delegate.Remove(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandlerA>(ref selectionChangeHandlers, _next, _prev));
            }
        }//SelectionChange

        /// <summary>
        /// Označí všechny řádky
        /// </summary>
        public void SelectAll()
        {
            gridView.SelectAll();
        }

        /// <summary>
        /// Odznační všechny řádky
        /// </summary>
        public void ClearSelection()
        {
            gridView.ClearSelection();
        }

        /// <summary>
        /// Vyhledá první záznam v tabulce, jehož hodnota ve sloupci začíná zadaným textem, a vrátí hodnotu požadovaného sloupce
        /// </summary>
        /// <param name="sSearchField">Jméno sloupce, ve kterém se hledá</param>
        /// <param name="ReturnedFields">Sloupec, jehož hodnota se vrátí</param>
        /// <param name="sWhere">Hledaný začátek hodnoty</param>
        /// <returns>Text identifikátoru</returns>
        public string FindRecord(string sSearchField, string ReturnedFields, string sWhere)
        {
            // Case-insensitive prefix search over row handles 0 to RowCount - 1, returning the
            // ReturnedFields text of the first match, or null. Only the shorter length is
            // compared: "pr" matches "Praha", but "Pra" does not match a cell "P", because "p"
            // differs from "pra".
            DataRow dr;
            int l = 0;
            for (int i = 0; i < gridView.RowCount; i++)
            {
                dr = gridView.GetDataRow(i);
                l = dr[sSearchField].ToString().Length < sWhere.Length ? dr[sSearchField].ToString().Length : sWhere.Length;
                if (dr[sSearchField].ToString().Substring(0, l).ToLower() == sWhere.ToLower())
                {
                    return dr[ReturnedFields].ToString();
                }
            }
            return null;
        }

        /// <summary>
        /// Hledá řádek se zadanou hodnotou sloupce a nastaví na něj fokus
        /// </summary>
        /// <param name="sColumn">Název sloupce</param>
        /// <param name="sValue">Textová hodnota hledaného sloupce pro řádek</param>
        /// <returns>Číslo nalezeného řádku nebo -1</returns>
        public int SelectRows(string sColumn, string sValue)
        {
            // Prvně testovat není-li v poli
            if (gridView.Columns[sColumn] != null)
            {
                // Walks visible indexes, turns each into a row handle and skips group rows, so the
                // first matching data row in display order wins.
                int j,x;
                int rowCount = gridView.RowCount;
                for (int i = 0; i < rowCount; i++)
                {
                    j = gridView.GetVisibleRowHandle(i);
                    if (!gridView.IsGroupRow(j))
                    {
                        x = this.NalezeniRadku(j, sColumn, sValue);
                        if (x > -1)
                            return x;
                    }
                }  
            } 
            return -1;
        }

        /// <summary>
        /// Uses the same prefix rule as FindRecord: with cell "ABC" and value "ab", l is 2 and "ab"
        /// equals "ab". On a match, CurrentRowNumber makes the row current, which focuses it and
        /// raises RowChange.
        /// </summary>
        private int NalezeniRadku(int rowHandlerRadku, string sColumn, string sValue)
        {
            DataRow dr;
            int l =0;
            dr = gridView.GetDataRow(rowHandlerRadku);
            l = sValue.Length <= dr[sColumn].ToString().Length ? sValue.Length : dr[sColumn].ToString().Length;
            if (sValue.ToLower() == dr[sColumn].ToString().Substring(0, l).ToLower())
            {
                CurrentRowNumber = rowHandlerRadku;
                return rowHandlerRadku;
            }
            return -1;

        }
        /// <summary>
        /// Označí řádky, jejichž hodnota sloupce je v zadaném poli hodnot
        /// </summary>
        /// <param name="sColumn">Název sloupce</param>
        /// <param name="sValues">pole hodnot</param>
        public void SelectRows(string sColumn, string[] sValues)
        {
            // The cell text must match an element of sValues exactly, including case; LastIndexOf
            // serves only as a membership test.
            DataRow dr;
            int l = 0;
            for (int i = 0; i < gridView.RowCount; i++)
            {
                dr = gridView.GetDataRow(i);
                l = Array.LastIndexOf(sValues, dr[sColumn].ToString());
                if (l != -1)
                {
                    // Multi-select adds every match to the selection. Single-select moves focus to
                    // each match in turn, so the last match ends up focused.
                    if (gridView.OptionsSelection.MultiSelect)
                    {
                        gridView.SelectRow(i);
                    }
                    else
                    {
                        gridView.FocusedRowHandle = i;
                    }
                    // Scrolls to each match in turn, leaving the last match at the top.
                    gridView.TopRowIndex = i; 
                }
            }
        }


        /// <summary>
        /// Označí řádky, jejichž číselná hodnota sloupce leží v zadaném rozsahu
        /// </summary>
        ///<param name="sColumn">Sloupec, ve kterém se hledá</param>
        ///<param name="sWhereStart">Počáteční hodnota rozsahu</param>
        ///<param name="sWhereEnd">Koncová hodnota rozsahu</param>   
        ///<param name="iPocatek">minimální počáteční délka textu od které se zpracovává výrazy</param>
        ///<param name="iMaxLenght">V jaké délce textu se zpracovávají výrazy např.1000, 1x sT nula 3x sT devítka</param>
        public void SelectRows(string sColumn, string sWhereStart, string sWhereEnd, int iPocatek, int iMaxLenght)
        {
            // Selects rows whose numeric code lies in a range given as prefixes. The start is
            // padded with nines up to iMaxLenght digits to form an upper bound: start "12" with
            // iMaxLenght 4 gives "99" and the bound 1299.
            string devitky = "";
            gridView.ClearSelection();
            // An empty start means "0"; a start shorter than iPocatek leaves the selection cleared
            // and returns.
            if (sWhereStart.Length == 0) { sWhereStart = "0"; }
            if (sWhereStart.Length < iPocatek) { return; }
            if (sWhereStart.Length > 0)
            {
                for (int i = 0; i < iMaxLenght - sWhereStart.Length; i++)
                {
                    devitky += "9";
                }
                DataRow dr;
                int iSelectedRow = 0;
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    dr = gridView.GetDataRow(i);
                    // Cells shorter than the start prefix are skipped.
                    if (dr[sColumn].ToString().Length < sWhereStart.Length) { continue; }
                    if (sWhereEnd.Length == 0)
                    {
                        // Without an end, a cell matches when its leading digits are at least the
                        // start and its whole value is at most the padded bound: "1250" passes for
                        // start "12" (12 ≥ 12, 1250 ≤ 1299). The first match is scrolled to the
                        // top.
                        if (Convert.ToInt32(dr[sColumn].ToString().Substring(0, sWhereStart.Length)) >= Convert.ToInt32(sWhereStart) && Convert.ToInt32(dr[sColumn].ToString()) <= Convert.ToInt32(sWhereStart + devitky))
                        {
                            iSelectedRow++;
                            gridView.SelectRow(i);
                            if (iSelectedRow == 1)
                            {
                                gridView.TopRowIndex = i;
                            }
                        }
                    }
                    else
                    {
                        // With an end, the cell must also be at least as long as the end, and its
                        // leading digits, taken to the end's length, must not exceed the end.
                        if (dr[sColumn].ToString().Length >= sWhereEnd.Length && (Convert.ToInt32(dr[sColumn].ToString().Substring(0, sWhereStart.Length)) >= Convert.ToInt32(sWhereStart) && Convert.ToInt32(dr[sColumn].ToString()) <= Convert.ToInt32(sWhereStart + devitky)) && (Convert.ToInt32(dr[sColumn].ToString().Substring(0, sWhereEnd.Length)) <= Convert.ToInt32(sWhereEnd)))
                        {
                            iSelectedRow++;
                            gridView.SelectRow(i);
                            if (iSelectedRow == 1)
                            {
                                gridView.TopRowIndex = i;
                            }
                        }
                    }
                    // A second test uses the end prefix when the end is at least iPocatek long.
                    // "1350" with start "12" and end "13" fails the padded bound (1350 > 1299) but
                    // is selected here, because 13 ≤ 13 and 13 ≥ 12. Non-digit cell text makes
                    // Convert.ToInt32 throw, and nothing here catches it.
                    if (sWhereEnd.Length < iPocatek || dr[sColumn].ToString().Length < sWhereEnd.Length) { continue; }
                    if ((Convert.ToInt32(dr[sColumn].ToString().Substring(0, sWhereEnd.Length)) <= Convert.ToInt32(sWhereEnd)) && (Convert.ToInt32(dr[sColumn].ToString().Substring(0, sWhereStart.Length)) >= Convert.ToInt32(sWhereStart)))
                    {
                        gridView.SelectRow(i);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the selection with the given handles; null just clears it. RefreshRow uses this
        /// to restore a saved selection.
        /// </summary>
        public void SelectRows(int[] radky)
        {
            gridView.ClearSelection();
            if (radky != null)
            {
                for (int i = 0; i < radky.Length; i++) gridView.SelectRow(radky[i]);
            }
        }

        /// <summary>
        /// Row handle of the current data row, or -1 when a group row or nothing is current;
        /// focuseRowChanged and the CurrentRowNumber setter keep it.
        /// </summary>
        int currentRowNumber;
        /// <summary>
        /// Vlastnost nastavuje a vrací číslo řádku momentálně vybraného v závislosti na tabulce uložené, 
        /// která je zaaarejována akorát do gridu.
        /// </summary>
        public int  CurrentRowNumber
        {
            get { return currentRowNumber; }
            set
            {
                // Values below the row count are stored as given. Larger ones become the last row,
                // so 15 with 10 rows stores 9, and any value with an empty view stores -1.
                try
                {
                    // It is unnecessary to set some number greater than count of rows 
                    if (value < gridView.RowCount) currentRowNumber = value;
                    // In this situation we set the last row
                    else
                        if (gridView.RowCount == 0) currentRowNumber = -1;
                        else currentRowNumber = gridView.RowCount - 1;
                    // When a row is stored, the view is focused on it and multi-select reduces the
                    // selection to that row. focuseRowChanged is then called, so RowChange fires
                    // even if the focused handle did not change.
                    if (currentRowNumber != -1)
                    {
                        gridView.FocusedRowHandle = value;
                        if (isMultiSelect)
                        {
                            gridView.ClearSelection();
                            gridView.SelectRow(currentRowNumber);
                        }
                        focuseRowChanged(null , null); 
                    }
                    

                }
                catch (Exception myexc)
                {
                    CYVETOErrors.UserErrors(myexc, Session.Current.ID, Session.Current.LoginName);
                }
            }
        } //CurrentRownumber

        /// <summary>
        /// Only focuseRowChanged sets it; it is null while a group row or nothing is focused.
        /// </summary>
        private DataRow currentDataRow;
        ///<summary>
        /// Aktuálně vybraný datový řádek
        ///</summary>
        public DataRow CurrentDataRow
        {
            get { return currentDataRow; }
        } //public CurrentDataRow


        /// <summary>
        /// Matches rows by the text of the IDIdentifier column rather than by reference, so dr may
        /// come from another table. Each matching row is made current in turn, each raising
        /// RowChange, and the last one stays current.
        /// </summary>
        public void SetCurrentDataRow(DataRow dr)
        {
            if (iDIdentifier != null)
            {
                for (int i = 0; i < gridView.RowCount; i++)
                {
                    DataRow radek = gridView.GetDataRow(i);

                    if (radek[iDIdentifier].ToString() == dr[iDIdentifier].ToString())
                        CurrentRowNumber = i;
                }
            }
        }



        ///<summary>
        /// Znovu načte data do gridu server-side
        ///</summary>
        public void RefreshRow(string uid, DataTable newTable)
        {
            // Reloads the grid from newTable while keeping the user's state. The selection (in
            // multi-select), the filter and the position are saved, the data is replaced without
            // rebuilding columns, and all of it is restored inside one BeginUpdate/EndUpdate pair.
            grid.BeginUpdate();

            // Zapamatování označených řádků
            int[] selections = null;
            if (isMultiSelect)
                selections = GetSelectedRowsNumbers(); 
            
            string currentFilter = gridView.RowFilter;
            int aktualniPoziceNaGridu = CurrentRowNumber;
            // false keeps the existing columns, captions and editors; only the bound table
            // changes.
            SetDataTable(newTable, false);
            // Restoring the position also reruns focus processing, so RowChange reports the row
            // from the new table.
            CurrentRowNumber = aktualniPoziceNaGridu;

            if (gridView.RowCount > 0)
            {
                grid.Refresh();

                //Refresh Current Data Row #26457
                string IDIdent = (iDIdentifier == null) ? "id" : iDIdentifier;
                try
                {
                    // If the current row is the one named by uid, focus processing runs again so
                    // listeners receive the fresh DataRow. A null current row, or one no longer in
                    // a table, throws, and both cases get the same treatment.
                    if (uid == CurrentDataRow[IDIdent].ToString())
                    {
                        focuseRowChanged(null, null);
                    }
                }
                catch (RowNotInTableException)
                {
                    focuseRowChanged(null, null);
                }
                catch (NullReferenceException)
                {
                    focuseRowChanged(null, null);
                }

            }

            // Pokud je to zadano, vrátime filtry
            FiltrujSe(null);
            // The filter is cleared first, then the saved RowFilter text is reapplied through
            // FiltrujSe; an empty saved filter leaves the view unfiltered.
            if (currentFilter != null)
                if (currentFilter.Length > 0)
                    FiltrujSe(currentFilter);

            // Vraceni pozice na gridu
            try{
                // The position is set again after filtering, because the filter changes which row
                // sits at each handle.
                CurrentRowNumber = aktualniPoziceNaGridu;
                }
            catch { }
            
            grid.EndUpdate();

            // Vraceni označených řádku
            if (IsMultiSelect) SelectRows(selections);
        }


        ///<summary>
        ///Vrací true - tabulka byla modifikována, false - tabulka nebyla modifikována
        ///</summary>
        public bool WasChanged()
        {
            // An empty table counts as unchanged.
            for (int i = 0; i < source.Rows.Count; i++)
            {
                // Modified, added and deleted rows all count.
                if (source.Rows[i].RowState != DataRowState.Unchanged) { return true; }
            }
            return false;
        }
        /// <summary>
        /// Vrátí zdrojovou tabulku <b>jako reference</b>, která je zobrazována v tomto rw gridu
        /// </summary>
        /// <returns>Zdrojová tabulka</returns>
        public DataTable GetDataTable()
        {
            // Edits made in the grid show up in this table, and SaveNew hands over a copy of it
            // instead.
            return source;
        }

        /// <summary>
        /// Equivalent to SetDataTable(table, true), so columns are rebuilt from the table.
        /// </summary>
        public void SetDataTable(DataTable SourceTable)
        {
            SetDataTable(SourceTable, true);
        }

        /// <summary>
        /// Besides allowing grouping and showing the group panel, SetDataTable reads this when it
        /// creates columns and removes CanGrouped from each column while it is false.
        /// </summary>
        bool groupingEnabled = false;
        /// <summary>
        /// True => je mozno sloupek přetáhnout do horní oblasti a skupinkovat 
        /// </summary>
        [DefaultValue(false)]
        public bool GroupingEnabled
        {
            get { return groupingEnabled; }
            set 
            { groupingEnabled = value;
            gridView.OptionsCustomization.AllowGroup = value;
            gridView.OptionsView.ShowGroupPanel = value;
            }
        }
        
        ///<summary>
        /// Natvrdo nastaví tabulku, kterou zobrazuje tento rw grid 
        ///</summary>
        public void SetDataTable(DataTable SourceTable, bool CreateColumns)
        {
            // Binds a copy of SourceTable (null keeps the previous table) and can rebuild the
            // columns with formats, grouping options, footer summaries and colour rules. It then
            // reapplies any stored sort and raises BylVyvolanRefreshDat. Errors are shown in a
            // message box instead of being thrown.
            int i = 0;
            if (SourceTable != null)
            {
                // The copy keeps the caller's table unaffected by grid edits and by helper columns
                // added later for lookups.
                source = SourceTable.Copy();
            }

            try
            {
                grid.DataSource =source;


                if (CreateColumns)
                {
                    // Recreates the view's columns from the bound table; captions, editors and
                    // visibility from UpravSloupce have to be applied after this call.
                    grid.MainView.PopulateColumns();

                    

                    for (i = 0; i < gridView.Columns.Count; i++)
                    {
                        try
                        {
                            GridColumn ds = gridView.Columns[i];
                            // Clears the CanSorted option on each newly created column.
                            ds.Options &= (~ColumnOptions.CanSorted);
                            // Nastaveni formatu kolonek.			

                            if (ds.ColumnType.ToString() == "System.Decimal")
                            {
                                ds.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                                // Decimal columns show thousands grouped by spaces and two
                                // decimals, so 1234567.5 appears as "1 234 567.50" with the
                                // culture's decimal separator.
                                ds.DisplayFormat.FormatString = "### ### ##0.00";
                            }

                            if (!GroupingEnabled)
                            {
                                ds.Options &= ~ColumnOptions.CanGrouped;
                            }

                        }
                        catch (Exception exc)
                        {
                            string errtext = exc.Message;
                            AvMessageBox.Show(errtext, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Nutne pro souhrny radek
                    if (aggregateColumnsNames != null)
                    {
                        // The footer appears as soon as aggregates exist. A name not found among
                        // the columns fails, is reported with that name, and skips only that
                        // column.
                        gridView.OptionsView.ShowFooter = true;
                        for (i = 0; i < aggregateColumnsNames.Length; i++)
                        {
                            try
                            {
                                GridColumn grc = gridView.Columns[aggregateColumnsNames[i]];

                                // SummaryType values are converted with NaSummaryItemType, and the
                                // footer format comes from AvGrid.GetColumnFormatString for this
                                // column and summary type.
                                grc.SummaryItem.SummaryType = aggregateColumnsFunctions[i].NaSummaryItemType();
                                grc.SummaryItem.DisplayFormat = AvGrid.GetColumnFormatString(grc, aggregateColumnsFunctions[i].NaSummaryItemType());
                            }
                            catch (Exception exc)
                            {
                                string errtext = exc.Message + "(SC " + aggregateColumnsNames[i] + ")";
                                AvMessageBox.Show(errtext, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }

                    }

                    // Colour rules are built only here, that is only when columns are created.
                    rozeberBarvicky();
                }

                // Applies a sort that setSortOrder stored because no columns existed at the time;
                // the stored request is reapplied on each later call as well.
                if (sortColumns != null)
                {
                    setSortOrder(sortColumns, sortOrder);
                }

                // Raised after binding succeeds, with null EventArgs.
                if (refreshDatHandlers != null)
                    refreshDatHandlers(this, null);
            }
            catch (Exception exc)
            {
                string errtext = exc.Message;
                AvMessageBox.Show(errtext, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Turns each ColorStyles entry into a named view style with the entry's background colour
        /// and a StyleFormatCondition on its column that compares against Hodnota1 and Hodnota2.
        /// Equal is used when the entry's Podminka value is not listed in the switch.
        /// </summary>
        private void rozeberBarvicky()
        {
            if (ColorStyles != null) // Pokud chci realizovat barevne podmínky v SC, ve filtru
            {
                for (int i = 0; i < ColorStyles.Length; i++)
                {
                    // A missing column only produces a warning; the entry is still processed.
                    if (gridView.Columns[ColorStyles[i].ColumnName] == null)
                        AvMessageBox.Show("Sloupeček " + ColorStyles[i].ColumnName + " není součástí tabulky, proto nebude fungovat barevné rozlišování řádků."
                                            , "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    FormatConditionEnum podminka = FormatConditionEnum.Equal;
                    switch (ColorStyles[i].Podminka)
                    {
                        case ColorConditionsEnum.LargerOrEqual:
                            podminka = FormatConditionEnum.GreaterOrEqual;
                            break;
                        case ColorConditionsEnum.Equal:
                            podminka = FormatConditionEnum.Equal;
                            break;
                        case ColorConditionsEnum.LowerOrEqual:
                            podminka = FormatConditionEnum.LessOrEqual;
                            break;
                        case ColorConditionsEnum.BeetweenConditional:
                            podminka = FormatConditionEnum.Between;
                            break;
                        case ColorConditionsEnum.Lower:
                            podminka = FormatConditionEnum.Less;
                            break;
                        case ColorConditionsEnum.NotBeetweenConditional:
                            podminka = FormatConditionEnum.NotBetween;
                            break;
                        case ColorConditionsEnum.NotEqual:
                            podminka = FormatConditionEnum.NotEqual;
                            break;
                        case ColorConditionsEnum.LargerOrLower:
                            podminka = FormatConditionEnum.Greater;
                            break;
                    }

                    DevExpress.Utils.ViewStyle addStyle;
                    try
                    {
                        // Adding a style whose name already exists throws ArgumentException and
                        // that entry is skipped, so rebuilding columns with the same ColorStyles
                        // adds no duplicate conditions.
                        addStyle = grid.Styles.Add(ColorStyles[i].StyleName, string.Empty);
                    }
                    catch (ArgumentException)
                    {
                        // Styl se stejným názvem už existuje
                        continue;
                    }
                    addStyle.BackColor = ColorStyles[i].Barva;
                    StyleFormatCondition stylecond;
                    stylecond = new DevExpress.XtraGrid.StyleFormatCondition(podminka, null, ColorStyles[i].StyleName, ColorStyles[i].Hodnota1, ColorStyles[i].Hodnota2, gridView.Columns[ColorStyles[i].ColumnName], true);
                    gridView.FormatConditions.Add(stylecond);
                }
            }
        }

        /// <summary>
        /// Sčítání sloupců v řádku pro skupinkování - beta
        /// </summary>
        public void RowSummary()
        {
            // Adds one group summary per aggregate column after those already present, so formats
            // are set at offset gsc: with 2 existing summaries and 3 aggregates, entries 2, 3 and
            // 4 get formats. SetAggregateColumns must have been called first.
            int gsc = gridView.GroupSummary.Count;
            for (int i = 0; i < aggregateColumnsNames.Length; i++)
            {
                gridView.GroupSummary.Add(aggregateColumnsFunctions[i].NaSummaryItemType(), aggregateColumnsNames[i], gridView.Columns[aggregateColumnsNames[i]]);
                gridView.GroupSummary[i + gsc].DisplayFormat = AvGrid.GetColumnFormatString(gridView.Columns[aggregateColumnsNames[i]], aggregateColumnsFunctions[i].NaSummaryItemType());
            }
        }


        /// <summary>
        /// Sčítání sloupců v řádku pro skupinkování - beta
        /// </summary>
        /// <param name="typ">Typ sloupce</param>
        /// <param name="fieldName">Jméno sloupce</param>
        /// <param name="showInColumn">Sloupec do kterého se budouMetody promítat</param>
        /// <param name="format">Formát</param>
        public void RowSummary(SummaryType typ, string fieldName, string showInColumn, string format)
        {
            // The summary is computed over fieldName and shown under showInColumn; its format is
            // taken from fieldName's column.
            int gsc = gridView.GroupSummary.Count;
            gridView.GroupSummary.Add(typ.NaSummaryItemType(), fieldName, gridView.Columns[showInColumn]);
            gridView.GroupSummary[gsc].DisplayFormat = AvGrid.GetColumnFormatString(gridView.Columns[fieldName], typ.NaSummaryItemType());
         
        }

        /// <summary>
        /// Seskupí tabulku pole columns definuje pořadí sloupečků jako seskupování
        /// </summary>
        public void Grupovani(string[] columns)
        {
            // The array order becomes the grouping order, so columns[0] is the outermost group; an
            // unknown name throws. All groups are expanded afterwards.
            for (int i = 0; i < columns.Length; i++)
            {
                gridView.Columns[columns[i]].GroupIndex = i;
            }
            gridView.ExpandAllGroups();
        }

        /// <summary>
        /// Je-li vybraný řádek skupina, return = true
        /// </summary>
        /// <returns>True or False</returns>
        public bool IsSelectedGroupRow()
        {
            // True as soon as any selected handle belongs to a group row.
            int rowHandle;
            if (gridView.GetSelectedRows() != null)
            {
                int[] radky = gridView.GetSelectedRows();
                for (int i = 0; i < radky.Length; i++)
                {
                    rowHandle = radky[i];
                    if (gridView.IsGroupRow(rowHandle)) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Nastaví šířku sloupce v gridu
        /// </summary>
        /// <param name="columnName">Nazev sloupce</param>
        /// <param name="width">Šířka sloupce</param>
        public void SetColumnWidth(string columnName, int width)
        {
            gridView.Columns[columnName].Width = width;
        }


        /// <summary>
        /// Nastaví nový nadpis sloupce v gridu
        /// </summary>
        /// <param name="columnName">Nazev sloupce</param>
        /// <param name="newText">nadpis</param>
        public void SetHeaderText(string columnName, string newText)
        {
            gridView.Columns[columnName].Caption = newText;
        }
		
		
        /// <summary>
        /// VisibleIndex -1 hides a column without removing it, so its data stays in the table and
        /// it can be shown again.
        /// </summary>
        private void HideColumn(int columnNumber)
        {
            gridView.Columns[columnNumber].VisibleIndex = -1;
            
        }
		
		
        public void HideColumn(string columnName)
        {
            gridView.Columns[columnName].VisibleIndex = -1;
        }
        
        
        /// <summary>
        /// Skrye všechny columns grid
        /// </summary>
        public void HideAll()
        {
            for (int i = 0; i < gridView.Columns.Count; i++)
                this.HideColumn(i);
        }
        
        
        public void ShowColumn(string columnName)
        {
            // VisibleIndex 0 puts the column first and moves the others right; UpravSloupce relies
            // on this when it walks the mapping backwards.
            gridView.Columns[columnName].VisibleIndex = 0;
        }


        /// <summary>
        /// Vrací definici zobrazovaných sloupců (jméno v tabulce, nadpis, GUID pro právo)
        /// </summary>
        public string[,] GetColumnMapping()
        {
            // Returns the stored array itself, so changes to it affect later UpravSloupce and
            // sortChanged calls.
            return visibleColumnDefinition;
        }

        private string guidProText;
        ///<summary>
        /// GUID objektu v <b>AvPravo</b>
        ///</summary>
        public string GuidProText
        {
            get { return this.guidProText; }
            set { this.guidProText = value; }
        }



        /// <summary>
        /// Vlastnost ColumnMapping udává jména konkrétních sloupců v gridu a jména hlavic. 
        /// Nastavením hodnot se zajistí, že se v gridu zobrazí některé sloupce s danými názvy sloupců.
        /// </summary>
        /// <param name="dataSetNames"></param>
        /// <param name="publicNames"></param>
        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            // The data column names double as rights suffixes when no separate list is given.
            ColumnMapping(dataSetNames, publicNames, dataSetNames);
        }
        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            // All three arrays must have the same length. Only the definition is stored; the view
            // changes when UpravSloupce runs.
            if (dataSetNames.Length != publicNames.Length || dataSetNames.Length != guidsProPravo.Length)
                throw new Exception("Pole předaná do metody ColumnMapping musí mít shodnou délku.");
            GridColumnCollection t;
            t = gridView.Columns;
            visibleColumnDefinition = new string[dataSetNames.Length, 3];
            for (int i = 0; i < dataSetNames.Length; i++)
            {
                visibleColumnDefinition[i, 0] = dataSetNames[i];
                visibleColumnDefinition[i, 1] = publicNames[i];
                visibleColumnDefinition[i, 2] = guidsProPravo[i];
            }           

        }

        /// <summary>
        /// Upraví zobrazení sloupců podle definice z ColumnMapping a podle práv uživatele
        /// </summary>
        public void UpravSloupce()
        {
            // Applies the ColumnMapping definition. Every column is hidden and marked not
            // showable; each mapped column the user may access is then shown with its caption and
            // an editor chosen from its type and the name lists. It is made read-only if listed or
            // if write access is lacking. Nothing happens without a mapping.
            ConditionList buhwtied = ConditionList.NeboVyjmecetnost;

            gridView.BeginUpdate();
            if (visibleColumnDefinition != null)
            {
                CYVETO.Sys.AvTrace.WriteToTrace("Begin - AvRWGrid.UpravSloupce()", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                GridColumnCollection t;
                t = gridView.Columns;

                HideAll();

                // Columns without CanShowed are reported as "-2" by GetGridColumns and left out by
                // SaveOptionToXML.
                foreach (GridColumn x in t)
                {
                    x.Options &= ~ColumnOptions.CanShowed;
                }

                // Walking backwards matters because ShowColumn inserts at position 0. Mapping [A,
                // B, C] shows C, then B before it, then A, ending as A, B, C.
                for (int i = visibleColumnDefinition.GetLength(0) - 1; i >= 0; i--)
                {
                    // Rights are checked under GuidProPravo + "_" + the mapping's third entry; a
                    // denied column stays hidden and not showable.
                    try
                    {
                        // Sloupce, ke kterým není povolen acces, se nezobrazí
                        if (!Session.Current.Rights.IsAccessDeny(GuidProPravo + "_" + visibleColumnDefinition[i, 2], buhwtied))
                        {
                            t[visibleColumnDefinition[i, 0]].Options |= ColumnOptions.CanShowed;
                            t[visibleColumnDefinition[i, 0]].Caption = visibleColumnDefinition[i, 1];
                            ShowColumn(visibleColumnDefinition[i, 0]);

                            // Checkboxy - BackEnd
                            if (existInArray(CheckBoxColumns, visibleColumnDefinition[i, 0]))
                            {
                                gridView.Columns[visibleColumnDefinition[i, 0]].ColumnEdit = repositoryItemCheckEdit1;
                            }
                            // Type-based editors are assigned after the checkbox editor, so an
                            // Int32 or Decimal column listed in CheckBoxColumns ends up with the
                            // numeric editor.
                            if (gridView.Columns[visibleColumnDefinition[i, 0]].ColumnType.FullName == "System.Int32")
                                gridView.Columns[visibleColumnDefinition[i, 0]].ColumnEdit = repositoryItemIntEdit1;
                            if (gridView.Columns[visibleColumnDefinition[i, 0]].ColumnType.FullName == "System.Decimal")
                                gridView.Columns[visibleColumnDefinition[i, 0]].ColumnEdit = repositoryItemDecimalEdit1;
                            // With AutoDateEdit, every DateTime column gets the date editor;
                            // otherwise only the columns named in DateColumns do, whatever their
                            // type.
                            if (autoDateEdit)
                            {
                                if (gridView.Columns[visibleColumnDefinition[i, 0]].ColumnType.FullName == "System.DateTime")
                                    gridView.Columns[visibleColumnDefinition[i, 0]].ColumnEdit = repositoryItemDateEdit1;
                            }
                            else
                            {
                                if (existInArray(DateColumns, visibleColumnDefinition[i, 0]))
                                    gridView.Columns[visibleColumnDefinition[i, 0]].ColumnEdit = repositoryItemDateEdit1;
                            }

                            //Ready Only
                            if (existInArray(readOnlyColumns, visibleColumnDefinition[i, 0]))
                            {
                                gridView.Columns[visibleColumnDefinition[i, 0]].OptionsColumn.AllowEdit = false;
                                gridView.Columns[visibleColumnDefinition[i, 0]].OptionsColumn.ReadOnly = true;
                            }
                            // Without write access the column becomes read-only even when it is
                            // not listed in ReadOnlyColumns.
                            if (!Session.Current.Rights.IsAccessWrite(GuidProPravo + "_" + visibleColumnDefinition[i, 2], buhwtied))
                            {
                                gridView.Columns[visibleColumnDefinition[i, 0]].OptionsColumn.AllowEdit = false;
                                gridView.Columns[visibleColumnDefinition[i, 0]].OptionsColumn.ReadOnly = true;
                            }
                            // Row conditions are reapplied for the current row after each column,
                            // and they set AllowEdit and ReadOnly on their target columns on top
                            // of the settings made above.
                            parseReadOnlyColumns(CurrentRowNumber);                            
                        }
                    }
                    catch (Exception exc)
                    {
                        // A mapped name that is not a column fails here and is reported with that
                        // name; the remaining columns are still processed.
                        string errtext = exc.Message +  "(" + visibleColumnDefinition[i, 0] + ")";
                        AvMessageBox.Show(errtext, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                CYVETO.Sys.AvTrace.WriteToTrace("Best fit columns - AvRWGrid.UpravSloupce()", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                // Widths are fitted to content after all columns have been shown.
                gridView.BestFitColumns();
                CYVETO.Sys.AvTrace.WriteToTrace("End - AvRWGrid.UpravSloupce()", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            }

            gridView.EndUpdate();
        }

        public void BestFitColumns()
        {
            gridView.BestFitColumns();
        }
        
        
        /// <summary>
        /// Metoda upravuje aktuální filtr
        /// </summary>
        /// <param name="filter">Filtr, který se aplikuje na datovou sadu v komponentu. Pokud je poslán
        /// null jako parametr, filtr se zruší a zobrazí se všechny řádky.
        /// </param>
        public void FiltrujSe(string filter)
        {
            // The filter text is attached as a custom filter on the first column; null clears it.
            // An invalid expression shows a message, and the filter already in place is left as it
            // was.
            if (filter == null)
            {
                gridView.Columns[0].FilterInfo = new ColumnFilterInfo(ColumnFilterType.None, null, "", "");
            }
            else
            {
                try
                {
                    gridView.Columns[0].FilterInfo = new ColumnFilterInfo(ColumnFilterType.Custom, null, filter, filter);
                }
                catch (Exception)
                {
                    AvMessageBox.Show("Špatně nastavený filtr.\r\n(" + filter + ")", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }
        
        
        /// <summary>
        /// Vrátí pole jmen sloupců, které mají SummaryItemType nastavenou na Sum
        /// </summary>
        /// <returns>Pole jmen sloupců</returns>
        public string[] GetSummaryItem()
        {
            // Counts, in a first pass, the columns whose footer summary is Sum, then fills an
            // array of exactly that size with their field names; the result is null when there are
            // none.
            int pocet = 0;
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                if (gridView.Columns[i].SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum) pocet++;
            }
            string[] s = null;
            if (pocet > 0)
            {
                s = new string[pocet];
                int k = 0;
                for (int i = 0; i < gridView.Columns.Count; i++)
                {
                    if (gridView.Columns[i].SummaryItem.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    {
                        s[k] = gridView.Columns[i].FieldName;
                        k++;
                    }
                }
            }
            return s;
        }


        /// <summary>
        /// Vrací aktuální filtr nastaví v komponentu
        /// </summary>
        /// <returns>Text definující filter</returns>
        public string GetFilter()
        {
            // Returns the view's current filter text, the same form RefreshRow saves and reapplies
            // through FiltrujSe.
            return gridView.RowFilter;

        }


        /// <summary>
        /// The layout is [property, column], so s[0, i] is the field name of column i. A column not
        /// marked showable reports "-2" as its visible index instead of its real one.
        /// </summary>
        public string[,] GetGridColumns()
        {
            /*
             *  Index 0 - FiledName
             *  Index 1 - Caption
             *  Index 2 - VisibleIndex
             *  Index 3 - SortOrder
             *  Index 4 - GroupIndex
             *  Index 5 - Zda je to checkbox
             */
            string[,] s = new string[6, gridView.Columns.Count];
            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                s[0, i] = gridView.Columns[i].FieldName;
                s[1, i] = gridView.Columns[i].Caption;
                if ((gridView.Columns[i].Options & ColumnOptions.CanShowed) > 0)
                    s[2, i] = gridView.Columns[i].VisibleIndex.ToString();
                else
                    s[2, i] = "-2";                
                s[3, i] = gridView.Columns[i].SortOrder.ToString();
                s[4, i] = gridView.Columns[i].GroupIndex.ToString();
                s[5, i] = "0";
                // Checkbox columns are matched case-insensitively here, whereas existInArray, used
                // by UpravSloupce, is case-sensitive.
                if (CheckBoxColumns != null)
                {
                    for (int j = 0; j < CheckBoxColumns.Length; j++)
                    {
                        if (s[0, i].ToUpper() == CheckBoxColumns[j].ToUpper()) { s[5, i] = "1"; break; }
                    }
                }
            }
            return s;
        }
        /// <summary>
        /// UpravSloupce reads it with case-sensitive matching and GetGridColumns with
        /// case-insensitive matching.
        /// </summary>
        private string[] checkBoxColumns;
        /// <summary>
        /// Pole názvů sloupců, které mají být zobrazeny jako CheckBox
        /// </summary>
        public string[] CheckBoxColumns
        {
            get { return checkBoxColumns; }
            set { checkBoxColumns = value; }
        }
        private string[] dateColumns;
        /// <summary>
        /// Pole názvů sloupců, které mají být zobrazeny jako DateEdit
        /// </summary>
        public string[] DateColumns
        {
            get { return dateColumns; }
            set
            {
                // A non-empty array turns AutoDateEdit off; null or empty leaves it unchanged.
                // Setting AutoDateEdit afterwards overrides this again, so the order of assignment
                // matters.
                dateColumns = value;
                if (dateColumns == null) return;
                if (dateColumns.Length > 0) autoDateEdit = false;
            }
        }


        /// <summary>
        /// By default every DateTime column gets the date editor in UpravSloupce.
        /// </summary>
        private bool autoDateEdit = true;
        [DefaultValue(true)]
        public bool AutoDateEdit
        {
            get { return autoDateEdit; }
            set { autoDateEdit = value; }
        }
        /// <summary>
        /// When true, each lookup column gets a string column "&lt;name&gt;_ProRazeni" in the
        /// source table holding the lookup's display text, and is registered to sort by that
        /// column.
        /// </summary>
        private bool doplnovatPomocneSloupceDoTabulky = false;
        [DefaultValue(false)]
        public bool DoplnovatPomocneSloupceDoTabulky
        {
            get { return doplnovatPomocneSloupceDoTabulky; }
            set { doplnovatPomocneSloupceDoTabulky = value; }
        }

        /// <summary>
        /// Zapamatuje si, že sloupec <paramref name="ktery"/> se má řadit podle sloupce <paramref name="podleKtereho"/>
        /// </summary>
        public void NastavRazeniPodleJinehoSloupce(string ktery, string podleKtereho)
        {
            // Only the first mapping per column is kept. Later calls for the same column are
            // ignored, which also keeps Hashtable.Add from throwing on a duplicate key.
            if (raditPodleJinehoSloupce[ktery] == null)
                raditPodleJinehoSloupce.Add(ktery, podleKtereho);
        }

        public void RefreshniRazeniPodleJinehoSloupce()
        {
            IDictionaryEnumerator myEnumerator = raditPodleJinehoSloupce.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
            }
        }

        /// <summary>
        /// Adds the column only when it is missing, so repeated lookups reuse it;
        /// DataColumnCollection.Add(string) creates a string column.
        /// </summary>
        private void pridejSloupecDoTabulky(DataTable table, string sloupec)
        {
            if (table.Columns[sloupec] == null)
            {
                table.Columns.Add(sloupec);
                RefreshniRazeniPodleJinehoSloupce();
            }
        }



        void ValueChangedInLookUp(object sender, System.EventArgs e)
        {
        }


        /// <summary>
        /// Nastaví sloupci editor typu číselník (LookUp) a případně doplní hodnoty detailního sloupce z číselníku
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="avc"></param>
        /// <param name="detailColumnName"></param>
        public void AddLookUpColumn(string columnName, AvCiselnik avc, string detailColumnName)
        {
            // Detail values are filled for rows already loaded unless initDetails is passed as
            // false.
            AddLookUpColumn(columnName, avc, detailColumnName, true);
        }

        public void AddLookUpColumn(string columnName, AvCiselnik avc)
        {
            // With no detail column, only the helper-column logic can take effect.
            AddLookUpColumn(columnName, avc, null);
        }
        /// <summary>
        /// Attaches a new lookup editor to the column on every call, but registers the lookup info
        /// only on the first call per column, optionally filling detail values for all rows already
        /// in the source table.
        /// </summary>
        public void AddLookUpColumn(string columnName, AvCiselnik avc, string detailColumnName, bool initDetails)
        {

            DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit ddc = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            grid.RepositoryItems.Add(ddc);
            ddc.NullText = "";
            // The column must already exist; an unknown name throws here.
            gridView.Columns[columnName].ColumnEdit = ddc;
            ddc.CaseSensitiveSearch = false;
            
            ddc.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            ddc.EditValueChanged += new EventHandler(ValueChangedInLookUp);

            if (doplnovatPomocneSloupceDoTabulky)
            {
                NastavRazeniPodleJinehoSloupce(columnName, columnName + "_ProRazeni");
            }

            ColumnLookUpInfo cli = new ColumnLookUpInfo(detailColumnName, avc.DetailField, avc.DisplayField);
            // A repeated call keeps the first ColumnLookUpInfo and skips the initial fill, even if
            // avc or detailColumnName differ.
            if (!detLookUpColumns.ContainsKey(columnName))
            {
                detLookUpColumns.Add(columnName, cli);

                if (initDetails)
                {
                    int i = 0;
                    // Fills detail values for every row already in the source. Each source row
                    // is passed on directly as a data row.
                    for (i = 0; i < source.Rows.Count; i++)
                        InitLookUpDetail(source.Rows[i], columnName, source.Rows[i][columnName]);
                }
            }
        }

        /// <summary>
        /// Fills a lookup column's dependent cells for one grid row. The lookup table behind the
        /// column's editor is searched for the row whose ValueMember equals the new value. On a
        /// match, the detail column gets the trimmed DetaiLookUplField text and the helper column
        /// the display text; otherwise both get "".
        /// </summary>
        private void setLookUpDetail(int rowHandle, GridColumn gc, object newValue, string _FieldName)
        {
            string fieldName = gc.FieldName;

            ColumnLookUpInfo val = null;
            // Scans the whole table for the key; a column without lookup info leaves val null and
            // nothing is changed.
            IDictionaryEnumerator myEnumerator = detLookUpColumns.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                if (myEnumerator.Key.ToString() == fieldName)
                {
                    val = (ColumnLookUpInfo)myEnumerator.Value;
                }
            }

            if (val != null)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editor = (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)gc.ColumnEdit;
                // Without a ValueMember or a DataView as the data source there is nothing to
                // search, so the cells stay unchanged.
                if (editor.ValueMember == "")
                    return;

                DataView dv = (DataView)editor.DataSource;
                if (dv == null) return;

                DataRow[] dr;
                // Select's filter syntax needs single quotes doubled, so O'Neil becomes 'O''Neil'.
                // A null value is searched as a freshly generated GUID, which is not expected to
                // match any row, so it takes the no-match branch.
                if (newValue == null)
                    dr = dv.Table.Select(editor.ValueMember + "='" + Guid.NewGuid().ToString() + "'");
                else
                    dr = dv.Table.Select(editor.ValueMember + "='" + newValue.ToString().Replace("'", "''") + "'");

                if (dr.Length > 0)
                {
                    if (val.DetailColumnName != null)
                    {
                        int i = dv.Table.Columns[val.DetaiLookUplField].Ordinal;
                        // SetRowCellValue goes through the view, so filling the detail column
                        // raises the view's cell events and ColumnValueChanged.
                        gridView.SetRowCellValue(rowHandle, gridView.Columns[val.DetailColumnName], dr[0].ItemArray[i].ToString().Trim());
                    }
                    if (doplnovatPomocneSloupceDoTabulky)
                    {
                        string c = fieldName + "_ProRazeni";
                        pridejSloupecDoTabulky(source, c);
                        string value = dr[0][val.DisplayLookUplField].ToString().Trim();
                        // This runs during CellValueChanging, before the view stores the value, so
                        // the new value is written into the row here alongside the helper column;
                        // null becomes DBNull.
                        gridView.GetDataRow(rowHandle)[fieldName] = newValue == null ? DBNull.Value : newValue;
                        gridView.GetDataRow(rowHandle)[c] = value;
                    }
                }
                else
                {
                    if (val.DetailColumnName != null)
                        gridView.SetRowCellValue(rowHandle, gridView.Columns[val.DetailColumnName], "");
                    if (doplnovatPomocneSloupceDoTabulky)
                    {
                        string c = fieldName + "_ProRazeni";
                        pridejSloupecDoTabulky(source, c);
                        gridView.GetDataRow(rowHandle)[fieldName] = newValue == null ? DBNull.Value : newValue;
                        gridView.GetDataRow(rowHandle)[c] = "";
                    }
                }
            }
        }

        /// <summary>
        /// Row-handle form of InitLookUpDetail; a group-row handle has no DataRow.
        /// </summary>
        public void InitLookUpDetail(int rowHandle, string columnName, object newValue)
        {
            InitLookUpDetail(gridView.GetDataRow(rowHandle), columnName, newValue);
        }

        /// <summary>
        /// Performs the same lookup as setLookUpDetail but writes straight into the DataRow,
        /// bypassing the view, so no cell events fire. AddLookUpColumn uses it for rows already in
        /// the table.
        /// </summary>
        public void InitLookUpDetail(DataRow drrowHandle, string columnName, object newValue)
        {
            GridColumn gc = gridView.Columns[columnName];
            string _FieldName = gc.FieldName;

            ColumnLookUpInfo val = null;
            IDictionaryEnumerator myEnumerator = detLookUpColumns.GetEnumerator();
            while (myEnumerator.MoveNext())
            {
                if (myEnumerator.Key.ToString() == _FieldName)
                {
                    val = (ColumnLookUpInfo)myEnumerator.Value;
                }
            }

            if (val != null)
            {
                DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit editor = (DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)gc.ColumnEdit;
                if (editor.ValueMember == "")
                    return;

                DataView dv = (DataView)editor.DataSource;
                if (dv == null) return;

                DataRow[] dr;

                if (newValue == null)
                    dr = dv.Table.Select(editor.ValueMember + "='" + Guid.NewGuid().ToString() + "'");
                else
                    dr = dv.Table.Select(editor.ValueMember + "='" + newValue.ToString().Replace("'", "''") + "'");
                    
                if (dr.Length > 0)
                {
                    int i = 0;
                    if (val.DetailColumnName != null)
                    {
                        i = dv.Table.Columns[val.DetaiLookUplField].Ordinal;
                        drrowHandle[val.DetailColumnName] = dr[0].ItemArray[i].ToString().Trim();
                    }
                    if (doplnovatPomocneSloupceDoTabulky)
                    {
                        string c = columnName + "_ProRazeni";
                        pridejSloupecDoTabulky(source, c);
                        drrowHandle[c] = dr[0][val.DisplayLookUplField].ToString().Trim();
                    }
                }
                else
                {
                    if (val.DetailColumnName != null) drrowHandle[val.DetailColumnName] = "";
                    if (doplnovatPomocneSloupceDoTabulky)
                    {
                        string c = columnName + "_ProRazeni";
                        pridejSloupecDoTabulky(source, c);
                        drrowHandle[c] = "";
                    }
                }
            }
        }
        /// <summary>
        /// Columns that UpravSloupce makes read-only by name, matched case-sensitively.
        /// </summary>
        private string[] readOnlyColumns;
        public string[] ReadOnlyColumns
        {
            get { return readOnlyColumns; } 
            set { readOnlyColumns = value; } 
        }
        /// <summary>
        /// Rules that parseReadOnlyColumns evaluates for the current row on each focus change and
        /// each pending edit.
        /// </summary>
        private ReadOnlyConditions[] columnsConditions;
        /// <summary>
        /// Pole pravidel pro readOnly, kdy se nastavuje readonly polickcum
        /// </summary>
        public ReadOnlyConditions[] ColumnsConditions
        {
            get { return columnsConditions; }
            set { columnsConditions = value; }
        }
        /// <summary>
        /// For each rule, the target column becomes read-only when checkColumnValue holds for the
        /// row. Otherwise it becomes editable if the user has write access under GuidProPravo + "_"
        /// + the target column name. The outcome replaces whatever UpravSloupce set for that
        /// column.
        /// </summary>
        private void parseReadOnlyColumns(int rowHandle)
        {
            ConditionList buhwtied = ConditionList.NeboVyjmecetnost;

            // Nothing is evaluated without rows, or for group rows and -1.
            if (gridView.RowCount == 0 || rowHandle < 0) return;
            if (ColumnsConditions != null)
            {
                for (int i = 0; i < ColumnsConditions.Length; i++)
                {
                    if (gridView.Columns.Count == 0) { return; }
                    // Missing columns bring up a warning box each time the rules run, and that
                    // rule is skipped.
                    if (gridView.Columns[columnsConditions[i].ColumnName] == null)
                    {
                        AvMessageBox.Show("Sloupeček " + columnsConditions[i].ColumnName + " není součástí tabulky, proto nebude fungovat podmínka pro nastavení readOnly sloupečku."
                                            , "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue; 
                    }
                    if (gridView.Columns[columnsConditions[i].ReadOnlyColumnName] == null)
                    {
                        AvMessageBox.Show("Sloupeček " + columnsConditions[i].ReadOnlyColumnName + " není součástí tabulky, proto nebude fungovat podmínka pro nastavení readOnly sloupečku."
                                            , "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue; 
                    }


                    if (checkColumnValue(columnsConditions[i], rowHandle))
                    {
                        gridView.Columns[columnsConditions[i].ReadOnlyColumnName].OptionsColumn.AllowEdit = false;
                        gridView.Columns[columnsConditions[i].ReadOnlyColumnName].OptionsColumn.ReadOnly = true;
                    }
                    else
                    {
                        if ( ! Session.Current.Rights.IsAccessWrite(GuidProPravo + "_" + columnsConditions[i].ReadOnlyColumnName, buhwtied))
                        {
                            gridView.Columns[columnsConditions[i].ReadOnlyColumnName].OptionsColumn.AllowEdit = false;
                            gridView.Columns[columnsConditions[i].ReadOnlyColumnName].OptionsColumn.ReadOnly = true;
                        } 
                        else
                        {
                            gridView.Columns[columnsConditions[i].ReadOnlyColumnName].OptionsColumn.AllowEdit = true;
                            gridView.Columns[columnsConditions[i].ReadOnlyColumnName].OptionsColumn.ReadOnly = false;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Shared comparer that checkColumnValue uses so empty cells can be compared.
        /// </summary>
        internal static IComparer comparer = new MyComparer();
        internal class MyComparer : IComparer
        {
        #region IComparer Members
            /// <summary>
            /// The same reference is equal; null or DBNull ranks below anything else; two DBNull
            /// values are one instance and compare equal. Other pairs go to Comparer.Default, which
            /// throws for values that are not IComparable or differ in type.
            /// </summary>
            public int Compare(object x, object y)
            {
                if (x == y) return 0;
                if ((x == null) || (x is DBNull)) return -1;
                if ((y == null) || (y is DBNull)) return 1;
                return Comparer.Default.Compare(x, y);

            }
        #endregion
        }
        /// <summary>
        /// Evaluates one rule against a cell. NotNEquale or a missing column gives false. Hodnota1
        /// is converted to the cell's type: a cell holding Int32 5 with Hodnota1 "3" gives 3, x =
        /// Compare(5, 3) &gt; 0, so AIsLargerThanB holds.
        /// </summary>
        bool checkColumnValue(ReadOnlyConditions cond, int rowHandle)
        {
            GridColumn gc = gridView.Columns[cond.ColumnName];
            ColumnsConditionsEnum sel = cond.Podminka;
            if (sel == ColumnsConditionsEnum.NotNEquale || gc == null) { return false; }
            object cellValue = gridView.GetRowCellValue(rowHandle, gc);
            object compareTo = cond.Hodnota1;
            object compareTo2 = cond.Hodnota2;
            try
            {
                Type typBunky;
                // With a null cell no conversion is made, and the comparer ranks null below the
                // value.
                if (cellValue != null)
                {
                    typBunky = cellValue.GetType();
                    if (compareTo == null || !typBunky.Equals(compareTo.GetType()))
                    {
                        compareTo = Convert.ChangeType(compareTo, typBunky);
                    }
                }
                int x = comparer.Compare(cellValue, compareTo);
                switch (sel)
                {
                    case ColumnsConditionsEnum.AEqualsB:
                        return (x == 0);
                    // AIsNotNull and AIsNull are both judged from this one comparison against
                    // Hodnota1: not equal to it, and ranked below it.
                    case ColumnsConditionsEnum.AIsNotNull:
                        return (x != 0);
                    case ColumnsConditionsEnum.AIsNull:
                        return (x < 0);
                    case ColumnsConditionsEnum.AIsLargerThanB:
                        return (x > 0);
                    case ColumnsConditionsEnum.AIsLargerOrEquals:
                        return (x >= 0);
                    case ColumnsConditionsEnum.AIsLowerOrEquals:
                        return (x <= 0);
                    // Between is strict at both ends: with Hodnota1 3 and Hodnota2 7, a cell of 5
                    // is inside while 3 and 7 are not. The inverse form is the exact complement,
                    // so it is true for 3 and 7.
                    case ColumnsConditionsEnum.AIsBeetweenConditional:
                    case ColumnsConditionsEnum.AIsBeetweenConditionalInvese:
                        if (cellValue != null)
                        {
                            compareTo2 = Convert.ChangeType(compareTo2, cellValue.GetType());
                        }
                        // This second comparison uses Comparer.Default directly, without the null
                        // handling of MyComparer.
                        int u = Comparer.Default.Compare(cellValue, compareTo2);
                        if (sel == ColumnsConditionsEnum.AIsBeetweenConditional)
                            return (x > 0 && u < 0);
                        else
                            return (x <= 0 || u >= 0);
                }
            }
            catch (Exception)
            {
                // Any conversion or comparison failure counts as the rule not holding.
                return false;
            }

            // Podminka values not handled by the switch reach this line and count as true.
            return true;
        }



        string[] dbReadOnlyColumns;
        /// <summary>
        /// Pole sloupců, které se nemají updatovat
        /// </summary>
        public string[] DBReadOnlyColumns 
        {
            get { return dbReadOnlyColumns; } 
            set { dbReadOnlyColumns = value; } 
        }

        /// <summary>
        /// Exact, case-sensitive match; a null array never matches.
        /// </summary>
        private bool existInArray(string[] pole, string co)
        {
            bool existuje = false;
            if (pole != null)
            {
                foreach (string s in pole)
                {
                    if (s == co)
                    {
                        existuje = true;
                        break;
                    }
                }
            }
            return existuje;
        }



        /// <summary>
        /// Keeps the status bar across the full width at the bottom edge when the control is
        /// resized.
        /// </summary>
        private void AvRWGrid_Resize(object sender, System.EventArgs e)
        {
            StatusBar1.Width = this.Width;
            StatusBar1.Top = this.Height - StatusBar1.Height;
        }

        /// <summary>
        /// A plain click (Ctrl not held) in multi-select mode with nothing selected selects the
        /// current row again, or row 0 when the current number is out of range, through the
        /// CurrentRowNumber setter. The status bar is refreshed on every click.
        /// </summary>
        private void grid_Click(object sender, System.EventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Control) != Keys.Control)
                if (IsMultiSelect && gridView.SelectedRowsCount == 0 && gridView.RowCount > 0)
                {
                    // Musíme refreshnout člověče, ne jo?
                    if (gridView.RowCount > currentRowNumber && currentRowNumber > -1)
                    {
                        CurrentRowNumber = currentRowNumber;
                    }
                    else
                    {
                        CurrentRowNumber = 0;
                    }
                }
            updatujStatusBar();
        }

        #region Methods and events for memory of some settings in gridView
        /// <summary>
        /// Uloží aktuální nastavení gridu do XML
        /// </summary>
        public void SaveOptionToXML()
        {
            // Saves the layout of showable columns as '|'-separated "Field=value" lists under
            // AvSeznamColumnsSettings\RWG<SqlObjectName>: visible index, group index and width.
            // Sort is saved as "Field=direction,SortIndex" with 0 ascending and 1 descending, for
            // example "Kod=0,0|Nazev=1,1".
            string nameComponent = "RWG" + sqlObjectName;
            string path = "AvSeznamColumnsSettings\\" + nameComponent;

            string sortColumnStr = "";
            string visiblecolumnIndex = "";
            string groupcolumnIndex = "";
            string columnswidth = "";
            string groupopen = "";

            for (int i = 0; i < gridView.Columns.Count; i++)
            {
                if ((gridView.Columns[i].Options & ColumnOptions.CanShowed) > 0)
                {
                    string delitko = visiblecolumnIndex.Length > 0 ? "|" : "";
                    visiblecolumnIndex += delitko + gridView.Columns[i].FieldName;
                    visiblecolumnIndex += "=" + gridView.Columns[i].VisibleIndex;
                    groupcolumnIndex += delitko + gridView.Columns[i].FieldName;
                    groupcolumnIndex += "=" + gridView.Columns[i].GroupIndex;
                    columnswidth += delitko + gridView.Columns[i].FieldName;
                    columnswidth += "=" + gridView.Columns[i].Width;
                    if (gridView.Columns[i].SortOrder != DevExpress.Data.ColumnSortOrder.None)
                    {
                        // Only sorted columns are written, so the separator depends on whether the
                        // sort list is still empty.
                        if (sortColumnStr == "") sortColumnStr += gridView.Columns[i].FieldName; else sortColumnStr += delitko + gridView.Columns[i].FieldName;
                        switch (gridView.Columns[i].SortOrder)
                        {
                            case DevExpress.Data.ColumnSortOrder.Ascending:
                                sortColumnStr += "=0," + gridView.Columns[i].SortIndex;
                                break;
                            case DevExpress.Data.ColumnSortOrder.Descending:
                                sortColumnStr += "=1," + gridView.Columns[i].SortIndex;
                                break;
                            default:
                                sortColumnStr += "=-1," + gridView.Columns[i].SortIndex;
                                break;
                        }
                    }
                }
            }
            // Paths and values are collected in parallel arrays and written with a single
            // SetProperty call.
            PoleProSetProperty set = new PoleProSetProperty();
            set.PridejDoPoleProSetProperty(path + "\\ColumnsVisibleIndex", visiblecolumnIndex);
            set.PridejDoPoleProSetProperty(path + "\\ColumnsGroupIndex", groupcolumnIndex);
            set.PridejDoPoleProSetProperty(path + "\\ColumnsSortIndex", sortColumnStr);
            set.PridejDoPoleProSetProperty(path + "\\ColumnsWidth", columnswidth);
            // The GroupOpen entry is always written as an empty string here.
            set.PridejDoPoleProSetProperty(path + "\\GroupOpen", groupopen);
            Object[] poleProSetProperty = set.VratPoleProSetProperty();
            set = null;

            AvClientUserConfigSingl.SetProperty((string[])poleProSetProperty[0], (string[])poleProSetProperty[1]);

        }


        /// <summary>
        /// Načte nastavení z XML
        /// </summary>
        public void ReadOptionFromXML()
        {
            // Restores what SaveOptionToXML stored: visible order, grouping, sort and widths, then
            // expands listed group rows. The first parsing error is reported and the settings
            // after it are not applied. Before that, the control's parent path, such as
            // "frmMain.panel1.grid1", is recorded in the KontrolaPameti description.
            try
            {
                string guidComponentPathForDeveloper;
                try
                {
                    // A failure while building the path is only logged for developers and does not
                    // stop the loading.
                    Control iterator = this.Parent; guidComponentPathForDeveloper = this.Name;
                    while (iterator != null)
                    {
                        guidComponentPathForDeveloper = iterator.Name + "." + guidComponentPathForDeveloper;
                        iterator = iterator.Parent;
                    }
                    CYVETOFramework.KontrolaPameti.ObnovPopisVTabulce(guid, "AvRWGrid | " + sqlObjectName + " | " + guidComponentPathForDeveloper);
                }
                catch (Exception createFocusInfoPathEx)
                {
                    CYVETOErrors.UserErrorsDeveloperOnly(createFocusInfoPathEx);
                }

                string nameComponent = "RWG" + sqlObjectName;
                string path = "AvSeznamColumnsSettings\\" + nameComponent;

                string visiblecolumnIndex = AvClientUserConfigSingl.GetProperty(path + "\\ColumnsVisibleIndex", null);
                string groupcolumnIndex = AvClientUserConfigSingl.GetProperty(path + "\\ColumnsGroupIndex", null);
                string sortColumnStr = AvClientUserConfigSingl.GetProperty(path + "\\ColumnsSortIndex", null);
                string columnswidth = AvClientUserConfigSingl.GetProperty(path + "\\ColumnsWidth", null);
                string groupopen = AvClientUserConfigSingl.GetProperty(path + "\\GroupOpen", null);

                // Visible indexes are applied only to columns that are currently visible, so a
                // saved layout cannot show a column hidden by rights or by the mapping.
                if (visiblecolumnIndex != null)
                {
                    if (visiblecolumnIndex.IndexOf("=") > 0)
                    {
                        string[] strings = visiblecolumnIndex.Split(new char[] { '|' });
                        for (int i = 0; i < strings.Length; i++)
                        {
                            string columnName = strings[i].Substring(0, strings[i].IndexOf("="));
                            // Each entry is split at the first '=': "Kod=2" gives column "Kod" and
                            // index 2; a non-numeric index throws.
                            int columnSort = Convert.ToInt32(strings[i].Substring(strings[i].IndexOf("=") + 1));
                            if (gridView.Columns[columnName] != null)
                                if (gridView.Columns[columnName].VisibleIndex > -1)
                                    gridView.Columns[columnName].VisibleIndex = columnSort;
                        }
                    }
                }

                if (groupcolumnIndex != null)
                {
                    if (groupcolumnIndex.IndexOf("=") > 0)
                    {
                        string[] strings = groupcolumnIndex.Split(new char[] { '|' });
                        for (int i = 0; i < strings.Length; i++)
                        {
                            string columnName = strings[i].Substring(0, strings[i].IndexOf("="));
                            int columnSort = Convert.ToInt32(strings[i].Substring(strings[i].IndexOf("=") + 1));
                            if (gridView.Columns[columnName] != null) gridView.Columns[columnName].GroupIndex = columnSort;
                        }
                    }
                }

                if (sortColumnStr != null)
                {
                    if (sortColumnStr.IndexOf("=") > 0)
                    {
                        string[] strings = sortColumnStr.Split(new char[] { '|' });
                        string a;
                        for (int i = 0; i < strings.Length; i++)
                        {
                            // For each priority i, all entries are scanned and those with saved
                            // SortIndex i are applied, so the columns are sorted in their saved
                            // priority order.
                            for (int u = 0; u < strings.Length; u++)
                            {
                                string columnName = strings[u].Substring(0, strings[u].IndexOf("="));
                                // The number after ',' is the priority, and removing ',' plus that
                                // number leaves "Field=direction". "Nazev=1,0" gives priority 0
                                // and "Nazev=1", which is descending; directions other than 0 and
                                // 1 are ignored.
                                int ord = Convert.ToInt32(strings[u].Substring(strings[u].IndexOf(",") + 1));
                                a = strings[u].Remove(strings[u].IndexOf(","), ord.ToString().Length + 1);
                                int columnSort = Convert.ToInt32(a.Substring(a.IndexOf("=") + 1));

                                if (ord == i)
                                {
                                    if (gridView.Columns[columnName] != null)
                                    {
                                        switch (columnSort)
                                        {
                                            case 0:
                                                gridView.Columns[columnName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                                break;
                                            case 1:
                                                gridView.Columns[columnName].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                if (sortColumnStr != null)
                {
                    if (sortColumnStr.IndexOf("=") > 0)
                    {
                        string[] strings = sortColumnStr.Split(new char[] { '|' });
                        string a;
                        for (int i = 0; i < strings.Length; i++)
                        {
                            for (int u = 0; u < strings.Length; u++)
                            {
                                string columnName = strings[u].Substring(0, strings[u].IndexOf("="));
                                int ord = Convert.ToInt32(strings[u].Substring(strings[u].IndexOf(",") + 1));
                                a = strings[u].Remove(strings[u].IndexOf(","), ord.ToString().Length + 1);
                                int columnSort = Convert.ToInt32(a.Substring(a.IndexOf("=") + 1));

                                if (ord == i)
                                {
                                    if (gridView.Columns[columnName] != null)
                                    {
                                        switch (columnSort)
                                        {
                                            case 0:
                                                gridView.Columns[columnName].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                                                break;
                                            case 1:
                                                gridView.Columns[columnName].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Widths are applied to any column that exists, visible or not.
                if (columnswidth != null)
                {
                    if (columnswidth.IndexOf("=") > 0)
                    {
                        string[] strings = columnswidth.Split(new char[] { '|' });
                        for (int i = 0; i < strings.Length; i++)
                        {
                            string columnName = strings[i].Substring(0, strings[i].IndexOf("="));
                            int columnWidth = Convert.ToInt32(strings[i].Substring(strings[i].IndexOf("=") + 1));
                            if (gridView.Columns[columnName] != null) gridView.Columns[columnName].Width = columnWidth;
                        }
                    }
                }

                if (groupopen != null)
                {
                    string[] strings = groupopen.Split(new char[] { '|' });
                    // Each piece except the last is read as an Int16 row handle and expanded if it
                    // is a group row.
                    for (int i = 0; i < strings.Length - 1; i++)
                    {
                        if (gridView.IsGroupRow(Convert.ToInt16(strings[i].ToString())))
                        {
                            gridView.SetRowExpanded(Convert.ToInt16(strings[i].ToString()), true);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc);
            }

            return;
        }

        #endregion

        /// <summary>
        /// Backing delegate for the DoubleClick event declared below, which this control raises for
        /// double-clicks on the inner grid with itself as sender.
        /// </summary>
        private System.EventHandler doubleClickHandlers;
        public event System.EventHandler DoubleClick
        {
            add
            {
                EventHandler _prev;
                EventHandler _next;
                do
                {
                    _prev = this.doubleClickHandlers;
                    _next = (EventHandler)Delegate.Combine(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandler>(ref doubleClickHandlers, _next, _prev));
            }
            remove
            {
                EventHandler _prev;
                EventHandler _next;
                do
                {
                    _prev = this.doubleClickHandlers;
                    _next = (EventHandler)Delegate.Remove(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandler>(ref doubleClickHandlers, _next, _prev));
            }
        }
        private void grid_DoubleClick(object sender, System.EventArgs e)
        {
            if (doubleClickHandlers!=null) doubleClickHandlers(this, e);
        }

        /// <summary>
        /// Setting order in grid, position in array identify sorting position of column
        /// </summary>
        private void setSortOrder(string[] columns, DevExpress.Data.ColumnSortOrder[] order)
        {
            // columns[i] is sorted by order[i]. With no columns yet, the arrays are kept for
            // SetDataTable to apply; otherwise each column is set at once, and an unknown name is
            // reported without stopping the others.
            if (columns.Length != order.Length) throw new Exception("Delka parametru musi byt stejna!");
            if (gridView.Columns.Count < 1)
            {
                sortColumns = columns;
                sortOrder = order;
                return;
            }
            for (int i = 0; i < columns.Length; i++)
            {
                try
                {
                    gridView.Columns[columns[i]].SortOrder = order[i];
                    
                }
                catch (Exception exsetSortOrder) { CYVETOErrors.UserErrors(exsetSortOrder, Session.Current.ID, Session.Current.LoginName, (PraAgenda)null); }
            }
        }

        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
            // Each element is cast to DevExpress.Data.ColumnSortOrder before the shared logic
            // runs.
            DevExpress.Data.ColumnSortOrder[] sortOrderColumn = new DevExpress.Data.ColumnSortOrder[order.Length];

            for (int i = 0; i < order.Length; i++)
            {
                sortOrderColumn[i] = (DevExpress.Data.ColumnSortOrder)order[i];
            }

            setSortOrder(columns, sortOrderColumn);
        }
        /// <summary>
        /// Odznačí určitý řádek
        /// </summary>
        /// <param name="rowHandle">Číslo řádku</param>
        public void UnselectRow(int rowHandle)
        {
            try
            {
                // Any error from the view is swallowed.
                gridView.UnselectRow(rowHandle);
            }
            catch { }
        }

        [DefaultValue(true)]
        public bool StatusBarVisible
        {
            get { return StatusBar1.Visible; }
            set { StatusBar1.Visible = value; }
        }


        public void ShowSelectedRow()
        {
            try
            {
                // Scrolls the focused row into view; errors are ignored.
                gridView.MakeRowVisible(gridView.FocusedRowHandle, false);
            }
            catch { }
        }

        /// <summary>
        /// Set only through SetAggregateColumns; used when SetDataTable creates columns and by
        /// RowSummary.
        /// </summary>
        string[] aggregateColumnsNames = null;
        /// <summary>
        /// Jména sloupců s (koncovými) sumarizačními pravidly 
        /// </summary>
        public string[] AggregateColumnsNames
        {
            get { return aggregateColumnsNames; }
        }

        SummaryType[] aggregateColumnsFunctions;
        /// <summary>
        /// Pravidla pro dopočítání (koncové výsledky slouepce) 
        /// </summary>
        public SummaryType[] AggregateColumnsFunctions
        {
            get { return aggregateColumnsFunctions; }        
        }

        /// <summary>
        /// Nastavit sloupce pro  DATA AGRGEGATION OPERATION.
        /// </summary>
        public void SetAggregateColumns(string[] names, SummaryType[] functions)
        {
            // The arrays are copied, so later changes to the caller's arrays have no effect. The
            // footer changes only on the next SetDataTable that creates columns.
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
        /// Backing delegate for BylVyvolanRefreshDat, raised at the end of a successful
        /// SetDataTable.
        /// </summary>
        private System.EventHandler refreshDatHandlers;
        public event System.EventHandler BylVyvolanRefreshDat
        {
            add
            {
                EventHandler _prev;
                EventHandler _next;
                do
                {
                    _prev = this.refreshDatHandlers;
                    _next = (EventHandler)Delegate.Combine(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandler>(ref refreshDatHandlers, _next, _prev));
            }
            remove
            {
                EventHandler _prev;
                EventHandler _next;
                do
                {
                    _prev = this.refreshDatHandlers;
                    _next = (EventHandler)Delegate.Remove(_prev, value);
                }
                while (_prev != Interlocked.CompareExchange<EventHandler>(ref refreshDatHandlers, _next, _prev));
            }
        }
        /// <summary>
        /// Pravo controlu RWG
        /// </summary>
        public string GuidProPravo
        {
            get { return guidProPravo; }
            set { guidProPravo = value; }
        }
        /// <summary>
        /// Prefix of every rights key checked by UpravSloupce and parseReadOnlyColumns, joined to
        /// the column part with "_".
        /// </summary>
        private string guidProPravo;
        /// <summary>
        /// Funguje AVIS styl pro SC
        /// </summary>
        public AvisGridStyle[] ColorStyles
        {
            get { return colorStyles; }
            set { colorStyles = value; }
        }
        /// <summary>
        /// Read only when SetDataTable creates columns.
        /// </summary>
        private AvisGridStyle[] colorStyles;
        #endregion

        /// <summary>
        /// Same as SetDataTable(table), so the columns are rebuilt.
        /// </summary>
        public void SetData(DataTable SourceTable)
        {
            SetDataTable(SourceTable);
        }
        #region ISSWDBCommunication Members



        private void columnChanged(object sender, DataColumnChangeEventArgs e)
        {
        }

        #endregion
        private CYVETO.CYVETOFramework.cBaseDataCommunication bdc;
        public CYVETOFramework.cBaseDataCommunication Bdc
        {
            get { return bdc; }
            set { bdc = value; }
        }
        /// <summary>
        /// Because the business object receives a copy, the rows here keep their row states after a
        /// successful save too, so WasChanged still reports true.
        /// </summary>
        public  void SaveNew() 
        {
            try
            {
                if (busObjekt == null) throw new Exception("Vlastnost BusObjekt v AvRwGridu je pri ukladani NULL");
                busObjekt.ClientUlozDataZTabulky(GetDataTable().Copy());
            }
            catch (Exception)
            {
                // If saving fails, the pending edits stay in the grid's table, so the save can be
                // retried; the exception is rethrown. The business object receives a further copy,
                // not the grid's own table.
                throw;
            }
        }
        /// <summary>
        /// Načte řádky ze SQL objektu <see cref="SqlObjectName"/>
        /// </summary>
        /// <param name="id"></param>
        public void Load(string id)
        {
            // The local table shadows the field of the same name; SetDataTable copies it into the
            // field and rebuilds the columns. Errors from the SQL read are rethrown to the caller.
            DataTable source = null;
            try
            {
                source = cBaseDataCommunication.VratTabulkuZSQL(sqlObjectName, Session.Current.ID);
                SetDataTable(source);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
            }
        } 
        #region ISSWObjectMemory Members

        #endregion

        /// <summary>
        /// UpdateCurrentRow posts the focused row's pending edits to the data source when focus
        /// leaves the grid.
        /// </summary>
        private void grid_Leave(object sender, EventArgs e)
        {
             // Pokud uživatel stiskne tab, nevyvolávaly se eventy
             gridView.UpdateCurrentRow(); 
        }

        /// <summary>
        /// resum is true only for editors whose EditorTypeName is "TextEdit", such as the text,
        /// integer and decimal repository items. Checkbox and date editors, and columns with no
        /// ColumnEdit, do not trigger summary updates in ColumnValueChangedFun.
        /// </summary>
        private void gridVieew_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            resum = false;
            if(e.Column.ColumnEdit!=null)
            if (e.Column.ColumnEdit.EditorTypeName == "TextEdit")
                resum = true;
            ColumnValueChangedFun(sender, new AvCellValueChangedEventArgs(e.RowHandle, e.Column.FieldName, e.Value));
        }

        /// <summary>
        /// Selects the text of the newly focused column's active editor when its repository item
        /// currently has one.
        /// </summary>
        private void gridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != null)
                if (e.FocusedColumn.ColumnEdit != null)
                    if (e.FocusedColumn.ColumnEdit.OwnerEdit != null)
                        e.FocusedColumn.ColumnEdit.OwnerEdit.SelectAll();
        }


    }
}
