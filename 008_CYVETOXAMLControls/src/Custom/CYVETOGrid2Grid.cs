using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Agendy;
using C1.WPF.FlexGrid;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Okno s ovl·damcem pro vzájemné sestavov·nÌ grid vlevo/vpravo. æipka vlevo
    /// smÏjuje vypravo, pozice vpravo smÏ¯erem doleva
    /// </summary>
    [MDAName("CYVETOCustom:CYVETOGrid2Grid")]
    public class CYVETOGrid2Grid : BasicForms.CYVETOBaseEditForm, WinControls.Interfaces.AvISynchronize
    {
        protected SSWC1ROGridLight gridLeft, gridRight;
        protected DataProSeznam sezLeft, sezRight;
        private string primaryKeyName = "id"; // NÁZEV PRIMÁRNÍHO KLÍČE -> b?žné je ID
        protected string leftSQLName; // SQL název roletu.
        protected string rightSQLName; // SQL název roletu.
        public bool isMultiSelect; //T/F m·me povoleno oznaËov·nÌ vÌce ¯·dk?
        private Dictionary<string, string> leftGridColumnMapping = new Dictionary<string, string>();
        private Dictionary<string, string> rightGridColumnMapping = new Dictionary<string, string>();
        private string agendaIDForXML; //ID AGENDY PRO KLÍČ NASTAVENÍ
        private string velikostOkna; //HELP PROMMĚNNÁ PRO UŘENÍ VELIKOSTI OKNA
        private string poziceOkna;//HELP PROMMĚNNÁ PRO UŘENÍ POZICE OKNA 
        //EVENT PRO UKLÁDÁNÍ
        public event CancelEventHandler SaveDataEvent;
        //EVENTY PRO TZV. SWAP V GRIDECH
        public event SwapingHandler Swaping;
        public event SwapingHandler AfterSwap;
        public event SwapingHandler BeforeSwap;
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CYVETOGrid2Grid()
        {
            sestavControl();
            setVisibleButtons();
            btnUloz.ItemUloz.Click += new EventHandler(btnUloz_Click);
        }
        /// <summary>
        /// Kliknut√≠ na ulo≈æit
        /// </summary>
        void btnUloz_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after the checks pass and the save succeeds.
            if (CheckControl())
            {
                if (ulozObjekt())
                    CloseWithDialogResult(CYVETO.Prizpusobeni.CYVETODialogResult.OK);
            }
        }
        protected virtual bool ulozObjekt()
        {
            bool ret = false;
            try
            {
                //VELIKOST FORMU PRO UKL√ÅD√ÅN√ç
                if (Thisform != null)
                {
                    // Size and position are stored as "width|height" and "left|top", for example
                    // "800|500", and cretaWindow splits them on '|'. The doubles are formatted
                    // with the current culture, so they must be read back under the same culture.
                    velikostOkna = Thisform.ActualWidth + "|" + Thisform.ActualHeight;
                    poziceOkna = Thisform.Left + "|" + Thisform.Top;
                }
                // Settings are saved before SaveDataEvent runs, so the layout is kept even if a
                // handler cancels the save.
                SaveToXML();
                CancelEventArgs ce = new CancelEventArgs();
                if (SaveDataEvent != null)
                    SaveDataEvent(this, ce);                
                // The save succeeds only if no handler sets Cancel; an exception is reported and
                // counts as failure, so the dialog stays open.
                if (!ce.Cancel)
                    ret = true;
            }
            catch (Exception ex) { CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName); }
            return ret;
        }
        /// <summary>
        /// Metoda pro ukl·d·nÌ do settings
        /// </summary>
        public void SaveToXML()
        {
            //uloûen√≠ moûn√Ωch nastaven√≠ grid≈Ø
            LeftGrid.SaveOptionToXML(agendaIDForXML + "_" + NadpisNadForm + "_CYVETOGrid2Grid_LeftGrid");
            RightGrid.SaveOptionToXML(agendaIDForXML + "_" + NadpisNadForm + "_CYVETOGrid2Grid_RightGrid");
            //uloûen√≠ nastaven√≠ okna
            string pol = "CYVETOGrid2GridSettings\\" + agendaIDForXML + "_" + NadpisNadForm;
            CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty listOfFip = new CYVETO.CYVETOFramework.TransparentProxy.PoleProSetProperty();
            listOfFip.PridejDoPoleProSetProperty(pol + "\\Size", velikostOkna);
            listOfFip.PridejDoPoleProSetProperty(pol + "\\Position", poziceOkna);
            object[] fipecky = listOfFip.VratPoleProSetProperty();
            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])fipecky[0], (string[])fipecky[1]);
        }
        protected override void setVisibleButtons()
        {
            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.ItemOK.Visible = false;
            btnUloz.ItemUloz.Visible = true;
            btnUloz.RefreshMenu();
        }
        /// <summary>
        /// Mohu oznaËit v?ce ¯·dk?
        /// </summary>
        public bool IsMultiSelect
        {
            get { return isMultiSelect; }
            set
            {
                isMultiSelect = value;
                LeftGrid.IsMultiSelect = value;
                RightGrid.IsMultiSelect = value;
            }
        }
        /// <summary>
        /// NastavÌ SQL objekt, pomocÌ kterÈho se bude ovl·dat GRID pro naËÌt·nÌ a ukl·d·nÌ.
        /// </summary>
        /// <param name="leftSeznam">Nazev SQL objektu vlevo</param>
        /// <param name="rightSeznam">Nazev SQL objektu vpravo</param>
        virtual public void SetSQLObjectNames(DataProSeznam leftSeznam, DataProSeznam rightSeznam) { sezLeft = leftSeznam;sezRight=rightSeznam; this.leftSQLName = sezLeft.SQLObjectName; this.rightSQLName = sezRight.SQLObjectName; }
        /// <summary>
        /// Both lists are rebuilt with the current session, so any additional parameters set
        /// earlier are lost; set them after this call.
        /// </summary>
        virtual public void SetSQLObjectNames(string leftSeznam, string rightSeznam) { sezLeft = new DataProSeznam(leftSeznam, CYVETO.CYVETOFramework.Session.Current.ID); 
            sezRight=new DataProSeznam(rightSeznam, CYVETO.CYVETOFramework.Session.Current.ID);this.leftSQLName = leftSeznam; this.rightSQLName = rightSeznam; }
        /// <summary>
        /// Nastavi sloupce pomocne tabuky, ktere se budou namapovavat na sloupce Vpravo.
        /// </summary>
        /// <param name="_colMapping"></param>
        virtual public void SetColumnMappingRight(Dictionary<string, string> _colMapping)
        {
            //prevedu mapovani na lokalni pole a to pak vsechno predam gridu
            //-pozor je nutne udrzet poradi v jakem je to mam nalezeno
            if (_colMapping != null && _colMapping.Count > 0)
            {
                // The two arrays are filled in the same order, so each key stays paired with its
                // public name by index.
                string[] dataSetNames = new string[_colMapping.Count];
                string[] publicNames = new string[_colMapping.Count];
                int i = -1;
                foreach (var item in _colMapping)
                {
                    i++;
                    dataSetNames[i] = item.Key;
                    publicNames[i] = item.Value;
                }
                //dalbe vseho to predam gridu
                gridRight.ColumnMappingDataSetNames = dataSetNames;
                gridRight.ColumnMappingPublicNames = publicNames;
            }
        }
        /// <summary>
        /// Nastavi sloupce pomocne tabuky, ktere se budou namapovavat na sloupce Vlevo.
        /// </summary>
        /// <param name="_colMapping"></param>
        virtual public void SetColumnMappingLeft(Dictionary<string, string> _colMapping)
        {
            //prevedu mapovani na lokalni pole a to pak vsechno predam gridu
            //-pozor je nutne udrzet poradi v jakem je to mam nalezeno
            if (_colMapping != null && _colMapping.Count > 0)
            {
                string[] dataSetNames = new string[_colMapping.Count];
                string[] publicNames = new string[_colMapping.Count];
                int i = -1;
                foreach (var item in _colMapping)
                {
                    i++;
                    dataSetNames[i] = item.Key;
                    publicNames[i] = item.Value;
                }
                //dalbe vseho to predam gridu
                gridLeft.ColumnMappingDataSetNames = dataSetNames;
                gridLeft.ColumnMappingPublicNames = publicNames;
            }
        }
        public void SetAggregateColumns(Dictionary<string, CYVETO.WinControls.Custom.SummaryType> _columnAggregate) 
        {
            if (_columnAggregate != null && _columnAggregate.Count > 0)
            {
                string[] dataSetNames = _columnAggregate.Keys.ToArray();
                SummaryType[] publicNames = _columnAggregate.Values.ToArray();
                gridRight.SetAggregateColumns(dataSetNames, publicNames);
                gridLeft.SetAggregateColumns(dataSetNames, publicNames);
            }
        }

        /// <summary>
        /// Levej grid
        /// </summary>
        public SSWC1ROGridLight LeftGrid
        {
            get { return this.gridLeft; }
        }
        /// <summary>
        /// Pravy grid
        /// </summary>
        public SSWC1ROGridLight RightGrid
        {
            get { return this.gridRight; }
        }
        /// <summary>
        /// Naplní oba gridy daty načtenými ze SQL objektů podle uid.
        /// </summary>
        /// <param name="uid">Unikátní ID select objektu</param>
        virtual public void NactiData(string uid)
        {
            DataTable dtLeft = sezLeft.LoadTable(uid);
            DataTable dtRight = sezRight.LoadTable(uid);

            gridLeft.SetDataTable(dtLeft);
            gridRight.SetDataTable(dtRight);            
        }
        /// <summary>
        /// NaplnÏn grid data.
        /// </summary>
        /// <param name="dtLeft">Data vlevo</param>
        /// <param name="dtRight">Data vpravo</param>
        virtual public void NactiData(DataTable dtLeft, DataTable dtRight)
        {
            gridLeft.SetDataTable(dtLeft);
            gridRight.SetDataTable(dtRight);
        }
        /// <summary>
        /// CYVETO okno si natáhne sadu nastavení z XML podle agendy a názvu
        /// </summary>
        public void ShowAsForm(CYVETO.CYVETOFramework.PraAgenda _agenda, string _nadpisNadForm)
        {
            NadpisNadForm = _nadpisNadForm;
            // The agenda ID and title form the settings key, so they must be set before
            // loadFromXML and before the base call creates the window that reads the restored
            // size.
            agendaIDForXML = _agenda.IDForUserSettings;
            loadFromXML();
            DoCYVETOFormuVlozitDoScrollView = false;
            base.ShowAsForm(_agenda);
        }
        /// <summary>
        /// Vytvo¯Ì Window
        /// </summary>
        override protected void cretaWindow()
        {
            base.cretaWindow();
            // Manual sizing is needed, or WPF would ignore the Width and Height set here.
            Thisform.SizeToContent = SizeToContent.Manual;
            string[] velikost;
            if (!string.IsNullOrEmpty(velikostOkna))
            {
                velikost = velikostOkna.Split('|');
                Thisform.Width = double.Parse(velikost[0]);
                Thisform.Height = double.Parse(velikost[1]);
            }
            else
            {
                // The default size applies when nothing was stored for this agenda and title.
                Thisform.Width = 800;
                Thisform.Height = 500;
            }
            string[] position;
            // With no stored position, the window keeps the placement the base gives it.
            if (!string.IsNullOrEmpty(poziceOkna))
            {
                position = poziceOkna.Split('|');
                Thisform.Left = double.Parse(position[0]);
                Thisform.Top = double.Parse(position[1]);
            }

        }
        /// <summary>
        /// NaËte si nastavenÌ ze XMLky  a nastavÌ kompoenty podle ulo≈æen√Ωch hodnot
        /// </summary>
        private void loadFromXML()
        {
            LeftGrid.ReadOptionFromXML(agendaIDForXML + "_" + NadpisNadForm + "_CYVETOGrid2Grid_LeftGrid");
            RightGrid.ReadOptionFromXML(agendaIDForXML + "_" + NadpisNadForm + "_CYVETOGrid2Grid_RightGrid");
            string pol = "CYVETOGrid2GridSettings\\" + agendaIDForXML + "_" + NadpisNadForm;
            velikostOkna = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(pol + "\\Size", null);
            poziceOkna = CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(pol + "\\Position", null);
        }
        /// <summary>
        /// Metoda slouÏ pro nastaven√≠ dodateËn˝ch parametr?. Lze p¯edat SQL objektu data pro n·slednÈm naËÌt·nÌ.
        /// </summary>
        /// <param name="_addp">Hashtable s hodnotami k.analTable = "LOGTAB_LTT_ANALYTIC",klic = "LTT_LOGISTIC_DOCUMENT_UID", hodnota = dr["UID"]</param>
        public void SetAdditionalParamsLeft(Hashtable _addp) { sezLeft.AdditionalParms = _addp; }
        /// <summary>
        /// Metoda slouÏ pro nastaveni d.poln˝ch parametr?. Lze p¯eadat SQL objektu data pro n·slednÈm naËÌt·nÌ.
        /// </summary>
        /// <param name="_addp">Hashtable s hodnotami k.analTable = "LOGTAB_LTT_ANALYTIC",klic = "LTT_LOGISTIC_DOCUMENT_UID", hodnota = dr["UID"]</param>
        public void SetAdditionalParamsRight(Hashtable _addp) { sezRight.AdditionalParms = _addp; }
        /// <summary>
        /// provede nÏkterÈ kontroly a aktualizaci sloupc? v tabulce
        /// </summary>
        public virtual void PreSave(ref DataTable inserted, ref DataTable deleted)
        {
            DataTable modified = null;
            PreSave(ref inserted, ref deleted, ref modified);
        }
        /// <summary>
        /// provede nÏkterÈ kontroly a aktualizaci sloupc? v tabulce
        /// </summary>
        public virtual void PreSave(ref DataTable inserted, ref DataTable deleted, ref DataTable modified)
        {
            DataTable unchanged = null;
            PreSave(ref inserted, ref deleted, ref modified, ref unchanged);
        }
        /// <summary>
        /// provede nÏkterÈ kontroly a aktualizaci sloupc? v tabulce
        /// </summary>
        public virtual void PreSave(ref DataTable inserted, ref DataTable deleted, ref DataTable modified, ref DataTable unchanged)
        {
            // Changes are read only from the right grid, which holds the assigned records; the
            // left grid is never reported.
            DataTable dtChanges = gridRight.GetDataTable();
            inserted = dtChanges.GetChanges(DataRowState.Added);
            deleted = dtChanges.GetChanges(DataRowState.Deleted);
            modified = dtChanges.GetChanges(DataRowState.Modified);
            unchanged = dtChanges.GetChanges(DataRowState.Unchanged);

            // RejectChanges turns the Deleted rows back into readable rows in this copy, so
            // callers can read the deleted keys; the grid's own table keeps them as Deleted.
            if (deleted != null)
                deleted.RejectChanges();
        }
        /// <summary>
        /// vr·tÌ true nebo false jestli se data zmÏnila nebo ne, aby se zbyteËnÏ neprov·dÏl ulozObjekt.
        /// false se nÏkdy hod? jen pokud neprovedete zmÏnu.
        /// to je pouze v zobrazenÈm gridu, ne v datasetu
        /// </summary>
        /// <returns></returns>
        public bool IsDataChanged()
        {
            DataTable dtChanges = RightGrid.GetDataTable();
            if (dtChanges != null)
            {
                // Unchanged rows are ignored, so moving a row out and back again still counts as a
                // change, because it ends up Modified.
                if (dtChanges.GetChanges(DataRowState.Added) != null || dtChanges.GetChanges(DataRowState.Deleted) != null || dtChanges.GetChanges(DataRowState.Modified) != null)
                {
                    return true;
                }
            }
            return false;
        }
        protected void sestavControl()
        {
            #region nastaveni gridu pomoci WPF
            //Grid si vytvoriny a vlozime do nich Levy a Pravy grid
            Grid g = new Grid();

            //RADKY
            RowDefinition rd = new RowDefinition();
            //Prvni radek bude mit velikost pouze 24px
            rd.MaxHeight = 24;
            g.RowDefinitions.Add(rd);
            //Druhý radek bude mit velikost v závislosti na okolních grid
            g.RowDefinitions.Add(new RowDefinition());

            //SLOUPCE
            g.ColumnDefinitions.Add(new ColumnDefinition());
            g.ColumnDefinitions.Add(new ColumnDefinition());

            CYVETO.XAMLControls.Basic.CYVETOGridSplitter gridSpliter = new CYVETO.XAMLControls.Basic.CYVETOGridSplitter();
            gridSpliter.Width = 10;

            gridSpliter.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            gridSpliter.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
            gridSpliter.ShowsPreview = true;

            //Margex pro panely stejny jako pro tlacitko a tedy skryti gridu za tlacitka
            Thickness THplus = new Thickness(0, 0, gridSpliter.Width, 0);

            CYVETO.XAMLControls.Basic.CYVETOButton buttonRight = new CYVETO.XAMLControls.Basic.CYVETOButton();
            g.Children.Add(buttonRight);
            buttonRight.Content = "Přidej  >";
            buttonRight.Margin = THplus;
            buttonRight.Click += (sender, eventArgs) => SwapItems(Direction.LeftToRight);
            buttonRight.SetValue(Grid.RowProperty, 0);
            buttonRight.SetValue(Grid.ColumnProperty, 0);

            CYVETO.XAMLControls.Basic.CYVETOButton buttonLeft = new CYVETO.XAMLControls.Basic.CYVETOButton();
            g.Children.Add(buttonLeft);
            buttonLeft.Click += (sender, eventArgs) => SwapItems(Direction.RightToLeft);
            buttonRight.SetValue(Grid.RowProperty, 0);
            buttonLeft.Content = "<  Odeber";
            buttonLeft.SetValue(Grid.RowProperty, 0);
            buttonLeft.SetValue(Grid.ColumnProperty, 1);

            gridLeft = new CYVETO.WinControls.Compiled.CYVETOSystem.SSWC1ROGridLight();
            gridLeft.inGrid.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;
            gridLeft.Margin = THplus;

            gridRight = new CYVETO.WinControls.Compiled.CYVETOSystem.SSWC1ROGridLight();
            gridRight.inGrid.VerticalScrollBarVisibility = System.Windows.Controls.ScrollBarVisibility.Auto;

            //Nastav√≠me ovladaƒçe pro dvojit√Ω klik - stejn√Ω jako pro ≈°ipky
            CYVETO.CYVETOFramework.AvSeznamMenu.Item polozkaZlevaDoprava = new CYVETO.CYVETOFramework.AvSeznamMenu.Item();
            polozkaZlevaDoprava.ID = "CYVETOGrid2GridLeftToRight";
            polozkaZlevaDoprava.OnItemClick += new CYVETO.CYVETOFramework.AvSeznamMenu.ClickDelegate(
                (sender) =>
                {
                    SwapItems(Direction.LeftToRight);
                }
            );
            // A double-click runs the same move as the buttons.
            gridLeft.ItemForDoubleClick = polozkaZlevaDoprava;

            CYVETO.CYVETOFramework.AvSeznamMenu.Item polozkaZpravaDoleva = new CYVETO.CYVETOFramework.AvSeznamMenu.Item();
            polozkaZpravaDoleva.ID = "CYVETOGrid2GridRightToLeft";
            polozkaZpravaDoleva.OnItemClick += new CYVETO.CYVETOFramework.AvSeznamMenu.ClickDelegate(
                (sender) =>
                {
                    SwapItems(Direction.RightToLeft);
                }
            );
            gridRight.ItemForDoubleClick = polozkaZpravaDoleva;

            DockPanel dgLeft = new DockPanel();
            dgLeft.Children.Add(gridLeft);

            DockPanel dgRight = new DockPanel();
            dgRight.Children.Add(gridRight);

            g.Children.Add(dgLeft);
            g.Children.Add(dgRight);
            //Levy Grid umistime na sloupec 0
            dgLeft.SetValue(Grid.RowProperty, 1);
            dgLeft.SetValue(Grid.ColumnProperty, 0);
            //Pravy Grid umistime na sloupec 1
            dgRight.SetValue(Grid.RowProperty, 1);
            dgRight.SetValue(Grid.ColumnProperty, 1);

            //Obecne nastaveni pro oba gridy
            //Oblast oznacovani
            gridLeft.IsMultiSelect = true;
            gridRight.IsMultiSelect = true;

            g.Children.Add(gridSpliter);
            gridSpliter.SetValue(Grid.ColumnProperty, 0);
            // The splitter spans both rows so it can be dragged beside the buttons as well as
            // beside the grids.
            gridSpliter.SetValue(Grid.RowSpanProperty, 2);

            this.Content = g;
            System.Windows.Data.Binding HEBinding = new System.Windows.Data.Binding();

            HEBinding.Source = this;
            HEBinding.Path = new PropertyPath("ActualHeight");
            HEBinding.Converter = new CYVETO.XAMLControls.FormUtils.LenghtConverter();
            // The layout grid is bound to the control's actual size, so both grids follow the
            // window when it is resized.
            g.SetBinding(Grid.HeightProperty, HEBinding);

            System.Windows.Data.Binding WIBinding = new System.Windows.Data.Binding();

            WIBinding.Source = this;
            WIBinding.Path = new PropertyPath("ActualWidth");
            WIBinding.Converter = new CYVETO.XAMLControls.FormUtils.LenghtConverter();
            g.SetBinding(Grid.WidthProperty, WIBinding);
            #endregion
        }

        /// <summary>
        /// KlÌË primarnÌho kl?Ëe v datasetu.
        /// </summary>
        protected string PrimaryKeyName
        {
            get { return this.primaryKeyName; }
            set { this.primaryKeyName = value; }
        }
        /// <summary>
        /// Data z lev?ho gridu
        /// </summary>
        public DataTable LeftDataSource
        {
            get { return gridLeft.GetDataTable(); }
        }
        /// <summary>
        /// Data z pravÈho gridu
        /// </summary>
        public DataTable RightDataSource
        {
            get { return gridRight.GetDataTable(); }
        }
        /// <summary>
        /// Tato metoda se provede, pokud kliknu na ≈°ipky.
        /// </summary>
        private void SwapItems(Direction direction)
        {
            try
            {
                DataTable sourceDataTable = null, destinationDataTable = null;
                List<DataRow> toMove = new List<DataRow>();
                int pozice = 0;

                //POTOMCI
                //vytvoreni argumentu pro xml potomky
                SwapingArgs e = new SwapingArgs(toMove, direction);
                // BeforeSwaping runs while toMove is still empty, so BeforeSwap handlers see no
                // rows; the Left2RightBefore and Right2LeftBefore results are ignored, so a swap
                // with nothing selected simply moves nothing.
                BeforeSwaping(e);


                if (direction == Direction.LeftToRight)
                {
                    sourceDataTable = LeftDataSource; destinationDataTable = RightDataSource;
                    foreach (DataRow row in LeftGrid.GetSelectedRowsSpojeneSGridem())
                        toMove.Add(row);
                    // The lowest selected row number is kept so that, after the rows leave, the
                    // row that slides into that place in the source grid can be selected. With
                    // rows 3 and 5 selected, row 3 is selected afterwards; with nothing selected
                    // it falls back to 0.
                    pozice = LeftGrid.GetSelectedRowsNumbers().DefaultIfEmpty(0).Min();
                }

                else if (direction == Direction.RightToLeft)
                {
                    sourceDataTable = RightDataSource; destinationDataTable = LeftDataSource;
                    foreach (DataRow row in RightGrid.GetSelectedRowsSpojeneSGridem())
                        toMove.Add(row);
                    pozice = RightGrid.GetSelectedRowsNumbers().DefaultIfEmpty(0).Min();
                }

                List<string> oznacPrvky = new List<string>(); //sem si ulozim id i povozuji je oznaceni
                //POTOMCI
                //vytvoreni argumentu pro xml potomky
                e = new SwapingArgs(toMove, direction);
                OnSwaping(e);
                if (toMove != null && sourceDataTable != null)
                {
                    foreach (DataRow sourceRow in toMove)
                    {
                        DataRow newRow = destinationDataTable.NewRow();
                        // Only columns present in both tables are copied; other destination
                        // columns keep their defaults, so the two tables need not share a schema,
                        // but both must contain the primary key column.
                        foreach (DataColumn column in sourceDataTable.Columns)
                            if (newRow.Table.Columns.Contains(column.ColumnName) &&
                                sourceRow.Table.Columns.Contains(column.ColumnName))
                                newRow[column.ColumnName] = sourceRow[column.ColumnName];
                        //ODSTRANIM POTENCIALNI DELETED ZAZNAM, POKUD SE PRIDAVA TAKY
                        //BY MELKY PROBLEM S MODIFIEDROWUID
                        //Projdu si smazane radky cilove tabulky - musi mit stejny ID
                        List<DataRow> listDeletedRows = new List<DataRow>();
                        bool deletedRowsExist = false;
                        foreach (DataRow rowSrc in destinationDataTable.Rows)
                        {
                            if (rowSrc.RowState == DataRowState.Deleted)
                            {
                                DataTable dtSrc = destinationDataTable.Clone();
                                dtSrc.ImportRow(rowSrc);
                                dtSrc.RejectChanges(); //GetModifieRows nefunguje s t?mto reject changes, just fake table
                                // A Deleted row cannot be read directly, so it is imported into a
                                // throwaway clone and rejected there to recover its original key;
                                // the real destination row is left untouched.
                                if (object.Equals(dtSrc.Rows[0][this.primaryKeyName], newRow[this.primaryKeyName]))
                                {
                                    listDeletedRows.Add(rowSrc);
                                    deletedRowsExist = true;
                                }                             
                            }
                        }
                        foreach (DataRow rowDel in listDeletedRows)
                        {
                            destinationDataTable.Rows.Remove(rowDel);
                        }
                        //nakonec teprve pridam
                        destinationDataTable.Rows.Add(newRow);
                        // Keys are collected as strings so the moved rows can be selected again in
                        // the destination grid after the move.
                        oznacPrvky.Add(newRow[this.primaryKeyName].ToString());
                        if (deletedRowsExist)
                        {
                            // AcceptChanges turns the Added row into Unchanged, and SetModified
                            // then makes it Modified, which is only allowed from Unchanged; the
                            // order matters.
                            newRow.AcceptChanges();
                            newRow.SetModified();
                        }
                        // Deleting the source row only marks it Deleted if it came from the loaded
                        // data; a row that was Added earlier in this session disappears entirely,
                        // so moving a row back and forth leaves no trace in the change sets.
                        sourceRow.Delete();
                    }
                }
                //POTOMCI
                //vytvoreni argumentu pro xml potomky
                ASwaping(e);
                // Both selections are cleared, then the moved rows are selected in the target and
                // the old position in the source, and totals are recalculated in both.
                LeftGrid.ClearSelection();
                RightGrid.ClearSelection();
                SSWC1ROGridLight gridPrimariOznacit = null;
                SSWC1ROGridLight gridOznacit = null;
                if (direction == Direction.LeftToRight)
                { gridOznacit = LeftGrid; gridPrimariOznacit = RightGrid; }
                else if (direction == Direction.RightToLeft)
                {
                    gridOznacit = RightGrid; gridPrimariOznacit = LeftGrid;
                }
                if (gridPrimariOznacit != null)
                {                    
                    gridPrimariOznacit.SelectRows(primaryKeyName, oznacPrvky.ToArray());
                    gridPrimariOznacit.PrepoctiAgregace();
                }                
                if (gridOznacit != null)
                {
                    gridOznacit.SelectRows(new int[] { pozice });
                    gridOznacit.PrepoctiAgregace();
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
        }
        virtual protected void OnSwaping(SwapingArgs e)
        {
            if (Swaping != null) Swaping(this, e);
        }
        virtual protected void ASwaping(SwapingArgs e)
        {
            if (AfterSwap != null) AfterSwap(this, e);
            if (e.Direction == Direction.LeftToRight)
                Left2RightAfter();
            else
                Right2LeftAfter();
        }
        virtual protected void BeforeSwaping(SwapingArgs e)
        {
            if (BeforeSwap != null) BeforeSwap(this, e);
            if (e.Direction == Direction.LeftToRight)
                Left2RightBefore();
            else
                Right2LeftBefore();
        }
        /// <summary>
        /// naplnÌ datovou tabulku pro pravej grid a p¯em?nÌ sloupce na pole nad datov· pole
        /// </summary>
        /// <param name="sourceTable"></param>
        public void RightSetDataTable(DataTable sourceTable)
        {
            RightSetDataTable(sourceTable, true);
        }
        /// <summary>
        /// naplnÌ datovou tabulku pro pravej grid a p¯em?nÌ sloupce na pole nad datov· pole
        /// </summary>
        /// <param name="sourceTable">tabulka</param>
        /// <param name="CreateColumns">p¯em?ovat sloupce</param>
        public void RightSetDataTable(DataTable sourceTable, bool CreateColumns)
        {
             gridRight.SetDataTable(sourceTable, CreateColumns);
        }
        /// <summary>
        /// naplnÌ datovou tabulku pro levej grid a p¯em?nÌ sloupce na pole nad datov· pole
        /// </summary>
        /// <param name="sourceTable"></param>
        public void LeftSetDataTable(DataTable sourceTable)
        {
            LeftSetDataTable(sourceTable, true);
        }
        /// <summary>
        /// naplnÌ datovou tabulku pro levej grid a p¯em?nÌ sloupce na pole nad datov· pole
        /// </summary>
        /// <param name="sourceTable"></param>
        public void LeftSetDataTable(DataTable sourceTable, bool CreateColumns)
        {
            gridLeft.SetDataTable(sourceTable, CreateColumns);
        }
        /// <summary>
        /// vr·tÌ ¯·dky oznaËenÈho gridu.
        /// </summary>
        public DataRow[] VratOznaceneRadkyGridu(bool pravyGrid)
        {
            SSWC1ROGridLight sWC1ROGridLight = pravyGrid ? RightGrid : LeftGrid;            
            return sWC1ROGridLight.GetSelectedRowsSpojeneSGridem();
        }
        /// <summary>
        /// Vrátí true, pokud jsou v levém gridu označené řádky
        /// </summary>
        /// <returns>Jsou označené řádky vlevo</returns>
        protected virtual bool Left2RightBefore()
        {
            if (LeftGrid.GetSelectedRows() == null || LeftGrid.GetSelectedRows().Rows.Count == 0)
                return false;
            return true;
        }
        virtual protected void Left2RightAfter() { }
        virtual protected void Left2RightAfter(string id) { }
        /// <summary>
        /// Vrátí true, pokud jsou v pravém gridu označené řádky
        /// </summary>
        /// <returns>Jsou označené řádky vpravo</returns>
        virtual protected bool Right2LeftBefore()
        {
            if (RightGrid.GetSelectedRows() == null || RightGrid.GetSelectedRows().Rows.Count == 0)
                return false;
            return true;
        }
        virtual protected void Right2LeftAfter() { }
        virtual protected void Right2LeftAfter(string id) { }
        /// <summary>
        /// Jedineƒçn√Ω identifik√°tor p≈ôi ukl√°d√°n√≠ v XML
        /// </summary>
        public string IdForXml { get; set; }
        /// <summary>
        /// Handler pro AvISynchronize
        /// </summary>
        public event SynchronizeDelegate SynchronizeEvent;

        public void Synchronize(string UID, DataRow dr)
        {
            if (SynchronizeEvent != null)
                SynchronizeEvent(UID, dr);
        }


        /// <summary>
        /// Za·lusk objekt je schovan√Ω?
        /// </summary>
        public bool IsHidden
        {
            get { return !Visible; }
            set { Visible = !value; }
        }

        /// <summary>
        /// Probehla syncronizace, pokud ano, tak je true.
        /// </summary>
        public bool PrvniSynchronizaceProbehla { get; set; }
        public void AddMetaInfoLeft(string DataPropertyName, string ColumnName, bool ReadOnly = true, Type ColumnTypeForCell = null)
        {
            // Each call sends the whole mapping collected so far; a repeated property name
            // overwrites its column name. ReadOnly and ColumnTypeForCell are not used.
            leftGridColumnMapping[DataPropertyName] = ColumnName;
            SetColumnMappingLeft(leftGridColumnMapping);
        }

        public void AddMetaInfoRight(string DataPropertyName, string ColumnName, bool ReadOnly = true, Type ColumnTypeForCell = null)
        {
            rightGridColumnMapping[DataPropertyName] = ColumnName;
            SetColumnMappingRight(rightGridColumnMapping);
        }
        public Hashtable AdditionalParamsLeft { get { return sezLeft.AdditionalParms; } set { sezLeft.AdditionalParms = value; } }
        public Hashtable AdditionalParamsRight { get { return sezRight.AdditionalParms; } set { sezRight.AdditionalParms = value; } }

        public void RightColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            gridRight.ColumnMapping(dataSetNames, publicNames);
        }
        public void LeftColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            gridLeft.ColumnMapping(dataSetNames, publicNames);
        }

        public void GetChanges(ref DataTable inserted, ref DataTable deleted)
        {
            PreSave(ref inserted, ref deleted);
        }
        /// <summary>
        /// Smer presunu radku mezi gridy
        /// </summary>
        public enum Direction
        {
            LeftToRight = 0,
            RightToLeft = 1
        }
    }
}
