/*
 * Builds a two-tab filter control: one tab edits criteria through an inner whereable panel, the
 * other lists saved filters. Saved filters are kept in a dictionary keyed by name and persisted as
 * one XML string per key in the user configuration. SestavFiltr must be called first: it stores
 * the column metadata and data sources, and for the SQL type it loads the saved filters. Tab
 * contents are built lazily on first use. The working conditions live in vyberovePodminky, which
 * the tabs, summary panels and VratVyberovePodminky all read and write. VratVyberovePodminky turns
 * them into a WHERE clause ANDed onto a baseline copy's WHERE, optionally after a record count
 * check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using System.Data;
using System.Xml.Serialization;

using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using static CYVETO.XAMLControls.Filtr.CYVETOWhereableItem;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.XAMLControls.Filtr
{
    /// <summary>
    /// Hosts the tab control inside gridZaklad. SpustitFilterMethod is raised on a double-click in
    /// the saved-filter grid, and FilterTabsSelectionChanged is raised after a tab's content has
    /// been prepared.
    /// </summary>
    public class CYVETOFilterPanel : CYVETOUserControl
    {
        /// <summary>
        /// The underscore member means that neither known tab is selected; GetSelectedFilterTab
        /// returns it in that case and tcFiltry_SelectionChanged raises no event for it.
        /// </summary>
        public enum FilterTabsEnum { _, Kriteria, UlozeneFiltry }

        /// <summary>
        /// Chooses the storage key prefix in filterGuidForXML: Grid gets its own prefix, SQL and
        /// XML share the other. Only SQL makes SestavFiltr load saved filters and makes
        /// VratVyberovePodminky write to the data source.
        /// </summary>
        public enum FilterTypeEnum { SQL, Grid, XML }

        public delegate void FilterTabsSelectionChangedHandler(FilterTabsEnum selectedTab);
        /// <summary>
        /// Raised only from tcFiltry_SelectionChanged, after the newly selected tab has been built
        /// and filled.
        /// </summary>
        public event FilterTabsSelectionChangedHandler FilterTabsSelectionChanged;

        /// <summary>
        /// Public delegate field, invoked with this panel as sender when a saved-filter row is
        /// double-clicked; while it is null the double-click does nothing.
        /// </summary>
        public EventHandler SpustitFilterMethod;

        #region vnitrni objekty pro zadávání kriterií

        /// <summary>
        /// Summary block used on both tabs: row 0 holds the AND/OR radio buttons, row 1 the
        /// read-only composed expression and row 2 the filter name. The criteria tab keeps it
        /// editable and listens to rbAnd; the saved-filter tab calls SetReadOnly and fills it from
        /// the selected grid row.
        /// </summary>
        private class CYVETOKriteriaSummaryPanel : CYVETOGrid
        {
            internal CYVETORadioButton rbAnd = null;
            internal CYVETORadioButton rbOr = null;
            internal CYVETOLabel lblVyraz = null;
            internal CYVETOLabel lblNazev = null;
            internal CYVETOTextBoxMultiLine txtPodminky = null;
            internal CYVETOTextBox txtNazev = null;
            
            public CYVETOKriteriaSummaryPanel() : base()
            {
			    createControls();
            }
            
            private void createControls()
            {
                // The fixed height of 110 covers the two auto-sized rows plus the star-sized
                // middle row, which takes what remains for the expression text.
                this.Height = 110;
                this.Margin = new Thickness(10, 5, 10, 5);
    			
    			//ColumnDefinitions----------------------------------------
			    //nadpisy filtrů
			    ColumnDefinition cd = new ColumnDefinition();
			    // Auto width sizes the caption column to its widest label; the second column keeps
			    // the default star width for the inputs.
			    cd.Width = GridLength.Auto;
			    this.ColumnDefinitions.Add(cd);
			    //info nebo vyraz
			    cd = new ColumnDefinition();
			    this.ColumnDefinitions.Add(cd);

                // RowDefinitions ------------------------------------------
                RowDefinition rd = new RowDefinition();
                rd.Height = GridLength.Auto;
                this.RowDefinitions.Add(rd);
                rd = new RowDefinition();
                this.RowDefinitions.Add(rd);
                rd = new RowDefinition();
                rd.Height = GridLength.Auto;
                this.RowDefinitions.Add(rd);

                // RB A ----------------------------------------------------
                rbAnd = new CYVETORadioButton();
                // AND is the starting operator until conditions with LogickyOperatorOR set switch
                // to rbOr.
                rbAnd.IsChecked = true;
                rbAnd.Text = "A zároveň (AND)";
                rbAnd.Margin = new Thickness(0, 3, 0, 0);

                Grid.SetColumn(rbAnd, 1);
                Grid.SetRow(rbAnd, 0);

                // RB OR ---------------------------------------------------
                rbOr = new CYVETORadioButton();
                rbOr.Text = "Nebo (OR)";
                // Both radio buttons share column 1, row 0; the 120 left margin places rbOr to the
                // right of rbAnd instead of on top of it.
                rbOr.Margin = new Thickness(120, 3, 0, 0);

                Grid.SetColumn(rbOr, 1);
                Grid.SetRow(rbOr, 0);

                // Lbl vyraz -----------------------------------------------
                lblVyraz = new CYVETOLabel();
                lblVyraz.Text = "Výraz:";
                lblVyraz.Margin = new Thickness(0, 0, 20, 0);
                lblVyraz.VerticalAlignment = VerticalAlignment.Top;
                Grid.SetColumn(lblVyraz, 0);
                Grid.SetRow(lblVyraz, 1);

                // Txt podminky --------------------------------------------
                txtPodminky = new CYVETOTextBoxMultiLine();
                txtPodminky.TextLines = 3;
                txtPodminky.VerticalAlignment = VerticalAlignment.Top;
                // Only code writes this box, from sestavVyraz on the criteria tab and
                // vyplnZDataRow on the saved-filter tab.
                txtPodminky.ReadOnly = true;

                Grid.SetColumn(txtPodminky, 1);
                Grid.SetRow(txtPodminky, 1);

                // Lbl nazev -----------------------------------------------
                lblNazev = new CYVETOLabel();
                lblNazev.Text = "Název:";
                lblNazev.Margin = new Thickness(0, 0, 20, 0);
                Grid.SetColumn(lblNazev, 0);
                Grid.SetRow(lblNazev, 2);

                // Txt nazev -----------------------------------------------
                txtNazev = new CYVETOTextBox();
                Grid.SetColumn(txtNazev, 1);
                Grid.SetRow(txtNazev, 2);
                
                //pridani componenty do panelu ------------------------------
                this.Children.Add(rbAnd);
                this.Children.Add(rbOr);
                this.Children.Add(lblVyraz);
                this.Children.Add(txtPodminky);
                this.Children.Add(lblNazev);
                this.Children.Add(txtNazev);
            }
            
            /// <summary>
            /// Disables both radio buttons and makes the name box read-only, so the saved-filter
            /// summary can only display the selected row.
            /// </summary>
            public void SetReadOnly()
            {
    			rbAnd.IsEnabled = false;
    			rbOr.IsEnabled = false;
    			txtNazev.ReadOnly = true;
    			txtPodminky.ReadOnly = true;
            }
        }

        #endregion

        #region Vizualni objekty -------------------------------------------

        /// <summary>
        /// Root layout assigned to Content in the constructor; the tab control is its only child.
        /// </summary>
        protected CYVETOGrid gridZaklad = null;

        // Zalozka Kriteria ---------------------------------------------
        private CYVETODockPanel pnlHorniPanel = null; 
        private CYVETOWhereablePanel pnlFilter = null; 
        private CYVETOCheckBox chckSimpleFilter = null;
        /// <summary>
        /// Editable summary of the criteria tab; sestavVyraz reads its operator and name, and
        /// nastavPodminkyFiltru writes them.
        /// </summary>
        private CYVETOKriteriaSummaryPanel pnlSpodniPanelKriteria = null;

        // Zalozky -------------------------------------------------------        
        private CYVETOTabControl tcFiltry = null;
        private CYVETOTabPage tabKriteria = null;
        private CYVETOTabPage tabUlozeneFiltry = null;
        
        private CYVETODockPanel dpKriteria = null;
        
        /// <summary>
        /// Saved-filter tab layout: read-only summary at the bottom, a column of four buttons on
        /// the right, and the grid added last.
        /// </summary>
        private CYVETODockPanel dpUlozeneFiltry = null;        
        private CYVETOKriteriaSummaryPanel pnlSpodniPanelUlozeneFiltry = null;
        private SSWROGrid gridUlozeneFiltry = null;
        private CYVETOGrid pnlUlozFiltryTlacky = null;
        private CYVETOButton btnUpravitUlozFiltr = null;
        private CYVETOButton btnSmazatUlozFiltr = null;
        private CYVETOButton btnDefaultUlozFiltr = null;
        private CYVETOButton btnCountUlozFiltr = null;


        #endregion

        #region Privátní proměnné inicializovány v konstruktoru -----------

        /// <summary>
        /// columnNames, publicNames and gridTypes are only stored by SestavFiltr and handed to
        /// pnlFilter.SestavFiltr when the criteria tab is built.
        /// </summary>
        private string[] columnNames;

        /// <summary>
        /// Each flag lets its build method create the tab content once; the first call clears it
        /// and later calls return at once.
        /// </summary>
        private bool sestavZalozkuUlozeneFiltry_virgin = true;
        private bool sestavZalozkuKriteria_virgin = true;

        #endregion

        #region Privátní proměnné inicializovány v metodě "SestavFiltr" --  

        private FilterTypeEnum filterType = FilterTypeEnum.SQL;
        /// <summary>
        /// Joined with a prefix in filterGuidForXML to form the configuration key under which this
        /// panel's saved filters are read and written.
        /// </summary>
        private string guidForXML = null;

        /*vnitřni názvy hodnota sloupců v grid*/
        private string[] publicNames = null;
        private Type[] gridTypes = null;

        /// <summary>
        /// The three mapping dictionaries and ownerGridDataSource are passed unchanged to
        /// pnlFilter.SestavFiltr.
        /// </summary>
        Dictionary<string, Object> _objectsForFilterTypeMapping = null;
        Dictionary<string, Type> _typesForFilterTypeMapping = null;
        Dictionary<string, string> _sqlColumnMapping = null;

        /// <summary>
        /// Baseline loader whose Where and parameters are the starting point every applied filter
        /// is ANDed onto; this class only reads them and copies from it.
        /// </summary>
        private IDataSource objektProLoad_griduOriginalKopie = null;
        /// <summary>
        /// The loader that actually fills the owner grid; VratVyberovePodminky writes the combined
        /// Where and parameters into it.
        /// </summary>
        private IDataSource objektProLoad_gridu = null;
                
        private DataTable ownerGridDataSource = null;

        #endregion

        #region Privátní objekty

        /// <summary>
        /// Saved filters keyed by NazevFiltru; always reached through dicUlozeneFiltry, which
        /// creates the dictionary on first use.
        /// </summary>
        private Dictionary<string, NH_VratPodminkyFiltru> _dicUlozeneFiltry = null;

        /// <summary>
        /// False until refreshGrid first hands its own new DataTable to the grid; later refreshes
        /// edit the table taken from GetDataTable.
        /// </summary>
        private bool tableWasSet = false;
        
        #endregion

        #region promenne

        /// <summary>
        /// Backing field of the private vyberovePodminky property, which creates an instance for
        /// the current filterType whenever this is null.
        /// </summary>
        NH_VratPodminkyFiltru _vyberovePodminky = null;

        /// <summary>
        /// The getter goes through the lazy private property, so it never returns null. The setter
        /// also pushes the new conditions into the criteria controls, which are assigned only by
        /// sestavZalozkuKriteria.
        /// </summary>
        public NH_VratPodminkyFiltru VyberovePodminky
        {
            get { return vyberovePodminky; }
            set {
                    vyberovePodminky = value; 
                    nastavPodminkyFiltru();
            }
        }

        /*Příznak pro metodu VratVyberovePodminky. */
        bool vyrazSQLSestaven = false;

        
        #endregion


        #region konstruktory filteru
        
        /// <summary>
        /// Only the tab control and the empty criteria tab are created here; tab contents wait for
        /// SestavFiltr, a tab change or the edit button.
        /// </summary>
        public CYVETOFilterPanel() : base ()
        {
			gridZaklad = new CYVETOGrid();

            createControls();
            
            this.Content = gridZaklad;
        }    

        #endregion

        #region tvorba GUI filteru ---------------------------------------

        private void createControls()
        {
			tcFiltry = new CYVETOTabControl();
			// Each tab's content is built lazily in tcFiltry_SelectionChanged when that tab
			// becomes selected.
			tcFiltry.SelectionChanged += tcFiltry_SelectionChanged;
			this.gridZaklad.Children.Add(tcFiltry);
    		
			tabKriteria = new CYVETOTabPage();
			tabKriteria.Header = "Kriteria";
			this.tcFiltry.Items.Add(tabKriteria);
        }

        /// <summary>
        /// Compares the selected item with the two tab page fields. While tabUlozeneFiltry has not
        /// been built it is null, so only the criteria tab can match.
        /// </summary>
        public FilterTabsEnum GetSelectedFilterTab()
        {
            FilterTabsEnum vybranaZalozka = FilterTabsEnum._;

            if (tcFiltry.SelectedItem == tabKriteria) vybranaZalozka = FilterTabsEnum.Kriteria;
            if (tcFiltry.SelectedItem == tabUlozeneFiltry) vybranaZalozka = FilterTabsEnum.UlozeneFiltry;

            return vybranaZalozka;
        }

        /// <summary>
        /// Builds the saved-filter tab once and appends it after the criteria tab. NactiFiltry
        /// calls it before filling the grid; later calls from tab selection do nothing.
        /// </summary>
        private void sestavZalozkuUlozeneFiltry()
        {
			if (sestavZalozkuUlozeneFiltry_virgin)
			{
				sestavZalozkuUlozeneFiltry_virgin = false;
				//zalozka ulozene filtry------------------------------------------
				tabUlozeneFiltry = new CYVETOTabPage();
				tabUlozeneFiltry.Header = "Seznam kritérií";
				this.tcFiltry.Items.Add(tabUlozeneFiltry);

				dpUlozeneFiltry = new CYVETODockPanel();
				tabUlozeneFiltry.Content = dpUlozeneFiltry;

				//spodni panel s informacemi o filtrech----------------------------
				pnlSpodniPanelUlozeneFiltry = new CYVETOKriteriaSummaryPanel();
				pnlSpodniPanelUlozeneFiltry.SetReadOnly();
	            DockPanel.SetDock(pnlSpodniPanelUlozeneFiltry, Dock.Bottom);
				this.dpUlozeneFiltry.Children.Add(this.pnlSpodniPanelUlozeneFiltry);

				//panel s tlackama pro ulozene filtry-----------------------------
				pnlUlozFiltryTlacky = new CYVETOGrid();
				// The summary is docked at the bottom and the buttons on the right; the grid is
				// added last without a dock side.
				DockPanel.SetDock(pnlUlozFiltryTlacky,Dock.Right);
				this.dpUlozeneFiltry.Children.Add(this.pnlUlozFiltryTlacky);

				// ColumnDefinitions
				ColumnDefinition cd = new ColumnDefinition();
				cd.Width = GridLength.Auto;
				this.pnlUlozFiltryTlacky.ColumnDefinitions.Add(cd);

                // RowDefinitions 
                RowDefinition rd = new RowDefinition();
                rd.Height = GridLength.Auto;
                this.pnlUlozFiltryTlacky.RowDefinitions.Add(rd);
                rd = new RowDefinition();
                rd.Height = GridLength.Auto;
                this.pnlUlozFiltryTlacky.RowDefinitions.Add(rd);
                rd = new RowDefinition();
                rd.Height = GridLength.Auto;
                this.pnlUlozFiltryTlacky.RowDefinitions.Add(rd);
                rd = new RowDefinition();
                rd.Height = GridLength.Auto;
                this.pnlUlozFiltryTlacky.RowDefinitions.Add(rd);

                //tl.uloz.filtry
				btnUpravitUlozFiltr = new CYVETOButton();
				btnUpravitUlozFiltr.Margin = new Thickness(5, 5, 2, 2);
				btnUpravitUlozFiltr.VerticalAlignment = VerticalAlignment.Top;
				btnUpravitUlozFiltr.Text = "Upravit";
				btnUpravitUlozFiltr.Click += btnUpravitUlozFiltr_Click;
                Grid.SetColumn(btnUpravitUlozFiltr, 0);
                Grid.SetRow(btnUpravitUlozFiltr, 0);

                //tl.smaz.filtry
				btnSmazatUlozFiltr = new CYVETOButton();
				btnSmazatUlozFiltr.Margin = new Thickness(5, 2, 2, 2);
				btnSmazatUlozFiltr.VerticalAlignment = VerticalAlignment.Top;
				btnSmazatUlozFiltr.Text = "Smazat";
				btnSmazatUlozFiltr.Click += btnSmazatUlozFiltr_Click;
                Grid.SetColumn(btnSmazatUlozFiltr, 0);
                Grid.SetRow(btnSmazatUlozFiltr, 1);

                //default
				btnDefaultUlozFiltr = new CYVETOButton();
				// The larger top margin of 12 visually separates the default and count toggles
				// from the edit and delete buttons above them.
				btnDefaultUlozFiltr.Margin = new Thickness(5,12, 2, 2);
				btnDefaultUlozFiltr.VerticalAlignment = VerticalAlignment.Top;
				btnDefaultUlozFiltr.Text = "Implicitní";
				btnDefaultUlozFiltr.Click += btnDefaultUlozFiltr_Click;
                Grid.SetColumn(btnDefaultUlozFiltr, 0);
                Grid.SetRow(btnDefaultUlozFiltr, 2);

                //zobrazeni poctu zaznamu
				btnCountUlozFiltr = new CYVETOButton();
				btnCountUlozFiltr.Margin = new Thickness(5, 2, 2, 2);
                btnCountUlozFiltr.VerticalAlignment = VerticalAlignment.Top;
				btnCountUlozFiltr.Text = "Zjišťovat poč.";
				btnCountUlozFiltr.Click += btnCountUlozFiltr_Click;
                Grid.SetColumn(btnCountUlozFiltr, 0);
                Grid.SetRow(btnCountUlozFiltr, 3);

				pnlUlozFiltryTlacky.Children.Add(btnUpravitUlozFiltr);
				pnlUlozFiltryTlacky.Children.Add(btnSmazatUlozFiltr);
				pnlUlozFiltryTlacky.Children.Add(btnDefaultUlozFiltr);
				pnlUlozFiltryTlacky.Children.Add(btnCountUlozFiltr);

				gridUlozeneFiltry = new SSWROGrid();

				// Rows are identified by filter name, the same value used as the dictionary key
				// everywhere else.
				gridUlozeneFiltry.IDIdentifier = "nazevFiltru";

                gridUlozeneFiltry.SynchronizeEvent += new CYVETO.WinControls.Interfaces.SynchronizeDelegate(gridUlozeneFiltry_SynchronizeEvent);
                //dvojkilik na spusteni filteru
				gridUlozeneFiltry.MouseDoubleClick += new MouseButtonEventHandler(gridUlozeneFiltry_MouseDoubleClick);

				// Gives captions to five of the table's columns. logickyOperatorOR is also in the
				// table built by refreshGrid but not in this list; vyplnZDataRow reads it to set
				// the radio buttons.
				this.gridUlozeneFiltry.ColumnMapping(new string[]{"nazevFiltru", "kriteria", "logickyOperator", "isDefault", "isCount"}, new string[]{"Název výběru", "Kriteria", "Logický operator", "Implicitní", "Zjišťovat počet"});

				dpUlozeneFiltry.Children.Add(this.gridUlozeneFiltry);
			}
        }

        /// <summary>
        /// Builds the criteria tab once, configures pnlFilter with the metadata and loaders stored
        /// by SestavFiltr, then pushes vyberovePodminky into the new controls. Called before
        /// SestavFiltr, pnlFilter would receive nulls.
        /// </summary>
        private void sestavZalozkuKriteria()
        {
			if (sestavZalozkuKriteria_virgin)
			{
				sestavZalozkuKriteria_virgin = false;
				dpKriteria = new CYVETODockPanel();
				tabKriteria.Content = dpKriteria;
				
				//spodni panel-----------------------------------------------------
				pnlSpodniPanelKriteria = new CYVETOKriteriaSummaryPanel();
				// Switching the operator recomputes only the readable expression; the SQL is
				// composed again when filtering or saving.
				pnlSpodniPanelKriteria.rbAnd.CheckedChanged += pnlSpodniPanelKriteria_rbAnd_CheckedChanged;//zmenila se podmínka mezi AND/OR
	            DockPanel.SetDock(pnlSpodniPanelKriteria, Dock.Bottom);
				dpKriteria.Children.Add(this.pnlSpodniPanelKriteria);

				//horni panel s checkboxem pro simple/complex filtr----------------
				pnlHorniPanel = new CYVETODockPanel();
                pnlHorniPanel.Height = 25;
                pnlHorniPanel.Margin = new Thickness(10, 5, 10, 5);
	            DockPanel.SetDock(pnlHorniPanel, Dock.Top);
				dpKriteria.Children.Add(this.pnlHorniPanel);

				chckSimpleFilter = new CYVETOCheckBox();
				chckSimpleFilter.Text = "Zjednodušený filtr";
                chckSimpleFilter.HorizontalAlignment = HorizontalAlignment.Left;
				chckSimpleFilter.CheckedChanged += new System.EventHandler(chckSimpleFilter_CheckedChanged);
				pnlHorniPanel.Children.Add(chckSimpleFilter);

				//prostredni panel, do ktereho se vlozi pritomny obsah filtru - obsahujici aspon jeden radek kriterii
				pnlFilter = new CYVETOWhereablePanel();
                pnlFilter.ValueChanged += new System.EventHandler(pnlFilter_ValueChanged);
				pnlFilter.Margin = new Thickness(10, 5, 10, 5);
				dpKriteria.Children.Add(pnlFilter);

                pnlFilter.SestavFiltr(this.filterType, this.columnNames, this.publicNames, this.gridTypes, _objectsForFilterTypeMapping, _typesForFilterTypeMapping, _sqlColumnMapping, objektProLoad_gridu, this.ownerGridDataSource);
				//nastaveni default hodnot docasneho filtru
				this.nastavPodminkyFiltru();
			}
        }

        #endregion

        #region vlastnosti

        public FilterTypeEnum FilterType
        {
            get { return this.filterType; }
        }

        #endregion

        #region Inicializační metody
        
        /// <summary>
        /// Inicailizace vyhledavaciho filtru
        /// </summary>
        public void SestavFiltr(FilterTypeEnum filterType, string guidForXML, string[] columnNames, string[] publicNames, Type[] gridTypes, Dictionary<string, Object> _objectsForFilterTypeMapping, Dictionary<string, Type> _typesForFilterTypeMapping, Dictionary<string, string> _sqlColumnMapping, IDataSource _objektProLoad_gridu, IDataSource _objektProLoad_griduOriginalKopie, DataTable ownerGridDataSource)
        {
        	// Stores every input and then prepares the loaders. A null loader clears both loader
        	// fields; otherwise a baseline copy is made unless the caller supplies one, and the
        	// loader's extra parameters seed vyberovePodminky.AdditionalParams. Any exception is
        	// shown through UserErrors and not rethrown, so a failed call can leave the panel
        	// partly configured.
        	try
        	{
				this.filterType = filterType;
				this.guidForXML = guidForXML;
				this.columnNames = columnNames;
				this.publicNames = publicNames;
				this.gridTypes = gridTypes;
				this._objectsForFilterTypeMapping = _objectsForFilterTypeMapping;
				this._typesForFilterTypeMapping = _typesForFilterTypeMapping;
				this._sqlColumnMapping = _sqlColumnMapping;
				this.ownerGridDataSource = ownerGridDataSource;

				if (_objektProLoad_gridu == null)
				{
					objektProLoad_griduOriginalKopie = null;
					objektProLoad_gridu = null;
				}
				else
				{
					objektProLoad_gridu = _objektProLoad_gridu;
	
					// The copy is taken before any filter is applied, because its Where becomes
					// the baseline that every later condition is ANDed onto.
					if (_objektProLoad_griduOriginalKopie == null) objektProLoad_griduOriginalKopie = VytvorKopiiObjektuProLoad(_objektProLoad_gridu);
					else objektProLoad_griduOriginalKopie = _objektProLoad_griduOriginalKopie;	
					
					vyberovePodminky.AdditionalParams = CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(objektProLoad_gridu.AdditionalParms);
				}
				
				bool sestavitKriteria = true;

				// For SQL, NactiFiltry returns true when at least one saved filter exists and has
				// then already selected the saved-filter tab. In that case the criteria tab is
				// built later, on tab selection or by the edit button. Other types build it
				// immediately.
				if (this.filterType == FilterTypeEnum.SQL) sestavitKriteria = !NactiFiltry();
				
				if (sestavitKriteria) this.sestavZalozkuKriteria();
        	}
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        private Dictionary<string, NH_VratPodminkyFiltru> dicUlozeneFiltry
        {
            get
            {
                if (_dicUlozeneFiltry == null) _dicUlozeneFiltry = new Dictionary<string, NH_VratPodminkyFiltru>();
                return _dicUlozeneFiltry;
            }
        }

        #endregion

        #region práce s uloženými filtry

        /// <summary>
        /// Načte filtry pro konkretní agendu do seznamu kritérií, naplní do lokální proměnné
        /// dicUlozeneFiltry a vrací true pokud nějaké nalezne, v opačném případě false.
        /// </summary>
        /// <returns>
        /// true pokud existují nějaké filtry
        /// </returns>
        public bool NactiFiltry()
        {
            // Clears the dictionary, reads the list under this panel's key and lets refreshGrid
            // refill both the dictionary and the grid. A missing or unreadable setting gives null,
            // which leaves the grid untouched and returns false.
            bool vratit = false;
       
            sestavZalozkuUlozeneFiltry();

            dicUlozeneFiltry.Clear();
            
            List<NH_VratPodminkyFiltru> lstUlozeneFiltry = nactiFiltryZParametru(this.filterGuidForXML);

            if (lstUlozeneFiltry != null)
            {
				refreshGrid(lstUlozeneFiltry, true);

				if (dicUlozeneFiltry.Count > 0)	
				{
					vratit = true;
					tabUlozeneFiltry.IsSelected = true;
				}
            }

            return vratit;

        }
        
        /// <summary>
        /// Reads a grid filter list under the grid prefix without needing a panel instance.
        /// </summary>
        public static List<NH_VratPodminkyFiltru> NactiGridFiltryZParametru(string guidForXML)
        {
            return nactiFiltryZParametru(prefixGridGuidForXML + guidForXML);
        }

        /// <summary>
        /// Returns null when the setting is empty or whitespace, or when deserialization throws
        /// (that error is shown through UserErrors). Otherwise it returns the deserialized list,
        /// which may be empty.
        /// </summary>
        private static List<NH_VratPodminkyFiltru> nactiFiltryZParametru(string filterGuidForXML)
        {
            List<NH_VratPodminkyFiltru> lstUlozeneFiltry = null;

            string ulozeneFiltry = AvClientUserConfigSingl.GetProperty(filterGuidForXML, null);

            if (!String.IsNullOrWhiteSpace(ulozeneFiltry))
            {
                try
                {
                    lstUlozeneFiltry = System.CYVETOXmlSerializer.Deserialize<List<NH_VratPodminkyFiltru>>(ulozeneFiltry);
                }
                catch (Exception ex)
                {
                    CYVETOErrors.UserErrors(ex);
                }
            }

            return lstUlozeneFiltry;
        }

        /// <summary>
        /// Called when the grid's current row changes; refreshes the read-only summary from the new
        /// row.
        /// </summary>
        private void gridUlozeneFiltry_SynchronizeEvent(string UID, DataRow dr)
        {
            try
            {
                vyplnZDataRow();
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e);
            }
        }

        /// <summary>
        /// Copies name, expression and operator from the current grid row into the saved-filter
        /// summary, keeping rbAnd the opposite of rbOr; with no current row nothing changes.
        /// </summary>
        private void vyplnZDataRow()
        {
            if (gridUlozeneFiltry.CurrentDataRow != null)
            {
                pnlSpodniPanelUlozeneFiltry.txtNazev.Text = gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString();
                pnlSpodniPanelUlozeneFiltry.txtPodminky.Text = gridUlozeneFiltry.CurrentDataRow["kriteria"].ToString();
                // The unboxing cast needs a bool, which refreshGrid provides by typing this column
                // as bool and always assigning it.
                pnlSpodniPanelUlozeneFiltry.rbOr.IsChecked = (bool)gridUlozeneFiltry.CurrentDataRow["logickyOperatorOR"];
                pnlSpodniPanelUlozeneFiltry.rbAnd.IsChecked = !pnlSpodniPanelUlozeneFiltry.rbOr.IsChecked;
            }
        }

        private void gridUlozeneFiltry_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Exceptions thrown by the host's handler are shown through UserErrors instead of
                // propagating out of the mouse event.
                if (SpustitFilterMethod != null) SpustitFilterMethod(this, new EventArgs());
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }
        
        /// <summary>
        /// !!! Nesmaze GRID uložených filtrů.!!!
        /// V Gridu budou jenom záznamy, ktere jsou v aktualnim refreshi.
        /// </summary>
        private void refreshGrid(List<NH_VratPodminkyFiltru> lstUlozeneFiltry, bool fillDicUlozeneFiltry)
        {
            // Synchronizes the grid table with the list by filter name. Each listed filter updates
            // its matching row or gets a new one, and rows whose name is not listed are then
            // removed. Example: rows A and B with list B and C leave B updated, C added and A
            // removed; a null or empty list removes every row. Failures of single items are
            // collected and shown afterwards, so one bad item does not stop the others.
            try
            {
                gridUlozeneFiltry.BeginUpdate();

                int currentRowNumber = gridUlozeneFiltry.CurrentRowNumber;
                // Remembers the selected index so it can be selected again after the rows change;
                // with no selection the first row is used.
                if (currentRowNumber < 0) currentRowNumber = 0;
                
                DataTable dt;
                
                if (tableWasSet) dt = gridUlozeneFiltry.GetDataTable();
                else
                {
                    // The first call builds the table with six columns; the three flags are typed
                    // bool so the grid and vyplnZDataRow read real booleans.
                    dt = new DataTable();
                    dt.Columns.Add("nazevFiltru");
                    dt.Columns.Add("kriteria");
                    dt.Columns.Add("logickyOperator");

                    dt.Columns.Add("logickyOperatorOR", typeof(bool));
                    dt.Columns.Add("isDefault", typeof(bool));
                    dt.Columns.Add("isCount", typeof(bool));
                }

                // do refreshnutého Gridu se smí doplňovat nová data
                List<string> usedFilterNames = null;
                // EditRO "fix" - ten grid bohužel neumí hromadný režim modifikace dat v hodně situacích             
                bool refreshUsingLoop = false;
                ExceptionCollection hromadnaZmenaExceptions = null;
                
                if (lstUlozeneFiltry != null && lstUlozeneFiltry.Count > 0)
                {
                    foreach (NH_VratPodminkyFiltru ulozenyFiltr in lstUlozeneFiltry)
                    {
                        try
                        {
                            if (fillDicUlozeneFiltry)
                            {
                                // With fillDicUlozeneFiltry set, a repeated name makes
                                // Dictionary.Add throw. That item is recorded as an error and gets
                                // no row, because the rest of the block is skipped.
                                dicUlozeneFiltry.Add(ulozenyFiltr.NazevFiltru, ulozenyFiltr);
                            }

                            if (usedFilterNames == null) usedFilterNames = new List<string>();
                            usedFilterNames.Add(ulozenyFiltr.NazevFiltru);

                            refreshUsingLoop = false;

                            DataRow dr = null;
                            
                            if (tableWasSet)
                            {
                                // Doubling single quotes keeps a name containing an apostrophe a
                                // valid literal in the DataTable filter expression; a null name is
                                // searched as empty.
                                DataRow[] foundRows = dt.Select("nazevFiltru='" + (ulozenyFiltr.NazevFiltru ?? String.Empty).Replace("'", "''") + "'");
                                
                                if (foundRows != null && foundRows.Length > 0) dr = foundRows[0];
                            }

                            // No matching row, or the table is brand new: a fresh row is created
                            // and added only after its values are set.
                            if (dr == null)
                            {
                                refreshUsingLoop = true;
                                dr = dt.NewRow();
                            }

                            dr["nazevFiltru"] = ulozenyFiltr.NazevFiltru;
                            dr["kriteria"] = ulozenyFiltr.VyrazCZ;
                            dr["logickyOperator"] = ulozenyFiltr.LogickyOperatorOR ? "Nebo (OR)" : "A zároveň (AND)";

                            dr["logickyOperatorOR"] = ulozenyFiltr.LogickyOperatorOR;
                            dr["isDefault"] = ulozenyFiltr.IsDefault;
                            dr["isCount"] = ulozenyFiltr.IsCount;

                            if (refreshUsingLoop) dt.Rows.Add(dr);
                        }
                        catch (Exception ex)
                        {
                            if (hromadnaZmenaExceptions == null) hromadnaZmenaExceptions = new ExceptionCollection();
                            hromadnaZmenaExceptions.Add(new HromadnaZmenaException(ex.Message, ex, Session.Current.ID));
                        }
                    }
                }

                List<DataRow> skipRows = null;

                // Rows to drop are gathered first, because removing from dt.Rows while enumerating
                // it would invalidate the enumerator.
                foreach (DataRow item in dt.Rows)
                {
                    if (usedFilterNames == null || !usedFilterNames.Contains(item["nazevFiltru"].ToString()))
                    {
                        if (skipRows == null) skipRows = new List<DataRow>();
                        skipRows.Add(item);
                    }
                }

                if (skipRows != null && skipRows.Count > 0)
                {
                    foreach (DataRow item in skipRows)
                    {
                        dt.Rows.Remove(item);  
                    }
                }

                if (hromadnaZmenaExceptions != null && hromadnaZmenaExceptions.Count > 0)
                {
                    // ExceptionCollection is enumerated as DictionaryEntry pairs, with each
                    // collected exception in Value.
                    foreach (DictionaryEntry de in hromadnaZmenaExceptions)
                    {
                        CYVETOErrors.UserErrors((Exception)de.Value);
                    }
                }

                // Only the first call hands the table to the grid; later calls changed the table
                // obtained from GetDataTable and do not set it again.
                if (!tableWasSet)
                {
                    gridUlozeneFiltry.SetDataTable(dt, !tableWasSet);
                    tableWasSet = true;
                }

                gridUlozeneFiltry.SelectRows(new int[] { currentRowNumber });
            }
            finally
            {
                // EndUpdate runs even when a step above throws, so it always pairs with
                // BeginUpdate.
                gridUlozeneFiltry.EndUpdate();
            }
        }

        /// <summary>
        /// Vyhledá aktuální záznam v gridUlozeneFiltry
        /// </summary>
        /// <returns>Zda je aktuální záznam nalezen</returns>
        private bool checkCurrentDataRow()
        {
            // Returns true only when a row is current and its name is a dictionary key; otherwise
            // it shows a message and returns false. Callers therefore index the dictionary by the
            // current row's name without a further check.
            bool result = false;

            if (gridUlozeneFiltry.CurrentDataRow != null)
            {
                if (dicUlozeneFiltry.ContainsKey(gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString())) result = true;
                else CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Záznam nenalezen.");
            }
            else CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Nejprve vyberte záznam.");

            return result;
        }

        private void btnUpravitUlozFiltr_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkCurrentDataRow())
                {
                    // Loads a clone of the selected saved filter as the working conditions, builds
                    // the criteria tab if needed, pushes the values into its controls and switches
                    // to it. A later save overwrites or creates an entry by the name in the box.
                    vyberovePodminky = dicUlozeneFiltry[gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString()].Clone(); //pro menu uložit jiný filtr ...
                    sestavZalozkuKriteria();

                    nastavPodminkyFiltru();

                    tabKriteria.IsSelected = true;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }

        }

        private void btnSmazatUlozFiltr_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkCurrentDataRow())
                {
                    if (CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Opravdu si přejete smazat výběrové podmínky '" + gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString() + "'?", "Info", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETO.Prizpusobeni.CYVETODialogResult.Yes)
                    {
                        // Removes the filter from the dictionary first; ulozFiltry then persists
                        // the remaining filters, and its refresh drops the deleted row from the
                        // grid.
                        dicUlozeneFiltry.Remove(gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString()); //smaže filtr
                        ulozFiltry();
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        private void btnDefaultUlozFiltr_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkCurrentDataRow())
                {
                    // Keeps at most one default: the selected filter toggles and every other one
                    // is cleared. Example: with A as default, choosing B makes A false and B true;
                    // choosing B again leaves none.
                    foreach (NH_VratPodminkyFiltru filtrItem in dicUlozeneFiltry.Values)
                    {
                        if (filtrItem.NazevFiltru == gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString())
                            filtrItem.IsDefault = !filtrItem.IsDefault;
                        else
                            filtrItem.IsDefault = false;
                    }
                    
                    ulozFiltry();
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        private void btnCountUlozFiltr_Click(object sender, EventArgs e)
        {
            try
            {
                if (checkCurrentDataRow())
                {
                    NH_VratPodminkyFiltru filtrItem = dicUlozeneFiltry[gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString()];
                    // Toggles whether VratVyberovePodminky runs the record count check before
                    // applying this saved filter.
                    filtrItem.IsCount = !filtrItem.IsCount;
                    
                    ulozFiltry();
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }
        
        /// <summary>
        /// reazguje na změnu zalozky
        /// </summary>
        private void tcFiltry_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
			// SelectionChanged is a routed event, so selections from nested selectors can also
			// arrive here. Only a single added item that is one of this panel's two tab pages is
			// handled.
			FilterTabsEnum selectionChangedTab = FilterTabsEnum._;

			if (e.AddedItems.Count == 1)
            {
            	if (e.AddedItems[0] is CYVETOTabPage)
            	{
            		if (e.AddedItems[0] == tabKriteria)
            		{
            			sestavZalozkuKriteria();

                        selectionChangedTab = FilterTabsEnum.Kriteria;

	                    // Returning to the criteria tab refreshes the readable expression shown in
	                    // its summary.
	                    sestavVyraz(VratPodminkyFiltruEnum.PouzeCZ);
	                }
	              	
            		if(e.AddedItems[0] == tabUlozeneFiltry)
            		{
            			sestavZalozkuUlozeneFiltry();
                        
                        selectionChangedTab = FilterTabsEnum.UlozeneFiltry;
                
            			// Fills the read-only summary from whichever grid row is current when the
            			// saved-filter tab is shown.
            			vyplnZDataRow();
            		}
            	}
            }
            
            // Listeners hear only about changes to a known tab, after that tab's content is ready.
            if (selectionChangedTab != FilterTabsEnum._)
            {
				if (FilterTabsSelectionChanged != null) FilterTabsSelectionChanged(selectionChangedTab);
            }
        }

        /// <summary>
        /// Uložení nastavených filtrů
        /// </summary>
        public void UlozFilter()
		{
	        // Composes both the readable and the SQL text with proUlozit set, then takes the name
	        // and simple-mode flag from the controls. An empty name, or declining to overwrite an
	        // existing name, ends in OnlyMessageBoxException and nothing is saved.
	        sestavVyraz(VratPodminkyFiltruEnum.Oboje, true);
			
			vyberovePodminky.NazevFiltru = pnlSpodniPanelKriteria.txtNazev.Text;
			vyberovePodminky.IsSimple = chckSimpleFilter.Checked;
			
			if (string.IsNullOrWhiteSpace(vyberovePodminky.NazevFiltru)) throw new OnlyMessageBoxException("Zadejte název výběru.");

            if (dicUlozeneFiltry.ContainsKey(vyberovePodminky.NazevFiltru))
            {
                if (CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Výběr s názvem '" + vyberovePodminky.NazevFiltru + "' již existuje, přejete si výběr aktualizovat?", "Info", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETO.Prizpusobeni.CYVETODialogResult.No)
                    throw new OnlyMessageBoxException("Výběr s názvem '" + vyberovePodminky.NazevFiltru + "' nebyl uložen.");
            }

			// A new name never starts as the default, even when the conditions were loaded from a
			// default filter through the edit button. An overwritten entry keeps whatever
			// IsDefault the working conditions carry.
			if(!dicUlozeneFiltry.ContainsKey(vyberovePodminky.NazevFiltru))
            {
                vyberovePodminky.IsDefault = false;
            }
            dicUlozeneFiltry[vyberovePodminky.NazevFiltru] = vyberovePodminky.Clone();


			ulozFiltry();
			
			// Shows the saved list after saving; this relies on the saved-filter tab, which
			// NactiFiltry builds.
			tabUlozeneFiltry.IsSelected = true;
		}

        private void ulozFiltry()
        {
            // Persists every dictionary entry as one list, then refreshes the grid from the same
            // list. The refresh sits in finally, so the grid shows the dictionary contents even
            // when saving throws, for example on an oversized list.
            List<NH_VratPodminkyFiltru> lstUlozeneFiltry = null;
            
            try
            {
                lstUlozeneFiltry = new List<NH_VratPodminkyFiltru>(dicUlozeneFiltry.Values);

                ulozFiltryDoParametru(this.filterGuidForXML, lstUlozeneFiltry);
            }
            finally
            {
				if(lstUlozeneFiltry != null) refreshGrid(lstUlozeneFiltry, false);
            }
        }

        /// <summary>
        /// Writes a grid filter list under the grid prefix; it is the counterpart of
        /// NactiGridFiltryZParametru.
        /// </summary>
        public static void UlozGridFiltryDoParametru(string guidForXML, List<NH_VratPodminkyFiltru> lstUlozeneFiltry)
        {
            ulozFiltryDoParametru(prefixGridGuidForXML + guidForXML, lstUlozeneFiltry);
        }

        private static void ulozFiltryDoParametru(string filterGuidForXML, List<NH_VratPodminkyFiltru> lstUlozeneFiltry)
        {
            // The limit applies to the character count of the serialized XML; exceeding it throws
            // before anything is written.
            string stringFiltry = System.CYVETOXmlSerializer.Serialize(lstUlozeneFiltry);
            
            if (stringFiltry.Length > MAX_FILTER_LENGTH) throw new OnlyMessageBoxException("Ukládaná výběrová kritéria agendy jsou příliš rozsáhlá, filtry " +
                "nelze uložit, pokuste se zjednodušit výběrová kritéria (zejména snížením počtu " +
                "záznamů ve výčtech) a akci zopakujte.");

            AvClientUserConfigSingl.SetProperty(new string[] { filterGuidForXML }, new string[] { stringFiltry }, true);
        }

        #endregion

        #region mez

        /// <summary>
        /// Upper bound, in characters, of the serialized filter list that ulozFiltryDoParametru
        /// accepts.
        /// </summary>
        private const int MAX_FILTER_LENGTH = 7000;

        /// <summary>
        /// Separate prefixes keep panel filters apart from grid filters in the user configuration,
        /// so the same guid can hold both lists.
        /// </summary>
        private static string prefixGuidForXML { get { return "SSWDataFilterSettings\\"; } }
        private static string prefixGridGuidForXML { get { return "SSWDataGridFilterSettings\\"; } }

        private string filterGuidForXML
        {
            get
            {
                // Grid uses the grid prefix; SQL and XML both use the plain prefix, which
                // FillDefaultFilterInto also reads.
                if (this.filterType == FilterTypeEnum.Grid) return prefixGridGuidForXML + this.guidForXML;
                else return prefixGuidForXML + this.guidForXML;
            }
        }

        /// <summary>
        /// Sestaví aktuální výběrové podmínky dle vybrané záložky a nastaví je do objektu pro načtení gridu
        /// </summary>
        public bool VratVyberovePodminky(int maxRecordCount)
        {
            // Returns false when no saved row is selected or the user declines a count prompt, and
            // then leaves the loader unchanged. On the criteria tab the count check always runs;
            // on the saved-filter tab the selected filter replaces the working conditions and its
            // IsCount decides. Only the SQL type writes to the loader.
            bool logicalException = true;
            bool isCount = true;
            bool checkProvider = true;

            switch (this.GetSelectedFilterTab())
            {
                case FilterTabsEnum.Kriteria:
                    // vyrazSQLSestaven is cleared by every sestavVyraz call and set only when SQL
                    // was produced. After any edit, which rebuilds only the readable text, the SQL
                    // is therefore composed again here.
                    if (!vyrazSQLSestaven) sestavVyraz(VratPodminkyFiltruEnum.Oboje);
                    break;

                case FilterTabsEnum.UlozeneFiltry:

                    if (checkCurrentDataRow())
                    {
                        vyberovePodminky = dicUlozeneFiltry[gridUlozeneFiltry.CurrentDataRow["nazevFiltru"].ToString()].Clone(); //pro menu uložit jiný filtr ...
                        
                        isCount = vyberovePodminky.IsCount;
                    }
                    else
                    {                                            
                        isCount = false;
                        checkProvider = false;
                        logicalException = false;
                    }

                    break;
            }

            if (this.filterType == FilterTypeEnum.SQL)
            {
                if (isCount)
                {
                    // The count runs against a throwaway copy of the baseline, so the grid loader
                    // is changed only if the user accepts.
                    if (!pouzitFilter(objektProLoad_griduOriginalKopie, vyberovePodminky.VyrazSQL, vyberovePodminky.AdditionalParams, maxRecordCount, false))
                    {
                        checkProvider = false;
                        logicalException = false;
                    }
                }

                if (checkProvider)
                {
                    // Writes the baseline Where ANDed with the filter's SQL, plus a copy of the
                    // filter's parameters, into the grid loader.
                    nastavWhereAAddParams(objektProLoad_gridu, objektProLoad_griduOriginalKopie, vyberovePodminky.VyrazSQL, CYVETODataCommunication.GetHashTableFromCYVETODataProviderParameters(vyberovePodminky.AdditionalParams));
                }
            }

            return logicalException;
        }

        #endregion
        #region vnitrni metody

        /// <summary>
        /// Lazily creates the working conditions for the current filterType, so every reader gets
        /// an instance even before SestavFiltr.
        /// </summary>
        private NH_VratPodminkyFiltru vyberovePodminky
        {
            get
            {
                if (_vyberovePodminky == null) _vyberovePodminky = new NH_VratPodminkyFiltru(this.filterType);

                return _vyberovePodminky;
            }
            set { _vyberovePodminky = value; }
        }

        /// <summary>
        /// Creates a loader of the same runtime type through a constructor taking SQLObjectName and
        /// SessionId; a type without such a constructor makes Activator throw. The copy gets a
        /// shallow clone of the parameters (or an empty Hashtable), the same Where text and
        /// PermanentConnection set to false.
        /// </summary>
        public static IDataSource VytvorKopiiObjektuProLoad(IDataSource _objektProLoad)
        {
            IDataSource _objektProLoad_griduOriginalKopie = (IDataSource)Activator.CreateInstance(_objektProLoad.GetType(), new object[] { _objektProLoad.SQLObjectName, _objektProLoad.SessionId });
            _objektProLoad_griduOriginalKopie.PermanentConnection = false;
            
            if (_objektProLoad.AdditionalParms == null) _objektProLoad_griduOriginalKopie.AdditionalParms = new Hashtable();
            else _objektProLoad_griduOriginalKopie.AdditionalParms = (Hashtable)_objektProLoad.AdditionalParms.Clone();
            
            _objektProLoad_griduOriginalKopie.Where = _objektProLoad.Where;
            
            return _objektProLoad_griduOriginalKopie;
        }

        /// <summary>
        /// Counts the rows that the loader's own Where and parameters select and returns true only
        /// when that count exceeds maxRecordCount; a null loader gives false. No prompt is shown
        /// because pouzeMaxCount is true.
        /// </summary>
        public static bool PouzitFilter(IDataSource _objektProLoad, int maxRecordCount)
        {
            bool useDirect = false;

            if (_objektProLoad != null)
            {
                useDirect = pouzitFilter(_objektProLoad, _objektProLoad.Where, CYVETODataCommunication.GetCYVETODataProviderParametersFromHashTable(_objektProLoad.AdditionalParms), maxRecordCount, true);
            }

            return useDirect;
        }

        /// <summary>
        /// Runs a count query on a copy that gets the baseline Where ANDed with where, the given
        /// parameters and a select entry asking for count(*) as pocet. With pouzeMaxCount it
        /// returns true only when the count exceeds maxRecordCount. Otherwise it asks the user when
        /// the count is too high or zero and returns the answer, and returns true for any count
        /// from 1 up to maxRecordCount.
        /// </summary>
        private static bool pouzitFilter(IDataSource _objektProLoad_griduOriginalKopie, string where, CYVETODataCommunication.CYVETODataProviderParameters addp, int maxRecordCount, bool pouzeMaxCount)
        {
            bool _logickaVyjimka = true;
            
            IDataSource _objektProLoad_Kopie_Copy = VytvorKopiiObjektuProLoad(_objektProLoad_griduOriginalKopie);
            
            nastavWhereAAddParams(_objektProLoad_Kopie_Copy, _objektProLoad_griduOriginalKopie, where, CYVETODataCommunication.GetHashTableFromCYVETODataProviderParameters(addp));
            
            // nastavWhereAAddParams sets parameters to null when addp is null, so a table is
            // created before the select entry is added.
            if (_objektProLoad_Kopie_Copy.AdditionalParms == null) _objektProLoad_Kopie_Copy.AdditionalParms = new Hashtable();
            _objektProLoad_Kopie_Copy.AdditionalParms["select"] = "select count(*) as pocet";
         
            DataTable dt = _objektProLoad_Kopie_Copy.LoadTable();
            if (dt == null) throw new Exception("Procedura vrací null.");
            
            // The result must have a first row whose pocet column holds an int, since the unboxing
            // cast accepts exactly int.
            int pocetZaznamu = (int)dt.Rows[0]["pocet"];
            
            // Example: with maxRecordCount 1000, a count of 5000 leads to a prompt (or true with
            // pouzeMaxCount); a count of 300 returns true (or false with pouzeMaxCount).
            if (pocetZaznamu > maxRecordCount)
            {
                if (!pouzeMaxCount)
                {
                    // With no condition and no parameters, the prompt asks whether to load
                    // everything rather than warning about a large result.
                    if (string.IsNullOrEmpty(where) && (addp == null || addp.Count == 0)) _logickaVyjimka = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Nebyla zadána žádná kriteria, opravdu chcete načíst všechny záznamy?\n\nPočet všech záznamů: " + pocetZaznamu, "Filtr", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETODialogResult.Yes;
                    else _logickaVyjimka = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Tento výběr vrací příliš velké množství dat.\nChcete ho přesto použít?\n\nPočet záznamů: " + pocetZaznamu, "Filtr", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETODialogResult.Yes;
                }
            }
            else
            {
				if (pouzeMaxCount) _logickaVyjimka = false;
				else
                {
                    if (pocetZaznamu == 0) _logickaVyjimka = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Tento výběr nevrací žádné záznamy.\nChcete ho přesto použít?\n\nPočet záznamů: " + pocetZaznamu, "Filtr", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETODialogResult.Yes;
				}
            }

            return _logickaVyjimka;
        }

        /// <summary>
        /// Builds the target's Where from the baseline's Where and the extra condition, each
        /// wrapped in parentheses and joined by and. Example: baseline a=1 and where b=2 give "
        /// (a=1) and (b=2) "; only b=2 gives " (b=2) "; neither gives null. Target and baseline may
        /// be the same object, since the baseline Where is read before the target's is assigned.
        /// </summary>
        private static void nastavWhereAAddParams(IDataSource _objektProLoad_proNastaveniHodnot, IDataSource _objektProLoad_griduOriginalKopie, string where, Hashtable addp)
        {
            if (_objektProLoad_proNastaveniHodnot != null)
            {
                if (string.IsNullOrWhiteSpace(_objektProLoad_griduOriginalKopie.Where)) _objektProLoad_proNastaveniHodnot.Where = null;
                else _objektProLoad_proNastaveniHodnot.Where = " (" + _objektProLoad_griduOriginalKopie.Where + ") ";

                if (!string.IsNullOrWhiteSpace(where))
                {
					if (!string.IsNullOrEmpty(_objektProLoad_proNastaveniHodnot.Where)) _objektProLoad_proNastaveniHodnot.Where += "and";

					_objektProLoad_proNastaveniHodnot.Where += " (" + where + ") ";
                }

				if (string.IsNullOrWhiteSpace(_objektProLoad_proNastaveniHodnot.Where)) _objektProLoad_proNastaveniHodnot.Where = null;

                // Parameters are replaced, not merged: a shallow clone of addp, or null.
                if (addp == null) _objektProLoad_proNastaveniHodnot.AdditionalParms = null;
                else _objektProLoad_proNastaveniHodnot.AdditionalParms = (Hashtable)addp.Clone();
            }
        }

        /// <summary>
        /// Reads the plain-prefix list for guidForXML and applies the first filter marked IsDefault
        /// directly to the loader. Its SQL is ANDed onto the loader's current Where and its
        /// parameters replace the loader's. Returns whether such a filter was found; no count check
        /// or prompt happens.
        /// </summary>
        public static bool FillDefaultFilterInto(string guidForXML, IDataSource _objektProLoad)
        {
            bool _filterFilled = false;

            List<NH_VratPodminkyFiltru> lstUlozeneFiltry = nactiFiltryZParametru(prefixGuidForXML + guidForXML);
            
            if (lstUlozeneFiltry != null && lstUlozeneFiltry.Count > 0)
            {
                foreach (NH_VratPodminkyFiltru filtrItem in lstUlozeneFiltry)
                {
                    if (filtrItem.IsDefault)
                    {
                        nastavWhereAAddParams(_objektProLoad, _objektProLoad, filtrItem.VyrazSQL, CYVETODataCommunication.GetHashTableFromCYVETODataProviderParameters(filtrItem.AdditionalParams));
                        _filterFilled = true;

                        break;
                    }
                }
            }

            return _filterFilled;
        }

        void chckSimpleFilter_CheckedChanged(object sender, EventArgs e)
        {
			// Switches pnlFilter between simple and full display; the flag reaches IsSimple only
			// when UlozFilter saves.
			pnlFilter.ZobrazFiltr(this.chckSimpleFilter.Checked);
        }

		private void pnlSpodniPanelKriteria_rbAnd_CheckedChanged(object sender, EventArgs e)
		{
	        // Operator changes refresh only the readable expression, as do value changes below.
	        sestavVyraz(VratPodminkyFiltruEnum.PouzeCZ);
		}

		private void pnlFilter_ValueChanged(object sender, EventArgs e)
		{
	        sestavVyraz(VratPodminkyFiltruEnum.PouzeCZ);
		}

		/// <summary>
		/// Recomputes the working conditions from pnlFilter using the selected AND/OR operator.
		/// Both expressions are cleared first, so a mode that skips one leaves it null: PouzeCZ
		/// updates the readable text and summary box, PouzeSQL the SQL, and Oboje both. Name,
		/// operator and items are always refreshed, and vyrazSQLSestaven ends true only when SQL
		/// was produced.
		/// </summary>
		private void sestavVyraz(VratPodminkyFiltruEnum vratPodminkyFiltru, bool proUlozit = false)
		{
	        vyrazSQLSestaven = false;
			vyberovePodminky.VyrazCZ = null;
			vyberovePodminky.VyrazSQL = null;
	        
	        NH_VratPodminkyFiltru podminky = pnlFilter.VratPodminkyFiltru((bool)pnlSpodniPanelKriteria.rbOr.IsChecked ? CYVETOWhereablePanel.OperatorsAndOrEnum.Or : CYVETOWhereablePanel.OperatorsAndOrEnum.And, vyberovePodminky.AdditionalParams, vratPodminkyFiltru, proUlozit);
	        
	        vyberovePodminky.NazevFiltru = pnlSpodniPanelKriteria.txtNazev.Text;
	        vyberovePodminky.LogickyOperatorOR = pnlSpodniPanelKriteria.rbOr.IsChecked == true;
	        vyberovePodminky.VyberovePodminkyPolozky = podminky.VyberovePodminkyPolozky;

	        if (vratPodminkyFiltru == VratPodminkyFiltruEnum.Oboje || vratPodminkyFiltru == VratPodminkyFiltruEnum.PouzeCZ)
	        {
	            vyberovePodminky.VyrazCZ = podminky.VyrazCZ;
	            pnlSpodniPanelKriteria.txtPodminky.Text = podminky.VyrazCZ;
	        }
	        
	        if (vratPodminkyFiltru == VratPodminkyFiltruEnum.Oboje || vratPodminkyFiltru == VratPodminkyFiltruEnum.PouzeSQL)
	        {
	            vyberovePodminky.VyrazSQL = podminky.VyrazSQL;
				vyrazSQLSestaven = true;
	        }
		}

		// nastaví podmínky filtru (např. po načtení zděděných podmínek a podmínek uložovaných)
		private void nastavPodminkyFiltru()
		{
			// Pushes vyberovePodminky into pnlFilter, the simple checkbox, the name box and the
			// radio buttons, the reverse direction of sestavVyraz. The criteria tab must already
			// be built, because these controls are created only in sestavZalozkuKriteria.
			pnlFilter.NastavPodminkyFiltru(vyberovePodminky);

			this.chckSimpleFilter.Checked = vyberovePodminky.IsSimple;

			this.pnlSpodniPanelKriteria.txtNazev.Text = vyberovePodminky.NazevFiltru;
			this.pnlSpodniPanelKriteria.rbOr.IsChecked = vyberovePodminky.LogickyOperatorOR;
			this.pnlSpodniPanelKriteria.rbAnd.IsChecked = !this.pnlSpodniPanelKriteria.rbOr.IsChecked;
		}

        #endregion
    }
}
