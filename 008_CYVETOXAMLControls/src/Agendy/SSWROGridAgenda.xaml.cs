/*
 * Wraps an inner agenda grid (inGrid) together with a tab strip of saved filters. The constructor
 * subscribes to the inner grid's events and re-raises them as this control's own events, and it
 * gives the tab strip a three-item context menu. Selecting a tab sends that tab's SQL condition to
 * the grid through FiltrujSe. New and edited filters go through a single filter dialog that is
 * created on first use, kept, and released in CYVETODispose. ReadOptionFromXML and SaveOptionToXML
 * restore or store the grid settings first and then the filter tabs under the same uid. Most of
 * the remaining members forward directly to inGrid.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Filtr;
using static CYVETO.XAMLControls.Filtr.CYVETOWhereableItem;
using CYVETO.XAMLControls.Utils;
using DevExpress.Xpf.Grid;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Interfaces;
using System.Windows.Forms;
using CYVETO.WinControls.Prizpusobeni;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Interaction logic for SSWROGridAgenda.xaml
    /// </summary>
    public partial class SSWROGridAgenda : CYVETOUserControl, ISeznamSCudlySeVsemaVlastnostma, IDataGridProAgendu
    {
        /// <summary>
        /// These four events are raised only by the handlers below that relay the matching inGrid
        /// events, passing the same arguments through; with no subscriber the relay does nothing.
        /// </summary>
        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;
        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;
        public event EventHandlerAA SelectionChange;
        public event SynchronizeDelegate SynchronizeEvent;

        /// <summary>
        /// Filter dialog shared by new and edited filters. It stays null until initGridFrmFilter
        /// first runs, and CYVETODispose disposes it.
        /// </summary>
        private CYVETOFilterForm frmFilter = null;
        
        /// <summary>
        /// Constructor order matters: InitializeComponent must run first because every line after
        /// it uses the named elements it creates (pnlSFiltry, inGrid, btnFilter,
        /// tabTabControlFiltry).
        /// </summary>
        public SSWROGridAgenda()
    	{
            this.InitializeComponent();
            // Applies the named style to the filter panel, which FilterTabPageVisible later shows
            // or collapses.
            ThemeUtils.SetStyle(pnlSFiltry, "SSWROGridAgendaDockPanel");
            // Subscribes the relay handlers to the inner grid. Without these subscriptions,
            // listeners on this control's SelectionChange and SynchronizeEvent would never be
            // called.
            this.inGrid.SelectionChange += new EventHandlerAA(inGrid_SelectionChange);
            this.inGrid.SynchronizeEvent += new SynchronizeDelegate(inGrid_SynchronizeEvent);
            // The filter button and the first context-menu item ("Nový filtr") share one handler,
            // so both open an empty filter dialog and, on OK, add a new tab.
            this.btnFilter.Click += new EventHandler(itemNewFiltr_Click);
            // The context menu is created once. tabTabControlFiltry_ContextMenuOpening then
            // changes items 1 and 2 in place before each opening, so the item order set in
            // getMenuProJednuZalozku must stay the same.
            this.tabTabControlFiltry.ContextMenu = this.getMenuProJednuZalozku();
            this.tabTabControlFiltry.ContextMenuOpening += new ContextMenuEventHandler(tabTabControlFiltry_ContextMenuOpening);
            // Every change of the selected tab reapplies the filter. This includes selections made
            // in code by addNewFilterTabPage and removals in itemDelete_Click.
            this.tabTabControlFiltry.SelectionChanged += new SelectionChangedEventHandler(tabTabControlFiltry_SelectionChanged);
            this.inGrid.ProbihaNacitaniDatEvent += new ProbihaNacitaniDatDelegate(inGrid_ProbihaNacitaniDatEvent);
            this.inGrid.AfterProbihaNacitaniDatEvent += new ProbihaNacitaniDatDelegate(inGrid_AfterProbihaNacitaniDatEvent);
        }

        /// <summary>
        /// Disposes the kept filter dialog before the base cleanup. Nulling the field means a later
        /// initGridFrmFilter call would build a fresh dialog rather than reuse the disposed one.
        /// </summary>
        public override void CYVETODispose()
        {
            if (frmFilter != null)
            {
                frmFilter.Dispose();
                frmFilter = null;
            }
            base.CYVETODispose();
        }

        /// <summary>
        /// Relays the inner grid's loading notification unchanged; uid, flag and text come straight
        /// from inGrid.
        /// </summary>
        void inGrid_ProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            if (ProbihaNacitaniDatEvent != null)
                ProbihaNacitaniDatEvent(uid, probihaNacitaniDat, text);
        }

        /// <summary>
        /// Same relay for the notification the inner grid raises after loading.
        /// </summary>
        void inGrid_AfterProbihaNacitaniDatEvent(string uid, bool probihaNacitaniDat, string text)
        {
            if (AfterProbihaNacitaniDatEvent != null)
                AfterProbihaNacitaniDatEvent(uid, probihaNacitaniDat, text);
        }

        private CYVETOTabPage getCurrentPage()
        {
            CYVETOTabPage tabPage = null;
            // Returns null when nothing is selected or the selected item is not a CYVETOTabPage,
            // so every caller has to test the result for null.
            if (this.tabTabControlFiltry.SelectedItem != null && this.tabTabControlFiltry.SelectedItem is CYVETOTabPage)
                tabPage = (CYVETOTabPage)this.tabTabControlFiltry.SelectedItem;
            return tabPage;
        }

        /// <summary>
        /// Changes the edit and delete items to match the tab under the menu. On the default tab
        /// (tabVychozi) both are disabled with plain captions, so that tab cannot be edited or
        /// removed through the menu. On any other tab they are enabled and quote the tab header,
        /// for example Oprava filtru "Aktivní". If no page is selected, the menu keeps the state it
        /// had the last time it opened.
        /// </summary>
        private void tabTabControlFiltry_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            CYVETOTabPage tabPage = getCurrentPage();
            if (tabPage != null)
            {
                // The cast assumes the menu is still the one set in the constructor. Indexes 1 and
                // 2 are the edit and delete items created by getMenuProJednuZalozku.
                CYVETOContextMenu cm = (CYVETOContextMenu)this.tabTabControlFiltry.ContextMenu;
                if (tabPage == this.tabVychozi)
                {
                    ((CYVETOMenuItem)cm.Items[1]).IsEnabled = false;
                    ((CYVETOMenuItem)cm.Items[2]).IsEnabled = false;
                    ((CYVETOMenuItem)cm.Items[1]).Header = String.Format("Oprava filtru");
                    ((CYVETOMenuItem)cm.Items[2]).Header = String.Format("Smazat filtr");
                }
                else
                {
                    ((CYVETOMenuItem)cm.Items[1]).IsEnabled = true;
                    ((CYVETOMenuItem)cm.Items[2]).IsEnabled = true;
                    ((CYVETOMenuItem)cm.Items[1]).Header = String.Format("Oprava filtru \"{0}\"", tabPage.Header);
                    ((CYVETOMenuItem)cm.Items[2]).Header = String.Format("Smazat filtr \"{0}\"", tabPage.Header);
                }
            }
        }

        /// <summary>
        /// Builds the menu in a fixed order: 0 new, 1 edit, 2 delete. The indexes used in
        /// tabTabControlFiltry_ContextMenuOpening depend on this order.
        /// </summary>
        private CYVETOContextMenu getMenuProJednuZalozku()
        {
            CYVETOContextMenu cm = new CYVETOContextMenu();
            CYVETOMenuItem itemNewFiltr = new CYVETOMenuItem("Nový filtr");
            itemNewFiltr.Click += new EventHandler(itemNewFiltr_Click);
            cm.Items.Add(itemNewFiltr);
            CYVETOMenuItem itemUpdateFiltr = new CYVETOMenuItem("Oprava filtru");
            itemUpdateFiltr.Click += new EventHandler(itemUpdateFiltr_Click);
            cm.Items.Add(itemUpdateFiltr);
            CYVETOMenuItem itemZrusit = new CYVETOMenuItem("Smazat filtr");
            itemZrusit.Click += new EventHandler(itemDelete_Click);
            cm.Items.Add(itemZrusit);
            return cm;
        }

        private void itemNewFiltr_Click(object sender, EventArgs e)
        {
            addNewFilter();
        }

        private void itemUpdateFiltr_Click(object sender, EventArgs e)
        {
            updateFilterTabPage();
        }

        /// <summary>
        /// Removes the selected tab only after the user confirms Yes. Removing the selected tab
        /// changes the selection, which reapplies the filter for whichever tab becomes selected.
        /// The removal is written to storage only on the next SaveOptionToXML.
        /// </summary>
        private void itemDelete_Click(object sender, EventArgs e)
        {
            CYVETOTabPage tabPage = getCurrentPage();
            if (tabPage != null)
            {
                CYVETODialogResult result = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(
                    String.Format("Skutečně si přejete odstranit filtr  \"{0}\"", tabPage.Header),
                    "Dotaz",
                    CYVETOMessageBoxButtons.YesNo,
                    CYVETOMessageBoxIcon.Question);
                if (result == CYVETODialogResult.Yes)
                    this.tabTabControlFiltry.Items.Remove(tabPage);
            }
        }

        /// <summary>
        /// Passes the grid's column names to the dialog under their filter names. For example, data
        /// set names {"id","nazev"} with FilterColumnMapping {"nazev" → "t.nazev"} give
        /// {"id","t.nazev"}. The object and type mapping dictionaries have their keys translated
        /// the same way.
        /// </summary>
        private void initGridFrmFilter()
        {
            // The filter form is built once and reused for both new and edited filters.
            // DisposeAfterCloseWindow is false so that closing the dialog keeps the instance
            // alive, and CYVETODispose releases it. Column mappings that change after the first
            // call are therefore not picked up.
            if (frmFilter == null)
            {
                frmFilter = new CYVETOFilterForm();
                frmFilter.DisposeAfterCloseWindow = false;
                // The translation runs only when a non-empty FilterColumnMapping exists. Otherwise
                // the else branch passes the grid's names and dictionaries to Init as they are.
                if (this.inGrid.FilterColumnMapping != null && this.inGrid.FilterColumnMapping.Count > 0)
                {
                    // The array has the same length as ColumnMappingDataSetNames, and slot i is
                    // filled from name i. Positions stay aligned with the public names and types
                    // passed to Init alongside it, and a column without a filter mapping keeps its
                    // data set name.
                    string[] poleNazvuSloupcu = new string[this.inGrid.ColumnMappingDataSetNames.Length];
                    // These locals have the same names as this control's properties. Below,
                    // this.ObjectsForFilterTypeMapping and this.TypesForFilterTypeMapping read the
                    // grid's dictionaries, and the unqualified names write the new, translated
                    // copies.
                    Dictionary<string, object> ObjectsForFilterTypeMapping = new Dictionary<string, object>();
                    Dictionary<string, Type> TypesForFilterTypeMapping = new Dictionary<string, Type>();
                    for (int i = 0; i < this.inGrid.ColumnMappingDataSetNames.Length; i++)
                    {
                        if (this.inGrid.FilterColumnMapping.ContainsKey(this.inGrid.ColumnMappingDataSetNames[i]))
                        {
                            poleNazvuSloupcu[i] = this.inGrid.FilterColumnMapping[this.inGrid.ColumnMappingDataSetNames[i]];
                        }
                        else
                        {
                            poleNazvuSloupcu[i] = this.inGrid.ColumnMappingDataSetNames[i];
                        }
                    }
                    if (this.ObjectsForFilterTypeMapping != null && this.ObjectsForFilterTypeMapping.Count > 0)
                    {
                        // Dictionary.Add throws ArgumentException if two keys end up with the same
                        // name. That happens when two source keys map to one filter name, or a
                        // mapped name equals an unmapped key. Because the form is built only once,
                        // such an exception stops the dialog from opening.
                        foreach (KeyValuePair<string, object> item in this.ObjectsForFilterTypeMapping)
                        {
                            if (this.inGrid.FilterColumnMapping.ContainsKey(item.Key))
                            {
                                ObjectsForFilterTypeMapping.Add(this.inGrid.FilterColumnMapping[item.Key], item.Value);
                            }
                            else
                            {
                                ObjectsForFilterTypeMapping.Add(item.Key, item.Value);
                            }
                        }
                    }
                    if (this.TypesForFilterTypeMapping != null && this.TypesForFilterTypeMapping.Count > 0)
                    {
                        // Types are translated the same way as the objects above, with one
                        // difference: an unmapped key whose Type is null is dropped, while a
                        // mapped key is added even when its value is null.
                        foreach (KeyValuePair<string, Type> item in this.TypesForFilterTypeMapping)
                        {
                            if (this.inGrid.FilterColumnMapping.ContainsKey(item.Key))
                            {
                                TypesForFilterTypeMapping.Add(this.inGrid.FilterColumnMapping[item.Key], item.Value);
                            }
                            else
                            {
                                if (item.Value != null)
                                {
                                    TypesForFilterTypeMapping.Add(item.Key, item.Value);
                                }
                            }
                        }
                    }
                    // Init receives the grid's uid, the translated names, the public names and
                    // types, the two translated dictionaries and the grid's current DataTable. The
                    // nulls and -1 fill the remaining parameters.
                    frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.Grid, inGrid.GuidForXML, poleNazvuSloupcu, this.inGrid.ColumnMappingPublicNames, this.inGrid.ColumnMappingTypes,
                                   ObjectsForFilterTypeMapping, TypesForFilterTypeMapping, null, null, null, -1, this.inGrid.GetDataTable());
                }
                else
                    frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.Grid, inGrid.GuidForXML, this.inGrid.ColumnMappingDataSetNames, this.inGrid.ColumnMappingPublicNames, this.inGrid.ColumnMappingTypes,
                                   this.inGrid.ObjectsForFilterTypeMapping, this.inGrid.TypesForFilterTypeMapping, null, null, null, -1, this.inGrid.GetDataTable());
            }
        }

        /// <summary>
        /// Clears the dialog's conditions before showing it, so a reused dialog does not open with
        /// the previous filter. A tab is added only when the dialog returns OK.
        /// </summary>
        private void addNewFilter()
        {
            initGridFrmFilter();
            frmFilter.VyberovePodminky = null;
            if (frmFilter.ShowAsDialog() == DialogResult.OK)
                this.addNewFilterTabPage(frmFilter.VyberovePodminky);
        }

        /// <summary>
        /// Adds the tab and selects it. Selecting it raises SelectionChanged, which applies the new
        /// filter straight away. The constructor of the nested class reads NazevFiltru, so the
        /// conditions passed in must not be null.
        /// </summary>
        private void addNewFilterTabPage(NH_VratPodminkyFiltru vyberovePodminky)
        {
            CYVETOGridFilterTabPage newTab = new CYVETOGridFilterTabPage(vyberovePodminky);
            this.tabTabControlFiltry.Items.Add(newTab);
            this.tabTabControlFiltry.SelectedItem = newTab;
        }

        /// <summary>
        /// Edits the selected filter tab. The default tab and any other non-filter page are
        /// ignored. The dialog is preloaded with the tab's conditions and changes nothing unless it
        /// returns OK.
        /// </summary>
        private void updateFilterTabPage()
        {
            CYVETOTabPage tabPage = getCurrentPage();
            if (tabPage != null && tabPage is CYVETOGridFilterTabPage)
            {
                CYVETOGridFilterTabPage tabPageFiltr = (CYVETOGridFilterTabPage)tabPage;
                initGridFrmFilter();
                frmFilter.VyberovePodminky = tabPageFiltr.VyberovePodminky;
                if (frmFilter.ShowAsDialog() == DialogResult.OK)
                {
                    // The VyberovePodminky setter already refreshes the header, so the following
                    // call refreshes it a second time with the same value.
                    tabPageFiltr.VyberovePodminky = frmFilter.VyberovePodminky;
                    tabPageFiltr.NastavSiHodnotyPodlePodminek();
                    // The selection has not changed, so SelectionChanged does not fire. The edited
                    // condition therefore has to be applied here, or the grid would keep the old
                    // filter.
                    this.nastavFilterPodleZalozky();
                }
            }
        }

        /// <summary>
        /// Works out the filter for the selected tab and sends it to the grid. The default tab, no
        /// selection, or a filter tab without conditions all send null. Otherwise the tab's
        /// VyrazSQL is sent.
        /// </summary>
        private void nastavFilterPodleZalozky()
        {
            string filterExpression = null;
            CYVETOTabPage tabPage = getCurrentPage();
            if (tabPage != null && tabPage is CYVETOGridFilterTabPage)
            {
                CYVETOGridFilterTabPage tabPageFiltr = (CYVETOGridFilterTabPage)tabPage;
                if (tabPageFiltr != null && tabPageFiltr.VyberovePodminky != null)
                    filterExpression = tabPageFiltr.VyberovePodminky.VyrazSQL;
            }
            this.FiltrujSe(filterExpression);
        }

        /// <summary>
        /// Runs on every selection change, including the selections made when tabs are added or
        /// loaded.
        /// </summary>
        void tabTabControlFiltry_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.nastavFilterPodleZalozky();
        }

        /// <summary>
        /// Replaces every filter tab with the filters stored under _guidForXML. Tabs that are not
        /// filter tabs, such as the default tab, stay.
        /// </summary>
        private void nactiFiltryZalozek(string _guidForXML)
        {
            try
            {
                List<CYVETOTabPage> list = null;
                foreach (object o in this.tabTabControlFiltry.Items)
                {
                    // Every item in the tab control is assumed to be a CYVETOTabPage. Any other
                    // item makes this cast throw, and the catch below reports the error.
                    CYVETOTabPage item = (CYVETOTabPage)o;
                    if (item is CYVETOGridFilterTabPage)
                    {
                        if (list == null)
                            list = new List<CYVETOTabPage>();
                        list.Add(item);
                    }
                }
                // Removal runs in a second loop because changing Items while the foreach above
                // enumerates it would throw.
                if (list != null)
                {
                    foreach (CYVETOTabPage item in list)
                    {
                        this.tabTabControlFiltry.Items.Remove(item);
                    }
                }

                // Each stored filter is added through addNewFilterTabPage, which selects it. The
                // filter is reapplied once per tab, and the last loaded tab ends up selected with
                // its filter active.
                List<NH_VratPodminkyFiltru> listPodminek = CYVETOFilterPanel.NactiGridFiltryZParametru(_guidForXML);
                if (listPodminek != null && listPodminek.Count > 0)
                {
                    foreach (NH_VratPodminkyFiltru item in listPodminek)
                        this.addNewFilterTabPage(item);
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Collects the conditions of each filter tab in tab order and writes them under
        /// _guidForXML. Non-filter tabs are skipped.
        /// </summary>
        private void ulozFiltryZalozek(string _guidForXML)
        {
            try
            {
                List<NH_VratPodminkyFiltru> list = null;
                foreach (object o in this.tabTabControlFiltry.Items)
                {
                    CYVETOTabPage item = (CYVETOTabPage)o;
                    if (item is CYVETOGridFilterTabPage)
                    {
                        if (list == null)
                            list = new List<NH_VratPodminkyFiltru>();
                        list.Add(((CYVETOGridFilterTabPage)item).VyberovePodminky);
                    }
                }
                // With no filter tabs an empty list is written, so previously stored filters
                // for this uid are cleared.
                CYVETOFilterPanel.UlozGridFiltryDoParametru(_guidForXML, list ?? new List<NH_VratPodminkyFiltru>());
            }
            catch (Exception ex)
            {
                // Save errors are reported through UserErrors, the same way as load errors, and
                // are not thrown.
                CYVETOErrors.UserErrors(ex);
            }
        }

        /// <summary>
        /// Tab page that carries one filter's conditions. Its header always shows the conditions'
        /// NazevFiltru, because both the constructor and the property setter refresh it.
        /// </summary>
        private class CYVETOGridFilterTabPage : CYVETOTabPage
        {
            private NH_VratPodminkyFiltru vyberovePodminky = null;

            public CYVETOGridFilterTabPage(NH_VratPodminkyFiltru vyberovePodminky)
            {
                this.vyberovePodminky = vyberovePodminky;
                NastavSiHodnotyPodlePodminek();
            }

            /// <summary>
            /// Reads vyberovePodminky without a null check, so null conditions cause a
            /// NullReferenceException here, both in the constructor and in the setter.
            /// </summary>
            public void NastavSiHodnotyPodlePodminek()
            {
                this.Header = vyberovePodminky.NazevFiltru;
            }

            public NH_VratPodminkyFiltru VyberovePodminky
            {
                get { return vyberovePodminky; }
                set
                {
                    vyberovePodminky = value;
                    NastavSiHodnotyPodlePodminek();
                }
            }
        }

        #region ISeznamSCudly Members

        /// <summary>
        /// Forwards to inGrid; this control keeps no copy of the flag.
        /// </summary>
        public bool ZobrazitFilterPriPrvnimNacteni
        {
            get
            {
                return this.inGrid.ZobrazitFilterPriPrvnimNacteni;
            }
            set
            {
                this.inGrid.ZobrazitFilterPriPrvnimNacteni = value;
                
            }
        }
        /// <summary>
        /// Forwards to inGrid, like the property above.
        /// </summary>
        public bool NacitatImplicitniFiltr
        {
            get
            {
                return this.inGrid.NacitatImplicitniFiltr;
            }
            set
            {
                this.inGrid.NacitatImplicitniFiltr = value;

            }
        }

        #endregion

        /// <summary>
        /// Read-only; the value comes from inGrid.
        /// </summary>
        public bool PodporujeProbihaNacitaniDatEvent
        {
            get
            {
                return this.inGrid.PodporujeProbihaNacitaniDatEvent;
            }
        }

        public void SetHeaderTooltip(string columnName, string newText)
        {
            this.inGrid.SetHeaderTooltip(columnName, newText);
        }

        /// <summary>
        /// Relays the inner grid's synchronisation event with the same uid and row.
        /// </summary>
        private void inGrid_SynchronizeEvent(string UID, DataRow dr)
        {
            if (SynchronizeEvent != null)
                SynchronizeEvent(UID, dr);
        }

        #region custom methods
        /// <summary>
        /// Metoda STOP() implementovana kvůli interaci třídy SSWROGrid s jinými třídami.
        /// </summary>
        internal void vypniTimer()
        {
            // Forwards to inGrid.vypniTimer.
            this.inGrid.vypniTimer();
        }
        #endregion

        #region IDataGridProAgendu Members

        /// <summary>
        /// Relays the inner grid's selection change, passing its int argument unchanged.
        /// </summary>
        private void inGrid_SelectionChange(int iPocet)
        {
            if (this.SelectionChange!=null) this.SelectionChange(iPocet);
        }

        /// <summary>
        /// Returns the inner grid's dictionary. initGridFrmFilter reads it to build the dialog's
        /// type mapping, so changes made here after the dialog exists are not seen by it.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Type> TypesForFilterTypeMapping
        {
            get { return this.inGrid.TypesForFilterTypeMapping; }
        }

        /// <summary>
        /// Returns the inner grid's object-mapping dictionary; initGridFrmFilter reads it in the
        /// same way.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, object> ObjectsForFilterTypeMapping
        {
            get { return this.inGrid.ObjectsForFilterTypeMapping; }
        }

        /// <summary>
        /// The overloads of SetFilterTypeMapping only forward, so entries added through them reach
        /// the filter dialog only if they are set before it is first built.
        /// </summary>
        public void SetFilterTypeMapping(string _nazevSloupecku, Type _typ)
        {
            this.inGrid.SetFilterTypeMapping(_nazevSloupecku, _typ);
        }

        public void SetFilterTypeMapping(string _nazevSloupecku, object _object)
        {
            this.inGrid.SetFilterTypeMapping(_nazevSloupecku, _object);
        }

        public string[] LongDateTimeColumns
        {
            get
            {
                return this.inGrid.LongDateTimeColumns;
            }
            set
            {
                this.inGrid.LongDateTimeColumns = value;
            }
        }

        public string[] CheckBoxColumns
        {
            get
            {
                return this.inGrid.CheckBoxColumns;
            }
            set
            {
                this.inGrid.CheckBoxColumns = value;
            }
        }


        public string SqlPanelText
        {
            get
            {
                return this.inGrid.SqlPanelText;
            }
            set
            {
                this.inGrid.SqlPanelText = value;
            }
        }

        public bool FilterEnabled
        {
            get
            {
                return this.inGrid.FilterEnabled;
            }
            set
            {
                this.inGrid.FilterEnabled = value;
            }
        }

        public bool GroupingEnabled
        {
            get
            {
                return this.inGrid.GroupingEnabled;
            }
            set
            {
                this.inGrid.GroupingEnabled = value;
            }
        }

        /// <summary>
        /// Besides forwarding the value, the setter shows or collapses the filter-tab panel. It
        /// reads the flag back from inGrid to decide, so the panel follows whatever value the grid
        /// actually keeps.
        /// </summary>
        public bool FilterTabPageVisible
        {
            get
            {
                return this.inGrid.FilterTabPageVisible;
            }
            set
            {
                this.inGrid.FilterTabPageVisible = value;
                if (this.inGrid.FilterTabPageVisible)
                    this.pnlSFiltry.Visibility = System.Windows.Visibility.Visible;
                else
                    this.pnlSFiltry.Visibility = System.Windows.Visibility.Collapsed;
            }
        }


        public string[] InvisibleColumns
        {
            get
            {
                return this.inGrid.InvisibleColumns;
            }
            set
            {
                this.inGrid.InvisibleColumns = value;
            }
        }

        public bool UzProbehlRequery
        {
            get 
            {
                return this.inGrid.UzProbehlRequery;
            }
        }

        public string LoadKeyValue
        {
            get
            {
                return this.inGrid.LoadKeyValue;
            }
            set
            {
                this.inGrid.LoadKeyValue = value;
            }
        }

        public bool SortEnabled
        {
            get
            {
                return this.inGrid.SortEnabled;
            }
            set
            {
                this.inGrid.SortEnabled = value;
            }
        }

        public string NazevNadrizAgendy
        {
            get
            {
                return this.inGrid.NazevNadrizAgendy;
            }
        }

        public string[,] PolozkyProGridReport
        {
            get
            {
                return this.inGrid.PolozkyProGridReport;
            }
            set
            {
                this.inGrid.PolozkyProGridReport = value;
            }
        }

        public string IdParentSQLColumnName
        {
            get
            {
                return this.inGrid.IdParentSQLColumnName;
            }
            set
            {
                this.inGrid.IdParentSQLColumnName = value;
            }
        }

        public bool NahoditWorkingOkno
        {
            get
            {
                return this.inGrid.NahoditWorkingOkno;
            }
            set
            {
                this.inGrid.NahoditWorkingOkno = value;
            }
        }

        /// <summary>
        /// Forwards to the inner grid. The tab filter is applied through FiltrujSe instead, not
        /// through this property.
        /// </summary>
        public string FilterExpression
        {
            get
            {
                return this.inGrid.FilterExpression;
            }
            set
            {
                this.inGrid.FilterExpression = value;
            }
        }

        public string HlavickaIdParamertName
        {
            get
            {
                return this.inGrid.HlavickaIdParamertName;
            }
            set
            {
                this.inGrid.HlavickaIdParamertName = value;
            }
        }

        public string IdSqlColumnMaping
        {
            get
            {
                return this.inGrid.IdSqlColumnMaping;
            }
            set
            {
                this.inGrid.IdSqlColumnMaping = value;
            }
        }

        public bool GroupPanelShow
        {
            get
            {
                return this.inGrid.GroupPanelShow;
            }
            set
            {
                this.inGrid.GroupPanelShow = value;
            }
        }

        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick
        {
            get
            {
                return this.inGrid.ItemForDoubleClick;
            }
            set
            {
                this.inGrid.ItemForDoubleClick = value;
            }
        }

        public void ZrusZebru()
        {
            this.inGrid.ZrusZebru();
        }

        /// <summary>
        /// Also serves as the default uid for ReadOptionFromXML and SaveOptionToXML, and
        /// initGridFrmFilter passes it to the filter dialog.
        /// </summary>
        public string GuidForXML
        {
            get
            {
                return this.inGrid.GuidForXML;
            }
            set
            {
                this.inGrid.GuidForXML = value;
            }
        }

        public string PrefixForGuidForXML
        {
            get
            {
                return this.inGrid.PrefixForGuidForXML;
            }
            set
            {
                this.inGrid.PrefixForGuidForXML= value;
            }
        }

        public string GuidProText
        {
            get
            {
                return this.inGrid.GuidProText;
            }
            set
            {
                this.inGrid.GuidProText = value;
            }
        }

        public string NazevProcProNaplneniTmpHist
        {
            get
            {
                return this.inGrid.NazevProcProNaplneniTmpHist;
            }
            set
            {
                this.inGrid.NazevProcProNaplneniTmpHist = value;
            }
        }

        public string PrimaryTablePrefix
        {
            get
            {
                return this.inGrid.PrimaryTablePrefix;
            }
            set
            {
                this.inGrid.PrimaryTablePrefix = value;
            }
        }

        public string PrimaryTableName
        {
            get
            {
                return this.inGrid.PrimaryTableName;
            }
            set
            {
                this.inGrid.PrimaryTableName = value;
            }
        }

        /// <summary>
        /// Forwards to inGrid.StopniTimerOdeberEvent.
        /// </summary>
        public void StopniTimerOdeberEvent()
        {
            this.inGrid.StopniTimerOdeberEvent();
        }

        /// <summary>
        /// Sloupce které se počítají ze SpecialColumsMapping se počítají až po 
        /// obnovení GridControlu.
        /// Typické použití je pro NI které se přiřazují na GridControlu a když
        /// se podhází jiná tabulka pro řádky nelze vyvolat sousední requery.
        /// </summary>
        public void DruhyRefreshKvuliSumamPodruhe()
        {
            // Forwards to inGrid; see the summary above.
            this.inGrid.DruhyRefreshKvuliSumamPodruhe();
        }

        public void ShowSelectedRow()
        {
            this.inGrid.ShowSelectedRow();
        }

        /// <summary>
        /// Receives the tab-selected condition from nastavFilterPodleZalozky. A null value comes
        /// from the default tab or a tab without conditions.
        /// </summary>
        public void FiltrujSe(string filter)
        {
            this.inGrid.FiltrujSe(filter);
        }


        public bool VratFilterProPodSeznam(string guidProFrmWorking)
        {
            return this.inGrid.VratFilterProPodSeznam(guidProFrmWorking);
        }

        public Type[] GetRealFilterTypeMapping()
        {
            return this.inGrid.GetRealFilterTypeMapping();
        }

        public string[,] GetFilterTypeMapping()
        {
            return this.inGrid.GetFilterTypeMapping();   
        }

        public string[,] GetSQLColumnMapping()
        {
            return this.inGrid.GetSQLColumnMapping();
        }

        public string[,] GetFilterColumnMapping()
        {
            return this.inGrid.GetFilterColumnMapping();   
        }
        
        public string[,] GetColumnMapping()
        {
            return this.inGrid.GetColumnMapping();
        }

        public void SmazNastaveniZXml()
        {
            this.inGrid.SmazNastaveniZXml();
        }

        public DataTable GetFilteredRows()
        {
            return this.inGrid.GetFilteredRows();
        }

        /// <summary>
        /// Uses the current GuidForXML as the uid.
        /// </summary>
        public void ReadOptionFromXML()
        {
            this.ReadOptionFromXML(this.GuidForXML);
        }

        /// <summary>
        /// Restores the grid's own settings first and then rebuilds the filter tabs for the same
        /// uid. Loading the tabs applies their filters through the selection change.
        /// </summary>
        public void ReadOptionFromXML(string uid)
        {
            this.inGrid.ReadOptionFromXML(uid);
            this.nactiFiltryZalozek(uid);
        }

        /// <summary>
        /// Uses the current GuidForXML as the uid.
        /// </summary>
        public void SaveOptionToXML()
        {
            this.SaveOptionToXML(this.GuidForXML);
        }

        /// <summary>
        /// Saves the grid settings, then the filter tabs. With no filter tabs, the stored filters
        /// for this uid are cleared.
        /// </summary>
        public void SaveOptionToXML(string uid)
        {
            this.inGrid.SaveOptionToXML(uid);
            this.ulozFiltryZalozek(uid);
        }

        /// <summary>
        /// The overloads of SetDataTable forward to inGrid. The filter dialog copies GetDataTable
        /// only when it is first built.
        /// </summary>
        public void SetDataTable(DataTable sourceTable)
        {
            this.inGrid.SetDataTable(sourceTable);
        }

        public void SetDataTable(DataTable sourceTable, bool createColumns)
        {
            this.inGrid.SetDataTable(sourceTable, createColumns);
        }

        public void SetDataTable(DataView sourceView, bool createColumns)
        {
            this.inGrid.SetDataTable(sourceView, createColumns);
        }

        public void UpravSloupce()
        {
            this.inGrid.UpravSloupce();
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            this.inGrid.ColumnMapping(dataSetNames, publicNames);
        }

        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            this.inGrid.ColumnMapping(dataSetNames, publicNames, guidsProPravo); ;
        }

        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            this.inGrid.SetColumnNumericFormat(nazevSloupce, pocetDesetin);
        }

        public void SetColumnsNumericFormat(string[] nazvySloupcu, int pocetDesetin)
        {
            this.inGrid.SetColumnsNumericFormat(nazvySloupcu, pocetDesetin);
        }

        public string GetSort()
        {
            return this.inGrid.GetSort();
        }

        public string[,] GetGridColumns()
        {
            return this.inGrid.GetGridColumns();
        }

        public string[] GetSummaryItem()
        {
            return this.inGrid.GetSummaryItem();
        }

        public string GetFilter()
        {
            return this.inGrid.GetFilter();
        }

        /// <summary>
        /// BeginUpdate and EndUpdate forward to inGrid as a pair; this control does not count
        /// nesting.
        /// </summary>
        public void BeginUpdate()
        {
            this.inGrid.BeginUpdate();
        }

        public void BeginUpdate(bool odeberZdroj)
        {
            this.inGrid.BeginUpdate(odeberZdroj);
        }

        public void EndUpdate()
        {
            this.inGrid.EndUpdate();
        }

        public DataRow[] GetSelectedRowsSpojeneSGridem()
        {
            return this.inGrid.GetSelectedRowsSpojeneSGridem();
        }

        public void RefreshDataset(bool vzdyBezVlakna)
        {
            this.inGrid.RefreshDataset(vzdyBezVlakna);
        }

        public void FilterData()
        {
            this.inGrid.FilterData();
        }

        public void FilterData(bool vzdyBezVlakna)
        {
            this.inGrid.FilterData(vzdyBezVlakna);
        }

        public void Refresh()
        {
            this.inGrid.Refresh();
        }

        public void SetEnableOnMenuItem(string UID, bool enable)
        {
            this.inGrid.SetEnableOnMenuItem(UID, enable);
        }

        public void UnselectRow(int rowHandle)
        {
            this.inGrid.UnselectRow(rowHandle);
        }

        /// <summary>
        /// Returns whatever count inGrid.SelectRows reports.
        /// </summary>
        public int SelectRows(string sColumn, string sValue)
        {
            return this.inGrid.SelectRows(sColumn, sValue);
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
             this.inGrid.SelectRows(sColumn, sValues);
        }

        public void SelectRows(int[] radky)
        {
            this.inGrid.SelectRows(radky);
        }

        public int[] GetSelectedRowsNumbers()
        {
            return this.inGrid.GetSelectedRowsNumbers();
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ)
        {
            this.inGrid.SetFilterTypeMapping(nazevSloupecku, typ);
        }

        public void SetFilterTypeMapping(string[] nazevSloupecku, string[] typ, System.Type[] realTypy)
        {
            this.inGrid.SetFilterTypeMapping(nazevSloupecku, typ, realTypy);
        }

        public void SetSQLColumnMapping(string nazevSloupecku, string nazevProSQL)
        {
            this.inGrid.SetSQLColumnMapping(nazevSloupecku, nazevProSQL);
        }

        public void SetSQLColumnMapping(string[] nazevSloupecku, string[] nazevProSQL)
        {
            this.inGrid.SetSQLColumnMapping(nazevSloupecku, nazevProSQL);
        }

        public void SetFilterColumnMapping(string nazevSloupecku, string nazevProFilter)
        {
            this.inGrid.SetFilterColumnMapping(nazevSloupecku, nazevProFilter);
        }

        public void SetFilterColumnMapping(string[] nazevSloupecku, string[] nazevProFilter)
        {
            this.inGrid.SetFilterColumnMapping(nazevSloupecku, nazevProFilter);
        }

        public void SetAdditionalFilterConditions(string[] uids, string[] publicNames, Type[] types)
        {
            this.inGrid.SetAdditionalFilterConditions(uids, publicNames, types);
        }

        public Dictionary<string[], Type> GetAdditionalFilterConditions()
        {
            return this.inGrid.GetAdditionalFilterConditions();
        }

        /// <summary>
        /// The value is in seconds, as the parameter name says, and is passed to inGrid unchanged.
        /// </summary>
        public void SetRefreshInterval(int second)
        {
            this.inGrid.SetRefreshInterval(second);
        }

        public void Requery(int maxCount)
        {
            this.inGrid.Requery(maxCount);
        }

        public void RequeryVeVlakne(int maxCount)
        {
            this.inGrid.RequeryVeVlakne(maxCount);
        }

        public void RequeryVeVlakneBezCount()
        {
            this.inGrid.RequeryVeVlakneBezCount();
        }

        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions)
        {
            this.inGrid.SetAggregateColumns(names, functions);
        }

        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions, string[] inColumns, string[] texts)
        {
            this.inGrid.SetAggregateColumns(names, functions, inColumns, texts);
        }

        public void InitializeInfoBar(string[] texty) 
        {
            this.inGrid.InitializeInfoBar(texty);
        }

        public void SetInfoBarText(int index, string newText)
        {
            this.inGrid.SetInfoBarText(index, newText);
        }

        public AvisGridStyle[] ColorStyles 
        {
            get { return this.inGrid.ColorStyles; }
            set { this.inGrid.ColorStyles = value; }
        }

        public void SetSortOrder(string[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order)
        {
            this.inGrid.SetSortOrder(columns, order);
        }

        public void SetSeznamyProVyber(object[] definitions)
        {
            this.inGrid.SetSeznamyProVyber(definitions);
        }

        /// <summary>
        /// Does nothing; the call is not passed to inGrid.
        /// </summary>
        public void ColumnsCustomization()
        {
        }

        /// <summary>
        /// The delegate is neither stored nor forwarded, so it is never called.
        /// </summary>
        public void SetOnMouseClick(Action<object, System.Windows.Forms.MouseEventArgs> delegateClick)
        {
        }

        /// <summary>
        /// Always returns null, whatever point is passed.
        /// </summary>
        public object LocateObject(System.Drawing.Point point)
        {
            return null;
        }

        /// <summary>
        /// Always returns an empty string, and the setter discards the value.
        /// </summary>
        public string FocusedColumnName
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        /// <summary>
        /// Forwards the data source object to inGrid.
        /// </summary>
        public IDataSource ObjektProLoad
        {
            get
            {
                return this.inGrid.ObjektProLoad;
            }
            set
            {
                this.inGrid.ObjektProLoad = value;
            }
        }

        public DataTable GetDataTable()
        {
            return this.inGrid.GetDataTable();
        }

        /// <summary>
        /// Gets and sets the row number on inGrid.
        /// </summary>
        public int CurrentRowNumber
        {
            get
            {
                return this.inGrid.CurrentRowNumber;
            }
            set
            {
                this.inGrid.CurrentRowNumber = value;
            }
        }

        /// <summary>
        /// Read-only; returns inGrid's current row.
        /// </summary>
        public DataRow CurrentDataRow
        {
            get { return this.inGrid.CurrentDataRow; }
        }

        public void RefreshDataset()
        {
            this.inGrid.RefreshDataset();
        }

        public DataTable GetSelectedRows()
        {
            return this.inGrid.GetSelectedRows();
        }

        public bool IsMultiSelect
        {
            get
            {
                return this.inGrid.IsMultiSelect;
            }
            set
            {
                this.inGrid.IsMultiSelect = value;
            }
        }

        public bool ShowFiltrMenu
        {
            get
            {
                return this.inGrid.ShowFiltrMenu;
            }
        }

        public void Requery()
        {
            this.inGrid.Requery();
        }

        /// <summary>
        /// The optional flag defaults to false and is passed to inGrid unchanged.
        /// </summary>
        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            this.inGrid.RefreshRow(uid, vzdyBezVlakna);
        }

        #endregion

        #region IDataGridProAgendu Members


        /// <summary>
        /// Forwards to inGrid.UID.
        /// </summary>
        public string UID
        {
            get
            {
                return this.inGrid.UID;
            }
            set
            {
                this.inGrid.UID = value;
            }
        }

        #endregion

        #region IArv Members


        /// <summary>
        /// Forwards to inGrid.IDIdentifier.
        /// </summary>
        public string IDIdentifier
        {
            get
            {
                return this.inGrid.IDIdentifier;

            }
            set
            {
                this.inGrid.IDIdentifier = value;

            }
        }

        /// <summary>
        /// Forwards to the inner grid. This control's SynchronizeEvent relay does not check the
        /// flag itself.
        /// </summary>
        public bool NevyvolavejSynchroEventy
        {
            get
            {
                return this.inGrid.NevyvolavejSynchroEventy;

            }
            set
            {
                this.inGrid.NevyvolavejSynchroEventy = value;

            }
        }

        #endregion

        #region IAvSynhronize Members

        /// <summary>
        /// Forwards the synchronisation call and row to inGrid.
        /// </summary>
        public void OnSynchronize(string UID, DataRow dr)
        {
            this.inGrid.OnSynchronize(UID, dr);
        }

        /// <summary>
        /// Forwards to inGrid.FirstSynchronize.
        /// </summary>
        public void FirstSynchronize()
        {
            this.inGrid.FirstSynchronize();
        }

        #endregion

        #region IAvSeznamSCudly Members

        /// <summary>
        /// Read-only; reads inGrid's loading state.
        /// </summary>
        public bool ProbihaNacitaniDat
        {
            get
            {
                return this.inGrid.ProbihaNacitaniDat;
            }
        }

        /// <summary>
        /// The overload without a count forwards to inGrid.RequeryVeVlakne().
        /// </summary>
        public void RequeryVeVlakne()
        {
            this.inGrid.RequeryVeVlakne();
        }
        #endregion

        #region IDataGridProAgendu Members


        /// <summary>
        /// Forwards the synchronisation partner to inGrid.
        /// </summary>
        public AvISynchronize ObjektProSynchronizaci
        {
            get
            {
                return this.inGrid.ObjektProSynchronizaci;
            }
            set
            {
                this.inGrid.ObjektProSynchronizaci = value;
            }
        }

        #endregion

        #region IHasDataTable Members

        /// <summary>
        /// Returns inGrid.GetTable(). This is a separate call from GetDataTable, which also
        /// forwards to inGrid.
        /// </summary>
        public DataTable GetTable()
        {
            return this.inGrid.GetTable();
        }

        #endregion
    }
}
