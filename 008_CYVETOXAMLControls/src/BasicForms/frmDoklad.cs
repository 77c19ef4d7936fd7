/*
 * Builds a document editing form that stacks a header editor, a resize splitter, a totals label
 * and a row list with a detail panel in one four-row WPF grid. Loading, reading and checking the
 * document data go to the header control, while saving hands the header's small business object
 * the row table to store. SestavFormular creates the row grid once and also mounts the header
 * unless it is building for a detail view. The bottom panel and its menu come from
 * initDetailRadekDokladu. Menu clicks lead to add, edit or delete of rows, and the PredOpustenim
 * and PoOpusteni events are raised once before the first row action that leaves the header.
 */
namespace CYVETO.XAMLControls.BasicForms
{
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using CYVETO.WinControls.Custom;
    using CYVETO.WinControls.Interfaces;
    using CYVETO.WinControls.Prizpusobeni;
    using CYVETO.Prizpusobeni;
    using static CYVETO.Prizpusobeni.CYVETOAplication;
    using CYVETO.XAMLControls.Agendy;
    using CYVETO.XAMLControls.Basic;
    using CYVETO.XAMLControls.Interfaces;
    using System.Windows.Media;
    using static CYVETO.CYVETOFramework.CYVETODataCommunication;
    using CYVETOErrors = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOErrors;


