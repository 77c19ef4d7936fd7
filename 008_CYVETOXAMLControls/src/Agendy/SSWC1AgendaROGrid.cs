/*
 * Extends the base read-only data grid with a strip of filter tabs, where each added tab holds one
 * set of filter conditions. Selecting a tab passes that tab's SQL expression to FiltrujSe, and any
 * other selection passes null. One filter form is created lazily and reused for both creating and
 * editing conditions. Before they reach the form, column names can be renamed through
 * FilterColumnMappingDictionary. A context menu on the tab strip adds, edits or removes tabs, and
 * the filter tabs' conditions are saved and restored through CYVETOFilterPanel alongside the base
 * grid options.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Security.Cryptography;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Filtr;
using System.Windows.Forms;
using CYVETO.XAMLControls.Interfaces;
using C1.WPF.FlexGrid;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Vlastní ovládací prvek pro zobrazování dat pouze pro čtení.
    /// 
    /// </summary>
    public class SSWC1AgendaROGrid : AbsDataGridC1Base
    {
        /// <summary>
        /// Read only in initGridFrmFilter; when it is null or empty, the grid's column names and
        /// lookup dictionaries go to the filter form unchanged.
        /// </summary>
        private Dictionary<string, string> filterColumnMappingDictionary;
        /// <summary>
        /// Created on first use by initGridFrmFilter and then kept for every later dialog, so its
        /// column setup is fixed by the state at that first call; it is released in CYVETODispose.
        /// </summary>
        protected CYVETOFilterForm frmFilter = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public SSWC1AgendaROGrid()
        {
            typGridu = CYVETO.XAMLControls.Basic.AbsDataGridC1Enum.SSWC1ROGridAgenda;
            GroupingEnabled = true;
            NevyvolavejSynchroEventy = false;
            FilterEnabled = true;
            // The filter button and the first context menu item share this handler, so both open
            // the form for a new filter tab.
            btnFilter.Click += new EventHandler(itemNewFiltr_Click);
            // The menu items are addressed by index in tabTabControlFiltry_ContextMenuOpening, so
            // the order in which getMenuProJednuZalozku adds them matters.
            tabTabControlFiltry.ContextMenu = getMenuProJednuZalozku();
            tabTabControlFiltry.ContextMenuOpening += new ContextMenuEventHandler(tabTabControlFiltry_ContextMenuOpening);
            // Any selection change, including the one made by addNewFilterTabPage, re-applies the
            // filter of the tab that is now selected.
            tabTabControlFiltry.SelectionChanged += new SelectionChangedEventHandler(tabTabControlFiltry_SelectionChanged);

        }


        /// <summary>
        /// Uvolní prostředky využivané objektem
        /// </summary>
        public override void CYVETODispose()
        {
            
            // The form is created with DisposeAfterCloseWindow set to false, so it outlives each
            // dialog and has to be disposed here.
            if (frmFilter != null)
            {
                frmFilter.Dispose();
                frmFilter = null;
            }
            
            base.CYVETODispose();
        }

        /// <summary>
        /// Mapování DataSetNames na mapované názvy používané ve filtru jsou mapovány při předávání do filtru
        /// </summary>
        public Dictionary<string, string> FilterColumnMappingDictionary
        {
            get
            {
                return filterColumnMappingDictionary;
            }
        }


        #region Tab stránky filtrů

        /// <summary>
        /// Adds the items in a fixed order: itemNewFiltr_Click at index 0, itemUpdateFiltr_Click at
        /// index 1 and itemDelete_Click at index 2, which is the layout the opening handler relies
        /// on.
        /// </summary>
        private CYVETOContextMenu getMenuProJednuZalozku()
        {
            CYVETOContextMenu cmZalozka = new CYVETOContextMenu();
            CYVETOMenuItem miNewFiltr = new CYVETOMenuItem("Nový filtr");
            miNewFiltr.Click += new EventHandler(itemNewFiltr_Click);
            cmZalozka.Items.Add(miNewFiltr);

            CYVETOMenuItem miUpFiltr = new CYVETOMenuItem("Oprava filtru");
            miUpFiltr.Click += new EventHandler(itemUpdateFiltr_Click);
            cmZalozka.Items.Add(miUpFiltr);

            CYVETOMenuItem miDelete = new CYVETOMenuItem("Smazat filtr");
            miDelete.Click += new EventHandler(itemDelete_Click);
            cmZalozka.Items.Add(miDelete);

            return cmZalozka;
        }

        private void itemNewFiltr_Click(object sender, EventArgs e)
        {
            addNewFilter();
        }

        private void addNewFilter()
        {
            initGridFrmFilter();
            // Clears the conditions left over from the previous dialog, so the reused form opens
            // empty for a new filter.
            frmFilter.VyberovePodminky = null;
            // Only an OK result creates a tab; a cancelled dialog leaves the tabs and the grid
            // filter as they were.
            if (frmFilter.ShowAsDialog() == DialogResult.OK)
                addNewFilterTabPage(frmFilter.VyberovePodminky);
        }

        /// <summary>
        /// Selecting the new page raises SelectionChanged, so its conditions are applied to the
        /// grid at once through nastavFilterPodleZalozky.
        /// </summary>
        private void addNewFilterTabPage(CYVETOWhereableItem.NH_VratPodminkyFiltru vyberovePodminky)
        {
            CYVETOGridFilterTabPage tpNewPage = new CYVETOGridFilterTabPage(vyberovePodminky);
            tabTabControlFiltry.Items.Add(tpNewPage);
            tabTabControlFiltry.SelectedItem = tpNewPage;
        }

        private void initGridFrmFilter()
        {
            // Later calls return without doing anything, so the form keeps the columns, mapping
            // and data it received on the first call.
            if (frmFilter == null)
            {
                frmFilter = new CYVETOFilterForm();
                frmFilter.DisposeAfterCloseWindow = false;

                // With a non-empty mapping, each column name and each key of the lookup and type
                // dictionaries is translated to its filter name before Init; otherwise the grid's
                // own arrays and dictionaries are passed as they are.
                if (this.FilterColumnMappingDictionary != null && this.FilterColumnMappingDictionary.Count > 0)
                {
                    // Same length and order as ColumnMappingDataSetNames, so index i still lines
                    // up with ColumnMappingPublicNames and ColumnMappingTypes; for example, names
                    // {A, B} with mapping A to X give {X, B}.
                    string[] columnMappingFilterNames = new string[this.ColumnMappingDataSetNames.Length];
                    Dictionary<String, Object> lookObjects = new Dictionary<string, Object>();
                    Dictionary<string, Type> fieldTypeObjects = new Dictionary<string, Type>();

                    for (int i = 0; i < this.ColumnMappingDataSetNames.Length; i++)
                    {
                        if (this.FilterColumnMappingDictionary.ContainsKey(this.ColumnMappingDataSetNames[i]))
                        {
                            columnMappingFilterNames[i] = this.FilterColumnMappingDictionary[this.ColumnMappingDataSetNames[i]];
                        }
                        else
                        {
                            columnMappingFilterNames[i] = this.ColumnMappingDataSetNames[i];
                        }
                    }
                    
                    if (this.ObjectsForFilterTypeMapping != null && this.ObjectsForFilterTypeMapping.Count > 0)
                    {
                        foreach (KeyValuePair<String, Object> pair in this.ObjectsForFilterTypeMapping)
                        {
                            if (this.FilterColumnMappingDictionary.ContainsKey(pair.Key))
                            {
                                // Dictionary.Add throws ArgumentException if two source keys end
                                // up with the same filter name, for example key A mapped to B
                                // while B is itself a key.
                                lookObjects.Add(this.FilterColumnMappingDictionary[pair.Key], pair.Value);
                            }
                            else
                            {
                                lookObjects.Add(pair.Key, pair.Value);
                            }
                        }
                    }

                    if (this.TypesForFilterTypeMapping != null && this.TypesForFilterTypeMapping.Count > 0)
                    {
                        foreach (KeyValuePair<string, System.Type> pair in this.TypesForFilterTypeMapping)
                        {
                            if (this.FilterColumnMappingDictionary.ContainsKey(pair.Key))
                            {
                                fieldTypeObjects.Add(this.FilterColumnMappingDictionary[pair.Key], pair.Value);
                            }
                            else
                            {
                                // Unmapped entries with a null type are skipped, while mapped
                                // entries are added even when their type is null.
                                if (pair.Value != null)
                                {
                                    fieldTypeObjects.Add(pair.Key, pair.Value);
                                }
                            }
                        }
                    }

                    frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.Grid, this.GuidForXML, columnMappingFilterNames, this.ColumnMappingPublicNames, this.ColumnMappingTypes, lookObjects, fieldTypeObjects, null, null, null, -1, GetDataTable());
                }
                else
                    frmFilter.Init(CYVETOFilterPanel.FilterTypeEnum.Grid, this.GuidForXML, this.ColumnMappingDataSetNames, this.ColumnMappingPublicNames, this.ColumnMappingTypes, this.ObjectsForFilterTypeMapping, this.TypesForFilterTypeMapping, null, null, null, -1, GetDataTable());

            }
        }

        private void itemUpdateFiltr_Click(object sender, EventArgs e)
        {
            updateFilterTabPage();
        }

        /// <summary>
        /// Edits only a selected filter tab; with no selection, or on the default tab or another
        /// plain CYVETOTabPage, nothing happens.
        /// </summary>
        private void updateFilterTabPage()
        {
            CYVETOTabPage currentPage = this.getCurrentPage();
            if (currentPage != null)
                if (currentPage is CYVETOGridFilterTabPage)
                {
                    CYVETOGridFilterTabPage gridFilterPage = (CYVETOGridFilterTabPage)currentPage;
                    initGridFrmFilter();
                    // Preloads the form with the tab's current conditions; on cancel the tab keeps
                    // them unchanged.
                    frmFilter.VyberovePodminky = gridFilterPage.VyberovePodminky;
                    if (frmFilter.ShowAsDialog() == DialogResult.OK)
                    {
                        gridFilterPage.VyberovePodminky = frmFilter.VyberovePodminky;
                        gridFilterPage.NastavSiHodnotyPodlePodminek();
                        // The selected tab stays the same, so no SelectionChanged event fires and
                        // the edited filter has to be re-applied explicitly.
                        nastavFilterPodleZalozky();
                    }
                }
        }

        private void nastavFilterPodleZalozky()
        {
            // Stays null for no selection, for the default tab and for a filter tab without
            // conditions, and null is passed on to FiltrujSe in those cases as well.
            string filterStr = null;
            CYVETOTabPage currentPage = getCurrentPage();
            if (currentPage != null)
                if (currentPage is CYVETOGridFilterTabPage)
                {
                    CYVETOGridFilterTabPage gridFilterPage = (CYVETOGridFilterTabPage)currentPage;
                    if (gridFilterPage != null && gridFilterPage.VyberovePodminky != null)
                        filterStr = gridFilterPage.VyberovePodminky.VyrazSQL;
                }

            FiltrujSe(filterStr);

        }

        private void itemDelete_Click(object sender, EventArgs e)
        {
            CYVETOTabPage currentPage = getCurrentPage();

            if (currentPage != null)
            {
                // Only a Yes answer removes the page. This handler does not itself exclude the
                // default tab; that case is blocked by disabling the item when the menu opens.
                if (CYVETO.Prizpusobeni.CYVETODialogResult.Yes == CYVETOAplication.MessageBox.Show(string.Format("Skutečně si přejete odstranit filtr  \"{0}\"", currentPage.Header),
                    "Dotaz", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question))
                    tabTabControlFiltry.Items.Remove(currentPage);
            }
        }

        /// <summary>
        /// Runs before the menu is shown and adapts items 1 and 2 to the selected tab: on a filter
        /// tab named Sales both get the header Sales quoted, while on the default tab both are
        /// disabled and show plain labels. With no selected page, the items keep whatever state
        /// they were last given.
        /// </summary>
        void tabTabControlFiltry_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            CYVETOTabPage currentPage = this.getCurrentPage();
            if (currentPage != null)
            {
                CYVETOContextMenu contextMenu = (CYVETOContextMenu)tabTabControlFiltry.ContextMenu;
                if (currentPage == this.tabVychozi)
                {
                    ((CYVETOMenuItem)contextMenu.Items[1]).IsEnabled = false;
                    ((CYVETOMenuItem)contextMenu.Items[2]).IsEnabled = false;
                    ((CYVETOMenuItem)contextMenu.Items[1]).Header = string.Format("Oprava filtru");
                    ((CYVETOMenuItem)contextMenu.Items[2]).Header = string.Format("Smazat filtr");
                }
                else
                {
                    ((CYVETOMenuItem)contextMenu.Items[1]).IsEnabled = true;
                    ((CYVETOMenuItem)contextMenu.Items[2]).IsEnabled = true;
                    ((CYVETOMenuItem)contextMenu.Items[1]).Header = string.Format("Oprava filtru \"{0}\"", currentPage.Header);
                    ((CYVETOMenuItem)contextMenu.Items[2]).Header = string.Format("Smazat filtr \"{0}\"", currentPage.Header);
                }
            }
        }
        
        void tabTabControlFiltry_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            nastavFilterPodleZalozky();
        }

        /// <summary>
        /// Returns null for no selection or a selected item of another type, so callers null-check
        /// the result instead of casting.
        /// </summary>
        private CYVETOTabPage getCurrentPage()
        {
            CYVETOTabPage tabPage = null;
            if (tabTabControlFiltry.SelectedItem != null)
                if (tabTabControlFiltry.SelectedItem is CYVETOTabPage)
                    tabPage = (CYVETOTabPage)tabTabControlFiltry.SelectedItem;

            return tabPage;
        }

        #endregion

        #region Filtr save load

        /// <summary>
        /// Uložení všech filtrů v XML
        /// </summary>
        protected override void saveOptionToXML(string uid)
        {
            // Base options are written first, then the conditions of the filter tabs.
            base.saveOptionToXML(uid);
            ulozFiltryZalozek(uid);
        }

        /// <summary>
        /// Uložení všech filtrů do parametru
        /// </summary>
        /// <param name="_guidForXML">Identifikace XML</param>
        private void ulozFiltryZalozek (string _guidForXML)
        {
            // Collects the conditions of each filter tab in tab order and stores the list under
            // GuidForXML; when there are no filter tabs, an empty list is stored. Any exception is
            // reported to the user and not rethrown.
            try
            {
                List<CYVETOWhereableItem.NH_VratPodminkyFiltru> a_listZalozek = new List<CYVETOWhereableItem.NH_VratPodminkyFiltru>();

                foreach (CYVETOTabPage tabPage in tabTabControlFiltry.Items)
                    if (tabPage is SSWC1AgendaROGrid.CYVETOGridFilterTabPage)
                    {
                        //Pokud je třeba inicializuji list
                        if (a_listZalozek == null)
                            a_listZalozek = new List<CYVETOWhereableItem.NH_VratPodminkyFiltru>();

                        a_listZalozek.Add(((SSWC1AgendaROGrid.CYVETOGridFilterTabPage)tabPage).VyberovePodminky);
                    }

                //Pokud máme list uložím jej
                if (a_listZalozek != null)
                    CYVETOFilterPanel.UlozGridFiltryDoParametru(this.GuidForXML, a_listZalozek);

            }
            catch (Exception err)
            {
                CYVETOAplication.CYVETOErrors.UserErrors(err);
            }
        }


        /// <summary>
        /// Načtení všech filtrů v XML
        /// </summary>
        protected override void readOptionFromXML(string uid)
        {
            // Base options are read first, then the filter tabs are rebuilt from the stored
            // conditions.
            base.readOptionFromXML(uid);
            nactiFiltryZalozek(uid);
        }

        /// <summary>
        /// Načtení filtrů ze XML a jejich zobrazení
        /// </summary>
        /// <param name="_guidForXML">Indentifikace XML</param>
        private void nactiFiltryZalozek (string _guidForXML)
        {
            try
            {
                // Replaces all filter tabs with the stored ones and leaves the other tabs in
                // place. Pages are collected first and removed in a second loop, because removing
                // items from the collection while enumerating it would break the foreach.
                List<CYVETOTabPage> a_listZKtrychZalozekMazat = null;

                CYVETOTabPage currCYVETOTabPage;
                //Nejdříve projdu a smažu si všechny v kontaju
                foreach (Object ObjCYVETOTabPage in tabTabControlFiltry.Items)
                {
                    // This cast throws if Items holds anything that is not a CYVETOTabPage. The
                    // exception is caught and reported below.
                    currCYVETOTabPage = (CYVETOTabPage)ObjCYVETOTabPage;
                    if (currCYVETOTabPage is CYVETOGridFilterTabPage)
                    {
                        //Pokud je třeba inicializuji list
                        if (a_listZKtrychZalozekMazat == null)
                            a_listZKtrychZalozekMazat = new List<CYVETOTabPage>();
                        a_listZKtrychZalozekMazat.Add(currCYVETOTabPage);
                    }
                }

                if (a_listZKtrychZalozekMazat != null)
                    foreach (CYVETOTabPage TmpCYVETOTabPage in a_listZKtrychZalozekMazat)
                    {
                        currCYVETOTabPage = TmpCYVETOTabPage;
                        tabTabControlFiltry.Items.Remove(currCYVETOTabPage);
                    }

                List<CYVETOWhereableItem.NH_VratPodminkyFiltru> a_listZalozek; ;
                // Each stored condition set becomes a tab through addNewFilterTabPage, which
                // selects it, so the last loaded tab ends up selected with its filter applied; a
                // null or empty list leaves only the non-filter tabs.
                a_listZalozek = CYVETOFilterPanel.NactiGridFiltryZParametru(_guidForXML);
                //Pokud mám nějaký list filtru tak je za

                if (a_listZalozek != null && a_listZalozek.Count > 0)
                {
                    foreach (CYVETOWhereableItem.NH_VratPodminkyFiltru CH_VratPodminkyFiltru in a_listZalozek)
                        addNewFilterTabPage(CH_VratPodminkyFiltru);

                }
            }
            catch (Exception err)
            {
                // Errors, including a failed cast of a tab item, are reported to the user and stop
                // the rebuild where it failed.
                CYVETOAplication.CYVETOErrors.UserErrors(err);
            }
        }

        #endregion

        /// <summary>
        /// Záložka nesoucí podmínky jednoho filtru
        /// </summary>
        private class CYVETOGridFilterTabPage : CYVETOTabPage
        {
            private CYVETOWhereableItem.NH_VratPodminkyFiltru vyberovePodminky = null;

            /// <summary>
            /// The constructor and the VyberovePodminky setter both refresh the header, so the tab
            /// header always follows NazevFiltru of the current conditions.
            /// </summary>
            public CYVETOGridFilterTabPage(CYVETOWhereableItem.NH_VratPodminkyFiltru vyberovePodminky)
            {
                this.vyberovePodminky = vyberovePodminky;
                NastavSiHodnotyPodlePodminek();
            }

            /// <summary>
            /// Nastaví záhlaví záložky podle názvu filtru
            /// </summary>
            public void NastavSiHodnotyPodlePodminek()
            {
                // The conditions must not be null, because the header is read from them; a null
                // value makes this line throw NullReferenceException.
                this.Header = vyberovePodminky.NazevFiltru;
            }

            /// <summary>
            /// Podmínky filtru záložky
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
     
    }
}
