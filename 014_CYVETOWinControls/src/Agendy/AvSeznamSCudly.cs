/*
 * Hosts a read-only grid, a filter tab strip and a hidden column-caption button, and fills the
 * grid from the IDataSource in objektProLoad. Requery, Requery(int), RequeryBezCount and
 * RefreshDataset load on the calling thread. RequeryVeVlakne and RequeryVeVlakneBezCount first
 * load only the column schema with the where forced to " 1=2 ", then start a worker thread whose
 * table reaches the grid through refreshniVInvoke on the UI thread. The flags veVlakne,
 * probihaNacitaniDat, zapnutoRucne and guidForThread, and the saved PermanentConnection value, are
 * shared by all these paths and put back by their catch and finally blocks. Grid row changes are
 * forwarded to ObjektProSynchronizaci and SynchronizeEvent, and OdstranSiObjekty tears the control
 * down once, aborting any running load.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Prizpusobeni;
using System.Threading.Tasks;


namespace CYVETO.WinControls.Agendy
{
	/// <summary>
	/// Seznam s gridem, filtrem a tlacitky
	/// </summary>
    public class AvSeznamSCudly : Basic.AvUserControl, CYVETO.Sys.Interfaces.IAvSeznamSCudly, CYVETOFramework.IKontrolaPameti, ISeznamSCudlySeVsemaVlastnostmaWin, CYVETO.WinControls.Interfaces.IControl
    {
        #region controly a dalsi promenne
        /// <summary>
        /// Keys are the values of sloupecProPodrizeneRozbalovani for rows whose Visible was true
        /// before a reload. provedZalohuRozbalenychPolozek fills it and OznacZaznamyVisible reads
        /// it after the reload. UpravSeProRozbalSbal and UpravSeProRozpad create it, so the expand
        /// paths need one of them to have run first.
        /// </summary>
        protected System.Collections.Hashtable roRozbalenePolozky;
        /// <summary>
        /// Key of the row that was current before a reload, so Requery and RefreshDataset can
        /// select it again afterwards; it is "" when no row was current.
        /// </summary>
        private string lastValueOfSloupecProPodrizeneRozbalovani;
        private AvISynchronize objektProSynchronizaci;
        public CYVETO.WinControls.Custom.AvROGrid AvROGrid1;
        private AvFilterTabPage avFilterTabPage1;
        private CYVETO.WinControls.Basic.AvButton btnPopiskySloupcu;
        private AvFramesSeznamDetail mainFrame;
        private string uid;
        /// <summary>
        /// Worker thread of the current background load. RequeryVeVlakne, RequeryVeVlakneBezCount
        /// and RefreshDataset create it, and zlikvidujThreadRequery aborts it or drops the
        /// reference.
        /// </summary>
        private System.Threading.Thread threadRequery;
        /// <summary>
        /// Filter text carried into the sub-list filter dialog by VratFilterProPodSeznam and
        /// replaced by what that dialog returns.
        /// </summary>
        private string filterExpression;
        private bool zobrazitFilterPriPrvnimNacteni;
        #endregion
        #region private bool oznamitUkonceniNacitaniDat
        /// <summary>
        /// Set by RequeryVeVlakne just before its worker starts. The finally block of
        /// nactiTabluVeVlakne uses it to switch the loading state off through the UI thread once,
        /// then clears it so a later run does not repeat that.
        /// </summary>
        private bool oznamitUkonceniNacitaniDat = false;
        #endregion
        #region protected CYVETO.WinControls.Filter.frmFilterProGrid frmFilter;
        /// <summary>
        /// Bezi-li choice, pak povede na toto okno
        /// </summary>
        private CYVETO.WinControls.Filter.frmFilterProGrid frmFilter = null;
        #endregion
        #region protected bool SeznamSCudlyProRozpad = false
        /// <summary>
        /// True after UpravSeProRozbalSbal or UpravSeProRozpad. Requery and RefreshDataset then
        /// back up and restore which rows are expanded, apply the Visible filter again and select
        /// the previous row again.
        /// </summary>
        protected bool SeznamSCudlyProRozpad = false;
        #endregion
        #region private string guid = Guid.NewGuid().ToString();
        /// <summary>
        /// Identifies this instance in the memory-check table. NastavFilter and the where builders
        /// also use it as the id of the temporary filter history, and OdstranSiObjekty passes it to
        /// cTempFiltrHistorieDelete.
        /// </summary>
        private string guid = Guid.NewGuid().ToString();
        #endregion
        #region private CYVETO.WinControls.Filter.cDefiniceFiltru definice = new CYVETO.WinControls.Filter.cDefiniceFiltru();
        private CYVETO.WinControls.Filter.cDefiniceFiltru definice = new CYVETO.WinControls.Filter.cDefiniceFiltru();
        #endregion
        #region private bool uzProbehlRequery = false;
        /// <summary>
        /// Becomes true once requeryThread has finished a load, or once RequeryVeVlakne has started
        /// its worker.
        /// </summary>
        private bool uzProbehlRequery = false;
        #endregion
        #region protected string sloupecProPodrizeneRozbalovani = "cisloUctu";
        /// <summary>
        /// Column whose values form the prefix hierarchy used by the expand and collapse methods. A
        /// child row's value starts with its parent's value. UpravSeProRozpad replaces the default.
        /// </summary>
        protected string sloupecProPodrizeneRozbalovani = "cisloUctu";
        #endregion
        #region private System.ComponentModel.Container components = null;
        private System.ComponentModel.Container components = null;
        #endregion
        #region private string loadkeyvalue = null;
        /// <summary>
        /// Key passed to IDataSource.LoadTable through GetTable. Null selects the parameterless
        /// overload.
        /// </summary>
        private string loadkeyvalue = null;
        #endregion
        #region private string nazevNadrizAgendy = "";
        private string nazevNadrizAgendy = "";
        #endregion
        #region private bool hasHandle = false;
        /// <summary>
        /// Tells the worker whether it may call Invoke. It is set when the handle exists or is
        /// created, and cleared when the handle is destroyed.
        /// </summary>
        private bool hasHandle = false;
        #endregion
        #region private bool btnPopiskySloupcuEnabled = true;
        private bool btnPopiskySloupcuEnabled = true;
        #endregion
        #region private bool probehloFirstSynchronize = false;
        /// <summary>
        /// Lets FirstSynchronize notify the listeners only once.
        /// </summary>
        private bool probehloFirstSynchronize = false;
        #endregion
        #region private bool nevyvolavejSynchroEventy = false;
        /// <summary>
        /// While true, OnSynchronize notifies nobody. The PraAgenda constructor sets it, and
        /// FirstSynchronize clears it.
        /// </summary>
        private bool nevyvolavejSynchroEventy = false;
        #endregion
        #region private CYVETO.CYVETOFramework.IDataSource objektProLoad = null;
        private CYVETO.CYVETOFramework.IDataSource objektProLoad = null;
        #endregion
        #region private bool nahoditWorkingOkno = false;
        private bool nahoditWorkingOkno = false;
        #endregion
        #region private bool zapnutoRucne = false;
        /// <summary>
        /// While true, nastavProbihaNacitaniDat ignores every call, so the automatic start and end
        /// of a load cannot change a state switched on by NastavRucneProbihaNacitaniDat.
        /// </summary>
        private bool zapnutoRucne = false;
        #endregion
        #region private bool probihaNacitaniDat = false;
        private bool probihaNacitaniDat = false;
        #endregion
        #region private CYVETO.CYVETOFramework.DBBool puvPermanentConnProVlakno = CYVETO.CYVETOFramework.DBBool.Null;
        /// <summary>
        /// PermanentConnection as it was before a threaded load forced it to false. It stays Null
        /// until the first threaded load, and every exit path writes it back when it is not Null.
        /// </summary>
        private DBBool puvPermanentConnProVlakno = DBBool.Null;
        #endregion
        #region private bool zavolejBeginInvoke = false;
        /// <summary>
        /// Set when the worker finished while the control had no handle.
        /// AvSeznamSCudly_HandleCreated then posts refreshniVInvoke so the loaded table still
        /// reaches the grid.
        /// </summary>
        private bool zavolejBeginInvoke = false;
        #endregion
        #region private bool veVlakne = false;
        /// <summary>
        /// True while loads run on a worker thread. refreshDatasetThread then takes tableProVlakno,
        /// and RefreshDataset and RefreshRow use their background branches. Requery, Requery(int)
        /// and RequeryBezCount set it to false, and an aborting zlikvidujThreadRequery clears it.
        /// </summary>
        private bool veVlakne = false;
        #endregion
        #region private DataTable tableProVlakno = null;
        /// <summary>
        /// Table loaded by the worker and handed to refreshDatasetThread on the UI thread, which
        /// clears it after taking it.
        /// </summary>
        private DataTable tableProVlakno = null;
        #endregion
        #region private int maxCountProVlakno = -1;
        /// <summary>
        /// Row limit for requeryMaxCountThread. A value of -1 loads with no count check, 0 skips
        /// the implicit filter and count entirely, and a positive value is the limit; during the
        /// check it is raised by one.
        /// </summary>
        private int maxCountProVlakno = -1;
        #endregion
        #region private string guidForThread = null;
        /// <summary>
        /// Token of the newest worker run. A run whose token has been replaced, or set to null by
        /// OdstranSiObjekty, throws its result away instead of showing it.
        /// </summary>
        private string guidForThread = null;
        #endregion
        #region private bool promaznoutCTempFiltrHistorie = false;
        /// <summary>
        /// Set when the implicit filter uses the history-where separator, so OdstranSiObjekty
        /// deletes the temporary history rows stored under guid.
        /// </summary>
        private bool promaznoutCTempFiltrHistorie = false;
        #endregion
        #region private bool odstranSiObjektyVolano = false;
        /// <summary>
        /// Set at the start of OdstranSiObjekty. Event handlers, worker code and invoke callbacks
        /// check it and stop working on a control that is being torn down.
        /// </summary>
        private bool odstranSiObjektyVolano = false;
        #endregion
        #region private bool nahravatColumnMapingZXML = true;
        private bool nahravatColumnMapingZXML = true;
        #endregion
        #region private bool nacitatImplicitniFiltr = true;
        private bool nacitatImplicitniFiltr = true;
        #endregion
        #region private string nazevProcProNaplneniTmpHist = "cHistoryShow";
        /// <summary>
        /// Procedure name handed to the filter dialog and to VratSqlWhereSimplDetailHist for
        /// filling the temporary history.
        /// </summary>
        private string nazevProcProNaplneniTmpHist = "cHistoryShow";
        #endregion
        #region private string primaryTableName = null;
        private string primaryTableName = null;
        #endregion
        #region private string primaryTablePrefix = null;
        private string primaryTablePrefix = null;
        #endregion
        #region private int pocetHodin = 0;
        /// <summary>
        /// Nesting depth of nahodHodiny and shodHodiny calls. The cursor returns to default only
        /// when the count drops below one.
        /// </summary>
        private int pocetHodin = 0;
        #endregion
        #region private bool znovuVytvoritSloupcePriRefreshDataset = false;
        private bool znovuVytvoritSloupcePriRefreshDataset = false;
        #endregion
        #region private bool vkladamJaZevnitr = false;
        /// <summary>
        /// True while this class applies captions itself, so ColumnMapping keeps puvodniPublicNames
        /// at the captions first supplied from outside.
        /// </summary>
        private bool vkladamJaZevnitr = false;
        #endregion
        #region private Dictionary<string[], Type> additionalFilterConditions = null;
        /// <summary>
        /// Keys are two-element arrays {uid, publicName} and are compared by reference, so equal
        /// texts never count as duplicate keys.
        /// </summary>
        private Dictionary<string[], Type> additionalFilterConditions = null;
        #endregion
        #region private CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[] sezObjProVyberDefOnly = null;
        private Filter.AvSeznamSCudlyProFilterDefOnly[] sezObjProVyberDefOnly = null;
        #endregion
        #region private int vychoziZalozkaProFiltr = 0;
        /// <summary>
        /// Index of the filter tab that requeryThread selects after a load; 0 leaves the selection
        /// alone.
        /// </summary>
        private int vychoziZalozkaProFiltr = 0;
        #endregion
        #region private string prefixForGuidForXML = null, guidForXML = null;
        /// <summary>
        /// Joined by the GuidForXML getter into the key under which grid layout is saved and read.
        /// </summary>
        private string prefixForGuidForXML = null, guidForXML = null;
        #endregion
        #region private bool allowReadOptionFromXML = true;
        private bool allowReadOptionFromXML = true;
        #endregion
        #region private string[,] polozkyProGridReport = null;
        private string[,] polozkyProGridReport = null;
        #endregion
        #region private bool filterTabPageVisible = true;
        private bool filterTabPageVisible = true;
        #endregion
        #region private System.Windows.Threading.DispatcherTimer tajmr = null;
        /// <summary>
        /// Dispatcher timer whose Tick calls RefreshDataset. SetRefreshInterval creates and stops
        /// it, and SaveOptionToXML and OdstranSiObjekty stop it as well.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer tajmr = null;
        #endregion

        #region vlastnosti a metody predavane gridu
        /// <summary>
        /// 
        /// </summary>
        public CYVETO.WinControls.Filter.frmFilterProGrid FrmFilter
        {
            get { return frmFilter; }
            set { frmFilter = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public new event EventHandler DoubleClick
        {
            // Subscribers are attached to the grid itself, so they get the grid's double clicks
            // rather than clicks on this container.
            add { AvROGrid1.DoubleClick += value; }
            remove { AvROGrid1.DoubleClick -= value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public CYVETO.WinControls.Filter.cDefiniceFiltru Definice
        {
            get { return definice; }
            set { definice = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool UzProbehlRequery
        {
            get { return uzProbehlRequery; }
        }

        public void FixColumn(string column, CYVETO.WinControls.Custom.FixedStyle fstyle)
        {
            AvROGrid1.FixColumn(column, fstyle);
        }

        public void FixColumns(string[] columns, CYVETO.WinControls.Custom.FixedStyle[] fstyles)
        {
            AvROGrid1.FixColumns(columns, fstyles);
        }

        /// <summary>
        /// 
        /// </summary>
        public override string Text
        {
            get
            {
                string text = "";
                // AvROGrid.Text is null until set; the window caption under Mono (X11) must not be null
                if (AvROGrid1 != null)
                    text = AvROGrid1.Text ?? "";
                return text;
            }
            set
            {
                // Stored on both the grid and the base control so that either of them reports the
                // same caption.
                AvROGrid1.Text = value;
                base.Text = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public new void Focus()
        {
            // Setting ActiveControl as well keeps the grid as the focused child when the container
            // gets focus again.
            AvROGrid1.Focus();
            this.ActiveControl = AvROGrid1;
        }

        /// <summary>
        /// 
        /// </summary>
        public AvISynchronize ObjektProSynchronizaci
        {
            get { return objektProSynchronizaci; }
            set { objektProSynchronizaci = value; }
        }

        public void ZrusZebru()
        {
            // Guarded because OdstranSiObjekty sets AvROGrid1 to null.
            if (AvROGrid1 != null)
                AvROGrid1.ZrusZebru();
        }

        public int CurrentRowNumber
        {
            get { return AvROGrid1.CurrentRowNumber; }
            set { AvROGrid1.CurrentRowNumber = value; }
        }

        public DataRow CurrentDataRow
        {
            get { return AvROGrid1.CurrentDataRow; }
        }

        public DataTable GetDataTable()
        {
            // Returns null once OdstranSiObjekty has released the grid.
            if (AvROGrid1 != null)
                return AvROGrid1.GetDataTable();
            else
                return null;
        }

        public void UnselectRow(int rowHandle)
        {
            AvROGrid1.UnselectRow(rowHandle);
        }

        public int SelectRows(string sColumn, string sValue)
        {
            return AvROGrid1.SelectRows(sColumn, sValue);
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            AvROGrid1.SelectRows(sColumn, sValues);
        }

        public void SelectRows(int[] radky)
        {
            AvROGrid1.SelectRows(radky);
        }

        public int[] GetSelectedRowsNumbers()
        {
            return AvROGrid1.GetSelectedRowsNumbers();
        }

        public string[,] GetGridColumns()
        {
            return AvROGrid1.GetGridColumns();
        }

        public string[] GetSummaryItem()
        {
            return AvROGrid1.GetSummaryItem();
        }

        public string GetFilter()
        {
            return AvROGrid1.GetFilter();
        }

        public string GetSort()
        {
            return AvROGrid1.GetSort();
        }

        public string SqlPanelText
        {
            get { return AvROGrid1.SqlPanelText; }
            set { AvROGrid1.SqlPanelText = value; }
        }

        public override void Refresh()
        {
            // Repaints the container first and then the grid.
            base.Refresh();
            AvROGrid1.Refresh();
        }

        public void BeginUpdate()
        {
            // Same as BeginUpdate(false): the grid keeps its data source while updates are
            // suspended.
            AvROGrid1.BeginUpdate(false);
        }

        public void BeginUpdate(bool odeberZdroj)
        {
            AvROGrid1.BeginUpdate(odeberZdroj);
        }

        public void EndUpdate()
        {
            AvROGrid1.EndUpdate();
        }

        public DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            return AvROGrid1.GetSelectedRowsSpojeneSGridem();
        }

        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            AvROGrid1.SetColumnNumericFormat(nazevSloupce, pocetDesetin);
        }

        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            AvROGrid1.SetColumnsNumericFormat(nazvySloupcu, pocetDesetin);
        }

        public void SetSortOrder(string[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order)
        {
            AvROGrid1.SetSortOrder(columns, order);
        }

        public void SetDataTable(DataTable sourceTable)
        {
            AvROGrid1.SetDataTable(sourceTable);
        }

        public void SetDataTable(DataTable sourceTable, bool createColumns)
        {
            AvROGrid1.SetDataTable(sourceTable, createColumns);
        }

        public void SetDataTable(DataView sourceView, bool createColumns)
        {
            AvROGrid1.SetDataTable(sourceView, createColumns);
        }

        public void UpravSloupce()
        {
            AvROGrid1.UpravSloupce();
        }

        public DataTable GetFilteredRows()
        {
            return AvROGrid1.GetFilteredRows();
        }

        public string[,] GetColumnMapping()
        {
            return AvROGrid1.GetColumnMapping();
        }

        public void DruhyRefreshKvuliSumamPodruhe()
        {
            AvROGrid1.druhyRefreshKvuliSumamPodruhe();
        }

        public void StopniTimerOdeberEvent()
        {
            AvROGrid1.StopniTimerOdeberEvent();
        }
        #endregion

        #region rozbalovani a sbalovani polozek
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nacistRozbalene"></param>
        public void UpravSeProRozbalSbal(bool nacistRozbalene)
        {
            // Makes the grid show only rows with the wanted Visible value. For example,
            // nacistRozbalene true gives the filter "Visible = 0" and false gives "Visible = 1".
            // It does not change IDIdentifier or sloupecProPodrizeneRozbalovani.
            SeznamSCudlyProRozpad = true;
            roRozbalenePolozky = new Hashtable();
            AvROGrid1.FiltrujSe("Visible = " + (nacistRozbalene ? 0 : 1));
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sloupecId"></param>
        public virtual void UpravSeProRozpad(string sloupecId)
        {
            // Uses one column both as the grid's row id and as the hierarchy key. It then hides
            // the filter panel, the filter tab page and the grid's own filter, because the Visible
            // filter set by setFiltrProRozpad has to stay in place.
            AvROGrid1.IDIdentifier = sloupecId;
            sloupecProPodrizeneRozbalovani = sloupecId;
            SeznamSCudlyProRozpad = true;
            roRozbalenePolozky = new Hashtable();
            setFiltrProRozpad();
            FilterEnabled = false;
            FilterTabPageVisible = false;
            AvROGrid1.ShowFilterPanel = false;
        }

        protected virtual void setFiltrProRozpad()
        {
            // Virtual so derived lists can show a different subset. Requery and RefreshDataset
            // call it again after every reload, because a reload replaces the grid's filter state.
            AvROGrid1.FiltrujSe("Visible = 1");
        }

        protected DataTable tab
        {
            // Returns the grid's current table, so changes to its rows' Visible column show up
            // after RefreshDataSource.
            get { return AvROGrid1.GetDataTable(); }
        }

        private string getSynthFromDR
        {
            get { return AvROGrid1.CurrentDataRow["synth"].ToString(); }
        }

        protected int getUrovenFromDR
        {
            get
            {
                // Returns -1 when no row is current. The uroven column is read through
                // Convert.ToInt16.
                int uroven = -1;
                if (AvROGrid1.CurrentDataRow != null)
                    uroven = Convert.ToInt16(AvROGrid1.CurrentDataRow["uroven"]);
                return uroven;
            }
        }

        private string getCisloUctuFromDR
        {
            get { return AvROGrid1.CurrentDataRow == null ? null : AvROGrid1.CurrentDataRow[sloupecProPodrizeneRozbalovani].ToString(); }
        }

        protected virtual void rozbalNeboSbal(string cisloUctu, int uroven, bool rozbal)
        {
            // A null key means no current row, and nothing changes. Otherwise only rows exactly
            // one level deeper whose key starts with the parent key are switched. For example, a
            // parent "311" at level 1 shows or hides level-2 rows such as "31101" but leaves
            // level-3 rows alone. Edits are wrapped in BeginUpdate and EndUpdate and followed by
            // RefreshDataSource, so the filter is evaluated once.
            if (cisloUctu != null)
            {
                uroven++;
                AvROGrid1.BeginUpdate();
                foreach (DataRow dr in tab.Rows)
                {
                    string hodnota = dr[sloupecProPodrizeneRozbalovani].ToString();
                    if (Convert.ToInt16(dr["uroven"]) == uroven
                        && hodnota.Length >= cisloUctu.Length
                        && hodnota.Substring(0, 3) == cisloUctu.Substring(0, 3)
                        && hodnota.Substring(0, cisloUctu.Length) == cisloUctu)
                    {
                        dr["Visible"] = rozbal ? 1 : 0;
                    }
                }
                AvROGrid1.EndUpdate();
                AvROGrid1.RefreshDataSource();
            }
        }

        protected virtual void rozbal(string cisloUctu, int uroven)
        {
            rozbalNeboSbal(cisloUctu, uroven, true);
        }

        protected virtual void sbal(string cisloUctu, int uroven)
        {
            rozbalNeboSbal(cisloUctu, uroven, false);
        }

        protected virtual void rozbalNeboSbalVse(string cisloUctu, int uroven, bool rozbal)
        {
            // Same as rozbalNeboSbal, except it matches every deeper level (uroven >= parent + 1).
            // With parent "311" at level 1, rows "31101" at level 2 and "3110101" at level 3 both
            // change.
            if (cisloUctu != null)
            {
                uroven++;
                AvROGrid1.BeginUpdate();
                foreach (DataRow dr in tab.Rows)
                {
                    string hodnota = dr[sloupecProPodrizeneRozbalovani].ToString();
                    if (Convert.ToInt16(dr["uroven"]) >= uroven
                        && hodnota.Substring(0, 3) == cisloUctu.Substring(0, 3)
                        && cisloUctu.Length <= hodnota.Length
                        && hodnota.Substring(0, cisloUctu.Length) == cisloUctu)
                    {
                        dr["Visible"] = rozbal ? 1 : 0;
                    }
                }
                AvROGrid1.EndUpdate();
                AvROGrid1.RefreshDataSource();
            }
        }

        protected virtual void rozbalVse(string cisloUctu, int uroven)
        {
            rozbalNeboSbalVse(cisloUctu, uroven, true);
        }

        protected virtual void sbalVse(string cisloUctu, int uroven)
        {
            rozbalNeboSbalVse(cisloUctu, uroven, false);
        }

        public void RozbalUplneVse()
        {
            // Shows every row regardless of level; no current row is needed.
            AvROGrid1.BeginUpdate();
            foreach (DataRow dr in tab.Rows)
                dr["Visible"] = 1;
            AvROGrid1.EndUpdate();
            AvROGrid1.RefreshDataSource();
        }

        public void SbalUplneVse()
        {
            // Hides every row except the level-0 rows, which stay as they are, so only the top of
            // the hierarchy is left.
            AvROGrid1.BeginUpdate();
            foreach (DataRow dr in tab.Rows)
                if (Convert.ToInt32(dr["uroven"]) != 0)
                    dr["Visible"] = 0;
            AvROGrid1.EndUpdate();
            AvROGrid1.RefreshDataSource();
        }

        public virtual void RozbalVse()
        {
            // Works on the subtree under the current row; with no current row, getCisloUctuFromDR
            // returns null and nothing happens.
            rozbalVse(getCisloUctuFromDR, getUrovenFromDR);
        }

        public virtual void SbalVse()
        {
            sbalVse(getCisloUctuFromDR, getUrovenFromDR);
        }

        public virtual void Rozbal()
        {
            rozbal(getCisloUctuFromDR, getUrovenFromDR);
        }

        public virtual void Sbal()
        {
            sbal(getCisloUctuFromDR, getUrovenFromDR);
        }

        public void RozbalSbalVse()
        {
            // Reads Visible of the current row: if it is true, the whole subtree under that row is
            // collapsed, otherwise it is expanded. Nothing happens without a current row.
            DataRow dr = AvROGrid1.CurrentDataRow;
            if (dr != null)
            {
                if (Convert.ToBoolean(dr["Visible"]))
                    SbalVse();
                else
                    RozbalVse();
            }
        }

        public void RozbalSbalUplneVse()
        {
            // Same test as RozbalSbalVse, but switches the whole table with SbalUplneVse or
            // RozbalUplneVse.
            DataRow dr = AvROGrid1.CurrentDataRow;
            if (dr != null)
            {
                if (Convert.ToBoolean(dr["Visible"]))
                    SbalUplneVse();
                else
                    RozbalUplneVse();
            }
        }

        private void provedZalohuRozbalenychPolozek()
        {
            // Records the current row's key and the key of every visible row. Keys go into a
            // Hashtable through Add, so among visible rows each key must be unique, or Add throws
            // ArgumentException.
            roRozbalenePolozky.Clear();
            if (AvROGrid1.CurrentDataRow != null)
                lastValueOfSloupecProPodrizeneRozbalovani = AvROGrid1.CurrentDataRow[sloupecProPodrizeneRozbalovani].ToString();
            else
                lastValueOfSloupecProPodrizeneRozbalovani = "";

            foreach (DataRow dr in tab.Rows)
            {
                if (Convert.ToBoolean(dr["Visible"]))
                    roRozbalenePolozky.Add(dr[sloupecProPodrizeneRozbalovani], true);
            }
        }

        private void provedObnovuRozbalenychPolozek()
        {
            OznacZaznamyVisible();
        }

        protected virtual void OznacZaznamyVisible()
        {
            // Only sets Visible to 1 for keys found in the backup; every other row keeps the
            // Visible value the reloaded table brought.
            foreach (DataRow dr in tab.Rows)
            {
                if (roRozbalenePolozky.ContainsKey(dr[sloupecProPodrizeneRozbalovani]))
                    dr["Visible"] = 1;
            }
        }
        #endregion

        #region IDIdentifier, LoadKeyValue, FocusedColumnName, FocusedValue
        public string IDIdentifier
        {
            get { return AvROGrid1.IDIdentifier; }
            set { AvROGrid1.IDIdentifier = value; }
        }

        public void NastavViditelnostSumBaru(bool takJak)
        {
            AvROGrid1.NastavViditelnostSumBaru(takJak);
        }

        public string LoadKeyValue
        {
            get { return loadkeyvalue; }
            set { loadkeyvalue = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string FocusedColumnName
        {
            get { return AvROGrid1.FocusedColumnName; }
            set { AvROGrid1.FocusedColumnName = value; }
        }

        public object FocusedValue
        {
            get { return AvROGrid1.FocusedValue; }
        }
        #endregion

        #region konstruktory

        /// <summary>
        /// 
        /// </summary>
        /// <param name="container"></param>
        public AvSeznamSCudly(System.ComponentModel.IContainer container) 
		{
            // Used when the control is placed inside a component container: the container gets it
            // only after InitializeComponent has created the child controls, and myInitComp then
            // links the filter page.
            if (CYVETO.CYVETOFramework.Session.IsClient) CYVETO.Sys.AvTrace.WriteToTrace("Seznam s cudly, Begin initialize ", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            InitializeComponent();
            ///
            /// To jsou nutna volani pro komponentu, ktera je child
            ///
            container.Add(this);

            myInitComp();
            if (CYVETO.CYVETOFramework.Session.IsClient) CYVETO.Sys.AvTrace.WriteToTrace("Seznam s cudly, End initialize ", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
        }

        /// <summary>
        /// Text vkládaný do tabulky features.
        /// Pokud je na něm implicitní operátor '=',pak nemůže obsahovat ':' ani '('
        /// </summary>
        public string GuidProText
        {
            get { return AvROGrid1.GuidProText; }
            set
            {
                // After the grid takes the new text, the caption button is checked again, because
                // the button is shown only when GuidProText is non-empty.
                AvROGrid1.GuidProText = value;
                nastavBtnPopiskySloupcuEnabled();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public string NazevNadrizAgendy
        {
            get { return nazevNadrizAgendy; }
        }

        /// <summary>
        /// Constructor pro VS.NET 2 verze
        /// </summary>
        public AvSeznamSCudly()
        {
            // The designer constructor; with no agenda, synchronization events are not suppressed.
            avSeznamSCudly(null);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ag"></param>
        public AvSeznamSCudly(PraAgenda ag)
        {
            avSeznamSCudly(ag);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="ag"></param>
        private void avSeznamSCudly(PraAgenda ag)
        {
            // Primary table name and prefix are copied before InitializeComponent, and
            // nevyvolavejSynchroEventy is set first, so the grid's RowChange handler wired in
            // InitializeComponent cannot reach listeners until FirstSynchronize runs. After the
            // grid exists, the agenda label, GuidProText, LockChanges and agenda key handling are
            // applied.
            if (ag != null)
            {
                nevyvolavejSynchroEventy = true;
                primaryTableName = ag.PrimaryTableName;
                primaryTablePrefix = ag.PrimaryTablePrefix;
            }

            InitializeComponent();

            if (ag != null)
            {
                AvROGrid1.LockChanges = true;
                nazevNadrizAgendy = ag.Label;
                GuidProText = ag.ID;
                AvROGrid1.OsetrovatKeyDownVAgende = true;
            }

            myInitComp();
        }
        /// <summary>
        /// 
        /// </summary>
        private void myInitComp()
        {
            // With a parent form the handle is taken as existing at once; otherwise hasHandle
            // waits for HandleCreated. In both cases HandleDestroyed clears the flag again, and
            // the instance is registered in the memory table under guid with GuidForXML in its
            // description.
            if (this.ParentForm != null)
                hasHandle = true;
            else
                HandleCreated += new EventHandler(AvSeznamSCudly_HandleCreated);

            HandleDestroyed += new EventHandler(AvTreeViewSCudly_HandleDestroyed);

            // filtr
            avFilterTabPage1.SeznamSCudly = this;

            CYVETOFramework.KontrolaPameti.ZapisObjektDoTabulky(guid, "SeznamSCudly " + GuidForXML);
        }
        /// <summary>
        /// Vrati where podminku. Implicitni filtry apod.
        /// </summary>
        /// <returns></returns>
        public string VratFilterWhere()
        {
            return avFilterTabPage1.VratFilterWhere();
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // OdstranSiObjekty runs before the component cleanup and guards itself with
            // odstranSiObjektyVolano, so an earlier explicit call is not repeated here.
            OdstranSiObjekty();

            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            AvROGrid1 = new global::CYVETO.WinControls.Custom.AvROGrid();
            avFilterTabPage1 = new global::CYVETO.WinControls.Agendy.AvFilterTabPage();
            btnPopiskySloupcu = new global::CYVETO.WinControls.Basic.AvButton();
            SuspendLayout();
            // 
            // AvROGrid1
            // 
            AvROGrid1.CurrentRowNumber = -1;
            AvROGrid1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            AvROGrid1.CheckBoxColumns = null;
            AvROGrid1.IDIdentifier = null;
            AvROGrid1.Location = new global::System.Drawing.Point(0, 24);
            AvROGrid1.Name = "AvROGrid1";
            AvROGrid1.Size = new global::System.Drawing.Size(352, 264);
            AvROGrid1.TabIndex = 1;
            AvROGrid1.SelectionChange += new global::CYVETO.WinControls.Custom.AvROGrid.EventHandlerA(AvROGrid1_SelectionChange);
            AvROGrid1.RowChange += new global::CYVETO.WinControls.Custom.AvROGrid.EventHandlerUID(OnSynchronize);
            AvROGrid1.DoubleClick += new global::System.EventHandler(AvROGrid1_DoubleClick);
            // 
            // avFilterTabPage1
            // 
            avFilterTabPage1.Dock = global::System.Windows.Forms.DockStyle.Top;
            avFilterTabPage1.Name = "avFilterTabPage1";
            avFilterTabPage1.SeznamSCudly = null;
            avFilterTabPage1.Size = new global::System.Drawing.Size(352, 24);
            avFilterTabPage1.TabIndex = 2;
            // 
            // btnPopiskySloupcu
            // 
            btnPopiskySloupcu.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right;
            btnPopiskySloupcu.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            btnPopiskySloupcu.Location = new global::System.Drawing.Point(149, 0);
            btnPopiskySloupcu.Name = "btnPopiskySloupcu";
            btnPopiskySloupcu.Size = new global::System.Drawing.Size(112, 24);
            btnPopiskySloupcu.TabIndex = 3;
            btnPopiskySloupcu.Text = "Popisky sloupc\u016F";
            btnPopiskySloupcu.Visible = false;
            btnPopiskySloupcu.Enabled = false;
            btnPopiskySloupcu.Click += new global::System.EventHandler(btnPopiskySloupcu_Click);
            // 
            // AvSeznamSCudly
            // 
            Controls.AddRange(new global::System.Windows.Forms.Control[] { btnPopiskySloupcu, AvROGrid1, avFilterTabPage1 });
            Name = "AvSeznamSCudly";
            Size = new global::System.Drawing.Size(352, 288);
            ResumeLayout(false);

        }
        #endregion
        #endregion
        #region private void AvTrace_ZmenaUserTypeEvent_AvSeznamSCudly(object sender, EventArgs e)
        private void AvTrace_ZmenaUserTypeEvent_AvSeznamSCudly(object sender, EventArgs e)
        {
            // Runs when the user type changes, because the caption button is visible only for some
            // user types.
            nastavBtnPopiskySloupcuEnabled();
        }
        #endregion
        #region public bool BtnPopiskySloupcuEnabled { get, set }
        /// <summary>
        /// 
        /// </summary>
        public bool BtnPopiskySloupcuEnabled
        {
            get { return this.btnPopiskySloupcuEnabled; }
            set
            {
                // The stored flag ends up equal to value. nastavBtnPopiskySloupcuEnabledVeVlakne
                // still requires a column mapping and a non-empty GuidProText before it shows the
                // button.
                bool nastavit = value;

                if (value == true)
                {
                    if (this.AvROGrid1.GetColumnMapping() != null &&
                        this.GuidProText != null && this.GuidProText != "")
                        nastavit = true;
                }

                this.btnPopiskySloupcuEnabled = nastavit;

                nastavBtnPopiskySloupcuEnabled();
            }
        }
        #endregion
        #region public void SmazNastaveniZXml() a Requery()
        /// <summary>
        /// 
        /// </summary>
        public void SmazNastaveniZXml()
        {
            // Deletes the grid layout saved under GuidForXML, then reloads in the same mode as the
            // last load, on a worker if veVlakne is set, so the default layout is applied again.
            AvROGrid1.SmazNastaveniZXml(GuidForXML);
            if (veVlakne)
				RequeryVeVlakne();
            else
				Requery();
        }
        #endregion

        // formulari
        #region private void btnPopiskySloupcu_Click(object sender, EventArgs e)
        private void btnPopiskySloupcu_Click(object sender, EventArgs e)
        {
            // Ignored once teardown has started. Errors writing the captions file are shown as
            // messages and any other exception goes to the error handler, so the click never
            // propagates an exception.
            if (!odstranSiObjektyVolano)
            {
                try
                {
                    // ulozim nove texty
                    frmPopiskySloupcu frm = new frmPopiskySloupcu();
                    // Column mapping rows are read as {dataset name, caption, permission guid};
                    // without a mapping the else branch only shows a message.
                    string[,] cm = AvROGrid1.GetColumnMapping();
                    if (cm != null)
                    {
                        // The three mapping columns are split into parallel arrays of equal
                        // length, so index i refers to the same column in all three.
                        string[] dataSetNames = new string[cm.GetLength(0)];
                        string[] publicNames = new string[cm.GetLength(0)];
                        string[] guidsProPravo = new string[cm.GetLength(0)];
                        for (int i = 0; i < dataSetNames.Length; i++)
                            dataSetNames[i] = cm[i, 0];
                        for (int i = 0; i < publicNames.Length; i++)
                            publicNames[i] = cm[i, 1];
                        for (int i = 0; i < guidsProPravo.Length; i++)
                            guidsProPravo[i] = cm[i, 2];

                        // The dialog gets the current captions and the captions first supplied to
                        // ColumnMapping, which are the values the user can return to.
                        frm.VytvorTextBoxy(dataSetNames, publicNames, puvodniPublicNames);

                        if (frm.ShowAsDialog() == DialogResult.OK)
                        {
                            string[] nove = frm.NovePublicNames;

                            // zmeneny becomes true when any new caption differs from the current
                            // one. zmenenyDoTovarnichNazvu stays true only if every new caption
                            // equals the one in puvodniPublicNames. For example, with current
                            // {"A","Y"}, original {"A","B"} and new {"A","B"}, both are true. In
                            // that case the saved captions are deleted.
                            bool zmeneny = false;
                            bool zmenenyDoTovarnichNazvu = true;

                            int i2 = 0;
                            foreach (String s in publicNames)
                            {
                                if (s != nove[i2])
                                    zmeneny = true;

                                i2++;
                            }

                            i2 = 0;
                            foreach (String s in puvodniPublicNames)
                            {
                                if (s != nove[i2])
                                    zmenenyDoTovarnichNazvu = false;

                                i2++;
                            }

                            // pokud se vrací do tovární podoby, tak se kompletní záznam vymaže
                            if (zmenenyDoTovarnichNazvu)
                            {
                                // Deletes the saved captions, then applies the original ones with
                                // vkladamJaZevnitr set so puvodniPublicNames is not replaced. This
                                // branch also runs when nothing changed but the captions already
                                // equal the originals.
                                Texty.SmazPopiskySloupcuProAgendu(GuidProText);

                                vkladamJaZevnitr = true;
                                ColumnMapping(dataSetNames, puvodniPublicNames, guidsProPravo);
                                vkladamJaZevnitr = false;

                                // The columns are rebuilt and the saved layout read again, so
                                // width and order survive the caption change.
                                AvROGrid1.UpravSloupce();
                                AvROGrid1.ReadOptionFromXML(GuidForXML);
                            }

                            if (zmeneny && !zmenenyDoTovarnichNazvu)
                            {
                                // Saves only captions that differ and are not the originals. For
                                // example, new {"A","X"} against original {"A","B"} is stored and
                                // applied.
                                Texty.SavePopiskySloupcu(GuidProText, dataSetNames, nove);

                                vkladamJaZevnitr = true;
                                ColumnMapping(dataSetNames, nove, guidsProPravo);
                                vkladamJaZevnitr = false;

                                AvROGrid1.UpravSloupce();
                                AvROGrid1.ReadOptionFromXML(GuidForXML);
                            }
                        }

                    }
                    else
                        AvMessageBox.Show("V tomto seznamu nejsou sloupce předdefinovány,\n\rtudíž není možné měnit jejich popisky.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                catch (System.IO.IOException)
                {
                    AvMessageBox.Show("Soubor 'texty.xml' nelze zapsat: Přístup byl odepřen.\n\r\n\rOvěřte, zda disk není zaplněn nebo zda soubor není právě používán.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                catch (UnauthorizedAccessException)
                {
                    AvMessageBox.Show("Soubor 'texty.xml' nelze zapsat: Přístup byl odepřen.\n\r\n\rOvěřte, zda disk není chráněn proti zápisu a zda máte právo pro zápis.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                catch (Exception f)
                {
                    CYVETOFramework.CYVETOErrors.UserErrors(f, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                }
            }
        }
        #endregion
        #region public event EventHandlerAA SelectionChange

        /// <summary>
        /// 
        /// </summary>
        public event EventHandlerAA SelectionChange;
        /// <summary>
        /// 
        /// </summary>
        /// <param name="Pocet"></param>
        public void AvROGrid1_SelectionChange(int Pocet)
        {
            // Nothing is forwarded during teardown. A count of zero is passed on only when no row
            // is current, so a zero count while a row is still current does not reach subscribers.
            if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
                if (SelectionChange != null)
                {
                    if (Pocet > 0 || AvROGrid1.CurrentRowNumber == -1)
                    {
                        SelectionChange(Pocet);
                    }
                }
        }

        #endregion

        //framesy

        #region public AvFramesSeznamDetail MainFrame { get; set; } 
        /// <summary>
        /// 
        /// </summary>
        public AvFramesSeznamDetail MainFrame
        {
            get { return mainFrame; }
            set { mainFrame = value; }
        }
        #endregion
        #region public void SetEnableOnMenuItem(string UID, bool enable)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="enable"></param>
        public void SetEnableOnMenuItem(string UID, bool enable)
        {
            // Does nothing unless both this list's UID and the main frame are set, because the
            // frame finds the menu item by both ids.
            if (this.UID != null && mainFrame != null)
                mainFrame.SetEnableOnMenuItem(this.UID, UID, enable);
        }
        #endregion
        #region public string UID { get, set }
        /// <summary>
        /// 
        /// </summary>
        public string UID
        {
            get { return uid; }
            set { uid = value; }
        }
        #endregion
        #region public event SynchronizeDelegate SynchronizeEvent { add remove }
        /// <summary>
        /// 
        /// </summary>
        public event SynchronizeDelegate SynchronizeEvent = null;
        /// <summary>
        /// 
        /// </summary>
        public void FirstSynchronize()
        {
            // Runs at most once. It is skipped, without setting the flag, while the current row is
            // detached, so a later call can try again. Clearing nevyvolavejSynchroEventy before
            // OnSynchronize lets the first notification through, and any pending grid row-change
            // request is dropped first.
            if (!probehloFirstSynchronize)
            {
                if (AvROGrid1.CurrentDataRow == null || AvROGrid1.CurrentDataRow.RowState != DataRowState.Detached)
                {
                    AvROGrid1.zrusPozadavekNaRowChange();

                    string id = null;
                    // The id is read only when the current row's table has the IDIdentifier
                    // column; otherwise listeners get a null id with the row.
                    if (AvROGrid1.CurrentDataRow != null)
                        if (AvROGrid1.CurrentDataRow.Table.Columns.Contains(IDIdentifier))
                            id = AvROGrid1.CurrentDataRow[IDIdentifier].ToString();

                    nevyvolavejSynchroEventy = false;

                    OnSynchronize(id, AvROGrid1.CurrentDataRow);
                    probehloFirstSynchronize = true;
                }
            }
        }
        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(false)]
        public bool NevyvolavejSynchroEventy
        {
            get { return nevyvolavejSynchroEventy; }
            set { nevyvolavejSynchroEventy = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="UID"></param>
        /// <param name="dr"></param>
        public void OnSynchronize(string UID, DataRow dr)
        {
            // ObjektProSynchronizaci is notified before SynchronizeEvent, and each call is
            // bracketed by BeginAction and EndAction in the optimization log. Nothing is sent
            // while suppressed or during teardown.
            if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
            {
                if (!nevyvolavejSynchroEventy)
                {
                    Guid akcGuid;
                    if (ObjektProSynchronizaci != null)
                    {
                        akcGuid = Sys.CYVETOOptimalizationLog.BeginAction(this, "ObjektProSynchronizaci.Synchronize", String.Format("ObjektProSynchronizaci.Synchronize"), Sys.CYVETOOptimalizationLog.ActionTypeEnum.Other);
                        ObjektProSynchronizaci.Synchronize(UID, dr);
                        Sys.CYVETOOptimalizationLog.EndAction(akcGuid);
                    }
                    if (SynchronizeEvent != null)
                    {
                        akcGuid = Sys.CYVETOOptimalizationLog.BeginAction(this, "SynchronizeEvent", String.Format("SynchronizeEvent"), Sys.CYVETOOptimalizationLog.ActionTypeEnum.Other);
                        SynchronizeEvent(UID, dr);
                        Sys.CYVETOOptimalizationLog.EndAction(akcGuid);
                    }
                }
            }
        }
        #endregion

        //load

        #region public IDataSource ObjektProLoad { get, set }
        /// <summary>
        /// 
        /// </summary>
        [DefaultValue(null)]
        public CYVETO.CYVETOFramework.IDataSource ObjektProLoad
        {
            get { return objektProLoad; }
            set
            {
                // Setting a source also sets the grid's permission guid, sets guidForXML to the
                // SQL object name when it was empty, and sets the source's session id when it has
                // none. A null source only clears the field.
                objektProLoad = value;
                if (objektProLoad != null)
                {
                    AvROGrid1.GuidProPravo = ObjektProLoad.SQLObjectName;

                    //Pokud nebude guidForXML zadany - bude to sqlObjectName
                    if (guidForXML == null || guidForXML.Length == 0)
                        guidForXML = ObjektProLoad.SQLObjectName;

                    if (objektProLoad.SessionId.IsNull)
                        objektProLoad.SessionId = Session.Current.ID;


                    //slouzi pro nalezeni chyby v Trace v Debug agende
                    try
                    {
                        //findParent
                        Control tmpControl = this.Parent;
                        // Builds the dotted path from the outermost parent down to this control.
                        // For example, a list named "seznam" in "panel1" on "Form1" gives
                        // "Form1.panel1.seznam", which is stored as the memory-table description.
                        string fullTmpControlName = this.Name;

                        while (tmpControl != null)
                        {
                            fullTmpControlName = tmpControl.Name + "." + fullTmpControlName;
                            tmpControl = tmpControl.Parent;
                        }
                        CYVETO.CYVETOFramework.KontrolaPameti.ObnovPopisVTabulce(guid, "AvSeznamSCudly | " + guidForXML + " | " + fullTmpControlName);
                    }
                    catch (Exception ex)
                    {
                        if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                            CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                    }
                }
            }
        }
        #endregion
        #region public static DataTable GetTable(IDataSource seznam, string loadKeyVal)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="seznam"></param>
        /// <param name="loadKeyVal"></param>
        /// <returns></returns>
        public static DataTable GetTable(IDataSource seznam, string loadKeyVal)
        {
            DataTable tabulka = null;
            //remoting nezvlada null jako parametr
            if (loadKeyVal != null)
                tabulka = seznam.LoadTable(loadKeyVal);
            else
                tabulka = seznam.LoadTable();

            return tabulka;
        }
        #endregion
        #region private void nastavBtnPopiskySloupcuEnabled()
        /// <summary>
        /// 
        /// </summary>
        private void nastavBtnPopiskySloupcuEnabled()
        {
            // Without a handle nothing changes; the button is checked again on later calls such as
            // those from nastavProbihaNacitaniDat. AvInvoke moves the work to the UI thread, so
            // worker code can call this.
            if (this.IsHandleCreated)
            {
                CYVETO.CYVETOFramework.EmptyDelegate dlg = new EmptyDelegate(nastavBtnPopiskySloupcuEnabledVeVlakne);

                AvInvoke(dlg);
            }
        }
        #endregion
        #region private void nastavBtnPopiskySloupcuEnabledVeVlakne()
        private void nastavBtnPopiskySloupcuEnabledVeVlakne()
        {
            try
            {
                if (this.btnPopiskySloupcu != null)
                {
                    // The button is shown only to the Torlano and Developer user types, when a
                    // column mapping and GuidProText exist, the flag allows it and captions are
                    // loaded from XML. It is disabled while data are loading.
                    if ((CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Torlano || CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                        && AvROGrid1 != null &&
                    AvROGrid1.GetColumnMapping() != null &&
                    GuidProText != null && GuidProText != "" && this.btnPopiskySloupcuEnabled &&
                    NahravatColumnMapingZXML)
                    {
                        this.btnPopiskySloupcu.Enabled = !probihaNacitaniDat;
                        this.btnPopiskySloupcu.Visible = true;
                    }
                    else
                    {
                        this.btnPopiskySloupcu.Enabled = false;
                        this.btnPopiskySloupcu.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }
        #endregion
        #region public bool NahoditWorkingOkno { get, set }
        /// <summary>
        /// 
        /// </summary>
        public bool NahoditWorkingOkno
        {
            get { return nahoditWorkingOkno; }
            set { nahoditWorkingOkno = value; }
        }
        #endregion
        #region public void RequeryVeVlakne()
        /// <summary>
        /// Nahraje tabulku v samostatném vlákně.
        /// </summary>
        public void RequeryVeVlakne() { RequeryVeVlakne(-1); }
        #endregion
        private void setAkceptTestWhere()
        {
            // Only for the Virus user type, and only when the list is not hosted in a MainFrame:
            // the where of the load source is replaced by one built from the test protocol's
            // selection criteria. An empty criteria text leaves the where unchanged.
            if (Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Virus)
            {
                bool naMenu = false; 
                
                if (MainFrame != null)
                    naMenu = true;

                if (!naMenu)
                {
                    CYVETO.LanbeVan.GlobalniCiselniky.cSVTestProtokolDetail objProtokol = AkceptTestUtilsSingl_Proxy.GetTestAgenda(Session.Current.ID);

                    if (objProtokol != null && !String.IsNullOrEmpty(objProtokol.VyberovaKriteria.ToString()))
                    {
                        CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parametry = new CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters();
                        string where = "";

                        CYVETO.LanbeVan.GlobalniCiselniky.AkceptTestUtils.GetParametrsForFilter(objProtokol.VyberovaKriteria.ToString(), ref parametry, ref where);

                        objektProLoad.Where = where;
                    }
                }
            }
        }

        /// <summary>
        /// Nahraje tabulku v samostatném vlákně
        /// </summary>
        public void RequeryVeVlakne(int maxCount)
        {
            // When threaded loading is off, or the user type is Klient or Virus, the load runs
            // synchronously and maxCount is ignored.
            if (!Sys.AvTrace.PovolitRequeryVeVlakne ||
                Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Klient ||
                Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Virus) 
            {
                setAkceptTestWhere();

                this.Requery();
                return;
            }

            string spadni = null;
            if (nahoditWorkingOkno)
            {
                string sqlObjectNameInfo = "Právě se načítají data.";

                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                    sqlObjectNameInfo += " (" + objektProLoad.SQLObjectName.ToString() + ")";

                spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(sqlObjectNameInfo);
            }

            try
            {
                nastavProbihaNacitaniDat(true, null);

                // PermanentConnection is saved and switched off for the worker; every failure path
                // and refreshniVInvoke write the saved value back.
                puvPermanentConnProVlakno = (DBBool)objektProLoad.PermanentConnection;
                objektProLoad.PermanentConnection = false;

                veVlakne = true;

                // Values below -1 are clamped. For example, -5 becomes -1 and loads everything
                // with no count check, while 0 or more goes through requeryMaxCountThread.
                if (maxCount < -1)
                    maxCount = -1;
                maxCountProVlakno = maxCount;

                string puvWhere = objektProLoad.Where;
                objektProLoad.Where = " 1=2 ";

                Utils.Utils.AvApplicationDoEvents();
                // Loads once on the calling thread with the where forced to " 1=2 ", so the grid
                // gets its column schema with no rows before the background thread fetches the
                // real data; the original where is put back right after, also when it throws.
                try
                {
                    requeryThread();
                }
                finally
                {
                    objektProLoad.Where = puvWhere;
                }

                Utils.Utils.AvApplicationDoEvents();

                //vlakno se muze dotat pouze na ty casti, ke kterym nesaha runtime. Pokud bychom chteli refreshnout
                //nejaky control. Je nutno volat pres invoke
                oznamitUkonceniNacitaniDat = true;
                // The worker either runs the implicit filter and count logic, or loads the table
                // straight away.
                if (maxCountProVlakno > -1)
                    threadRequery = new System.Threading.Thread(new System.Threading.ThreadStart(requeryMaxCountThread));
                else
                    threadRequery = new System.Threading.Thread(new System.Threading.ThreadStart(nactiTabluVeVlakne));

                // The worker runs in a single-threaded apartment, which the filter dialogs it may
                // open from requeryMaxCountThread need.
                threadRequery.SetApartmentState(System.Threading.ApartmentState.STA);
                threadRequery.Start();
                uzProbehlRequery = true;
            }
            catch (Exception ex)
            {
                // If anything before the worker start throws, the connection setting and loading
                // state are restored here, because no worker will do it.
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDat(false, null);

                CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
            finally
            {
                // The waiting window is closed as soon as the worker has been started; the end of
                // loading is shown through the loading state instead.
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);
            }
        }
        #region public void NastavRucneProbihaNacitaniDat(bool probiha, string text)
        /// <summary>
        /// Nastaví zapnuto ručně a vypne zašednutí. 
        /// Pokud je nastaveno zapnuto ručně, automatika nevypne probíhání načítání dat.
        /// Slouží k přidání funkčnosti ke stávajícímu programu.
        /// </summary>
        /// <param name="probiha"></param>
        /// <param name="text"></param>
        public void NastavRucneProbihaNacitaniDat(bool probiha, string text)
        {
            // Clearing the flag first lets this call through nastavProbihaNacitaniDat. Setting it
            // to probiha afterwards blocks automatic changes. For example, (true, "x") shows
            // loading until a later (false, ...) call.
            zapnutoRucne = false;
            nastavProbihaNacitaniDat(probiha, text);
            zapnutoRucne = probiha;
        }
        #endregion
        #region implementace ISeznamSCudlySeVsemaVlastnostmaWin - PodporujeProbihaNacitaniDatEvent,  ProbihaNacitaniDatEvent, AfterProbihaNacitaniDatEvent
        /// <summary>
        /// 
        /// </summary>
        public bool PodporujeProbihaNacitaniDatEvent
        {
            get { return true; }
        }
        /// <summary>
        /// 
        /// </summary>
        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent = null;
        /// <summary>
        /// 
        /// </summary>
        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent = null;
        #endregion
        #region private void nastavProbihaNacitaniDatVInvoke(bool probiha, string text)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="probiha"></param>
        private void nastavProbihaNacitaniDatVInvoke(bool probiha, string text)
        {
            // Worker code calls this version so the cursor, button and events are changed on the
            // UI thread through AvInvoke.
            AvInvoke(new BoolStringDelegate(nastavProbihaNacitaniDat), new object[] { probiha, text });
        }
        #endregion
        #region private void nastavProbihaNacitaniDat(bool probiha, string text) + public bool ProbihaNacitaniDat { get }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="probiha"></param>
        private void nastavProbihaNacitaniDat(bool probiha, string text)
        {
            try
            {
                // A new load clears zavolejBeginInvoke, so a result still waiting for a handle
                // from an earlier run is not posted.
                if (!zapnutoRucne)
                {
                    if (probiha)
                        zavolejBeginInvoke = false;
                    probihaNacitaniDat = probiha;
                    if (probiha)
                        nahodHodiny(Cursors.AppStarting);
                    else
                        shodHodiny();

                    nastavBtnPopiskySloupcuEnabled();

                    // The filter tab strip is disabled during a load so no new filter can start a
                    // second load. DoEvents repaints before the listeners run.
                    this.avFilterTabPage1.Enabled = !probiha;
                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                    // ProbihaNacitaniDatEvent is raised before AfterProbihaNacitaniDatEvent, with
                    // DoEvents between them. Both get uid, the state and the text.
                    if (ProbihaNacitaniDatEvent != null)
                        ProbihaNacitaniDatEvent(uid, probiha, text);
                    if (AfterProbihaNacitaniDatEvent != null)
                    {
                        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                        AfterProbihaNacitaniDatEvent(uid, probiha, text);
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool ProbihaNacitaniDat
        {
            get { return probihaNacitaniDat; }
        }
        #endregion
        #region private void nactiTabluVeVlakne()
        /// <summary>
        /// nemuze cist z prostoru hal. Nemuzu zde volat Invoke
        /// </summary>
        private void nactiTabluVeVlakne()
        {
            if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
            {
                // Each run gets a fresh token; a newer run or teardown replaces guidForThread
                // while this run is still loading.
                string guid = System.Guid.NewGuid().ToString().ToLower();
                this.guidForThread = guid;
                try
                {
                    Utils.Utils.AvApplicationDoEvents();

                    if (!odstranSiObjektyVolano)
                        tableProVlakno = GetTable(objektProLoad, loadkeyvalue);

                    // A stale run throws InvisibleException. The catch below sees that the token
                    // differs and skips every side effect, so only the newest run updates the
                    // grid.
                    if (this.guidForThread != guid)
                        throw new CYVETO.CYVETOFramework.Exceptions.InvisibleException();

                    if (veVlakne && !odstranSiObjektyVolano)
                    {
                        // With a handle, the table is applied synchronously on the UI thread
                        // through Invoke. Without one, zavolejBeginInvoke makes HandleCreated post
                        // the refresh later.
                        if (hasHandle)
                        {
                            zavolejBeginInvoke = false;
                            this.Invoke(new EventHandler(refreshniVInvoke));
                        }
                        else
                        {
                            zavolejBeginInvoke = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An abort from zlikvidujThreadRequery is reset so the thread can leave the
                    // catch normally.
                    if (ex is System.Threading.ThreadAbortException)
                        CYVETO.Sys.SharedFramework.ResetAbort();

                    // Only the newest run restores the connection setting and the loading state.
                    // InvalidOperationException and aborts are not reported.
                    if (this.guidForThread == guid)
                    {
                        if (!puvPermanentConnProVlakno.IsNull)
                            objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                        nastavProbihaNacitaniDatVInvoke(false, null);
                        if (!(ex is System.InvalidOperationException)
                            && !(ex is System.Threading.ThreadAbortException)
                            )
                            CYVETOErrors.UserErrors(ex);
                    }
                }
                finally
                {
                    // Turns the loading state off once through the UI thread for runs started by
                    // RequeryVeVlakne.
                    if (veVlakne && oznamitUkonceniNacitaniDat)
                    {
                        nastavProbihaNacitaniDatVInvoke(false, null);
                        oznamitUkonceniNacitaniDat = false;
                    }
                }
            }
        }
        #endregion
        #region private void AvTreeViewSCudly_HandleDestroyed(object sender, EventArgs e)
        private void AvTreeViewSCudly_HandleDestroyed(object sender, EventArgs e)
        {
            hasHandle = false;
        }
        #endregion
        #region private void AvSeznamSCudly_HandleCreated(object sender, EventArgs e)
        private void AvSeznamSCudly_HandleCreated(object sender, EventArgs e)
        {
            // If the worker finished before the handle existed, its refresh is posted now with
            // BeginInvoke.
            if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
            {
                hasHandle = true;
                if (zavolejBeginInvoke)
                    this.BeginInvoke(new EventHandler(refreshniVInvoke));
            }
        }
        #endregion
        #region private void refreshniVInvoke(object sender, EventArgs e)

        /// <summary>
        /// Refresh podminka pro vlakno
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refreshniVInvoke(object sender, EventArgs e)
        {
            // Runs on the UI thread and applies the worker's table. The finally block restores
            // PermanentConnection and the loading state whether or not the refresh throws.
            if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
            {
                try
                {
                    if (veVlakne)
                        refreshDatasetThread();
                }
                catch (Exception ex)
                {
                    if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
                        CYVETOErrors.UserErrors(ex);
                }
                finally
                {
                    if (!puvPermanentConnProVlakno.IsNull)
                        objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();

                    nastavProbihaNacitaniDat(false, null);

                    // Passing false clears the thread's table and limit and drops the thread
                    // reference only when the thread has already ended; a thread still alive is
                    // neither aborted nor forgotten.
                    this.zlikvidujThreadRequery(false);

                }
            }
        }

        #endregion
        #region private void zlikvidujThreadRequery(bool abort)
        private void zlikvidujThreadRequery(bool abort)
        {
            try
            {
                // Aborting also clears veVlakne, so later refreshes use the synchronous path.
                if (abort)
                    veVlakne = false;

                tableProVlakno = null;
                maxCountProVlakno = -1;
                if (this.threadRequery != null)
                {
                    // Without abort, a live thread is left running and its reference is kept.
                    if (abort || !this.threadRequery.IsAlive)
                    {
                        if (abort)
                        {
                            try
                            {
                                if (this.objektProLoad != null && this.objektProLoad.SQLObjectName != null && this.objektProLoad.SQLObjectName != "")
                                {
                                    string display = "";
                                    if (!CYVETO.CYVETOFramework.Session.Current.LoginName.IsNull)
                                        display += "[" + CYVETO.CYVETOFramework.Session.Current.LoginName.ToString() + "] ";
                                    if (!CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.IsNull)
											display += CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.ToString();

                                    // Before the abort, the data store is asked to kill the
                                    // process "dsp_<SQLObjectName>_select". For example, the
                                    // object "faktury" gives "dsp_faktury_select". The login name
                                    // in brackets and the employee name are passed as the display
                                    // text. Failures here are reported and the abort still goes
                                    // on.
                                    CYVETO.CYVETOFramework.CYVETODataCommunication.KillProcessInDataStore("dsp_" + this.objektProLoad.SQLObjectName + "_select", display, CYVETO.CYVETOFramework.Session.Current.ID, false, false);
                                }
                            }
                            catch (Exception ex)
                            {
                                CYVETOErrors.UserErrors(ex);
                            }
                        }

                        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                        if (this.threadRequery != null)
                        {
                            // Waits at most 2000 ms for the aborted thread unless it is already
                            // stopped, then forgets it either way.
                            this.threadRequery.Abort();
                            if (this.threadRequery.ThreadState != System.Threading.ThreadState.Stopped)
                                this.threadRequery.Join(2000);//Na maximalne 2s
                        }

                        this.threadRequery = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
        }
        #endregion
        #region public override void OdstranSiObjekty()
        /// <summary>
        /// 
        /// </summary>
        public override void OdstranSiObjekty()
        {
            if (!odstranSiObjektyVolano)
            {
                // The flag is set first, so this runs only once, and a running worker or pending
                // invoke sees it and stops touching the control.
                odstranSiObjektyVolano = true;

                try
                {
                    this.HandleCreated -= new EventHandler(AvSeznamSCudly_HandleCreated);
                    this.HandleDestroyed -= new EventHandler(AvTreeViewSCudly_HandleDestroyed);
                }
                catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }

                // Clearing the token makes a worker that is still loading throw its result away.
                guidForThread = null;

                if (promaznoutCTempFiltrHistorie)
                {
                    try
                    {
                        CYVETO.CYVETOFramework.cBaseDataCommunication.VratTabulkuZSQL(guid, "cTempFiltrHistorieDelete", CYVETO.CYVETOFramework.Session.Current.ID);
                        promaznoutCTempFiltrHistorie = false;
                    }
                    catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
                }

                try
                {
                    if (this.SynchronizeEvent != null)
                    {
                    	// Each subscriber is removed one by one so listeners hold no reference to
                    	// this control after teardown.
                    	foreach (var d in SynchronizeEvent.GetInvocationList())
                    		this.SynchronizeEvent -= (SynchronizeDelegate)d;
                    }

                    if (ProbihaNacitaniDatEvent != null)
                    {
                    	foreach (ProbihaNacitaniDatDelegate d in ProbihaNacitaniDatEvent.GetInvocationList())
							this.ProbihaNacitaniDatEvent -= d;
                    }
                    if (AfterProbihaNacitaniDatEvent != null)
					{
						foreach (ProbihaNacitaniDatDelegate d in AfterProbihaNacitaniDatEvent.GetInvocationList())
							this.AfterProbihaNacitaniDatEvent -= d;
                    }

                    if (SelectionChange != null)
					{
						foreach (EventHandlerAA d in SelectionChange.GetInvocationList())
							SelectionChange -= d;
                    }
                    if (tableProVlakno != null)
                    {
                        tableProVlakno.Dispose();
                        tableProVlakno = null;
                    }

                    if (btnPopiskySloupcu != null)
                        btnPopiskySloupcu.Click -= btnPopiskySloupcu_Click;

                    ObjektProSynchronizaci = null;

                    mainFrame = null;

                    if (MenuAgendy != null)
                        MenuAgendy.Agenda = null;

                    MenuAgendy = null;

                    if (tajmr != null)
                    {
                        tajmr.Stop();
                        tajmr.Tick -= timerTick;
                        tajmr = null;
                    }
                }
                catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }

                // Runs after the events are cleared, so an aborted worker can no longer notify
                // anyone; it also kills the data-store process of the running select.
                zlikvidujThreadRequery(true);

                try
                {
                    avFilterTabPage1.SeznamSCudly = null;
                }
                catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
                try
                {
                    if (this.ContextMenuStrip != null)
                    {
                        if (this.ContextMenuStrip is GridContextMenu)
                            ((GridContextMenu)this.ContextMenuStrip).Agenda = null;
                        this.ContextMenuStrip.Items.Clear();
                        this.ContextMenuStrip.Dispose();
                        this.ContextMenuStrip = null;
                    }
                }
                catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
                try
                {
                    if (AvROGrid1 != null)
                    {
                        AvROGrid1.DoubleClick -= new EventHandler(AvROGrid1_DoubleClick);
                        // The grid does its own teardown before it is hidden and disposed;
                        // AvROGrid1 is then null, which is why several wrappers check it.
                        AvROGrid1.OdstranSiObjekty();
                        AvROGrid1.Hide();
                        AvROGrid1.Dispose();
                        AvROGrid1 = null;
                    }
                }
                catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }
                try { CYVETOFramework.KontrolaPameti.OdmazniObjektZTabulky(guid); }
                catch (Exception ex) { CYVETOErrors.UserErrorsDeveloperOnly(ex); }

                base.OdstranSiObjekty();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }
        #endregion
        #region public void Requery()
        /// <summary>
        /// Standartní refresh dat
        /// </summary>
        public void Requery()
        {
            string spadni = null;
            if (nahoditWorkingOkno)
            {
                string sqlObjectNameInfo = "Právě se načítají data.";

                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                    sqlObjectNameInfo += " (" + objektProLoad.SQLObjectName.ToString() + ")";

                spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(sqlObjectNameInfo);
            }

            try
            {
                // Synchronous load: the saved PermanentConnection is written back first, then
                // veVlakne and the limit are reset so later refreshes stay on this thread.
                nastavProbihaNacitaniDat(true, null);
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();

                veVlakne = false;
                maxCountProVlakno = -1;

                // Expanded rows are remembered before the reload and restored after it; the
                // previous row is found again by its key value.
                if (SeznamSCudlyProRozpad)
                {
                    provedZalohuRozbalenychPolozek();
                }
                requeryThread();
                if (SeznamSCudlyProRozpad)
                {
                    provedObnovuRozbalenychPolozek();
                    setFiltrProRozpad();
                    AvROGrid1.SelectRows(sloupecProPodrizeneRozbalovani, lastValueOfSloupecProPodrizeneRozbalovani);
                }
            }
            finally
            {
                nastavProbihaNacitaniDat(false, null);
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);
            }
        }
        #endregion
        #region private void requeryThread()
        private void requeryThread()
        {
            DateTime zacatek = DateTime.Now;
            // Loads captions from XML, fetches the table, binds it and selects row 0. If the load
            // throws OutOfMemoryException, the error is reported and the grid keeps its old table.
            CYVETO.Sys.AvTrace.WriteToTrace("Begin Requery, sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            nacistColumnMapingZXML();
            DataTable tab = null;

            try
            {
                tab = GetTable(objektProLoad, loadkeyvalue);
            }
            catch (OutOfMemoryException ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
            if (tab != null)
                AvROGrid1.SetDataTable(tab);
            // Row 0 becomes current after every load, even when the table is empty.
            AvROGrid1.CurrentRowNumber = 0;
            AvROGrid1.UpravSloupce();

            // The default tab set by SetFixedFilters is selected only when it is not 0.
            if (vychoziZalozkaProFiltr != 0)
                avFilterTabPage1.VyberZalozku(vychoziZalozkaProFiltr);

            uzProbehlRequery = true;

            long doba = DateTime.Now.Ticks - zacatek.Ticks;

            // Loads lasting 3 seconds or more are written to the trace as warnings. For example,
            // 2.5 s gives a plain entry and 4 s a warning.
            if (doba < 3 * CYVETOFramework.cBaseDataCommunication.ZTickNaSec)
                CYVETO.Sys.AvTrace.WriteToTrace("End Requery, sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            else //Dlouhe nacitani - zapise se jako varovani
                CYVETO.Sys.AvTrace.WriteToTrace("End Requery, sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.Sys.AvTrace.TraceType.warning, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
        }

        private void nacistColumnMapingZXML()
        {
            CYVETO.Sys.AvTrace.WriteToTrace("Begin nacitani popisku z XML=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            nastavBtnPopiskySloupcuEnabled();

            // When loading captions is switched off, the caption button is disabled through the
            // property instead.
            if (nahravatColumnMapingZXML)
            {
                try
                {
                    //soubor texty.xml
                    string[,] cm = AvROGrid1.GetColumnMapping();
                    if (cm != null && GuidProText != null && GuidProText != "")
                    {
                        string[] dataSetNames = new string[cm.GetLength(0)];
                        string[] publicNames = new string[cm.GetLength(0)];
                        string[] guidsProPravo = new string[cm.GetLength(0)];
                        for (int i = 0; i < dataSetNames.Length; i++)
                            dataSetNames[i] = cm[i, 0];
                        for (int i = 0; i < publicNames.Length; i++)
                            publicNames[i] = cm[i, 1];
                        for (int i = 0; i < guidsProPravo.Length; i++)
                            guidsProPravo[i] = cm[i, 2];

                        // Captions are replaced only when VratPopiskySloupcu returns true.
                        // vkladamJaZevnitr keeps puvodniPublicNames at the supplied captions so
                        // the caption dialog can still go back to them.
                        if (CYVETO.WinControls.Utils.Texty.VratPopiskySloupcu(GuidProText, dataSetNames, publicNames))
                        {
                            vkladamJaZevnitr = true;
                            ColumnMapping(dataSetNames, publicNames, guidsProPravo);
                            vkladamJaZevnitr = false;
                        }
                    }
                }
                catch (System.IO.IOException)
                {
                    AvMessageBox.Show("Soubor 'texty.xml' nelze stáhnout ze serveru: Přístup byl odepřen.\n\r\n\rOvěřte, zda disk není zaplněn nebo zda soubor není právě používán.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                catch (UnauthorizedAccessException)
                {
                    AvMessageBox.Show("Soubor 'texty.xml' nelze stáhnout ze serveru: Přístup byl odepřen.\n\r\n\rOvěřte, zda disk není chráněn proti zápisu a zda máte právo pro zápis.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                catch (Exception ex)
                {
                    CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                }
            }
            else
                BtnPopiskySloupcuEnabled = false;
            CYVETO.Sys.AvTrace.WriteToTrace("End nacitani popisku z XML=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
        }
        /// <summary>
        /// 
        /// </summary>
        public bool NahravatColumnMapingZXML
        {
            get { return nahravatColumnMapingZXML; }
            set { nahravatColumnMapingZXML = value; }
        }
        #endregion
        #region public void Requery(int maxCount)
        /// <summary>
        /// Nahraje data z databaze.
        /// Pokud je maxCount < 0, pak vsechny.
        /// Pokud je maxCount == 0 pak zadny.
        /// Pokud je maxCount > 0, pak zkontroluje
        /// </summary>
        /// <param name="maxCount"></param>
        public void Requery(int maxCount)
        {
            string spadni = null;
            if (nahoditWorkingOkno)
            {
                string sqlObjectNameInfo = "Právě se načítají data.";

                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                    sqlObjectNameInfo += " (" + objektProLoad.SQLObjectName.ToString() + ")";

                spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(sqlObjectNameInfo);
            }

            try
            {
                // Synchronous entry point: the limit is stored and requeryMaxCountThread runs on
                // this thread, with veVlakne false.
                nastavProbihaNacitaniDat(true, null);

                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                veVlakne = false;
                maxCountProVlakno = maxCount;
                requeryMaxCountThread();
            }
            finally
            {
                nastavProbihaNacitaniDat(false, null);
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);
            }
        }
        #endregion
        #region public bool NacitatImplicitniFiltr { get, set }
        /// <summary>
        /// 
        /// </summary>
        public bool NacitatImplicitniFiltr
        {
            get { return nacitatImplicitniFiltr; }
            set { nacitatImplicitniFiltr = value; }
        }
        #endregion

        #region private void requeryMaxCountThread()
        private void requeryMaxCountThread()
        {
            DateTime zacatek = DateTime.Now;

            CYVETO.Sys.AvTrace.WriteToTrace("Begin Requery (maxCount), sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            string sqlObjectName = objektProLoad.SQLObjectName.ToString();

            // nastaveni framu
            frmFilter = null;

            try
            {
                // With a limit of 0 the whole block is skipped and the grid loads with whatever
                // where the source already has.
                nacistColumnMapingZXML();

                bool jsemVSeznamu = false;
                string nazev = null, filterText = null;

                if (maxCountProVlakno != 0)
                {
                    // On the calling thread the schema is loaded first with an empty-result where.
                    // The where is then cleared so the implicit filter builds it from scratch.
                    if (!veVlakne)
                    {
                        objektProLoad.Where = " 1=2 ";
                        requeryThread();
                        objektProLoad.Where = null;
                    }

                    string cz = null;
                    bool vlozenaOriginalniWhere = true;
                    string[] where = null;
                    string[] prefix = null;
                    string vyrazFiltru = null;
                    // Implicit filters are looked up under guidForXML, or under the SQL object
                    // name when it is null.
                    string guidProFiltr = guidForXML;
                    if (guidProFiltr == null)
                        guidProFiltr = objektProLoad.SQLObjectName;
                    if (NacitatImplicitniFiltr)
                        CYVETO.WinControls.Filter.cSeznamKriterii.GetImplicitKompletniWhere(guidProFiltr, ref cz, ref nazev, ref vlozenaOriginalniWhere, ref filterText, ref where, ref prefix, ref vyrazFiltru);

                    #region zjisti, jestli je tu nejaky implicitni filtr
                    // jsemVSeznamu is set when sub-lists are defined and the implicit filter has a
                    // non-empty where for at least one of them.
                    if ((seznamyObjectProVyber != null || sezObjProVyberDefOnly != null) && where != null)
                    {
                        foreach (string w in where)
                            if (w != null && w != "")
                            {
                                jsemVSeznamu = true;
                                break;
                            }
                    }

                    IDataSource tmpDataSource;
                    // A second source of the same runtime type is created from the SQL object name
                    // and session id, so the count query does not change the where of the real
                    // source.
                    tmpDataSource = (IDataSource)Activator.CreateInstance(this.ObjektProLoad.GetType(), new object[] { objektProLoad.SQLObjectName, Session.Current.ID });


                    definice.ReadFromSQLServer = true;
                    AvFilterTabPage.NaplnDefiniciFiltru(ref definice, this, true);
                    if (jsemVSeznamu)
                    {
                        frmFilter = new CYVETO.WinControls.Filter.frmFilterProGrid();
                        frmFilter.SeznamSCudly = this;

                        //nastavim definici
                        frmFilter.VylovFilterProImplicit(ref definice);

                        // The readable filter text comes from the dialog only when the implicit
                        // filter did not supply one.
                        if (filterText == null || filterText == "")
                            filterText = frmFilter.GetCSSyntaxProImplicitSPodsez(nazev);
                    }
                    else
                    {
                        if (filterText == null || filterText == "")
                        {
                            filterText = CYVETO.WinControls.Filter.frmFilterProGrid.SestavCzFilterSimplDetailHist(cz, null, definice, vyrazFiltru, null);
                        }
                    }

                    // A history where needs temporary rows on the server, so teardown is told to
                    // delete them.
                    if (cz != null && cz.IndexOf(CYVETO.WinControls.Filter.frmFilterProGrid.OddelovacHistWheru) > -1)
                        promaznoutCTempFiltrHistorie = true;

                    bool ok = false;
                    // tmpDataSource.Where gets the SQL where built from the implicit filter. The
                    // same text is later copied to the real source.
                    tmpDataSource.Where = CYVETO.WinControls.Filter.frmFilterProGrid.VratSqlWhereSimplDetailHist(cz, definice, vyrazFiltru, ref ok, primaryTableName, primaryTablePrefix, nazevProcProNaplneniTmpHist, guid, false);

                    string puvFilter = tmpDataSource.Where;
                    #endregion

                    tmpDataSource.SessionId = objektProLoad.SessionId;
                    // Post-increment: pocetNalezenychZaznamu keeps the original limit,
                    // while maxCountProVlakno becomes limit+1, so "too many" below means count >
                    // limit+1. With limit 1000, a count of 1001 passes and 1002 asks.
                    int pocetNalezenychZaznamu = maxCountProVlakno++;
                    if (CYVETO.Sys.AvTrace.UserType != Sys.AvTrace.UserTypeEnum.Virus)
                        if (vlozenaOriginalniWhere)
                        {
                            Hashtable addParms = new Hashtable();

                            // addParms is the same Hashtable as the real source's AdditionalParms,
                            // so the count select added here has to be removed below or the grid
                            // load would run it too.
                            addParms = objektProLoad.AdditionalParms;
                            #region Nahazuj select count(*)
                            addParms.Add("select", "select count(*) as pocet");
                            tmpDataSource.AdditionalParms = addParms;
                            #endregion

                            if (frmFilter != null)
                                frmFilter.PridejParametryPodSeznamu(tmpDataSource, nazev);

                            puvFilter = tmpDataSource.Where;

                            DataTable tabulka = null;

                            try
                            {
                                // The count query returns one row with a column pocet. With no row
                                // or no such column, the count is 0.
                                tabulka = tmpDataSource.LoadTable(null);

                                if (tabulka != null && tabulka.Rows.Count > 0 && tabulka.Columns.Contains("pocet"))
                                    pocetNalezenychZaznamu = Convert.ToInt32(tabulka.Rows[0]["pocet"]);
                                else
                                    pocetNalezenychZaznamu = 0;
                            }
                            catch (System.Runtime.Remoting.RemotingException ex)
                            {
                                // A remoting failure whose message contains "requested service not
                                // found" is not reported. After any failure the count keeps its
                                // starting value, the original limit. For example, with a limit of
                                // 1000 the count stays 1000, which is not above 1001 and not 0, so
                                // the normal load path runs.
                                if (ex.Message.ToLower().IndexOf("requested service not found") == -1)
                                    CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                            }
                            catch (Exception ex)
                            {
                                bool prilisDlouhyWhere = false;
                                if (objektProLoad.Where != null)
                                    prilisDlouhyWhere = (objektProLoad.Where.Length > 7000);

                                CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, null, true, 0, true, false, prilisDlouhyWhere);
                            }

                            //Musim toto vymazat, protoze jinak to v gridu nevrati spravny pocet zaznamu
                            objektProLoad.AdditionalParms.Remove("select");

                            // Only a non-trivial filter, meaning cz neither empty nor " 1 = 1 " or
                            // a sub-list criterion, earns a question. Yes loads with the implicit
                            // where and shows its name and text. No opens the filter dialog
                            // through NastavFilter and then loads.
                            if (pocetNalezenychZaznamu > maxCountProVlakno)
                            {
                                if ((cz != null && cz.Length > 0 && cz != " 1 = 1 ") || jsemVSeznamu)
                                {
                                    if (DialogResult.Yes == AvMessageBoxDetail.Show("Implicitní výběr vrací příliš velké množství záznamů." +
                                        "\nChcete jej přesto použít?" +
                                        "\n\nNázev výběru: \"" + nazev + "\"" +
                                        "\nPocet:" + pocetNalezenychZaznamu.ToString(),
                                        "Výběr dat", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1,
                                        false, filterText, "Výběrová kritéria: ", false))
                                    {
                                        // The source gets the implicit where and the load runs on
                                        // the worker or synchronously, depending on veVlakne.
                                        objektProLoad.Where = puvFilter;
                                        if (veVlakne)
                                            nactiTabluVeVlakne();
                                        else
                                            Requery();
                                        SetSqlPanelText(nazev, filterText);

                                        if (frmFilter != null)
                                        {
                                            frmFilter.OdstranSiObjekty();
                                            frmFilter.Dispose();
                                            frmFilter = null;
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        // The user declined, so the filter dialog chooses the
                                        // where before the load; the dialog is told a requery
                                        // follows.
                                        NastavFilter(true, true);

                                        if (veVlakne)
                                            nactiTabluVeVlakne();
                                        else
                                            Requery();

                                        if (frmFilter != null)
                                        {
                                            frmFilter.OdstranSiObjekty();
                                            frmFilter.Dispose();
                                            frmFilter = null;
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    // An unfiltered list over the limit gets no question: the
                                    // filter dialog opens first.
                                    NastavFilter(true, true);

                                    if (veVlakne)
                                        nactiTabluVeVlakne();
                                    else
                                        Requery();

                                    if (frmFilter != null)
                                    {
                                        frmFilter.OdstranSiObjekty();
                                        frmFilter.Dispose();
                                        frmFilter = null;
                                    }
                                    return;
                                }
                            }
                            else if (pocetNalezenychZaznamu == 0)
                            {
                                // For an empty result the question also appears when the implicit
                                // filter returned any where array, even one with only empty
                                // entries.
                                if ((cz != null && cz.Length > 0 && cz != " 1 = 1 ") || where != null)
                                {
                                    if (DialogResult.Yes == AvMessageBoxDetail.Show("Implicitní výběr nevrací žádné záznamy." +
                                        "\nChcete jej přesto použít?" +
                                        "\n\nNázev výběru: \"" + nazev + "\"" +
                                        "\nPocet:" + pocetNalezenychZaznamu.ToString(),
                                        "Výběr dat", MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1,
                                        false, filterText, "Výběrová kritéria: ", false))
                                    {
                                        objektProLoad.Where = puvFilter;
                                        if (veVlakne)
                                            nactiTabluVeVlakne();
                                        else
                                            Requery();
                                        SetSqlPanelText(nazev, filterText);

                                        if (frmFilter != null)
                                        {
                                            frmFilter.OdstranSiObjekty();
                                            frmFilter.Dispose();
                                            frmFilter = null;
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        NastavFilter(true, true);

                                        if (veVlakne)
                                            nactiTabluVeVlakne();
                                        else
                                            Requery();

                                        if (frmFilter != null)
                                        {
                                            frmFilter.OdstranSiObjekty();
                                            frmFilter.Dispose();
                                            frmFilter = null;
                                        }
                                        return;
                                    }
                                }
                                else
                                {
                                    // Without a real filter an empty result is loaded as it is,
                                    // without a question.
                                    objektProLoad.Where = puvFilter;
                                    if (veVlakne)
                                        nactiTabluVeVlakne();
                                    else
                                        Requery();

                                    if (frmFilter != null)
                                    {
                                        frmFilter.OdstranSiObjekty();
                                        frmFilter.Dispose();
                                        frmFilter = null;
                                    }
                                    return;
                                }

                            }

                        }

                    // Reached when the count is within the limit, the user type is Virus, or the
                    // implicit filter did not keep the original where.
                    objektProLoad.Where = puvFilter;

                    // Sub-list parameters may change the real source's where before the dialog
                    // object is released.
                    if (frmFilter != null)
                    {
                        //muzu zmenit i obsah o kriteria vychazejici z podseznamu
                        frmFilter.PridejParametryPodSeznamu(objektProLoad, nazev);

                        frmFilter.OdstranSiObjekty();
                        frmFilter.Dispose();
                        frmFilter = null;
                        frmFilter = null;
                    }

                    puvFilter = objektProLoad.Where;
                    objektProLoad.Where = puvFilter;

                    // For Virus users the test protocol's criteria replace the where just built.
                    if (CYVETO.Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Virus)
                    {
                        setAkceptTestWhere();
                    }
                }

                // The list is always loaded at the end of this path, and the panel shows the
                // filter name and text.
                if (veVlakne)
                    nactiTabluVeVlakne();
                else
                    Requery();

                SetSqlPanelText(nazev, filterText);
            }
            catch (InvalidOperationException ex)
            {
                // A threaded run restores the connection and loading state through the UI thread,
                // and reports this exception only when not threaded.
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDatVInvoke(false, null);

                if (!veVlakne)
                    CYVETOErrors.UserErrors(ex);
            }
            catch (System.Threading.ThreadAbortException)
            {
                CYVETO.Sys.SharedFramework.ResetAbort();
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDatVInvoke(false, null);
            }
            catch (Exception ex)
            {
                nastavProbihaNacitaniDatVInvoke(false, null);
                CYVETOErrors.UserErrors(ex);
            }
            finally
            {
                // Releases any filter dialog left by an early return or exception.
                if (frmFilter != null)
                {
                    frmFilter.OdstranSiObjekty();
                    frmFilter.Dispose();
                    frmFilter = null;
                }

                long doba = DateTime.Now.Ticks - zacatek.Ticks;

                CYVETO.Sys.AvTrace.WriteToTrace("End Requery (maxCount), sqlObjectName=" + sqlObjectName, this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());

                // In threaded mode the loading state is switched off here as well.
                if (veVlakne)
                    nastavProbihaNacitaniDatVInvoke(false, null);
            }
        }
        #endregion
        #region public void RequeryBezCount()
        /// <summary>
        /// Requery bez hlidani poctu zaznamu.
        /// </summary>
        public void RequeryBezCount()
        {
            string spadni = null;
            if (nahoditWorkingOkno)
            {
                string sqlObjectNameInfo = "Právě se načítají data.";

                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                    sqlObjectNameInfo += " (" + objektProLoad.SQLObjectName.ToString() + ")";

                spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(sqlObjectNameInfo);
            }

            try
            {
                // Synchronous load without counting: the schema is loaded with an empty-result
                // where, then the original where is put back before the implicit filter runs.
                nastavProbihaNacitaniDat(true, null);
                veVlakne = false;
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                string puvWhere = objektProLoad.Where;
                objektProLoad.Where = " 1=2 ";

                maxCountProVlakno = -1;
                try
                {
                    requeryThread();
                }
                finally
                {
                    objektProLoad.Where = puvWhere;
                }
                // Implicit filter handling runs on this thread because veVlakne is false.
                requeryBezCountThread();
            }
            finally
            {
                nastavProbihaNacitaniDat(false, null);
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);
            }
        }
        #endregion
        #region public void RequeryVeVlakneBezCount()
        /// <summary>
        /// 
        /// </summary>
        public void RequeryVeVlakneBezCount()
        {
            // Falls back to the synchronous RequeryBezCount under the same conditions as
            // RequeryVeVlakne.
            if (!CYVETO.Sys.AvTrace.PovolitRequeryVeVlakne ||
                CYVETO.Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Klient ||
                CYVETO.Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Virus)
            {
                RequeryBezCount();
                return;
            }

            string spadni = null;
            if (nahoditWorkingOkno)
            {
                string sqlObjectNameInfo = "Právě se načítají data.";

                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                    sqlObjectNameInfo += " (" + objektProLoad.SQLObjectName.ToString() + ")";

                spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(sqlObjectNameInfo);
            }

            try
            {
                nastavProbihaNacitaniDat(true, null);
                // Same preparation as RequeryVeVlakne: connection saved and off, schema loaded
                // with the real where restored afterwards, then the worker is started in an STA
                // apartment.
                puvPermanentConnProVlakno = (DBBool)objektProLoad.PermanentConnection;
                objektProLoad.PermanentConnection = false;

                string puvWhere = objektProLoad.Where;
                objektProLoad.Where = " 1=2 ";

                maxCountProVlakno = -1;
                try
                {
                    requeryThread();
                }
                finally
                {
                    objektProLoad.Where = puvWhere;
                }

                // veVlakne is set only after the schema load, so that load and its row-change
                // handling stay synchronous.
                veVlakne = true;
                CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                threadRequery = new System.Threading.Thread(new System.Threading.ThreadStart(requeryBezCountThread));
                threadRequery.SetApartmentState(System.Threading.ApartmentState.STA);
                threadRequery.Start();
            }
            catch (Exception ex)
            {
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDat(false, null);
                CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
            finally
            {
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);
            }
        }
        #endregion
        #region private void requeryBezCountThread()

        private void requeryBezCountThread()
        {
            // nastaveni framu
            frmFilter = null;

            try
            {
                nacistColumnMapingZXML();
                bool jsouKriteriaVSeznamu = false;

                string filterText = null;
                string cz = null;
                string nazev = null;
                bool implicitniVyber = true;

                string[] where = null;
                string[] prefix = null;
                string vyrazFiltru = null;

                string guidProFiltr = guidForXML;
                if (guidProFiltr == null)
                    guidProFiltr = objektProLoad.SQLObjectName;
                // The implicit filter is read without checking NacitatImplicitniFiltr, unlike
                // requeryMaxCountThread.
                CYVETO.WinControls.Filter.cSeznamKriterii.GetImplicitKompletniWhere(guidProFiltr, ref cz, ref nazev, ref implicitniVyber, ref filterText, ref where, ref prefix, ref vyrazFiltru);
                
                #region Nastavim filterText
                definice.ReadFromSQLServer = true;
                AvFilterTabPage.NaplnDefiniciFiltru(ref definice, this, true);

                // Sub-list criteria count here only when seznamyObjectProVyber exists;
                // sezObjProVyberDefOnly alone does not count.
                if (seznamyObjectProVyber != null)
                {
                    if (where != null)
                        foreach (string w in where)
                        {
                            if (w != null && w != "")
                            {
                                jsouKriteriaVSeznamu = true;
                                break;
                            }
                        }
                }

                if (jsouKriteriaVSeznamu)
                {
                    frmFilter = new CYVETO.WinControls.Filter.frmFilterProGrid();
                    frmFilter.SeznamSCudly = this;

                    //nastavim definici
                    frmFilter.VylovFilterProImplicit(ref definice);

                    if (filterText == null || filterText == "")
                        filterText = frmFilter.GetCSSyntaxProImplicitSPodsez(nazev);
                }
                else
                {
                    if (filterText == null || filterText == "")
                    {
                        filterText = CYVETO.WinControls.Filter.frmFilterProGrid.SestavCzFilterSimplDetailHist(cz, null, definice, vyrazFiltru, null);
                    }
                }
                #endregion

                if (cz != null && cz.IndexOf(CYVETO.WinControls.Filter.frmFilterProGrid.OddelovacHistWheru) > -1)
                    promaznoutCTempFiltrHistorie = true;


                bool ok = false;
                // The real source's where is replaced directly, since no count query needs a
                // separate source.
                objektProLoad.Where = CYVETO.WinControls.Filter.frmFilterProGrid.VratSqlWhereSimplDetailHist(cz, definice, vyrazFiltru, ref ok, primaryTableName, primaryTablePrefix, nazevProcProNaplneniTmpHist, guid, false);
                if (frmFilter != null)
                {
                    frmFilter.PridejParametryPodSeznamu(ObjektProLoad, nazev);
                    frmFilter.OdstranSiObjekty();
                    frmFilter.Dispose();
                    frmFilter = null;
                }


                // With a real implicit filter the data load at once; otherwise the filter dialog
                // opens first, with requery true, so that a cancel gives an empty result.
                if ((cz != null && cz.Length > 0 && cz != " 1 = 1 ") || (where != null))
                {
                    if (veVlakne)
                        nactiTabluVeVlakne();
                    else
                        Requery();
                    SetSqlPanelText(nazev, filterText);
                }
                else
                {
                    // No panel text is set on this path, because NastavFilter writes it when the
                    // user confirms.
                    NastavFilter(true, true);

                    if (veVlakne)
                        nactiTabluVeVlakne();
                    else
                        Requery();
                }
            }
            catch (InvalidOperationException ex)
            {
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDatVInvoke(false, null);

                if (!veVlakne)
                    CYVETOErrors.UserErrors(ex);
            }
            catch (System.Threading.ThreadAbortException)
            {
                CYVETO.Sys.SharedFramework.ResetAbort();
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDatVInvoke(false, null);
            }
            catch (Exception ex)
            {
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDatVInvoke(false, null);
                CYVETOErrors.UserErrors(ex);
            }
            finally
            {
                if (frmFilter != null)
                {
                    frmFilter.OdstranSiObjekty();
                    frmFilter.Dispose();
                    frmFilter = null;
                }
            }
        }

        #endregion
        #region public void FilterData(), public void FilterData(bool vzdyBezVlakna)
        /// <summary>
        /// 
        /// </summary>
        public void FilterData() { FilterData(false); }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="vzdyBezVlakna"></param>
        public void FilterData(bool vzdyBezVlakna)
        {
            CYVETO.Sys.AvTrace.WriteToTrace("Begin RefreshDataset(maxCount), sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            // The data are refreshed only when NastavFilter returns true, that is when the user
            // confirmed a filter.
            if (NastavFilter(true, vzdyBezVlakna))
                RefreshDataset();
            CYVETO.Sys.AvTrace.WriteToTrace("End RefreshDataset (maxCount), sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
        }
        #endregion

        #region public string NazevProcProNaplneniTmpHist { get, set }
        /// <summary>
        /// 
        /// </summary>
        public string NazevProcProNaplneniTmpHist
        {
            get { return nazevProcProNaplneniTmpHist; }
            set { nazevProcProNaplneniTmpHist = value; }
        }
        #endregion
        #region public string PrimaryTableName { get, set }
        /// <summary>
        /// 
        /// </summary>
        public string PrimaryTableName
        {
            get { return primaryTableName; }
            set { primaryTableName = value; }
        }
        #endregion
        #region public string PrimaryTablePrefix { get, set }
        /// <summary>
        /// 
        /// </summary>
        public string PrimaryTablePrefix
        {
            get { return primaryTablePrefix; }
            set { primaryTablePrefix = value; }
        }
        #endregion
        #region public bool NastavFilter(bool vyber, bool requery)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="vyber"></param>
        /// <param name="requery"></param>
        public bool NastavFilter(bool vyber, bool requery)
        {
			bool ok = true;
			nahodHodiny(Cursors.WaitCursor);
			string spadni = null;
            // The waiting window is shown unless this runs for a threaded requery.
            if (!veVlakne || !requery)
                spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno("Probíhá inicializace filtru...");


            // nastaveni framu
            frmFilter = null;

			try
            {
				// The definition is filled from this list and then marked as the entry selection
				// read from the SQL server.
				AvFilterTabPage.NaplnDefiniciFiltru(ref definice, this, vyber);
                definice.ReadFromSQLServer = true;
                definice.Nazev = "Vstupní výběr";
                definice.Vyber = vyber;

                frmFilter = new CYVETO.WinControls.Filter.frmFilterProGrid();

                // The history tab is set up only when a primary table is known, because the
                // temporary history is keyed by the table, its prefix and guid.
                if (primaryTableName != null && primaryTableName != "")
                {
                    frmFilter.NazevProcProNaplneniTmpHist = nazevProcProNaplneniTmpHist;
                    frmFilter.IdProTempHist = guid;
                    frmFilter.PrimaryTableName = primaryTableName;
                    frmFilter.PrimaryTablePrefix = primaryTablePrefix;
                    frmFilter.InitTpgHistorie();
                }

                frmFilter.SeznamSCudly = this;
                // ucel is the result of VylovFilter and decides everything below.
                bool ucel = frmFilter.VylovFilter(ref definice, spadni);

                // Removes any count select left in the shared parameters so the next load returns
                // rows, not a count.
                objektProLoad.AdditionalParms.Remove("select");

                // An empty expression is turned into null so the checks below treat it as no
                // expression.
                if (definice.Vyraz != null && definice.Vyraz.Length == 0)
                    definice.Vyraz = null;

                string nazev = null;
                WinControls.CiselnikyWhere.AvSeznamSCudlyWhere[] ciselnikyWhere = null;
                string cs = null;

                if (ucel)
                {
                    nazev = frmFilter.GetFilterName();
                    ciselnikyWhere = frmFilter.GetAvSeznamSCudlyWhereObecne();
                    cs = frmFilter.SestavCzFilterSimplDetailHist(ciselnikyWhere);
                }

                if (ucel && (definice.Vyraz != null || ciselnikyWhere != null))
                {
                    // When Vyraz is non-null, the next line replaces it with quotes doubled again.
                    // For example, name = 'O''Neil' becomes name = 'O''''Neil'. When only
                    // ciselnikyWhere is set, the where becomes null and the sub-list parameters
                    // added next carry the condition.
                    objektProLoad.Where = definice.Vyraz;

                    //pokud delas vyhledavani a hledas apostrof, bylo potreba prevest ' jako '' (je to de facto escape ')
                    if (definice.Vyraz != null)
                        objektProLoad.Where = definice.Vyraz.Replace("''", "''''");
                    frmFilter.PridejParametryPodSeznamu(objektProLoad, null);

                    SetSqlPanelText(nazev, cs);
                }
                else
                {
                    if (ucel)
                    {
                        frmFilter.PridejParametryPodSeznamu(objektProLoad, null);
                        SetSqlPanelText(nazev, cs);
                    }
                    // With no expression: a confirmed dialog clears the where. A cancelled one
                    // gives " 1=2 " when a requery follows, so nothing loads, and otherwise keeps
                    // the old where.
                    if (requery)
                    {
                        objektProLoad.Where = ucel ? null : " 1=2 ";
                    }
                    else
                    {
                        objektProLoad.Where = ucel ? null : objektProLoad.Where;
                    }
                    // A cancelled or empty non-selection run returns false; otherwise the result
                    // is ucel.
                    if (!vyber)
                        ok = false;
                }

                if (ok)
                {
                    ok = ucel;
                }
            }
            catch (Exception ex)
            {
                ok = false;
                CYVETOErrors.UserErrors(ex);
            }
            finally
            {
                if (frmFilter != null)
                {
					// Controls supplied for type mapping are detached from the dialog before it is
					// disposed, WinForms controls directly and WPF controls through
					// odeberWpfPrvekZRodice.
					if (definice != null && definice.ObjectsForFilterTypeMapping != null)
					{
                        //musim to vyprazdnit, aby to neproslo do xml
                        foreach (KeyValuePair<string, Object> v in definice.ObjectsForFilterTypeMapping)
                        {
                            if (v.Value is Control && (v.Value as Control).Parent != null)
                            {
                                (v.Value as Control).Parent.Controls.Remove(v.Value as Control);
                            }
                            else if (CYVETO.WinControls.Utils.Utils.JeTypu(v.Value, "System.Windows.Controls.Control"))
                            {
                                odeberWpfPrvekZRodice(v.Value);
                            }
                        }
					}

                    frmFilter.OdstranSiObjekty();
                    frmFilter.Dispose();
                    frmFilter = null;
                }
                CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);
                shodHodiny();
            }
            return ok;
        }

        // WPF typy jsou jen v teto metode: pod Mono WPF neni a metoda s nimi se neprelozi (NastavFilter by nesel spustit).
        private static void odeberWpfPrvekZRodice(object prvek)
        {
            // Removes the element from a Panel's children, clears a ContentControl's content, or
            // removes it from an ItemsControl's items. A parent of any other type keeps the
            // element.
            if ((prvek as System.Windows.Controls.Control).Parent != null)
            {
                if ((prvek as System.Windows.Controls.Control).Parent is System.Windows.Controls.Panel)
                {
                    ((prvek as System.Windows.Controls.Control).Parent as System.Windows.Controls.Panel).Children.Remove(prvek as System.Windows.Controls.Control);
                }
                else if ((prvek as System.Windows.Controls.Control).Parent is System.Windows.Controls.ContentControl)
                {
                    ((prvek as System.Windows.Controls.Control).Parent as System.Windows.Controls.ContentControl).Content = null;
                }
                else if ((prvek as System.Windows.Controls.Control).Parent is System.Windows.Controls.ItemsControl)
                {
                    ((prvek as System.Windows.Controls.Control).Parent as System.Windows.Controls.ItemsControl).Items.Remove(prvek);
                }
            }
        }
        #endregion
        #region public void CloseFilter()
        /// <summary>
        /// 
        /// </summary>
        public void CloseFilter()
        {
            if (frmFilter != null)
            {
                // Only the dialog opened by the running filter or load method is closed; with none
                // open nothing happens.
                frmFilter.Thisform.Close();
            }
        }
        #endregion
        private void nahodHodiny(Cursor cur)
		{
			// Forms whose ToString contains that caption text are skipped entirely, without
			// counting. The counter lets nested calls share one cursor.
			if (this.ParentForm != null && this.ParentForm.ToString().IndexOf("Hlavní okno aplikace") == -1)
			{
			    pocetHodin++;
                Cursor = cur;
			}
		}

		private void shodHodiny()
		{
			if (this.ParentForm != null && this.ParentForm.ToString().IndexOf("Hlavní okno aplikace") == -1)
			{
			    pocetHodin--;
                // For example, two nahodHodiny calls and one shodHodiny leave the count at 1, so
                // the wait cursor stays, or AppStarting while a load runs; the second shodHodiny
                // restores the default.
                if (pocetHodin < 1)
                    Cursor = Cursors.Default;
                else
                {
                    if (probihaNacitaniDat)
                        Cursor = Cursors.AppStarting;
                }
			}
		}

        #region public bool VratFilterProPodSeznam(string guidProFrmWorking)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="guidProFrmWorking"></param>
        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            bool ok = true;

            // nastaveni framu
            frmFilter = null;

            try
            {
                // Builds a definition for sub-list selection, seeded with the last expression from
                // this list, and lets the dialog run in sub-list mode under the given
                // working-window id.
                AvFilterTabPage.NaplnDefiniciFiltru(ref definice, this, true);
                definice.ReadFromSQLServer = true;
                definice.Nazev = "Vstupní výběr - pro podseznam " + this.Text;
                definice.Vyber = true;

				frmFilter = new CYVETO.WinControls.Filter.frmFilterProGrid();
				frmFilter.SetFilterProPodSeznam();

                frmFilter.SeznamSCudly = this;

                definice.Vyraz = filterExpression;

                ok = frmFilter.VylovFilter(ref definice, guidProFrmWorking);

                // The dialog's expression is kept for the next call, and the definition is filled
                // again afterwards so the shared definice does not keep the dialog's state.
                filterExpression = frmFilter.FilterExpression;

                AvFilterTabPage.NaplnDefiniciFiltru(ref definice, this, true);
            }
            catch (Exception ex)
            {
                ok = false;
                CYVETOErrors.UserErrors(ex);
            }
            finally
            {
                if (frmFilter != null)
                {
                    frmFilter.OdstranSiObjekty();
                    frmFilter.Dispose();
                    frmFilter = null;
                }
            }
            return ok;
        }
        #endregion
        #region public string FilterExpression { get , set }
        /// <summary>
        /// 
        /// </summary>
        public string FilterExpression
        {
            get { return filterExpression; }
            set { filterExpression = value; }
        }
        #endregion
        #region public void SetSqlPanelText(string nazev, string cs)
        /// <summary>
        /// Nahrazeno volanim synchronni
        /// </summary>
        /// <param name="nazev"></param>
        /// <param name="cs"></param>
        public void SetSqlPanelText(string nazev, string cs)
        {
            AvInvoke(new String2Delegate(SetSqlPanelTextVlakno), new object[] { nazev, cs });
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazev"></param>
        /// <param name="cs"></param>
        public void SetSqlPanelTextVlakno(string nazev, string cs)
        {
            // A non-blank name is wrapped in double angle brackets ahead of the criteria. For
            // example, "Dluhy" and "castka > 0" give "<<Dluhy>> castka > 0", while a null name
            // leaves only the criteria.
            if (nazev == null)
                nazev = "";

            if (!string.IsNullOrWhiteSpace(nazev))
                nazev = "<<" + nazev + ">> ";

            if (AvROGrid1 != null)
            {
                AvROGrid1.SqlPanelText = nazev + cs;
            }
        }

        public string VratCeskyVyrazFiltru()
        {
            string vraceneWhere = null;

            // Returns null without a source or where. A new definition is used so the shared
            // definice is not changed by the translation.
            if (objektProLoad != null)
                if (!string.IsNullOrEmpty(objektProLoad.Where))
                {
                    CYVETO.WinControls.Filter.cDefiniceFiltru tmpDefinice = new CYVETO.WinControls.Filter.cDefiniceFiltru();
                    AvFilterTabPage.NaplnDefiniciFiltru(ref tmpDefinice, this, true);

                    vraceneWhere = CYVETO.WinControls.Filter.FilterSluzby.VratCSSynataxi(objektProLoad.Where, tmpDefinice.ColumnNames, tmpDefinice.Names, tmpDefinice.Types);
                }

            return vraceneWhere;
        }
        #endregion

        #region public void RefreshDataset(), RefreshDataset(bool vzdyBezVlakna)
        /// <summary>
        /// 
        /// </summary>
        public void RefreshDataset()
        {
            RefreshDataset(false);
        }
        /// <summary>
        /// 
        /// </summary>
        public void RefreshDataset(bool vzdyBezVlakna)
        {
            try
            {
                // In threaded mode a new worker starts only when no load is running; a call made
                // during a load is dropped, not queued. This worker is started without setting an
                // STA apartment.
                if (veVlakne && !vzdyBezVlakna)
                {
                    if (!probihaNacitaniDat)
                    {
                        nastavProbihaNacitaniDat(true, null);
                        CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();
                        puvPermanentConnProVlakno = (DBBool)objektProLoad.PermanentConnection;
                        objektProLoad.PermanentConnection = false;
                        threadRequery = new System.Threading.Thread(new System.Threading.ThreadStart(nactiTabluVeVlakne));
                        threadRequery.Start();
                    }
                }
                else
                {
                    nastavProbihaNacitaniDat(true, null);
                    CYVETO.WinControls.Utils.Utils.AvApplicationDoEvents();

                    string spadni = null;
                    try
                    {
                        if (nahoditWorkingOkno)
                        {
                            string sqlObjectNameInfo = "Právě se načítají data.";

                            if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                                sqlObjectNameInfo += " (" + objektProLoad.SQLObjectName.ToString() + ")";

                            spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(sqlObjectNameInfo);
                        }

                        nahodHodiny(Cursors.WaitCursor);

                        // Same expand-state handling as Requery, around the refresh instead of a
                        // full requery.
                        if (SeznamSCudlyProRozpad)
                        {
                            provedZalohuRozbalenychPolozek();
                        }
                        refreshDatasetThread();
                        if (SeznamSCudlyProRozpad)
                        {
                            provedObnovuRozbalenychPolozek();
                            setFiltrProRozpad();
                            AvROGrid1.SelectRows(sloupecProPodrizeneRozbalovani, lastValueOfSloupecProPodrizeneRozbalovani);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is reported with a flag telling whether the where is longer
                        // than 7000 characters.
                        int delka = 0;
                        if (objektProLoad.Where != null)
                            delka = objektProLoad.Where.Length;

                        CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, null, true, 0, true, false, (delka > 7000));
                    }
                    finally
                    {
                        nastavProbihaNacitaniDat(false, null);
                        CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);

                        shodHodiny();
                    }
                }
            }
            catch (Exception)
            {
                // Restores the connection and loading state, then rethrows; timerTick catches this
                // for automatic refreshes.
                if (!puvPermanentConnProVlakno.IsNull)
                    objektProLoad.PermanentConnection = puvPermanentConnProVlakno.ToBoolean();
                nastavProbihaNacitaniDat(false, null);
                throw;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        public bool ZnovuVytvoritSloupcePriRefreshDataset
        {
            get { return znovuVytvoritSloupcePriRefreshDataset; }
            set { znovuVytvoritSloupcePriRefreshDataset = value; }
        }
        #endregion

        #region private void refreshDatasetThread()

        private void refreshDatasetThread()
        {
            if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
            {

                AvROGrid1.BeginUpdate();
                try
                {
                    CYVETO.Sys.AvTrace.WriteToTrace("Begin RefreshDataset, sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                    DataTable tab;
                    // The worker's table is used when one is waiting; otherwise the table is
                    // loaded here on the UI thread.
                    if (veVlakne && tableProVlakno != null)
                        tab = tableProVlakno;
                    else
                        tab = GetTable(objektProLoad, loadkeyvalue);

                    tableProVlakno = null;

                    string puvID = null;
                    // The current row number, its id and all selected ids are saved so the same
                    // records can be selected after the new table is bound.
                    int synchroRow = AvROGrid1.CurrentRowNumber;
                    if (AvROGrid1.CurrentDataRow != null)
                        if (AvROGrid1.CurrentDataRow.Table.Columns.Contains(IDIdentifier))
                            puvID = AvROGrid1.CurrentDataRow[IDIdentifier].ToString();

                    string[] oznacIds = AvROGrid1.GetOznacenaID();

                    // Columns are recreated only when ZnovuVytvoritSloupcePriRefreshDataset is
                    // set; then a row change is raised and the filter tabs refreshed.
                    AvROGrid1.SetDataTable(tab, znovuVytvoritSloupcePriRefreshDataset);
                    AvROGrid1.vyvolejRowChange();

                    avFilterTabPage1.RefreshFiltr();

                    // The previous record is found by id. If it is gone, the old row number is
                    // used. For example, row 5 with id "42" that no longer exists leaves row 5
                    // current. Without a previous id, row 0 becomes current.
                    if (puvID != null)
                        AvROGrid1.CurrentRowNumber = AvROGrid1.SelectRows(IDIdentifier, puvID);

                    // Multi-selection is rebuilt from the saved ids only in multi-select mode.
                    if (IsMultiSelect)
                    {
                        if (oznacIds != null)
                        {
                            AvROGrid1.ClearSelection();
                            AvROGrid1.SelectRows(IDIdentifier, oznacIds);
                        }
                    }

                    if (puvID != null && AvROGrid1.CurrentRowNumber == -1)
                        AvROGrid1.CurrentRowNumber = synchroRow;

                    if (puvID == null && AvROGrid1.CurrentRowNumber == -1)
                        AvROGrid1.CurrentRowNumber = 0;

                    ShowSelectedRow();

                    CYVETO.Sys.AvTrace.WriteToTrace("End RefreshDataset, sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                }
                finally
                {
                    AvROGrid1.EndUpdate();
                }
            }
        }
        #endregion

        #region public void RefreshRows(ArrayList seznamID, int mezProRefreshRow)
        /// <summary>
        /// Pokud je pocet záznamu k refreshi vetsi nez mez, nahraje se cela tabulka znovu.
        /// Jinak se refreshuji jednotlive radky.
        /// </summary>
        public void RefreshRows(ArrayList seznamID, int mezProRefreshRow)
        {
            // Counts above the limit trigger one full refresh. For example, with limit 10, eleven
            // ids reload the table, while ten ids refresh row by row.
            if (seznamID.Count > mezProRefreshRow)
                RefreshDataset();
            else
                RefreshRows(seznamID);
        }
        #endregion
        #region public void RefreshRows(ArrayList seznamID)

        /// <summary>
        /// 
        /// </summary>
        public void RefreshRows(ArrayList seznamID)
        {
            // Every entry must be a string; each id triggers its own RefreshRow, with its own load
            // and synchronization.
            foreach (string id in seznamID)
            {
                RefreshRow(id);
            }
        }
        #endregion
        #region public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            // Null or empty ids are rejected before any state changes.
            if (uid == null || uid == "")
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    AvMessageBox.Show("Do metody AvSeznamSCudly.RefreshRow nelze poslat null.");
                return;
            }
            string spadni = null;
            if (nahoditWorkingOkno)
            {
                string sqlObjectNameInfo = "Právě se načítají data.";

                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.Developer)
                    sqlObjectNameInfo += " (" + objektProLoad.SQLObjectName.ToString() + ")";

                spadni = CYVETO.WinControls.Custom.CekaciOkno.NahodOkno(sqlObjectNameInfo);
            }

            nahodHodiny(Cursors.WaitCursor);
            bool zavolejNastavProbihaNacitaniDat = false;
            // The loading state is set only if no load is running, and the flag records that this
            // call must clear it again.
            if (!probihaNacitaniDat)
            {
                nastavProbihaNacitaniDat(true, null);
                zavolejNastavProbihaNacitaniDat = true;
            }

            // The row is loaded by uid, on a task when threaded and on this thread otherwise. The
            // grid update runs on the UI thread through AvInvoke.
            Action f = () =>
            {
                try
                {
                    DataTable tabulka = null;
                    if (objektProLoad != null)
                    {
                        tabulka = objektProLoad.LoadTable(uid);

                        if (tabulka != null && tabulka.Rows.Count > 0)
                        {
                            // Only the first row is used when the procedure returns more.
                            if (tabulka.Rows.Count > 1)
                            {
                                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                                    CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(this.ParentForm, "Pouze na Proseku: procedura pro RefreshRow vrací více záznamů, což není přípustné: počet záznamů: " + tabulka.Rows.Count.ToString() + ", objekt: " + ObjektProLoad.SQLObjectName);
                            }
                        }
                    }

                    if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
                    {
                        Action invC = () =>
                            {
                                try
                                {
                                    if (objektProLoad != null)
                                        CYVETO.Sys.AvTrace.WriteToTrace("Begin RefreshRow, sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                                    // An empty result passes null to the grid's RefreshRow.
                                    if (tabulka != null && tabulka.Rows.Count > 0)
                                        AvROGrid1.RefreshRow(uid, tabulka.Rows[0]);
                                    else
                                        AvROGrid1.RefreshRow(uid, null);

                                    bool doSync_nullnull = false;

                                    bool dosync = false;

                                    // The row is selected by uid only when at most one row is
                                    // selected, so a larger multi-selection stays. If the uid is
                                    // not found, listeners are synchronized.
                                    bool radkuVice = true;
                                    if (GetSelectedRows() != null)
                                        radkuVice = GetSelectedRowsCount() <= 1;

                                    if (radkuVice)//Pokud byl vybrany jeden radek, najdu radek dle UID. Pokud je vybranych radku vice, ponecham vyber.
                                    {
                                        int vybranyRadek = AvROGrid1.SelectRows(IDIdentifier, uid);
                                        if (vybranyRadek == -1)
                                            dosync = true;
                                    }
                                    tabulka = AvROGrid1.GetDataTable();
                                  
                                    if (objektProLoad != null)
                                    {
                                        // An empty grid synchronizes listeners with a null id and
                                        // row; a grid with one row makes that row current.
                                        if (tabulka.Rows.Count == 0)
                                        {
                                            dosync = true;
                                            doSync_nullnull = true;
                                        }
                                        else
                                        {
                                            if (tabulka.Rows.Count == 1)
                                            {
                                                AvROGrid1.CurrentRowNumber = 0;
                                            }
                                        }
                                        CYVETO.Sys.AvTrace.WriteToTrace("End RefreshRow, sqlObjectName=" + objektProLoad.SQLObjectName.ToString(), this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                                    }

                                    if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
                                    {
                                        ShowSelectedRow();

                                        // Synchronization is queued on a task and marshalled back
                                        // through AvInvoke, so it runs after this callback has
                                        // returned.
                                        if (dosync)
                                        {
                                            Action c = delegate()
                                            {
                                                AvInvoke((Action)delegate()
                                                {
                                                    if (doSync_nullnull)
                                                        OnSynchronize(null, null);
                                                    else
                                                        OnSynchronize(uid, AvROGrid1.CurrentDataRow);
                                                });
                                            };
                                            Task.Factory.StartNew(c);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
                                    {
                                        if (zavolejNastavProbihaNacitaniDat)
                                            nastavProbihaNacitaniDat(false, null);
                                        CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName, null);
                                    }
                                }
                            };

                        if (veVlakne && !vzdyBezVlakna)
                            AvInvoke(invC);
                        else
                            invC.Invoke();
                    }
                }
                catch (Exception ex)
                {
                    if (!odstranSiObjektyVolano && !Disposing && !IsDisposed)
                    {
                        if (zavolejNastavProbihaNacitaniDat)
                        {
                            nastavProbihaNacitaniDat(false, null);
                            zavolejNastavProbihaNacitaniDat = false;
                        }


                        CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                    }
                }
                finally
                {
                    // The loading state is cleared when not threaded, even when this call did not
                    // set it, or when this call set it.
                    if (!veVlakne || zavolejNastavProbihaNacitaniDat)
                    {
                        nastavProbihaNacitaniDat(false, null);
                    }
                    CYVETO.WinControls.Custom.CekaciOkno.ShodOkno(spadni);
                }
            };

            {
                // Threaded mode loads on a task unless vzdyBezVlakna forces this thread.
                if (veVlakne && !vzdyBezVlakna)
                    Task.Factory.StartNew(f);
                else
                    f.Invoke();
            }
        }
        #endregion
        #region public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="dataSetNames"></param>
        /// <param name="publicNames"></param>
        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            // Developers get a message listing duplicate dataset column names before the mapping
            // is applied.
            if (Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Developer)
                duplicitniSloupce(dataSetNames, "Pole dataSetNames předané do metody ColumnMapping, obsahuje duplicitní názvy sloupců", true);

            // Only calls from outside record the original captions; the caption dialog compares
            // against them.
            if (!vkladamJaZevnitr)
                puvodniPublicNames = publicNames;

            AvROGrid1.ColumnMapping(dataSetNames, publicNames);

            nastavBtnPopiskySloupcuEnabled();
        }
        #endregion
        #region public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo);
        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            if (Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Developer)
                duplicitniSloupce(dataSetNames, "Pole dataSetNames předané do metody ColumnMapping, obsahuje duplicitní názvy sloupců", true);

            if (!vkladamJaZevnitr)
                puvodniPublicNames = publicNames;

            AvROGrid1.ColumnMapping(dataSetNames, publicNames, guidsProPravo);

            nastavBtnPopiskySloupcuEnabled();
        }
        #endregion

        #region private string duplicitniSloupce(string[] dataSetNames, string hlaska, bool hlaskaDevelopersOnly)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="dataSetNames"></param>
        /// <param name="hlaska"></param>
        /// <param name="hlaskaDevelopersOnly"></param>
        private string duplicitniSloupce(string[] dataSetNames, string hlaska, bool hlaskaDevelopersOnly)
        {
            // Each occurrence of a repeated name is listed once more after the first match. For
            // example, {"a","b","a"} gives "a, a", while no duplicates give null and no message.
            string seznam = null;
            if (dataSetNames != null)
            {
                bool uzNalezen;
                foreach (string s in dataSetNames)
                {
                    uzNalezen = false;
                    foreach (string s2 in dataSetNames)
                    {
                        if (s == s2)
                        {
                            if (uzNalezen)
                            {
                                seznam = seznam + s + ", ";
                                break;
                            }
                            else
                                uzNalezen = true;
                        }
                    }
                }
                if (seznam != null && seznam.EndsWith(", "))
                    seznam = seznam.Substring(0, seznam.Length - 2);
                if (seznam != null && seznam != "" && hlaska != null && hlaska != "")
                    if (!hlaskaDevelopersOnly || CYVETO.Sys.AvTrace.UserType == Sys.AvTrace.UserTypeEnum.Developer)
                    {
                        string puvHlaska = "Info";
                        if (hlaskaDevelopersOnly)
                            puvHlaska = "Developers only message";
                        CYVETO.WinControls.Basic.AvMessageBox.Show(
                            hlaska + ":" + Environment.NewLine + Environment.NewLine + seznam, puvHlaska);
                    }
            }
            return seznam;
        }
        #endregion
        #region public virtual void FiltrujSe(string filter)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="filter"></param>
        public virtual void FiltrujSe(string filter)
        {
            AvROGrid1.FiltrujSe(filter);
            // Setting CurrentRowNumber to itself after filtering is skipped when the grid is
            // locked.
            if (!AvROGrid1.Zamceno)
                AvROGrid1.CurrentRowNumber = AvROGrid1.CurrentRowNumber;
        }
        #endregion

        #region public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="uids"></param>
        /// <param name="publicNames"></param>
        /// <param name="types"></param>
        public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
        {
            // Each failed check shows a message only where JsemNaProseku is true and stops the
            // rest; the earlier conditions are then left unchanged.
            bool ok = true;
            if (uids == null)
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETO.WinControls.Basic.AvMessageBox.Show("AvSeznamSCudly.SetAdditionalFilterConditions: parametr uids nemůže být null.");
                ok = false;
            }
            if (ok && publicNames == null)
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETO.WinControls.Basic.AvMessageBox.Show("AvSeznamSCudly.SetAdditionalFilterConditions: parametr publicNames nemůže být null.");
                ok = false;
            }
            if (ok && types == null)
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETO.WinControls.Basic.AvMessageBox.Show("AvSeznamSCudly.SetAdditionalFilterConditions: parametr types nemůže být null.");
                ok = false;
            }
            if (ok && (uids.Length != types.Length || uids.Length != publicNames.Length))
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETO.WinControls.Basic.AvMessageBox.Show("AvSeznamSCudly.SetAdditionalFilterConditions: pole předaná do metody musí mít shodnou délku.");
                ok = false;
            }
            if (ok && uids.Length == 0)
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETO.WinControls.Basic.AvMessageBox.Show("AvSeznamSCudly.SetAdditionalFilterConditions: pole předaná do metody musí obsahovat alespoň jednu položku.");
                ok = false;
            }
            if (ok)
            {
                if (additionalFilterConditions == null)
                    additionalFilterConditions = new Dictionary<string[], Type>();
                else
                    additionalFilterConditions.Clear();

                // Count, read before each Add, serves as the index. For example, the first uid
                // pairs with publicNames[0] and types[0], the second with index 1.
                foreach (string s in uids)
                    additionalFilterConditions.Add(new string[] { s, publicNames[additionalFilterConditions.Count] }, types[additionalFilterConditions.Count]);
            }
        }
        #endregion
        #region public Dictionary<string[], Type> GetAdditionalFilterConditions()
        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string[], Type> GetAdditionalFilterConditions()
        {
            return this.additionalFilterConditions;
        }
        #endregion
        //filter

        #region public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevSloupecku"></param>
        /// <param name="typ"></param>
        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
            SetFilterTypeMapping(nazevSloupecku, typ, null);
        }
        #endregion

        #region public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevSloupecku"></param>
        /// <param name="typ"></param>
        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy)
        {
            // The arrays are copied into a two-column table {column, type}; realTypy is optional
            // and leaves the real-type array null-filled when absent.
            if (nazevSloupecku.Length != typ.Length)
                throw new Exception("Pole předaná do metody SetFilterTypeMapping musí mít shodnou délku.");

            filterMapping = new string[typ.Length, 2];
            realFilterTypeMapping = new Type[typ.Length];
            for (int i = 0; i < typ.Length; i++)
            {
                filterMapping[i, 0] = nazevSloupecku[i];
                filterMapping[i, 1] = typ[i];

                if (realTypy != null)
                    realFilterTypeMapping[i] = realTypy[i];
            }
        }
        #endregion
        #region public Dictionary<string, Type> TypesForFilterTypeMapping { get }
        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string, Type> TypesForFilterTypeMapping
        {
            get { return typesForFilterTypeMapping; }
        }
        #endregion
        #region public Dictionary<string, object> ObjectsForFilterTypeMapping { get }
        /// <summary>
        /// 
        /// </summary>
        public Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get { return objectsForFilterTypeMapping; }
        }
        #endregion

        #region public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="_nazevSloupecku"></param>
        /// <param name="_typ"></param>
        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
            if (typesForFilterTypeMapping == null)
                typesForFilterTypeMapping = new Dictionary<string, Type>();
            // Dictionary.Add throws ArgumentException when the same column is mapped twice.
            typesForFilterTypeMapping.Add(_nazevSloupecku, _typ);
        }
        #endregion
        #region public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="_nazevSloupecku"></param>
        /// <param name="_object"></param>
        public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        {
            if (objectsForFilterTypeMapping == null)
                objectsForFilterTypeMapping = new Dictionary<string, object>();
            // The objects may be WinForms or WPF controls; NastavFilter detaches them from the
            // dialog after each use.
            objectsForFilterTypeMapping.Add(_nazevSloupecku, _object);
        }
        #endregion

        private string[] puvodniPublicNames;
        private Dictionary<string, Type> typesForFilterTypeMapping;
        private Dictionary<string, object> objectsForFilterTypeMapping;
        private Type[] realFilterTypeMapping;
        private string[,] filterMapping;
        #region public Type[] GetRealFilterTypeMapping()
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public Type[] GetRealFilterTypeMapping()
        {
            return realFilterTypeMapping;
        }
        #endregion
        #region public string[,] GetFilterTypeMapping()
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string[,] GetFilterTypeMapping()
        {
            return filterMapping;
        }
        #endregion
        private CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject[] seznamyObjectProVyber;

        #region public ISeznamSCudlySeVsemaVlastnostma[] GetSeznamyProVyber()
        /// <summary>
        /// 
        /// </summary>
        public ISeznamSCudlySeVsemaVlastnostma[] GetSeznamyProVyber()
        {
            // Returns the list wrapped by each filter object, in the same order; null when none
            // are set.
            if (seznamyObjectProVyber == null)
                return null;
            else
            {
                ISeznamSCudlySeVsemaVlastnostma[] vracene = new ISeznamSCudlySeVsemaVlastnostma[seznamyObjectProVyber.Length];
                for (int i = 0; i < seznamyObjectProVyber.Length; i++)
                {
                    vracene[i] = seznamyObjectProVyber[i].SeznamSCudly;
                }

                return vracene;
            }
        }
        #endregion
        #region public CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[] GetSeznamyDefOnlyProVyber()
        /// <summary>
        /// 
        /// </summary>
        public CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[] GetSeznamyDefOnlyProVyber()
        {
            return this.sezObjProVyberDefOnly;
        }
        #endregion
        #region public void SetSeznamyProVyber(CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[] sezObjProVyberDefOnly)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="sezObjProVyberDefOnly"></param>
        public void SetSeznamyProVyber(CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[] sezObjProVyberDefOnly)
        {
            // The object array is created empty with the same length, and each definition gets its
            // index and this list.
            this.sezObjProVyberDefOnly = sezObjProVyberDefOnly;
            seznamyObjectProVyber = new CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject[sezObjProVyberDefOnly.Length];
            for (int i = 0; i < this.sezObjProVyberDefOnly.Length; i++)
                this.sezObjProVyberDefOnly[i].NastavIndexAGridAgendy(i, this);
        }
        #endregion
        #region public CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject[]  GetSeznamyObjectProVyber()
        /// <summary>
        /// 
        /// </summary>
        public CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject[] GetSeznamyObjectProVyber()
        {
            return seznamyObjectProVyber;
        }
        #endregion
        #region public void SetSeznamyProVyber(AvSeznamSCudly[] seznamyProVyber)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="seznamyProVyber"></param>
        public void SetSeznamyProVyber(AvSeznamSCudly[] seznamyProVyber)
        {
            // Each list is wrapped in a filter object; any definition-only array set earlier
            // stays.
            seznamyObjectProVyber =
                new CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject[seznamyProVyber.Length];

            for (int i = 0; i < seznamyProVyber.Length; i++)
            {
                seznamyObjectProVyber[i] =
                    new CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterObject(seznamyProVyber[i]);
            }
        }

        public void SetSeznamyProVyber(object[] definitions)
        {
            // Arrays of any other element type are ignored without notice.
            if (definitions is CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[])
                SetSeznamyProVyber(definitions as CYVETO.WinControls.Filter.AvSeznamSCudlyProFilterDefOnly[]);
        }
        #endregion

        private string idParentSQLColumnName;
        private string idSqlColumnMaping;
        private string hlavickaIdParamertName;
        private string[,] sqlColumnMapping;
        private string[,] filterColumnMapping;
        private string[] simpleFilterMapping;
        private string[,] fixedFilters;

        #region public string IdParentSQLColumnName { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string IdParentSQLColumnName
        {
            get { return idParentSQLColumnName; }
            set { idParentSQLColumnName = value; }
        }
        #endregion
        #region public string IdSqlColumnMaping { get; set; }
        /// <summary>
        /// Nastavi nazev, podle ktereho se data budou zaradovat v podseznamu. 
        /// </summary>
        public string IdSqlColumnMaping
        {
            get { return idSqlColumnMaping; }
            set { idSqlColumnMaping = value; }
        }
        #endregion
        #region public string HlavickaIdParamertName { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public string HlavickaIdParamertName
        {
            get { return hlavickaIdParamertName; }
            set { hlavickaIdParamertName = value; }
        }
        #endregion
        #region public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevSloupecku"></param>
        /// <param name="nazevProSQL"></param>
        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
            if (nazevSloupecku.Length != nazevProSQL.Length)
                throw new Exception("Pole předaná do metody SetSQLColumnMapping musí mít shodnou délku.");

            sqlColumnMapping = new string[nazevProSQL.Length, 2];
            for (int i = 0; i < nazevProSQL.Length; i++)
            {
                sqlColumnMapping[i, 0] = nazevSloupecku[i];
                sqlColumnMapping[i, 1] = nazevProSQL[i];
            }
        }
        #endregion
        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
            // Appends one mapping row by copying into an array one row larger. For example, with
            // two rows, the new pair lands at index 2.
            if (String.IsNullOrEmpty(nazevSloupecku) || String.IsNullOrEmpty(nazevProSQL))
                throw new Exception("Parametr nemůže být prázdný.");

            int index = 0;
            if (sqlColumnMapping == null)
                sqlColumnMapping = new string[1, 2];
            else
            {

                string[,] noveCM = sqlColumnMapping;
                sqlColumnMapping = new string[noveCM.GetLength(0) + 1, 2];
                for (index = 0; index < noveCM.GetLength(0); index++)
                {
                    sqlColumnMapping[index, 0] = noveCM[index, 0];
                    sqlColumnMapping[index, 1] = noveCM[index, 1];
                }
            }

            sqlColumnMapping[index, 0] = nazevSloupecku;
            sqlColumnMapping[index, 1] = nazevProSQL;
        }
        #region public string[,] GetSQLColumnMapping()
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string[,] GetSQLColumnMapping()
        {
            return sqlColumnMapping;
        }
        #endregion

        #region public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevSloupecku"></param>
        /// <param name="nazevProFilter"></param>
        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
            if (String.IsNullOrEmpty(nazevSloupecku) || String.IsNullOrEmpty(nazevProFilter))
                throw new Exception("Parametr nemůže být prázdný.");

            // Same growing copy as SetSQLColumnMapping(string, string), for filter column names.
            int index = 0;
            if (filterColumnMapping == null)
                filterColumnMapping = new string[1, 2];
            else
            {

                string[,] noveCM = filterColumnMapping;
                filterColumnMapping = new string[noveCM.GetLength(0) + 1, 2];
                for (index = 0; index < noveCM.GetLength(0); index++)
                {
                    filterColumnMapping[index, 0] = noveCM[index, 0];
                    filterColumnMapping[index, 1] = noveCM[index, 1];
                }
            }

            filterColumnMapping[index, 0] = nazevSloupecku;
            filterColumnMapping[index, 1] = nazevProFilter;
        }
        #endregion
        #region public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevSloupecku"></param>
        /// <param name="nazevProFilter"></param>
        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        {
            // Replaces the whole filter column mapping with pairs built at matching indexes.
            if (nazevSloupecku.Length != nazevProFilter.Length)
                throw new Exception("Pole předaná do metody SetFilterColumnMapping musí mít shodnou délku.");

            filterColumnMapping = new string[nazevProFilter.Length, 2];
            for (int i = 0; i < nazevProFilter.Length; i++)
            {
                filterColumnMapping[i, 0] = nazevSloupecku[i];
                filterColumnMapping[i, 1] = nazevProFilter[i];
            }
        }
        #endregion
        #region public string[,] GetFilterColumnMapping()
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string[,] GetFilterColumnMapping()
        {
            return filterColumnMapping;
        }
        #endregion

        #region public void SetSimpleFilterMapping(string[] nazevSloupecku) 
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevSloupecku"></param>
        public void SetSimpleFilterMapping(string[] nazevSloupecku)
        {
            // Copies the names, so later changes to the caller's array do not reach this list.
            simpleFilterMapping = new string[nazevSloupecku.Length];

            for (int i = 0; i < nazevSloupecku.Length; i++)
            {
                simpleFilterMapping[i] = nazevSloupecku[i];
            }
        }
        #endregion
        #region public string[] GetSimpleFilterMapping() 
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public string[] GetSimpleFilterMapping()
        {
            return simpleFilterMapping;
        }
        #endregion

        #region public void SetFixedFilters(string[] nazevFiltru, string[] vyraz)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevFiltru"></param>
        /// <param name="vyraz"></param>
        public void SetFixedFilters(string[] nazevFiltru, string[] vyraz)
        {
            SetFixedFilters(nazevFiltru, vyraz, 0);
        }
        #endregion


        #region public void SetFixedFilters(string[] nazevFiltru, string[] vyraz, int vychozi)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="nazevFiltru"></param>
        /// <param name="vyraz"></param>
        /// <param name="vychozi"></param>
        public void SetFixedFilters(string[] nazevFiltru, string[] vyraz, int vychozi)
        {
            // Each pair becomes a filter tab; vychozi chooses the default tab index that
            // requeryThread selects.
            if (nazevFiltru.Length != vyraz.Length)
                throw new Exception("Pole předaná do metody SetFixedFilters musí mít shodnou délku.");

            fixedFilters = new string[vyraz.Length, 2];
            for (int i = 0; i < vyraz.Length; i++)
            {
                fixedFilters[i, 0] = nazevFiltru[i];
                fixedFilters[i, 1] = vyraz[i];
            }

            nahodPevneFiltry(vychozi);
        }
        #endregion
        #region private void nahodPevneFiltry(int vychozi)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="vychozi"></param>
        private void nahodPevneFiltry(int vychozi)
        {
            // Tabs are added to those already present; calling it twice adds the set twice.
            if (fixedFilters != null)
            {
                for (int i = 0; i < fixedFilters.GetLength(0); i++)
                {
                    avFilterTabPage1.PridejZalozkuSFiltrem(fixedFilters[i, 0], fixedFilters[i, 1], true);
                }
            }
            // Passing 0 keeps the default tab chosen before.
            if (vychozi != 0)
                vychoziZalozkaProFiltr = vychozi;
        }
        #endregion

        #region jake sloupce se maji zbrazovat jako checkbox
        /// <summary>
        /// Sloupce, ktere se zobrazuji jako checkboxy
        /// </summary>
        public string[] CheckBoxColumns
        {
            get { return AvROGrid1.CheckBoxColumns; }
            set { AvROGrid1.CheckBoxColumns = value; }
        }
        #endregion

        #region sloupce, ktere se maji schovat
        /// <summary>
        /// Sloupce, ktere se schovaji v gridu (avgridu)
        /// </summary>
        public string[] InvisibleColumns
        {
            get { return this.AvROGrid1.InvisibleColumns; }
            set { AvROGrid1.InvisibleColumns = value; }
        }
        #endregion
        #region public string[] LongDateTimeColumns { get, set }
        /// <summary>
        /// 
        /// </summary>
        public string[] LongDateTimeColumns
        {
            get { return AvROGrid1.LongDateTimeColumns; }
            set { AvROGrid1.LongDateTimeColumns = value; }
        }
        #endregion

        //vlastnosti
        #region public void SetHeaderTooltip(string columnName, string newText)
        /// <summary>
        /// 
        /// </summary>
        public void SetHeaderTooltip(string columnName, string newText)
        {
            AvROGrid1.SetHeaderTooltip(columnName, newText);
        }
        #endregion

        //SelectionFrm

        #region public bool IsMultiSelect
        /// <summary>
        /// jestli muze mit více oznacenych radku.
        /// </summary>
        public bool IsMultiSelect
        {
            get { return AvROGrid1.IsMultiSelect; }
            set { AvROGrid1.IsMultiSelect = value; }
        }
        #endregion
        #region public bool ShowFiltrMenu
        /// <summary>
        /// 
        /// </summary>
        public bool ShowFiltrMenu
        {
            get { return false; }
        }
        #endregion
        #region public int GetSelectedRowsCount()
        /// <summary>
        /// 
        /// </summary>
        public int GetSelectedRowsCount() { return AvROGrid1.GetSelectedRowsCount(); }
        #endregion
        #region public DataTable GetSelectedRows()
        /// <summary>
        /// Vraci oznacene radky
        /// </summary>
        /// <returns></returns>
        public DataTable GetSelectedRows() { return AvROGrid1.GetSelectedRows(); }

        /// <summary>
        /// 
        /// </summary>
        public void SelectAll() { AvROGrid1.SelectAll(); }

        public void ClearSelection()
        {
            AvROGrid1.ClearSelection();
            // Subscribers get a zero count directly, without the filter in
            // AvROGrid1_SelectionChange that would drop it while a row is current.
            if (SelectionChange != null) SelectionChange(0);
        }
        #endregion

        #region public string PrefixForGuidForXML
        /// <summary>
        /// 
        /// </summary>
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string PrefixForGuidForXML
        {
            get { return this.prefixForGuidForXML; }
            set { this.prefixForGuidForXML = value; }
        }
        #endregion

        #region public string GuidForXML_old
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string GuidForXML_old
        {
            get
            {
                // The previous key: guidForXML, or the SQL object name when empty, without the
                // prefix. ReadOptionFromXML falls back to it.
                string retValue = guidForXML;
                try
                {
                    if (string.IsNullOrEmpty(guidForXML) && objektProLoad != null)
                        retValue = objektProLoad.SQLObjectName;
                }
                catch (System.Runtime.Remoting.RemotingException ex)
                {
                    if (ex.Message.IndexOf("Requested Service not found") != -1)
                        CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                }
                return retValue;
            }
        }
        #endregion
        #region public string GuidForXML { get, set }
        /// <summary>
        /// 
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DefaultValue(null)]
        public string GuidForXML
        {
            get 
            {
				// Prefix and guid are joined with "_" only when both are set; with no guid the SQL
				// object name is appended directly. For example, "P" and "G" give "P_G", "P" with
				// object "S" gives "PS", and no prefix or guid gives "S".
				string retValue = prefixForGuidForXML;
                if (!string.IsNullOrEmpty(prefixForGuidForXML) && !string.IsNullOrEmpty(guidForXML))
                    retValue += "_";
                retValue += guidForXML;

                try
                {
                    if (string.IsNullOrEmpty(guidForXML) && objektProLoad != null)
                        retValue += objektProLoad.SQLObjectName;
                }
                catch (System.Runtime.Remoting.RemotingException ex)
                {
                    if (ex.Message.IndexOf("Requested Service not found") != -1)
                        CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                }
                return retValue;
            }
            set
            {
                this.guidForXML = value;
            }
        }
        #endregion
        #region public void SaveOptionToXML(string uid)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="uid"></param>
        public void SaveOptionToXML(string uid)
        {
            AvROGrid1.SaveOptionToXML(uid);
        }
        #endregion
        #region public void SaveOptionToXML()
        /// <summary>
        /// Nastaveni ukonceno
        /// </summary>
        /// <returns></returns>
        public void SaveOptionToXML()
        {
            try
            {
                // Besides saving the grid and filter settings, this detaches the synchronization
                // object and stops the refresh timer, so a saved list no longer pushes row changes
                // or refreshes itself.
                ObjektProSynchronizaci = null;

                AvROGrid1.SaveOptionToXML(GuidForXML);
                avFilterTabPage1.SaveOptionToXML();

                if (tajmr != null)
                {
                    tajmr.Stop();
                    tajmr.Tick -= timerTick;
                    tajmr = null;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }
        #endregion
        #region public void ReadOptionFromXML(string uid)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="uid"></param>
        public void ReadOptionFromXML(string uid)
        {
            // Does nothing when reading settings is disallowed.
            if (allowReadOptionFromXML)
                AvROGrid1.ReadOptionFromXML(uid);
        }
        #endregion
        #region public bool AllowReadOptionFromXML { get, set }
        public bool AllowReadOptionFromXML
        {
            get { return allowReadOptionFromXML; }
            set { allowReadOptionFromXML = value; }
        }
        #endregion

        #region public void ReadOptionFromXML()
        /// <summary>
        /// Nastaveni ukonceno
        /// </summary>
        /// <returns></returns>
        public void ReadOptionFromXML()
        {
            if (allowReadOptionFromXML)
            {

                // Layout is read under the current key when it exists, otherwise under the key
                // from GuidForXML_old.
                if (AvROGrid1.OptionInXMLExists(GuidForXML))
                    AvROGrid1.ReadOptionFromXML(GuidForXML);
                else
                    AvROGrid1.ReadOptionFromXML(GuidForXML_old);

                avFilterTabPage1.ReadOptionFromXML();
            }
        }
        #endregion

        #region public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick { get, set }
        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get { return AvROGrid1.ItemForDoubleClick; }
            set { AvROGrid1.ItemForDoubleClick = value; }
        }
        #endregion

        #region private void AvROGrid1_DoubleClick(object sender, EventArgs e)
        private void AvROGrid1_DoubleClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region public void ShowSelectedRow()
        public void ShowSelectedRow()
        {
            AvROGrid1.ShowSelectedRow();
        }
        #endregion

        #region public string[,] PolozkyProGridReport { get, set}
        /// <summary>
        /// 
        /// </summary>
        public string[,] PolozkyProGridReport
        {
            get { return polozkyProGridReport; }
            set { polozkyProGridReport = value; }
        }
        #endregion

        #region public string[] AggregateColumnsNames
        /// <summary>
        /// nazvy agregovanych sloupcu
        /// </summary>
        public string[] AggregateColumnsNames { get { return AvROGrid1.AggregateColumnsNames; } }
        #endregion
        #region public SummaryType[] AggregateColumnsFunctions
        /// <summary>
        /// funkce agregovanych sloupcu
        /// </summary>
        public SummaryType[] AggregateColumnsFunctions { get { return AvROGrid1.AggregateColumnsFunctions; } }
        #endregion
        #region public void SetAggregateColumns(string[] names, SummaryType[] functions, string[] inColumns, string[] texts)
        public void SetAggregateColumns(string[] names, SummaryType[] functions, string[] inColumns, string[] texts)
        {
            AvROGrid1.SetAggregateColumns(names, functions, inColumns, texts);
        }
        #endregion
        #region public void SetAggregateColumns(string[] names, SummaryType[] functions)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="names"></param>
        /// <param name="functions"></param>
        public void SetAggregateColumns(string[] names, SummaryType[] functions)
        {
            SetAggregateColumns(names, functions, null, null);
        }
        #endregion

        #region public bool FilterEnabled { get, set }
        /// <summary>
        /// 
        /// </summary>
        public bool FilterEnabled
        {
            get { return AvROGrid1.FilterEnabled; }
            set { AvROGrid1.FilterEnabled = value; }
        }
        #endregion
        #region public bool SortEnabled { get, set }
        public bool SortEnabled
        {
            get { return AvROGrid1.SortEnabled; }
            set { AvROGrid1.SortEnabled = value; }
        }
        #endregion
        #region public bool PamatovatVyberPoSort { get, set }
        /// <summary>
        /// 
        /// </summary>
        public bool PamatovatVyberPoSort
        {
            get { return AvROGrid1.PamatovatVyberPoSort; }
            set { AvROGrid1.PamatovatVyberPoSort = value; }
        }
        #endregion
        #region public bool GroupingEnabled
        public bool GroupingEnabled
        {
            get { return AvROGrid1.GroupingEnabled; }
            set { AvROGrid1.GroupingEnabled = value; }
        }
        #endregion
        #region public bool GroupPanelShow
        /// <summary>
        /// 
        /// </summary>
        public bool GroupPanelShow
        {
            get { return AvROGrid1.GroupPanelShow; }
            set { AvROGrid1.GroupPanelShow = value; }
        }
        #endregion

        #region public bool FilterTabPageVisible { get; set; }
        /// <summary>
        /// 
        /// </summary>
        [DefaultValue(true)]
        public bool FilterTabPageVisible
        {
            get { return filterTabPageVisible; }
            set
            {
                // The caption button moves only when visibility really changes: 72 pixels left
                // with Top 0 when the tab page appears, and back with Top 2 when it hides.
                if (filterTabPageVisible != value)
                {
                    if (value)
                    {
                        btnPopiskySloupcu.Top = 0;
                        btnPopiskySloupcu.Left -= 72;
                    }
                    else
                    {
                        btnPopiskySloupcu.Top = 2;
                        btnPopiskySloupcu.Left += 72;
                    }
                }

                filterTabPageVisible = value;
                avFilterTabPage1.Visible = value;
            }
        }
        #endregion
        #region public override ContextMenu ContextMenu
        public override ContextMenu ContextMenu
        {
            get
            {
                if (AvROGrid1 != null)
                    return AvROGrid1.ContextMenu;
                return null;
            }
            set
            {
                AvROGrid1.ContextMenu = value;
            }
        }
        #endregion

        private void timerTick(object sender,EventArgs e)
        {
            // Exceptions from automatic refreshes are reported here instead of leaving the
            // dispatcher tick.
            try
            {
                RefreshDataset();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        #region public CYVETO.WinControls.Custom.AvisGridStyle[] ColorStyles { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public CYVETO.WinControls.Custom.AvisGridStyle[] ColorStyles
        {
            get { return AvROGrid1.ColorStyles; }
            set { AvROGrid1.ColorStyles = value; }
        }
        #endregion

        #region public void SetRefreshInterval(int second)
        public void SetRefreshInterval(int second)
        {
            // The interval is in whole seconds. For example, 30 gives a 30 s tick. Zero or a
            // negative value stops the timer and drops it.
            if (second > 0)
            {
                if(tajmr == null)
                {
                    if (components == null)
                        components = new System.ComponentModel.Container();

                    tajmr = new System.Windows.Threading.DispatcherTimer();
                }
                tajmr.Interval = new TimeSpan(0, 0, second);
                tajmr.Tick += timerTick;
                tajmr.Start();
            }
            else
            {
                if (tajmr != null)
                {
                    tajmr.Stop();
                    tajmr.Tick -= timerTick;
                    tajmr = null;
                }
            }
        }
        #endregion

        #region public void InitializeInfoBar(string[] texty)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="texty"></param>
        public void InitializeInfoBar(string[] texty)
        {
            AvROGrid1.InitializeInfoBar(texty);
        }
        #endregion
        #region public void SetInfoBarText(int index, string newText)
        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="newText"></param>
        public void SetInfoBarText(int index, string newText)
        {
            AvROGrid1.SetInfoBarText(index, newText);
        }
        #endregion

        /// <summary>
        /// 
        /// </summary>
        public void RefreshFiltr()
        {
            avFilterTabPage1.RefreshFiltr();
        }

        public int Count
        {
            // Counts every row of the bound table, including rows the grid filter hides.
            get { return GetDataTable().Rows.Count; }
        }

        #region public void ColumnsCustomization()
        public void ColumnsCustomization()
        {
            AvROGrid1.ColumnsCustomization();
        }
        #endregion

        #region public void SetOnMouseClick(Action<object, MouseEventArgs> delegateClick)
        public void SetOnMouseClick(Action<object, MouseEventArgs> delegateClick)
        {
            // Wraps the action in a MouseEventHandler on the grid; each call adds one more
            // handler.
            AvROGrid1.MouseClick += new MouseEventHandler(delegateClick.Invoke);
        }
        #endregion

        #region public object LocateObject(Point point)
        public object LocateObject(Point point)
        {
            return AvROGrid1.LocateObject(point);
        }
        #endregion

        #region public bool ZobrazitFilterPriPrvnimNacteni { get; set; }
        /// <summary>
        /// 
        /// </summary>
        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get { return zobrazitFilterPriPrvnimNacteni; }
            set { zobrazitFilterPriPrvnimNacteni = value; }
        }
        #endregion

        #region implementace IControl
        Size CYVETO.WinControls.Interfaces.IControl.Size
        {
            // The interface members map to this control's own properties, not to the grid's.
            get { return this.Size; }
            set { this.Size = value; }
        }

        Point CYVETO.WinControls.Interfaces.IControl.Location
        {
            get { return this.Location; }
            set { this.Location = value; }
        }

        string CYVETO.WinControls.Interfaces.IControl.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        int CYVETO.WinControls.Interfaces.IControl.TabIndex
        {
            get { return this.TabIndex; }
            set { this.TabIndex = value; }
        }
        #endregion
    }


   
}
