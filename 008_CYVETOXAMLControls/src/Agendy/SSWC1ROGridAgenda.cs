/*
 * Wraps a read-only grid (inGrid) in a WPF user control and passes almost every list, mapping,
 * filtering, requery and XML-option call straight through to it. The grid's loading, selection and
 * synchronization events are raised again to this control's own subscribers through lock-free
 * event accessors. Above the grid sits a tab control of saved filters: each added tab holds a set
 * of filter conditions, and selecting a tab applies that tab's SQL expression to the grid through
 * FiltrujSe. Filters are created or edited in one filter form that is built on first use from the
 * grid's column and type mappings, kept for reuse, and disposed in CYVETODispose. Reading options
 * from XML lets the grid load its settings and then rebuilds the filter tabs under the same key.
 * Saving writes the grid settings and then the list of filter tabs.
 */
using System.Windows.Input;
using C1.WPF.FlexGrid;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Filtr;
using CYVETO.XAMLControls.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Interaction logic for SSWC1ROGridAgenda.xaml
    /// </summary>
    [Obsolete("Nepoužívá se, nahrazen SSWC1AgendaROGrid", true)]
    public partial class SSWC1ROGridAgenda : CYVETOUserControl, ISeznamSCudlySeVsemaVlastnostma, ISeznamSCudly, ISeznamProMenu, CYVETO.Prizpusobeni.IDataGridProAgendu, IOptionToXML
    {
        /// <summary>
        /// The single filter dialog shared by the add and edit paths. It stays null until
        /// initGridFrmFilter first needs it, is reused after that, and is disposed and cleared only
        /// in CYVETODispose.
        /// </summary>
        private CYVETOFilterForm frmFilter = null;

        /// <summary>
        /// Wires the control up once: the grid's events are re-raised to this control's
        /// subscribers, and the toolbar button and the tab context menu both lead to the filter
        /// dialog. A change of tab applies that tab's filter to the grid.
        /// </summary>
        public SSWC1ROGridAgenda()
        {
            InitializeComponent();
            ThemeUtils.SetStyle(pnlSFiltry, "SSWROGridAgendaDockPanel");
            // Each grid event is hooked to a private handler that forwards to the matching event
            // declared below. Outside code subscribes to this control, never to the grid directly.
            inGrid.SelectionChange += new EventHandlerAA(inGrid_SelectionChange);
            inGrid.SynchronizeEvent += new SynchronizeDelegate(inGrid_SynchronizeEvent);
            // The toolbar button and the first context-menu item use the same handler, so both
            // open an empty filter dialog and, on OK, add a new tab.
            btnFilter.Click += new EventHandler(itemNewFiltr_Click);
            // The menu is built once and shared by every tab. ContextMenuOpening changes its items
            // at positions 1 and 2 for the tab that is selected, so it relies on the item order
            // set in getMenuProJednuZalozku.
            tabTabControlFiltry.ContextMenu = getMenuProJednuZalozku();
            tabTabControlFiltry.ContextMenuOpening += new ContextMenuEventHandler(tabTabControlFiltry_ContextMenuOpening);
            // Selection changes cover user clicks as well as the code's own selecting of a newly
            // added tab. Either way the grid filter follows the selected tab.
            tabTabControlFiltry.SelectionChanged += new SelectionChangedEventHandler(tabTabControlFiltry_SelectionChanged);
            inGrid.ProbihaNacitaniDatEvent += new ProbihaNacitaniDatDelegate(inGrid_ProbihaNacitaniDatEvent);
            inGrid.AfterProbihaNacitaniDatEvent += new ProbihaNacitaniDatDelegate(inGrid_AfterProbihaNacitaniDatEvent);
        }

        /// <summary>
        /// Disposes the shared filter form before the base cleanup and sets the field to null. If
        /// initGridFrmFilter ran after this, it would build a new form from the mappings current at
        /// that time.
        /// </summary>
        public override void CYVETODispose()
        {
            if (frmFilter!=null)
            {
                frmFilter.Dispose();
                frmFilter = null;
            }

            base.CYVETODispose();
        }

        #region ISeznamSCudlySeVsemaVlastnostma Members
        /// <summary>
        /// The members from here to the end of the region forward to inGrid unchanged and add no
        /// logic of their own. Whatever rules apply to a value or call, such as ranges or null
        /// handling, are those of the grid.
        /// </summary>
        public bool PodporujeProbihaNacitaniDatEvent
        {
            get { return inGrid.PodporujeProbihaNacitaniDatEvent; }
        }

        public void SetHeaderTooltip(string columnName, string newText)
        {
            inGrid.SetHeaderTooltip(columnName, newText);
        }

        /// <summary>
        /// Backing delegate for ProbihaNacitaniDatEvent. Only inGrid_ProbihaNacitaniDatEvent
        /// invokes it, when the grid reports that data loading has started or finished.
        /// </summary>
        private ProbihaNacitaniDatDelegate implementProbihaNacitaniDatEvent;
        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent
        {
            // Adds a handler without a lock. The loop takes the current delegate, builds a
            // combined copy, and stores the copy only if the field still holds the delegate it
            // read. If another thread changed the field in the meantime, the loop tries again with
            // the value it found. Example: two threads both read delegate A. One stores A+X first.
            // The other's CompareExchange then returns A+X instead of A, so it loops and stores
            // A+X+Y, and neither handler is lost.
            add
            {
                ProbihaNacitaniDatDelegate oldEvent;
                ProbihaNacitaniDatDelegate newEvent = implementProbihaNacitaniDatEvent;
                do
                {
                    oldEvent = newEvent;
                    ProbihaNacitaniDatDelegate newEvent2 = (ProbihaNacitaniDatDelegate)Delegate.Combine(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<ProbihaNacitaniDatDelegate>(ref implementProbihaNacitaniDatEvent, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
            // Removes a handler with the same retry loop. Delegate.Remove takes out the last
            // occurrence of the handler, leaves the list unchanged if the handler was never added,
            // and gives null once the last handler is gone. The invoke sites check for that null.
            remove
            {
                ProbihaNacitaniDatDelegate oldEvent;
                ProbihaNacitaniDatDelegate newEvent = implementProbihaNacitaniDatEvent;
                do
                {
                    oldEvent = newEvent;
                    ProbihaNacitaniDatDelegate newEvent2 = (ProbihaNacitaniDatDelegate)Delegate.Remove(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<ProbihaNacitaniDatDelegate>(ref implementProbihaNacitaniDatEvent, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
        }

        /// <summary>
        /// Backing delegate for AfterProbihaNacitaniDatEvent. It is fed from the grid's matching
        /// after-loading event and has the same signature and the same lock-free add and remove as
        /// the loading event above.
        /// </summary>
        private ProbihaNacitaniDatDelegate implementAfterProbihaNacitaniDatEvent;
        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent
        {
            add
            {
                ProbihaNacitaniDatDelegate oldEvent;
                ProbihaNacitaniDatDelegate newEvent = implementAfterProbihaNacitaniDatEvent;
                do
                {
                    oldEvent = newEvent;
                    ProbihaNacitaniDatDelegate newEvent2 = (ProbihaNacitaniDatDelegate)Delegate.Combine(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<ProbihaNacitaniDatDelegate>(ref implementAfterProbihaNacitaniDatEvent, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
            remove
            {
                ProbihaNacitaniDatDelegate oldEvent;
                ProbihaNacitaniDatDelegate newEvent = implementAfterProbihaNacitaniDatEvent;
                do
                {
                    oldEvent = newEvent;
                    ProbihaNacitaniDatDelegate newEvent2 = (ProbihaNacitaniDatDelegate)Delegate.Remove(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<ProbihaNacitaniDatDelegate>(ref implementAfterProbihaNacitaniDatEvent, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
        }
        /// <summary>
        /// Backing delegate for SelectionChange. inGrid_SelectionChange passes the grid's selection
        /// count on to it unchanged.
        /// </summary>
        private EventHandlerAA implementSelectionChange;
        public event EventHandlerAA SelectionChange
        {
            add
            {
                EventHandlerAA oldEvent;
                EventHandlerAA newEvent = implementSelectionChange;
                do
                {
                    oldEvent = newEvent;
                    EventHandlerAA newEvent2 = (EventHandlerAA)Delegate.Combine(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<EventHandlerAA>(ref implementSelectionChange, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
            remove
            {
                EventHandlerAA oldEvent;
                EventHandlerAA newEvent = implementSelectionChange;
                do
                {
                    oldEvent = newEvent;
                    EventHandlerAA newEvent2 = (EventHandlerAA)Delegate.Remove(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<EventHandlerAA>(ref implementSelectionChange, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
        }

        /// <summary>
        /// Backing delegate for SynchronizeEvent. It carries the UID of the list that raised the
        /// event and the row involved, as the grid reports them.
        /// </summary>
        private SynchronizeDelegate implementSynchronizeEvent;
        public event SynchronizeDelegate SynchronizeEvent
        {
            add
            {
                SynchronizeDelegate oldEvent;
                SynchronizeDelegate newEvent = implementSynchronizeEvent;
                do
                {
                    oldEvent = newEvent;
                    SynchronizeDelegate newEvent2 = (SynchronizeDelegate)Delegate.Combine(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<SynchronizeDelegate>(ref implementSynchronizeEvent, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
            remove
            {
                SynchronizeDelegate oldEvent;
                SynchronizeDelegate newEvent = implementSynchronizeEvent;
                do
                {
                    oldEvent = newEvent;
                    SynchronizeDelegate newEvent2 = (SynchronizeDelegate)Delegate.Remove(oldEvent, value);
                    newEvent = System.Threading.Interlocked.CompareExchange<SynchronizeDelegate>(ref implementSynchronizeEvent, newEvent2, oldEvent);
                } while (newEvent != oldEvent);
            }
        }

        /// <summary>
        /// Metoda vraci mapovani typu pro filtr, sam dohleda typ z grida
        /// </summary>
        public Dictionary<string, Type> TypesForFilterTypeMapping
        {
            // initGridFrmFilter reads this mapping and ObjectsForFilterTypeMapping only when it
            // first creates the filter form. Entries set through SetFilterTypeMapping after that
            // do not reach the dialog that is already built.
            get { return inGrid.TypesForFilterTypeMapping; }
        }

        /// <summary>
        /// Metoda vraci mapovani objektu pro filtr
        /// </summary>
        public Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get { return inGrid.ObjectsForFilterTypeMapping; }
        }

        /// <summary>
        /// Nastavi namapovani datoveho zdroje na typ pro filtr podle ocekavaneho typu
        /// </summary>
        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
            // Forwards a column-to-type mapping to the grid. It affects the filter dialog only if
            // it is set before the dialog is first opened.
            inGrid.SetFilterTypeMapping(_nazevSloupecku, _typ);
        }

        /// <summary>
        /// Nastavi namapovani dle vyctovyho typu pro filtr (pro story neaktivni, aktivni)
        /// </summary>
        /// <param name="_nazevSloupecku"></param>
        /// <param name="_typ"></param>
        public void SetFilterTypeMapping(string _nazevSloupecku, Object _object)
        {
            // Overload that maps a column to an object rather than a Type. The result ends up in
            // ObjectsForFilterTypeMapping and is passed to the filter form as its object types.
            inGrid.SetFilterTypeMapping(_nazevSloupecku, _object);
        }

        #region
        public string[] LongDateTimeColumns
        {
            get { return inGrid.LongDateTimeColumns; }
            set { inGrid.LongDateTimeColumns = value; }
        }
        public string[] CheckBoxColumns
        {
            get { return inGrid.CheckBoxColumns; }
            set { inGrid.CheckBoxColumns = value; }
        }
        #endregion

        public string SqlPanelText
        {
            get { return inGrid.SqlPanelText; }
            set { inGrid.SqlPanelText = value; }
        }

        /// <summary>
        /// Umožní použití filtrovacích funkcí
        /// </summary>
        public bool FilterEnabled
        {
            get { return inGrid.FilterEnabled; }
            set { inGrid.FilterEnabled = value; }
        }

        /// <summary>
        /// Umožní použití grupovacích funkcí
        /// </summary>
        public bool GroupingEnabled
        {
            get { return inGrid.GroupingEnabled; }
            set { inGrid.GroupingEnabled = value; }
        }

        /// <summary>
        /// Požadavek na zobrazení záložky s filtrem výběru nad gridem
        /// </summary>
        public bool FilterTabPageVisible
        {
            // Reads the flag from the grid, so both the getter and the setter's panel logic follow
            // whatever value the grid kept.
            get
            { return inGrid.FilterTabPageVisible; }
            set
            {
                // After the grid has stored the flag, the setter reads it back and sets the filter
                // panel to match. If the grid keeps true, the panel is Visible. Any other result
                // collapses the panel, which takes the tab strip out of the layout as well.
                inGrid.FilterTabPageVisible = value;
                if (inGrid.FilterTabPageVisible)
                    pnlSFiltry.Visibility = Visibility.Visible;
                else
                    pnlSFiltry.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Výčet sloupků, které se nemají zobrazit na začátku, pokud to bude nastaveno i v XML, tak to, co se
        /// nastaví zde se zneplatní
        /// </summary>
        public string[] InvisibleColumns
        {
            get { return inGrid.InvisibleColumns; }
            set { inGrid.InvisibleColumns = value; }
        }

        /// <summary>
        /// Pokud byl proveden požadavavek na Requery, pak se po provedení 
        /// této činnosti nastaví na true
        /// </summary>
        public bool UzProbehlRequery
        {
            get { return inGrid.UzProbehlRequery; }
        }

        public string LoadKeyValue
        {
            get { return inGrid.LoadKeyValue; }
            set { inGrid.LoadKeyValue = value; }
        }

        public bool SortEnabled
        {
            get { return inGrid.SortEnabled; }
            set { inGrid.SortEnabled = value; }
        }
        public string NazevNadrizAgendy
        {
            get { return inGrid.NazevNadrizAgendy; }
        }

        public string[,] PolozkyProGridReport
        {
            get { return inGrid.PolozkyProGridReport; }
            set { inGrid.PolozkyProGridReport = value; }
        }

        public string IdParentSQLColumnName
        {
            get { return inGrid.IdParentSQLColumnName; }
            set { inGrid.IdParentSQLColumnName = value; }
        }

        public bool NahoditWorkingOkno
        {
            get { return inGrid.NahoditWorkingOkno; }
            set { inGrid.NahoditWorkingOkno = value; }
        }

        /// <summary>
        /// zadání fitru predane z vnějšku. 
        /// </summary>
        public string FilterExpression
        {
            get { return inGrid.FilterExpression; }
            set { inGrid.FilterExpression = value; }
        }
        public string HlavickaIdParamertName
        {
            get { return inGrid.HlavickaIdParamertName; }
            set { inGrid.HlavickaIdParamertName = value; }
        }

        public string IdSqlColumnMaping
        {
            get { return inGrid.IdSqlColumnMaping; }
            set { inGrid.IdSqlColumnMaping = value; }
        }

        public bool GroupPanelShow
        {
            get { return inGrid.GroupPanelShow; }
            set { inGrid.GroupPanelShow = value; }
        }

        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get { return inGrid.ItemForDoubleClick; }
            set { inGrid.ItemForDoubleClick = value; }
        }

        public void ZrusZebru()
        {
            inGrid.ZrusZebru();
        }

        public string GuidForXML
        {
            get { return inGrid.GuidForXML; }
            set { inGrid.GuidForXML = value; }
        }

        public string PrefixForGuidForXML 
        {
            get { return inGrid.PrefixForGuidForXML; }
            set { inGrid.PrefixForGuidForXML = value; }
        }

        public string GuidProText
        {
            get { return inGrid.GuidProText; }
            set { inGrid.GuidProText = value; }
        }

        public string NazevProcProNaplneniTmpHist
        {
            get { return inGrid.NazevProcProNaplneniTmpHist; }
            set { inGrid.NazevProcProNaplneniTmpHist = value; }
        }
        public string PrimaryTablePrefix
        {
            get { return inGrid.PrimaryTablePrefix; }
            set { inGrid.PrimaryTablePrefix = value; }
        }
        public string PrimaryTableName
        {
            get { return inGrid.PrimaryTableName; }
            set { inGrid.PrimaryTableName = value; }
        }

        /// <summary>
        /// v případě, že je třeba zastavit časovač od refreshe a odebrat si Requery událost, tak se zavolá tato metoda.
        /// </summary>
        public void StopniTimerOdeberEvent()
        {
            inGrid.StopniTimerOdeberEvent();
        }

        public void DruhyRefreshKvuliSumamPodruhe()
        {
            inGrid.DruhyRefreshKvuliSumamPodruhe();
        }

        /// <summary>
        /// Ukaž aktuálně vybraný řádek.
        /// </summary>
        public void ShowSelectedRow()
        {
            inGrid.ShowSelectedRow();
        }

        public void FiltrujSe(string filter)
        {
            // Called by nastavFilterPodleZalozky whenever the tab selection changes. It may
            // receive null for a tab that has no filter conditions, and how null is handled is
            // left to the grid.
            inGrid.FiltrujSe(filter);
        }

        /// <summary>
        /// Metoda vrátí nastavení filtru pro podseznam. Tato metoda se volá z podseznamu.
        /// Volá podřízenej podseznam metodu nadřízenýho docControlleru, kterej se jí zeptá na nastavení Filtru, tam je to rozcapnuto na jednotlivý řádky a 
        /// převedeno na filtr a to je vrácena podřízenýmu za účelem jeho refreshe
        /// </summary>
        /// <param name="guidProFrmWorking"></param>
        /// <returns>-</returns>
        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            return inGrid.VratFilterProPodSeznam(guidProFrmWorking);
        }

        /// <summary>
        /// Metoda vracející typy nastavené pro celý Grid
        /// </summary>
        /// <returns></returns>
        public Type[] GetRealFilterTypeMapping()
        {
            return inGrid.GetRealFilterTypeMapping();
        }

        public string[,] GetFilterTypeMapping()
        {
            return inGrid.GetFilterTypeMapping();
        }

        public string[,] GetSQLColumnMapping()
        {
            return inGrid.GetSQLColumnMapping();
        }

        public string[,] GetFilterColumnMapping()
        {
            return inGrid.GetFilterColumnMapping();
        }

        /// <summary>
        /// Vrací mapu kde první je nazev sloupce v grodu a tej za ním je mapování
        /// </summary>
        /// <returns></returns>
        public string[,] GetColumnMapping()
        {
            return inGrid.GetColumnMapping();
        }
        
        /// <summary>
        /// Smaže nastavení zXML
        /// </summary>
        public void SmazNastaveniZXml()
        {
            inGrid.SmazNastaveniZXml();
        }

        public DataTable GetFilteredRows()
        {
            return inGrid.GetFilteredRows();
        }
        #endregion

        #region IOptionToXML Members

        /// <summary>
        /// Parameterless form of reading options. It uses the current GuidForXML as the key, so
        /// GuidForXML must be set before this call.
        /// </summary>
        public void ReadOptionFromXML()
        {
            this.ReadOptionFromXML(this.GuidForXML);
        }

        public void ReadOptionFromXML(string uid)
        {
            // The grid reads its own settings first, and then the filter tabs are rebuilt from
            // parameters stored under the same key. Both parts of the control's state therefore
            // come from one key.
            inGrid.ReadOptionFromXML(uid);
            nactiFiltryZalozek(uid);
        }

        public void SaveOptionToXML()
        {
            // Parameterless form of saving options. It uses the same GuidForXML key that
            // ReadOptionFromXML uses.
            this.SaveOptionToXML(this.GuidForXML);
        }

        public void SaveOptionToXML(string uid)
        {
            // Saves the grid settings and then the filter tabs under the same key. A tab set saved
            // here is what nactiFiltryZalozek restores on the next read.
            inGrid.SaveOptionToXML(uid);
            ulozFiltryZalozek(uid);
        }

        #endregion

        #region ISeznamProMenu Members

        public void SetDataTable(DataTable sourceTable)
        {
            // Sets the grid's data source. The filter form takes inGrid.GetDataTable() once, when
            // it is first built, so a table set after the first filter dialog is not seen by that
            // form.
            inGrid.SetDataTable(sourceTable);
        }
        /// <summary>
        /// Setup datatable datasource to DataGridC1. Set column mapping. After this method is need to call Filterdata()
        /// </summary>
        /// <param name="sourceTable">Datatable datasource for DataGridC1</param>
        /// <param name="createColumns">AutoCreate columns for DataGridC1 true/false</param>
        public void SetDataTable(DataTable sourceTable, bool createColumns)
        {
            inGrid.SetDataTable(sourceTable, createColumns);
        }

        /// <summary>
        /// Setup datatable datasource to DataGridC1. Set column mapping. After this method is need to call Filterdata()
        /// </summary>
        /// <param name="sourceView">Dataview datasource for DataGridC1</param>
        /// <param name="createColumns">AutoCreate columns for DataGridC1 true/false</param>
        public void SetDataTable(DataView sourceView, bool createColumns)
        {
            inGrid.SetDataTable(sourceView, createColumns);
        }

        public void UpravSloupce()
        {
            inGrid.UpravSloupce();
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            inGrid.ColumnMapping(dataSetNames, publicNames);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            inGrid.ColumnMapping(dataSetNames, publicNames, guidsProPravo);
        }

        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            inGrid.SetColumnNumericFormat(nazevSloupce, pocetDesetin);
        }

        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            inGrid.SetColumnsNumericFormat(nazvySloupcu, pocetDesetin);
        }

        public string GetSort()
        {
            return inGrid.GetSort();
        }

        public string[,] GetGridColumns()
        {
            return inGrid.GetGridColumns();
        }

        public string[] GetSummaryItem()
        {
            return inGrid.GetSummaryItem();
        }

        public string GetFilter()
        {
            return inGrid.GetFilter();
        }

        /// <summary>
        /// Forwards to the grid. By the notes on RequeryVeVlakne, threaded requery should not be
        /// wrapped in BeginUpdate and EndUpdate.
        /// </summary>
        public void BeginUpdate()
        {
            inGrid.BeginUpdate();
        }

        public void BeginUpdate(bool odeberZdroj)
        {
            inGrid.BeginUpdate(odeberZdroj);
        }

        public void EndUpdate()
        {
            inGrid.EndUpdate();
        }

        public DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            return inGrid.GetSelectedRowsSpojeneSGridem();
        }

        public void RefreshDataset(bool vzdyBezVlakna)
        {
            inGrid.RefreshDataset(vzdyBezVlakna);
        }

        public void FilterData()
        {
            inGrid.FilterData();
        }

        /// <summary>
        /// FilterData se spustí v threadu
        /// </summary>
        /// <param name="vzdyBezVlakna">Vždy nespouštět v threadu</param>
        public void FilterData(bool vzdyBezVlakna)
        {
            inGrid.FilterData(vzdyBezVlakna);
        }

        public void Refresh()
        {
            inGrid.Refresh();
        }
        
        public void SetEnableOnMenuItem(string UID, bool enable)
        {
            inGrid.SetEnableOnMenuItem(UID, enable);
        }

        public void UnselectRow(int rowHandle)
        {
            inGrid.UnselectRow(rowHandle);
        }

        public int SelectRows(string sColumn, string sValue)
        {
            return inGrid.SelectRows(sColumn, sValue);
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            inGrid.SelectRows(sColumn, sValues);
        }

        public void SelectRows(int[] radky)
        {
            inGrid.SelectRows(radky);
        }

        public int[] GetSelectedRowsNumbers()
        {
            return inGrid.GetSelectedRowsNumbers();
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
            inGrid.SetFilterTypeMapping(nazevSloupecku, typ);
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, Type[] realTypy)
        {
            inGrid.SetFilterTypeMapping(nazevSloupecku, typ, realTypy);
        }

        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
            inGrid.SetSQLColumnMapping(nazevSloupecku, nazevProSQL);
        }

        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
            inGrid.SetSQLColumnMapping(nazevSloupecku, nazevProSQL);
        }

        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
            inGrid.SetFilterColumnMapping(nazevSloupecku, nazevProFilter);
        }

        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        {
            inGrid.SetFilterColumnMapping(nazevSloupecku, nazevProFilter);
        }

        public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
        {
            inGrid.SetAdditionalFilterConditions(uids, publicNames, types);
        }

        public Dictionary<string[], Type> GetAdditionalFilterConditions()
        {
            return inGrid.GetAdditionalFilterConditions();
        }

        /// <summary>
        /// Nastaví kdy se má spustit Requery, pokud je reto druch v intervalu
        /// </summary>
        /// <param name="second"></param>
        public void SetRefreshInterval(int second)
        {
            inGrid.SetRefreshInterval(second);
        }

        /// <summary>
        /// Requery se spustí v threadu
        /// </summary>
        /// <param name="maxCount">Maximální počet vrácených záznamů, pokud neni napreny, pouzije se inGrid.MaxCountOfSelectedRows</param>
        public void Requery(int maxCount)
        {
            inGrid.Requery(maxCount);
        }

        /// <summary>
        /// Requery se spustí ve vlákně a nic se neupravuje na gridu, nepoužívej BeginUpdate ani EndUpdate
        /// </summary>
        /// <param name="maxCount">Maximální počet vrácených záznamů, pokud neni napreny, pouzije se inGrid.MaxCountOfSelectedRows</param>
        public void RequeryVeVlakne(int maxCount)
        {
            inGrid.RequeryVeVlakne(maxCount);
        }

        /// <summary>
        /// Requery se spustí ve vlákně a nic se neupravuje na gridu, nepoužívej BeginUpdate ani EndUpdate.
        /// Nezjišťuje se přesný počet řádků, protože vrácený dataset je stejně omezen na MaxCounf+1 záznam.
        /// </summary>
        public void RequeryVeVlakneBezCount()
        {
            inGrid.RequeryVeVlakneBezCount();
        }

        public void SetAggregateColumns(string[] names, SummaryType[] functions)
        {
            inGrid.SetAggregateColumns(names, functions);
        }

        public void SetAggregateColumns(string[] names, SummaryType[] functions, string[] inColumns, string[] texts)
        {
            inGrid.SetAggregateColumns(names, functions, inColumns, texts);
        }

        public void InitializeInfoBar(string[] texty)
        {
            inGrid.InitializeInfoBar(texty);
        }

        public void SetInfoBarText(int index, string newText)
        {
            inGrid.SetInfoBarText(index, newText);
        }

        public AvisGridStyle[] ColorStyles
        {
            get { return inGrid.ColorStyles; }
            set { inGrid.ColorStyles = value; }
        }

        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
            inGrid.SetSortOrder(columns, order);
        }

        public void SetSeznamyProVyber(object[] definitions)
        {
            inGrid.SetSeznamyProVyber(definitions);
        }
        #endregion

        #region IUniversalSeznam Members

        /// <summary>
        /// Is not implement
        /// </summary>
        public void ColumnsCustomization()
        {
            // Column customization is not offered by this control, and any call throws
            // NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// The click delegate is accepted and ignored. No mouse handler is registered.
        /// </summary>
        public void SetOnMouseClick(Action<object, System.Windows.Forms.MouseEventArgs> delegateClick)
        {
        }

        /// <summary>
        /// Locating an object at a screen point is not offered and always throws
        /// NotSupportedException.
        /// </summary>
        public object LocateObject(System.Drawing.Point point)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region ISeznamSCudly Members
        /// <summary>
        /// Nenastaveno
        /// </summary>
        public string FocusedColumnName
        {
            // Always returns an empty string, and the setter discards the value it is given.
            get { return ""; }
            set { }
        }

        public IDataSource ObjektProLoad
        {
            get { return inGrid.ObjektProLoad; }
            set { inGrid.ObjektProLoad = value; }
        }

        public DataTable GetDataTable()
        {
            return inGrid.GetDataTable();
        }

        public int CurrentRowNumber
        {
            get { return inGrid.CurrentRowNumber; }
            set { inGrid.CurrentRowNumber = value; }
        }

        public DataRow CurrentDataRow
        {
            get { return inGrid.CurrentDataRow; }
        }

        public void RefreshDataset()
        {
            inGrid.RefreshDataset();
        }

        public DataTable GetSelectedRows()
        {
            return inGrid.GetSelectedRows();
        }

        /// <summary>
        /// Povolení udržování více zaškrtnutých řádků v Gridu
        /// </summary>
        public bool IsMultiSelect
        {
            get
            { return inGrid.IsMultiSelect; }
            set
            { inGrid.IsMultiSelect = value; }
        }

        public bool ShowFiltrMenu
        {
            get { return inGrid.ShowFiltrMenu; }
        }

        #endregion

        #region ISeznamProMenu Members

        public void Requery()
        {
            // Parameterless requery. It leaves the record limit to the grid, unlike Requery(int),
            // which passes maxCount.
            inGrid.Requery();
        }

        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            inGrid.RefreshRow(uid, vzdyBezVlakna); // Jen jeden řádek se podle filtru uspsravuje a je aktualizován
        }

        /// <summary>
        /// Idientifikační k tomu, aby se předaval ve synchronizačních eventech, jako to, kterej seznam event vyvolal
        /// </summary>
        public string UID
        {
            get
            {
                return inGrid.UID;
            }
            set
            {
                inGrid.UID = value;
            }
        }

        /// <summary>
        /// Nepovinné Id. Neni využívané
        /// </summary>
        public string IDIdentifier
        {
            get { return inGrid.IDIdentifier; }
            set { inGrid.IDIdentifier = value; }
        }

        /// <summary>
        /// Pokud je nastavena na true v basic2009, tak se podsežnam ani hlavním seznam na předanej
        /// guid nerefreshuje
        /// </summary>
        public bool NevyvolavejSynchroEventy
        {
            get
            {
                return inGrid.NevyvolavejSynchroEventy;
            }
            set
            {
                inGrid.NevyvolavejSynchroEventy = value;
            }
        }

        public void OnSynchronize(string UID, DataRow dr)
        {
            inGrid.OnSynchronize(UID, dr);
        }

        /// <summary>
        /// Provede se po prvním odeslání synchronizace rodiči, aby si mohl hlavní seznam v hlavičce udělat sumu.
        /// </summary>
        public void FirstSynchronize()
        {
            inGrid.FirstSynchronize();
        }

        public bool ProbihaNacitaniDat
        {
            get { return inGrid.ProbihaNacitaniDat; }
        }

        public void RequeryVeVlakne()
        {
            inGrid.RequeryVeVlakne();
        }

        public AvISynchronize ObjektProSynchronizaci
        {
            get
            {
                return inGrid.ObjektProSynchronizaci;
            }
            set
            {
                inGrid.ObjektProSynchronizaci = value;
            }
        }

        /// <summary>
        /// V případě, že je nastaveno na true, pak hned při prvním načtení se zobrazi filtr. Pokud na false, tak se stejné výkona jako
        /// při vzhledu filtru, ale filtr efektivně nezobrazuje
        /// </summary>
        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get
            { return inGrid.ZobrazitFilterPriPrvnimNacteni; }
            set
            { inGrid.ZobrazitFilterPriPrvnimNacteni = value; }
        }

        /// <summary>
        /// Metoda by měla v budoucnu vrátit logckou hodnotu, zda se má nebo nemá požadovat
        /// na načtení implicitního filtru z jeho zdroje dat. Dnes se pro tuto hodnotu nic nepoužívá
        /// </summary>
        public bool NacitatImplicitniFiltr
        {
            get
            {
                return inGrid.NacitatImplicitniFiltr;
            }
            set
            {
                inGrid.NacitatImplicitniFiltr = value;
            }
        }
        
        #endregion

        #region zalozky a filtrace

        /// <summary>
        /// Rebuilds the saved filter tabs for a key. Tabs added earlier through addNewFilterTabPage
        /// are removed first, while tabs of other types, such as the default tab, stay. Then each
        /// condition set stored under the key gets a new tab.
        /// </summary>
        private void nactiFiltryZalozek(string _guidForXML)
        {
            try
            {
                List<CYVETOTabPage> stare = null;
                // Pages to remove are gathered into a list first and removed in a second loop,
                // because removing items from Items while enumerating it with foreach throws
                // InvalidOperationException. The foreach also casts every item to CYVETOTabPage,
                // so the tab control is expected to hold only such pages.
                foreach (CYVETOTabPage tp in tabTabControlFiltry.Items)
                {
                    if (tp is CYVETOGridFilterTabPage)
                    {
                        if (stare == null)
                            stare = new List<CYVETOTabPage>();
                        stare.Add(tp);
                    }
                }

                if (stare != null)
                    foreach (CYVETOTabPage tp in stare)
                        tabTabControlFiltry.Items.Remove(tp);

                // If nothing is stored, or the result is null or empty, only the non-filter tabs
                // remain. Each added tab is selected in turn, so after loading, the last restored
                // tab is selected and its filter has been applied through SelectionChanged.
                var vyberovePodminky = CYVETOFilterPanel.NactiGridFiltryZParametru(_guidForXML);
                if (vyberovePodminky != null && vyberovePodminky.Count > 0)
                    foreach (var vp in vyberovePodminky)
                        addNewFilterTabPage(vp);
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown. If the failure comes after the
                // removal step, the old filter tabs are already gone and the new ones may be only
                // partly added.
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Collects the conditions of every filter tab in tab order and stores them under the key.
        /// nactiFiltryZalozek later recreates the tabs in the same order.
        /// </summary>
        private void ulozFiltryZalozek(string _guidForXML)
        {
            try
            {
                List<CYVETOWhereableItem.NH_VratPodminkyFiltru> filtry = null;
                foreach (CYVETOTabPage tp in tabTabControlFiltry.Items)
                    if (tp is CYVETOGridFilterTabPage)
                    {
                        if (filtry == null)
                            filtry = new List<CYVETOWhereableItem.NH_VratPodminkyFiltru>();
                        filtry.Add(((CYVETOGridFilterTabPage)tp).VyberovePodminky);
                    }
                
                // When no filter tabs exist, an empty list is saved. Previously stored filters
                // under this key are overwritten with it.
                if (filtry == null)
                    filtry = new List<CYVETOWhereableItem.NH_VratPodminkyFiltru>();
                CYVETOFilterPanel.UlozGridFiltryDoParametru(_guidForXML, filtry);
            }
            catch (Exception ex)
            {
                // A failure while saving is only reported. The grid settings were already written
                // in SaveOptionToXML, so the two parts of the settings can end up out of step.
                CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// vratí menu pro jednu zalozku
        /// </summary>
        private CYVETOContextMenu getMenuProJednuZalozku()
        {
            // Item order matters: 0 is new filter, 1 is edit filter, 2 is delete filter.
            // tabTabControlFiltry_ContextMenuOpening changes items 1 and 2 by position, so
            // inserting an item ahead of them would change the wrong entries.
            CYVETOContextMenu cMenu = new CYVETOContextMenu();

            CYVETOMenuItem itemNewFiltr = new CYVETOMenuItem("Nový filtr");
            itemNewFiltr.Click += new EventHandler(itemNewFiltr_Click);
            cMenu.Items.Add(itemNewFiltr);

            CYVETOMenuItem itemUpdateFiltr = new CYVETOMenuItem("Oprava filtru");
            itemUpdateFiltr.Click += new EventHandler(itemUpdateFiltr_Click);
            cMenu.Items.Add(itemUpdateFiltr);

            CYVETOMenuItem itemDelete = new CYVETOMenuItem("Smazat filtr");
            itemDelete.Click += new EventHandler(itemDelete_Click);
            cMenu.Items.Add(itemDelete);

            return cMenu;
        }

        private void itemNewFiltr_Click(object sender, EventArgs e)
        {
            addNewFilter();
        }

        private void itemUpdateFiltr_Click(object sender, EventArgs e)
        {
            updateFilterTabPage();
        }

        private void itemDelete_Click(object sender, EventArgs e)
        {
            // Asks for confirmation and removes the selected page only on Yes. When the selection
            // then moves to another tab, SelectionChanged applies that tab's filter to the grid.
            CYVETOTabPage tabPage = getCurrentPage();
            if (tabPage != null)
                if (CYVETO.Prizpusobeni.CYVETODialogResult.Yes == CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(String.Format("Skutečně si přejete odstranit filtr  \"{0}\"", tabPage.Header), "Dotaz", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.YesNo, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Question))
                    tabTabControlFiltry.Items.Remove(tabPage);
        }

        private CYVETOTabPage getCurrentPage()
        {
            // Returns null when nothing is selected or when the selected item is not a
            // CYVETOTabPage. Every caller checks for null before acting.
            CYVETOTabPage tabPage = null;

            if (tabTabControlFiltry.SelectedItem != null && tabTabControlFiltry.SelectedItem is CYVETOTabPage)
                tabPage = (CYVETOTabPage)tabTabControlFiltry.SelectedItem;

            return tabPage;
        }

        /// <summary>
        /// Adjusts the shared menu just before it opens. For the default tab, edit and delete are
        /// disabled and show plain captions. For any other tab they are enabled and name the tab,
        /// for example Oprava filtru "Open orders" for a tab with the header Open orders. When no
        /// page is selected, the menu keeps its state from the last opening.
        /// </summary>
        private void tabTabControlFiltry_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            CYVETOTabPage tabPage = getCurrentPage();
            if (tabPage != null)
            {
                CYVETOContextMenu cMenu = (CYVETOContextMenu)tabTabControlFiltry.ContextMenu;

                // The default tab is recognised by reference. It holds no conditions of its own,
                // so there is nothing to edit or delete.
                if (tabPage == tabVychozi)
                {
                    ((CYVETOMenuItem)cMenu.Items[1]).IsEnabled = false;
                    ((CYVETOMenuItem)cMenu.Items[2]).IsEnabled = false;
                    ((CYVETOMenuItem)cMenu.Items[1]).Header = String.Format("Oprava filtru");
                    ((CYVETOMenuItem)cMenu.Items[2]).Header = String.Format("Smazat filtr");
                }
                else
                {
                    ((CYVETOMenuItem)cMenu.Items[1]).IsEnabled = true;
                    ((CYVETOMenuItem)cMenu.Items[2]).IsEnabled = true;
                    ((CYVETOMenuItem)cMenu.Items[1]).Header = String.Format("Oprava filtru \"{0}\"", tabPage.Header);
                    ((CYVETOMenuItem)cMenu.Items[2]).Header = String.Format("Smazat filtr \"{0}\"", tabPage.Header);
                }
            }
        }

        private void tabTabControlFiltry_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            nastavFilterPodleZalozky();
        }

        /// <summary>
        /// Zvoleni filtru podle aktuální záložky
        /// </summary>
        private void nastavFilterPodleZalozky()
        {
            // Applies the selected tab's SQL expression to the grid. The filter stays null for the
            // default tab, for a non-filter page, for a tab with no conditions, or when nothing is
            // selected. It is still passed on, so leaving a filter tab always sends the grid a new
            // filter value.
            string filter = null;
            CYVETOTabPage tabPage = getCurrentPage();

            if (tabPage != null && tabPage is CYVETOGridFilterTabPage)
            {
                CYVETOGridFilterTabPage gtp = (CYVETOGridFilterTabPage)tabPage;

                if (gtp != null && gtp.VyberovePodminky != null)
                    filter = gtp.VyberovePodminky.VyrazSQL;
            }


            FiltrujSe(filter);
        }

        /// <summary>
        /// Přídání nového filtru
        /// </summary>
        private void addNewFilter()
        {
            // The reused form may still hold the conditions from the last edit, so they are
            // cleared to start a blank filter. A new tab is added only when the dialog returns OK,
            // and Cancel leaves the tabs unchanged.
            initGridFrmFilter();
            frmFilter.VyberovePodminky = null;
            if (frmFilter.ShowAsDialog() == System.Windows.Forms.DialogResult.OK)
                addNewFilterTabPage(frmFilter.VyberovePodminky);
        }

        /// <summary>
        /// přídání konkrétní záložky s filtrem
        /// </summary>
        /// <param name="vyberovePodminky"></param>
        private void addNewFilterTabPage(CYVETOWhereableItem.NH_VratPodminkyFiltru vyberovePodminky)
        {
            // The conditions must not be null, because the tab's constructor reads their name
            // straight away for the header. The tab is appended at the end and selected, and that
            // selection raises SelectionChanged, which applies the new filter to the grid at once.
            CYVETOGridFilterTabPage tp = new CYVETOGridFilterTabPage(vyberovePodminky);
            tabTabControlFiltry.Items.Add(tp);
            tabTabControlFiltry.SelectedItem = tp;
        }

        private void updateFilterTabPage()
        {
            // Only filter tabs can be edited. On the default tab, or with no tab selected, nothing
            // happens even if the call arrives through the toolbar.
            CYVETOTabPage tabPage = getCurrentPage();
            if (tabPage != null && tabPage is CYVETOGridFilterTabPage)
            {
                CYVETOGridFilterTabPage gFilterTabPage = (CYVETOGridFilterTabPage)tabPage;

                initGridFrmFilter();
                // The tab's current conditions are loaded into the shared form so the dialog opens
                // already filled in. On OK the edited conditions replace them on the tab.
                frmFilter.VyberovePodminky = gFilterTabPage.VyberovePodminky;
                if (frmFilter.ShowAsDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    gFilterTabPage.VyberovePodminky = frmFilter.VyberovePodminky;
                    gFilterTabPage.NastavSiHodnotyPodlePodminek();
                    // The selected tab stays the same after an edit, so SelectionChanged does not
                    // fire. The new expression is therefore applied here directly.
                    nastavFilterPodleZalozky();
                }
            }
        }

        private void initGridFrmFilter()
        {
            // The form is created and initialised only once, from the grid's mappings and data
            // table at that moment. Mapping changes made after the first filter dialog do not
            // reach it until the form is disposed in CYVETODispose.
            if (frmFilter == null)
            {
                frmFilter = new CYVETOFilterForm();
                // The form must outlive each dialog because it is reused by later add and edit
                // calls and disposed only in CYVETODispose.
                frmFilter.DisposeAfterCloseWindow = false;

                // When the grid has filter column mappings, every name passed to the form is first
                // translated through them. Column names become the names the filter uses, and the
                // type dictionaries are re-keyed to match.
                if (inGrid.FilterColumnMapping != null && inGrid.FilterColumnMapping.Count > 0)
                {
                    // The translated array keeps the length and order of
                    // ColumnMappingDataSetNames, so it still lines up by index with
                    // ColumnMappingPublicNames and ColumnMappingTypes. Example: names {"colA",
                    // "colB"} with the mapping colB -> "t.colB" give {"colA", "t.colB"}.
                    string[] dataSetNames = new string[inGrid.ColumnMappingDataSetNames.Length];
                    Dictionary<string, object> fTypes = new Dictionary<string, object>();
                    Dictionary<string, Type> fRealTypes = new Dictionary<string, Type>();

                    for (int i = 0; i < inGrid.ColumnMappingDataSetNames.Length; i++ )
                    {
                        if (inGrid.FilterColumnMapping.ContainsKey(inGrid.ColumnMappingDataSetNames[i]))
                        {
                            dataSetNames[i] = inGrid.FilterColumnMapping[inGrid.ColumnMappingDataSetNames[i]];
                        }
                        else
                        {
                            dataSetNames[i] = inGrid.ColumnMappingDataSetNames[i];
                        }
                    }

                    // Object mappings are copied with their keys renamed the same way, and keys
                    // with no mapping are kept as they are. The renamed keys must stay distinct,
                    // since Dictionary.Add throws ArgumentException on a duplicate key and this
                    // method does not catch it.
                    if (ObjectsForFilterTypeMapping != null && ObjectsForFilterTypeMapping.Count > 0)
                    {
                        foreach (var v in ObjectsForFilterTypeMapping)
                        {
                            if (inGrid.FilterColumnMapping.ContainsKey(v.Key))
                            {
                                fTypes.Add(inGrid.FilterColumnMapping[v.Key], v.Value);
                            }
                            else
                            {
                                fTypes.Add(v.Key, v.Value);
                            }
                        }
                    }

                    // Type mappings are re-keyed in the same way. An entry whose key is in the
                    // filter mapping is copied even when its type is null. An entry with an
                    // unmapped key is copied only when its type is not null.
                    if (TypesForFilterTypeMapping != null && TypesForFilterTypeMapping.Count > 0)
                    {
                        foreach (var v in TypesForFilterTypeMapping)
                        {
                            if (inGrid.FilterColumnMapping.ContainsKey(v.Key))
                            {
                                fRealTypes.Add(inGrid.FilterColumnMapping[v.Key], v.Value);
                            }
                            else
                            {
                                if (v.Value != null)
                                {
                                    fRealTypes.Add(v.Key, v.Value);
                                }
                            }
                        }
                    }

                    // The form is initialised once in Grid mode with the grid's XML key, the
                    // column names, public names, types, both type dictionaries and the grid's
                    // current data table. Later changes to any of these do not reach the form.
                    frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.Grid, inGrid.GuidForXML,
                    dataSetNames, inGrid.ColumnMappingPublicNames, inGrid.ColumnMappingTypes, fTypes, fRealTypes, null, null, null, -1, inGrid.GetDataTable());
                }
                else
                    frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.Grid, inGrid.GuidForXML,
                        inGrid.ColumnMappingDataSetNames, inGrid.ColumnMappingPublicNames, inGrid.ColumnMappingTypes,
                        inGrid.ObjectsForFilterTypeMapping, inGrid.TypesForFilterTypeMapping, null, null, null, -1, inGrid.GetDataTable());
            }
        }

        /// <summary>
        /// Vnitřní klasa sloužící pro uchování daných informací pro danou záložku
        /// Může se rozšířit na obecnější použití
        /// </summary>
        private class CYVETOGridFilterTabPage : CYVETOTabPage
        {
            /// <summary>
            /// The filter conditions this tab stands for. The tab header always shows their name,
            /// and nastavFilterPodleZalozky reads their VyrazSQL when the tab is selected.
            /// </summary>
            CYVETOWhereableItem.NH_VratPodminkyFiltru vyberovePodminky = null;

            /// <summary>
            /// Stores the conditions and sets the header from them immediately. A null argument
            /// fails here, because the header is read from the conditions.
            /// </summary>
            public CYVETOGridFilterTabPage(CYVETOWhereableItem.NH_VratPodminkyFiltru vyberovePodminky)
            {
                this.vyberovePodminky = vyberovePodminky;
                NastavSiHodnotyPodlePodminek();   
            }

            /// <summary>
            /// Jen pro interní potřebu přednastavení nějaké hodnoty tabu
            /// </summary>
            public void NastavSiHodnotyPodlePodminek()
            {
                // The header is the filter's name, and the menu captions and the delete
                // confirmation show it. The conditions must not be null when this runs.
                this.Header = vyberovePodminky.NazevFiltru;
            }

            /// <summary>
            /// Setting new conditions updates the header straight away, so a renamed filter shows
            /// its new name on the tab.
            /// </summary>
            public CYVETOWhereableItem.NH_VratPodminkyFiltru VyberovePodminky
            {
                get
                {
                    return vyberovePodminky;
                }
                set
                {
                    vyberovePodminky = value;
                    NastavSiHodnotyPodlePodminek();
                }
            }
        }

        #endregion

        #region EVENTS

        /// <summary>
        /// Passes the grid's loading notification to this control's subscribers with uid, flag and
        /// text unchanged. Nothing happens when no one has subscribed.
        /// </summary>
        private void inGrid_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            if (implementProbihaNacitaniDatEvent != null)
                implementProbihaNacitaniDatEvent(uid, probihaNacitaniDat, text);
        }
        /// <summary>
        /// Same forwarding for the notification the grid raises after loading.
        /// </summary>
        private void inGrid_AfterProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            if (implementAfterProbihaNacitaniDatEvent != null)
                implementAfterProbihaNacitaniDatEvent(uid, probihaNacitaniDat, text);
        }

        /// <summary>
        /// Passes the grid's synchronization event on with the UID of the list that raised it and
        /// its row, so subscribers can tell which list the row came from.
        /// </summary>
        private void inGrid_SynchronizeEvent(string UID, DataRow dr)
        {
            if (implementSynchronizeEvent != null)
                implementSynchronizeEvent(UID, dr);
        }

        /// <summary>
        /// Passes on the grid's selection count unchanged. Only subscribers of this control's
        /// SelectionChange receive it.
        /// </summary>
        void inGrid_SelectionChange(int iPocet)
        {
            if (implementSelectionChange != null)
                implementSelectionChange(iPocet);
        }
#endregion
    }
}