    /// <summary>
    /// TH is the header editor and TR the row editor; the form sets itself as DokladForm on each
    /// instance it mounts or opens, and clears that link again in CYVETODispose.
    /// </summary>
    public abstract class frmDokladG<TH, TR> : CYVETOFormUlozAPridej<SmallBaseObject>,
        IfrmDoklad, IDetailForm
        where TH : CYVETOBaseEditForm, IusrHlavickaDokladu
        where TR : CYVETOBaseEditForm, IusrDetailRadku
    {
        /// <summary>
        /// Stays null until initGridRadkyDoklad copies the result of GetColumnMapping into it.
        /// </summary>
        protected Dictionary<String, String> ColumnMapping = null;
        /// <summary>
        /// Set to true only by SetReadOnly and never reset; after that RefreshTableSRadky leaves
        /// the totals label alone and initDetailRadekDokladu builds nothing.
        /// </summary>
        private bool jsemVDetailuAgendy = false;
        /// <summary>
        /// Makes SestavFormular act only on its first call.
        /// </summary>
        private bool probehloSestaveniFormulare = false;
        /// <summary>
        /// Becomes true once PredOpustenim runs without being cancelled; from then on
        /// muzuPrejitNaRadky lets row actions through without raising the events again.
        /// </summary>
        private bool uzProbehPrechodNaHlavicku = false;
        private bool znovuVytvoritSloupce = false;
        /// <summary>
        /// Together with znovuVytvoritSloupce decides whether vytvorNazvySloupcuGridRadkyDokladu
        /// rebuilds the grid columns.
        /// </summary>
        private bool sloupceUzBylyVytvoreny = false;
        private bool povolitZadneRadky;
        private TH hlavaControl;
        private TR radekControl;
        private Grid hlavniGrid;
        private RowDefinition rHlavicka;
        private RowDefinition rSplitter;
        private CYVETOLabel lblSumy;
        private RowDefinition rSumyText;
        private RowDefinition rSeznamD;
        private DataTable radkyTable;
        private AvSeznamMenu seznamMenu;
        private PanelSeznamDetail seznamDetail;
        public event SynchronizeDelegate PoSmazaniRadkuEvent;
        public event CancelEventHandler PredSmazaniRadkuEvent;
        public event CancelEventHandler PredOpustenim;
        public event EventHandler PoOpusteni;
        private ISeznamSCudlySeVsemaVlastnostma gridProRadky;
        /// <summary>
        /// Only the grid skeleton is built here: row 0 holds the header, row 1 a 10 px splitter,
        /// row 2 the totals label and row 3 the list with detail. Rows 0 and 3 keep the default
        /// star height until initHlavickaDokladu sets the header row to Auto.
        /// </summary>
        public frmDokladG(PraAgenda agenda) : base(agenda)
        {
            hlavniGrid = new Grid();
            rHlavicka = new RowDefinition();
            rSplitter = new RowDefinition();
            rSumyText = new RowDefinition();
            rSeznamD = new RowDefinition();
            rSplitter.Height = new GridLength(10);
            hlavniGrid.RowDefinitions.Add(rHlavicka);
            hlavniGrid.RowDefinitions.Add(rSplitter);
            hlavniGrid.RowDefinitions.Add(rSumyText);
            hlavniGrid.RowDefinitions.Add(rSeznamD);
            Content = hlavniGrid;
            // A 1 px height keeps the totals row almost hidden until RefreshTableSRadky finds text
            // to show.
            rSumyText.Height = new GridLength(1);
        }
        /// <summary>
        /// Takes off the menu click handler before disposing the menu, disposes the child controls
        /// and clears their DokladForm back reference, then removes every subscriber from the four
        /// public events so no handler stays referenced, and ends with the base dispose.
        /// </summary>
        public override void CYVETODispose()
        {
            if (seznamMenu != null)
            {
                seznamMenu.OnClick -= OnMenuSelect;
                seznamMenu.Dispose();
                seznamMenu = null;
            }
            if (seznamDetail != null)
            {
                seznamDetail.Dispose();
                seznamDetail = null;
            }
            if (radekControl != null)
            {
                radekControl.Dispose();
                radekControl.DokladForm = null;
                radekControl = default(TR);
            }
            if (hlavaControl != null)
            {
                hlavaControl.Dispose();
                hlavaControl.DokladForm = null;
                hlavaControl = default(TH);
            }

            if (this.PoSmazaniRadkuEvent != null)
            {
                // GetInvocationList returns a separate array, so removing handlers inside the loop
                // does not change the sequence being enumerated.
                foreach (var handler in PoSmazaniRadkuEvent.GetInvocationList())
                {
                    this.PoSmazaniRadkuEvent -= (SynchronizeDelegate)handler;
                }
            }
            if (this.PredSmazaniRadkuEvent != null)
            {
                foreach (var handler in PredSmazaniRadkuEvent.GetInvocationList())
                {
                    this.PredSmazaniRadkuEvent -= (CancelEventHandler)handler;
                }
            }
            if (this.PredOpustenim != null)
            {
                foreach (var handler in PredOpustenim.GetInvocationList())
                {
                    this.PredOpustenim -= (CancelEventHandler)handler;
                }
            }
            if (this.PoOpusteni != null)
            {
                foreach (var handler in PoOpusteni.GetInvocationList())
                {
                    this.PoOpusteni -= (EventHandler)handler;
                }
            }

            base.CYVETODispose();
        }
        /// <summary>
        /// This and the grid members below pass straight to gridProRadky, which exists only after
        /// SestavFormular has run; before that, access throws NullReferenceException.
        /// </summary>
        public string[] InvisibleColumns
        {
            get
            {
                return gridProRadky.InvisibleColumns;
            }
            set
            {
                gridProRadky.InvisibleColumns = value;
            }
        }
        public AvisGridStyle[] ColorStyles
        {
            get
            {
                return gridProRadky.ColorStyles;
            }
            set
            {
                gridProRadky.ColorStyles = value;
            }
        }
        public void SetAggregateColumns(string[] columns, SummaryType[] functions)
        {
            gridProRadky.SetAggregateColumns(columns, functions);
        }
        public void SetSortOrder(string[] columns, ColumnSortOrder[] order)
        {
            gridProRadky.SetSortOrder(columns, order);
        }
        /// <summary>
        /// Pokud je z defaultních metod tahána hlavička, tak zajišťuje jeji
        /// inicializaci v závislosti na hodnotě a přiřazení akce na novou s akcí
        /// </summary>
        /// <param name="poAkci"></param>
        protected override void createNewBusObject(DataDoFormuPoAkciEnum poAkci)
        {
            // Only this hook checks for a missing header; the data transfer overrides below call
            // HlavaControl directly and need it to be set.
            if (HlavaControl != null)
            {
                HlavaControl.CreateNewBusObjectPublic(poAkci);
            }

        }
        protected override void DataDoFormu()
        {
            HlavaControl.DataDoFormuPublic();
        }
        protected override void AfterDataDoFormu(DataDoFormuPoAkciEnum poAkci)
        {
            HlavaControl.AfterDataDoFormuPublic(poAkci);
        }
        protected override void DataZFormu()
        {
            HlavaControl.DataZFormuPublic();
        }
        protected override void AfterDataZFormu()
        {
            HlavaControl.AfterDataZFormuPublic();
        }
        /// <summary>
        /// After the base window exists, it is switched to manual sizing and opened maximized
        /// rather than sized to its content.
        /// </summary>
        protected override void cretaWindow()
        {
            base.cretaWindow();
            Thisform.SizeToContent = SizeToContent.Manual;
            Thisform.WindowState = WindowState.Maximized;
        }
        /// <summary>
        /// The label row is 25 px high when GetStatusBarText returns text and 1 px otherwise; with
        /// the default empty string the row stays at 1 px.
        /// </summary>
        public virtual void RefreshTableSRadky()
        {
            if (!jsemVDetailuAgendy && lblSumy != null)
            {
                this.lblSumy.Text = GetStatusBarText();
                if (String.IsNullOrEmpty(lblSumy.Text))
                    rSumyText.Height = new GridLength(1);
                else
                    rSumyText.Height = new GridLength(25);
            }
        }
        public DataRow CurrentDataRow
        {
            get
            {
                return gridProRadky.CurrentDataRow;
            }
        }
        public bool PovolitZadneRadky
        {
            get
            {
                return povolitZadneRadky;
            }
            set
            {
                povolitZadneRadky = value;
            }
        }
        public TH HlavaControl
        {
            get
            {
                return hlavaControl;
            }
            set
            {
                hlavaControl = value;
            }
        }
        public TR RadekControl
        {
            get
            {
                return radekControl;
            }
            set
            {
                radekControl = value;
            }
        }
        /// <summary>
        /// TH is a class, so this returns null; initHlavickaDokladu and
        /// GetControlProHlavickuDetailu dereference the result, so a subclass has to override it.
        /// </summary>
        public virtual TH GetHlavaControl()
        {
            return default(TH);
        }
        /// <summary>
        /// Called with true when the embedded detail panel is built and with false for each add or
        /// edit dialog opened from the menu.
        /// </summary>
        public virtual TR GetRadekControl(bool _doDetailu)
        {
            return default(TR);
        }
        public DataTable RadkyTable
        {
            get
            {
                return radkyTable;
            }
            set
            {
                radkyTable = value;
            }
        }
        /// <summary>
        /// Metoda, která vrátí definici mapování mezi, sloupci
        /// formuláře a skutečnými sloupci tabulky.
        /// Nezapomeňte, že podle tohoto mapování se upravuje i mód odemčení a načtení
        /// je připraveno pro UpravModProEditaci(bool povolit).
        /// </summary>
        /// <returns>Mapování sloupců v gridu a sloupců v tabulce.</returns>
        protected virtual Dictionary<String, String> GetColumnMapping()
        {
            // initGridRadkyDoklad reads ColumnMapping.Count straight away, so with this default of
            // null it throws; subclasses must return a dictionary.
            return null;
        }

        /// <summary>
        /// Entering read-only also marks the form as shown inside an agenda detail, and that mark
        /// is never cleared.
        /// </summary>
        public override void SetReadOnly(bool readOnly)
        {
            jsemVDetailuAgendy = true;
            base.SetReadOnly(readOnly);
        }

        /// <summary>
        /// With doDetailu true the header is skipped and only the row grid is built. Because of the
        /// flag, a later call with a different doDetailu value changes nothing.
        /// </summary>
        public virtual void SestavFormular(bool doDetailu)
        {
            if (!probehloSestaveniFormulare)
            {
                if (!doDetailu)
                {
                    initHlavickaDokladu();
                }
                // DETAIL I NEDETAIL
                initGridRadkyDoklad(doDetailu);
                probehloSestaveniFormulare = true;
            }
        }
        private void initGridRadkyDoklad(bool doDetailu)
        {
            // The generated grid is cast to ISeznamSCudlySeVsemaVlastnostma, with filtering and
            // grouping switched off for the row list.
            this.gridProRadky = (ISeznamSCudlySeVsemaVlastnostma)CYVETOAgendaGridGenerator.CreateAgendaGrid();
            gridProRadky.FilterEnabled = false;
            gridProRadky.GroupingEnabled = false;
            gridProRadky.GroupPanelShow = false;
            gridProRadky.FilterTabPageVisible = false;
            ColumnMapping = GetColumnMapping();
            // The Keys and Values of one Dictionary enumerate in matching order, so keys[i] and
            // values[i] stay a pair when passed to the grid.
            String[] keys = new String[ColumnMapping.Count];
            String[] values = new String[ColumnMapping.Count];
            ColumnMapping.Keys.CopyTo(keys, 0);
            ColumnMapping.Values.CopyTo(values, 0);
            gridProRadky.ColumnMapping(keys, values);

            // The override hook runs only after the column mapping has reached the grid.
            AfterInitGridRadkyDokladu();
        }
        /// <summary>
        /// An existing header control is reused, and only when none is set is one requested from
        /// GetHlavaControl. Clearing all grid children means this must run before any other row
        /// content is added.
        /// </summary>
        private void initHlavickaDokladu()
        {
            if (hlavaControl == null)
            {
                hlavaControl = GetHlavaControl();
            }
            hlavaControl.DokladForm = this;
            hlavniGrid.Children.Clear();

            rHlavicka.Height = GridLength.Auto; // místo RowDefinitions.Add je tu tohle, Autosize do ScrollViewer bez limitu nefunguje.
            // Integer division caps the header at half the primary screen's working height, for
            // example 1040 px gives 520 px, and the scroll viewer handles any taller content.
            this.rHlavicka.MaxHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / 2;
            CYVETODockPanel dp = new CYVETODockPanel();
            CYVETOScrollViewer scrollvi = new CYVETOScrollViewer();
            scrollvi.Content = hlavaControl;
            dp.Children.Add(scrollvi);
            dp.ZvetsovatPrvniPrvek = true;
            hlavniGrid.Children.Add(dp);
            // Puts the header into grid row 0.
            dp.SetValue(Grid.RowProperty, 0);
        }
        public virtual void AfterInitGridRadkyDokladu()
        {

        }
        protected virtual void initDetailRadekDokladu()
        {
            // Builds the bottom part only once and never when the form sits in an agenda detail.
            if ((radekControl == null) && !jsemVDetailuAgendy)
            {
                radekControl = GetRadekControl(true);


                // splitter
                CYVETOGridSplitter spl = new CYVETOGridSplitter();
                spl.Height = 10;
                spl.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                spl.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                spl.ShowsPreview = true;
                spl.IsTabStop = false;
                hlavniGrid.Children.Add(spl);
                spl.SetValue(Grid.RowProperty, 1);


                lblSumy = new CYVETOLabel();
                hlavniGrid.Children.Add(lblSumy);
                lblSumy.SetValue(Grid.RowProperty, 2);




                // The panel's Uid comes from getIDProXMLSave. The row grid is added as a WinForms
                // or a WPF control depending on its runtime type.
                seznamDetail = new PanelSeznamDetail(null);
                seznamDetail.Uid = getIDProXMLSave();
                seznamDetail.SetNadpisNadAgendouVisible(false);
                if (gridProRadky is System.Windows.Forms.Control)
                    seznamDetail.AddCtrlToSeznam((System.Windows.Forms.Control)gridProRadky);
                if (gridProRadky is System.Windows.Controls.Control)
                    seznamDetail.AddCtrlToSeznam((System.Windows.Controls.Control)gridProRadky);


                CYVETODetailTabProAgendu detail = GetDetail();
                seznamDetail.AddCtrlToDetail(detail);
                // A history tab for rows is added only when tableNameForHistoriRadek gives a
                // non-empty table name.
                if (!String.IsNullOrEmpty(tableNameForHistoriRadek))
                {
                    frmHistorieDoDetailu detailHistorieRadku = new frmHistorieDoDetailu("cHistoryShow", tableNameForHistoriRadek, null);
                    detail.AddFormAsTabPage(detailHistorieRadku, "Historie řádku", -1);
                }

                gridProRadky.ObjektProSynchronizaci = detail;




                // The menu is created only outside design mode. UpravMenuItems can change the
                // items before the click handler is attached and the menu is handed to the panel.
                if (NotDesignMode)
                {
                    seznamMenu = new MenuProDoklady(this.Agenda);
                    UpravMenuItems(seznamMenu);
                    seznamMenu.OnClick += OnMenuSelect;
                    seznamDetail.MenuAgendy = seznamMenu;
                }

                CYVETODockPanel dp = new CYVETODockPanel();//pouzito pro CYVETOBlokFormy na CYVETOScrollViewera
                dp.Children.Add(seznamDetail);
                dp.ZvetsovatPrvniPrvek = true;
                hlavniGrid.Children.Add(dp);
                dp.SetValue(Grid.RowProperty, 3);
                // The row editor gets its back reference only after the whole layout has been
                // added to row 3.
                radekControl.DokladForm = this;

            }
        }
        /// <summary>
        /// DŮLEŽITÉ: Nutnost volat base.UpravMenuItems(), -> neuložit zagem položky, které chceme, pokud bychom to dělali podle podmínek.
        /// </summary>
        /// <param name="menu"></param>
        public virtual void UpravMenuItems(AvSeznamMenu menu)
        {
        }
        /// <summary>
        /// Disables every item except DETAIL, so showing and hiding the detail keeps working;
        /// passing false enables them again. Nothing happens before the menu exists.
        /// </summary>
        public void SetMenuReadOnly()
        {
            SetMenuReadOnly(true);
        }
        public void SetMenuReadOnly(bool jak)
        {
            if (this.seznamMenu != null)
            {
                for (int i = 0; i < this.seznamMenu.Items.Length; i++)
                {
                    if (seznamMenu.Items[i].ID != "DETAIL")
                        seznamDetail.SetEnableOnMenuItem(seznamMenu.Items[i].ID, !jak);
                }
            }
        }
        /// <summary>
        /// Changes only the item whose ID equals menuItem; an unknown ID changes nothing.
        /// </summary>
        public void SetMenuReadOnly(bool jak, string menuItem)
        {
            if (this.seznamMenu != null)
            {
                for (int i = 0; i < this.seznamMenu.Items.Length; i++)
                {
                    if (seznamMenu.Items[i].ID == menuItem)
                        seznamDetail.SetEnableOnMenuItem(seznamMenu.Items[i].ID, !jak);
                }
            }
        }
        /// <summary>
        /// Dots in the full type name become underscores, for example A.B.frmX gives A_B_frmX.
        /// </summary>
        protected virtual String getIDProXMLSave()
        {
            return this.GetType().ToString().Replace(".", "_");
        }
        /// <summary>
        /// Starts from 200 px and, when the header holds a ScrollViewer with a CYVETOGrid that has
        /// rows, returns the first row's MinHeight times the row count plus one. For a MinHeight of
        /// 25 and 6 rows that is 25 + 150 = 175; a MinHeight of 0 gives 0.
        /// </summary>
        private int zkusUhodnoutVyskuHlavickyTemp()
        {
            int h = 200;
            if (hlavaControl != null)
            {
                if (hlavaControl.Content is ScrollViewer)
                {
                    if (((ScrollViewer)hlavaControl.Content).Content != null)
                    {
                        if (((ScrollViewer)hlavaControl.Content).Content is CYVETOGrid)
                        {
                            CYVETOGrid sswg = (CYVETOGrid)((ScrollViewer)hlavaControl.Content).Content;
                            if (sswg.RowDefinitions != null && sswg.RowDefinitions.Count > 0)
                            {
                                if (!double.IsNaN(sswg.RowDefinitions[0].MinHeight))
                                {
                                    h = Convert.ToInt32(sswg.RowDefinitions[0].MinHeight) + sswg.RowDefinitions.Count * Convert.ToInt32(sswg.RowDefinitions[0].MinHeight);
                                }
                            }
                        }
                    }
                }
            }
            return h;
        }

        /// <summary>
        /// By default the detail tab wraps the current row editor.
        /// </summary>
        protected virtual CYVETODetailTabProAgendu GetDetail()
        {
            return new CYVETODetailTabProAgendu(radekControl);
        }

        /// <summary>
        /// Null by default, so no history tab for rows is added.
        /// </summary>
        protected virtual String tableNameForHistoriRadek
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Builds without the header and gives back the row grid wrapped in
        /// frmGridSeznamRadkyDokladu, with this form passed along.
        /// </summary>
        public virtual IDetailForm GetControlProRadkyDetailu()
        {
            SestavFormular(true);
            return new frmGridSeznamRadkyDokladu(this.gridProRadky, this);
        }
        /// <summary>
        /// Always asks GetHlavaControl for a header, replacing any current one, and forces it
        /// read-only. The cast to IDetailForm throws InvalidCastException if TH does not implement
        /// it.
        /// </summary>
        public virtual IDetailForm GetControlProHlavickuDetailu()
        {
            HlavaControl = GetHlavaControl();
            HlavaControl.DokladForm = this;
            if (!HlavaControl.ReadOnly)
            {
                HlavaControl.SetReadOnly();
            }
            return (IDetailForm)HlavaControl;
        }
        /// <summary>
        /// Only the header control is validated here.
        /// </summary>
        public override bool CheckControl()
        {
            bool conOk;

            conOk = HlavaControl.CheckControl();
            return conOk;
        }
        /// <summary>
        /// The header's post-read step runs before the base save. An exception from either is
        /// reported through UserErrors, and the method then returns false.
        /// </summary>
        protected override bool ulozObjektARefreshGridVTryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool ok = false;
            try
            {
                HlavaControl.AfterDataZFormuPublic();
                ok = base.ulozObjektARefreshGridVTryCatch(poAkci);
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
            return ok;
        }
        protected override NH_ulozObjektBezRefreshATryCatch ulozObjektBezRefreshATryCatch(DataDoFormuPoAkciEnum poAkci)
        {
            bool ok = true;
            // ok is always true; the real outcome is whatever SaveAll returns when given the
            // header's small object and the row table. The cast throws if that object is not a
            // cHlavickaDokladuSmall.
            return new NH_ulozObjektBezRefreshATryCatch(ok, ((cHlavickaDokladuSmall)HlavaControl.GetSmallBase()).SaveAll(radkyTable));
        }
        /// <summary>
        /// With no PredOpustenim subscriber this returns true and does nothing. A cancel returns
        /// false and leaves the flag unset, so the next row action asks again; an accepted pass
        /// raises PoOpusteni with null arguments.
        /// </summary>
        private bool muzuPrejitNaRadky()
        {
            bool ok = true;
            if ((PredOpustenim != null) && !uzProbehPrechodNaHlavicku)
            {
                CancelEventArgs cea = new CancelEventArgs(false);
                PredOpustenim(this, cea);
                ok = !cea.Cancel;
                uzProbehPrechodNaHlavicku = ok;
                if (ok && PoOpusteni != null)
                {
                    PoOpusteni(this, null);
                }
            }
            return ok;
        }
        public virtual void OnMenuSelect(String uid)
        {
            // Toggling the detail is not guarded by PredOpustenim; the other actions are, and
            // unknown IDs are ignored.
            if (uid == "DETAIL")
            {
                seznamDetail.ShowHideDetail(!seznamDetail.DetailVisible);
            }
            else if (muzuPrejitNaRadky())
            {
                switch (uid)
                {
                    case "PRIDAT": btnPridatOpravitRadek_Click(false); break;
                    case "OPRAVIT": btnPridatOpravitRadek_Click(true); break;
                    case "SMAZAT": btnSmazatRadek_Click(); break;
                    case "DETAIL": btnDetail_Click(); break;
                    default:
                        break;
                }
            }
        }
        private void btnDetail_Click()
        {
        }
        /// <summary>
        /// For an edit, only the first selected row is used, with its ID read from the grid's
        /// IDIdentifier column. If nothing is selected, no dialog opens.
        /// </summary>
        private void btnPridatOpravitRadek_Click(bool _oprava)
        {
            try
            {
                DataRow dTempRadek = null;
                String uidTempRadek = null;
                if (_oprava)
                {
                    DataRow[] drs = gridProRadky.GetSelectedRowsSpojeneSGridem();
                    if (drs != null && drs.Length > 0)
                    {
                        dTempRadek = drs[0];
                        if (dTempRadek != null)
                            uidTempRadek = dTempRadek[gridProRadky.IDIdentifier].ToString();
                    }
                }
                if (!_oprava || dTempRadek != null)
                {
                    // The row dialog is modal, refreshes gridProRadky through RefreshObject and is
                    // disposed through KontrolaPameti once it closes.
                    IusrDetailRadku frm = GetRadekControl(false);
                    frm.DokladForm = this;
                    frm.ItemType = _oprava ? MenuItemType.UPDATE : MenuItemType.NEW;
                    frm.Nacti(uidTempRadek, dTempRadek);
                    frm.RefreshObject = gridProRadky;
                    frm.ShowAsDialog();
                    KontrolaPameti.TryToDisposeNotNull(frm);
                }
            }
            catch (Exception err)
            {
                // Errors are reported with the current session ID and login name.
                CYVETOErrors.UserErrors(err, Session.Current.ID, Session.Current.LoginName);
            }

        }
        private void btnSmazatRadek_Click()
        {
            DataRow[] drs = this.gridProRadky.GetSelectedRowsSpojeneSGridem();
            // Nothing happens when the row table is empty or no row is selected. The question uses
            // the plural wording when two or more rows are selected.
            if (this.RadkyTable.Rows.Count > 0 && drs != null && drs.Length > 0)
            {
                String zprava = "Opravdu si přejete smazat vybraný řádek?";
                if (drs.Length > 1)
                    zprava = "Opravdu si přejete smazat vybrané řádky?";
                if (CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(zprava, "Dotaz", CYVETOMessageBoxButtons.YesNo, CYVETOMessageBoxIcon.Question) == CYVETODialogResult.Yes)
                {
                    try
                    {
                        DataTable dt;
                        DataRow drs1;
                        bool pokracuj = true;
                        foreach (DataRow dr in drs)
                        {
                            // Clone copies only the schema and ImportRow copies the values, giving
                            // a detached copy that still holds the data after the original row is
                            // removed.
                            dt = dr.Table.Clone();
                            dt.ImportRow(dr); // saveAll upravuje i sam dr
                            drs1 = dt.Rows[0];
                            // The row's id is kept as a string for PoSmazaniRadkuEvent, while
                            // PredSmazaniRadkuEvent receives the original row as its sender.
                            zprava = dr["id"].ToString();
                            if (this.PredSmazaniRadkuEvent != null)
                            {
                                System.ComponentModel.CancelEventArgs de = new System.ComponentModel.CancelEventArgs();
                                PredSmazaniRadkuEvent(dr, de);
                                pokracuj = !de.Cancel;
                            }
                            if (pokracuj)
                            {
                                // Rows.Remove takes the row out of the table completely instead of
                                // marking it Deleted.
                                this.radkyTable.Rows.Remove(dr);
                                // nezapomeňte nastavit presunter do fronty na delete v datové vrstvě
                                // - pokud byla položka jen nově zadávaná, bude se dr.AcceptChanges
                                // jinak se přesune na deleted v databázi.....

                                if (this.PoSmazaniRadkuEvent != null)
                                {
                                    this.PoSmazaniRadkuEvent(zprava, drs1);
                                }
                            }
                        }
                        // The totals text is recomputed once, after all selected rows are handled.
                        this.RefreshTableSRadky();
                    }
                    catch (Exception err)
                    {
                        CYVETOErrors.UserErrors(err, Session.Current.ID, Session.Current.LoginName);
                    }

                }
            }
        }
        /// <summary>
        /// Loads without a where clause or parameters; until a subclass overrides the protected
        /// method, it throws NotImplementedException.
        /// </summary>
        public virtual DataTable VratTabulkuProRadky(String id)
        {
            return vratTabulkuProRadky(id);
        }
        protected virtual DataTable vratTabulkuProRadky(String id, String where = null, CYVETODataProviderParameters parameters = null)
        {
            throw new NotImplementedException("Nejprve musíte implementovat načítání řádků");
        }
        /// <summary>
        /// The default empty string keeps the totals row collapsed.
        /// </summary>
        public virtual String GetStatusBarText()
        {
            return "";
        }
        public bool ZnovuVytvoritSloupce
        {
            get
            {
                return znovuVytvoritSloupce;
            }
            set
            {
                znovuVytvoritSloupce = value;
            }
        }
        private void vytvorNazvySloupcuGridRadkyDokladu()
        {
            // Rebuilds the columns on the first call or when rebuilding is requested, and only
            // when the row table and the grid's column mapping both exist.
            if ((znovuVytvoritSloupce || !this.sloupceUzBylyVytvoreny) && this.RadkyTable != null && gridProRadky.GetColumnMapping() != null)
            {
                gridProRadky.UpravSloupce();
                this.sloupceUzBylyVytvoreny = true;
            }
        }
        /// <summary>
        /// The passed row is not used; rows are loaded by uid alone.
        /// </summary>
        public virtual DataTable NactiRadkyProDetail(String uid, DataRow dr)
        {
            return VratTabulkuProRadky(uid);
        }
        public override void NactiDoTextBoxuNewBusiness(object sender, CancelEventArgs e)
        {
            
        }
    }
    /// <summary>
    /// The IDs PRIDAT, OPRAVIT, SMAZAT and DETAIL match the strings checked in OnMenuSelect and
    /// SetMenuReadOnly; only SMAZAT goes into the advanced ribbon group.
    /// </summary>
    class MenuProDoklady : AvSeznamMenu
    {
        public MenuProDoklady(PraAgenda agenda) : base(agenda)
        {
            this.Caption = "Doklady";
            // Keeps the agenda picture path from "\images" on, matched in any case, so
            // C:\App\Images\x.ico gives \Images\x.ico. Without that segment, IndexOf returns -1
            // and Substring throws ArgumentOutOfRangeException.
            String imagePath = this.Agenda.Picture.Substring(this.Agenda.Picture.ToLower().IndexOf("\\images"));
            AvSeznamMenu.Item item1 = new AvSeznamMenu.Item("PRIDAT", "Přidat", "Přidá záznam.", imagePath);
            item1.Group = AvSeznamMenu.Item.ItemLocation.BASIC_RIB_MENU;
            item1.IcoFileNad = "\\Images\\univerzalni\\pridat.ico";
            AvSeznamMenu.Item item2 = new AvSeznamMenu.Item("OPRAVIT", "Opravit", "Opraví záznam.", imagePath);
            item2.Group = AvSeznamMenu.Item.ItemLocation.BASIC_RIB_MENU;
            item2.IcoFileNad = "\\Images\\univerzalni\\opravit.ico";
            AvSeznamMenu.Item item3 = new AvSeznamMenu.Item("SMAZAT", "Smazat", "Smaže záznam.", imagePath);
            item3.Group = AvSeznamMenu.Item.ItemLocation.ADVANCE_RIB_MENU;
            item3.IcoFileNad = "\\Images\\univerzalni\\smazat.ico";
            AvSeznamMenu.Item item4 = new AvSeznamMenu.Item("DETAIL", "Detail", "Ukáže/skryje detail.", imagePath);
            item4.Group = AvSeznamMenu.Item.ItemLocation.BASIC_RIB_MENU;
            item4.IcoFileNad = "\\Images\\univerzalni\\detail.ico";
            SetItems(new AvSeznamMenu.Item[] { item1, item2, item3, item4 });
        }
    }
}
