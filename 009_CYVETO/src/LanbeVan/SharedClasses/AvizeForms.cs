/*
 * Shows the outcome of a bulk update. FakeAgendaGen and FakeAgenda form an agenda with no column
 * mappings and a menu of default items. frmResults fills a grid with one row per exception
 * recorded in HromadnaUpravaResults and puts it in a list/detail panel with a Detail menu item. It
 * also shows the processed and remaining counts. From the grid the user can print a report sorted
 * by number, or open the error detail of the selected row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.LanbeVan.SharedClasses;
using CYVETO.WinControls.Custom;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Business;
using CYVETO.SpolCiselniky;
using CYVETO.XAMLControls.Agendy;
using ISeznamSCudly = CYVETO.WinControls.Interfaces.ISeznamSCudly;

namespace CYVETO.LanbeVan.SharedClasses
{
    public class FakeAgendaGen : AgendaGrid
    {
        public FakeAgendaGen(IDefiniceAgendy agenda) : base(agenda) { }

        public FakeAgendaGen(PraAgenda.NoInitializeEnum ee) : base(ee) { }

        public FakeAgendaGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
        : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }

        /// <summary>
        /// Both mappings are empty, so this agenda defines no columns of its own.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> cm = new Dictionary<string, string>();
            return cm;
        }

        /// <summary>
        /// Zde ovlivňujeme název fyzického souboru, který odkazuje na nastavení vlastností dat ze serveru do datagridu a naopak.
        /// </summary>
        protected override void SetSQLColumnMapping()
        {
        }

        /// <summary>
        /// AutomatickyVyplnPolozky fills the menu with its default items.
        /// </summary>
        protected override CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this, null, null);
            menu.AutomatickyVyplnPolozky();
            return menu;
        }
    }

    public class FakeAgenda : FakeAgendaGen
    {
        public FakeAgenda(IDefiniceAgendy agenda) : base(agenda) { }

        public FakeAgenda(PraAgenda.NoInitializeEnum ee) : base(ee) { }
    }

    public partial class frmResults : XAMLControls.BasicForms.CYVETOBaseEditForm
    {
        public frmResults(HromadnaUpravaResults hur, PraAgenda agenda) : this(hur, agenda, null) { }

        /// <summary>
        /// Chains to the one-argument constructor for InitializeComponent and ReadLookups, then
        /// sets up buttons, grid, menu and data in that order. A null header array keeps the
        /// default headings Číslo and Výjimka.
        /// </summary>
        public frmResults(HromadnaUpravaResults hur, PraAgenda agenda, string[] _columnMappingPublic) : this(agenda)
        {
            if (_columnMappingPublic != null)
                columnMappingPublic = _columnMappingPublic;
            this.hur = hur;

            this.btnUloz.ItemTisk.Visible = true;

            this.btnUloz.ItemTisk.Click += new EventHandler(itemTisk_Click);
            this.btnUloz.ItemOK.Click += new EventHandler(ItemOK_Click);
            this.btnUloz.RefreshMenu();

            panelSeznamDetail = new PanelSeznamDetail(Agenda);
            seznamSCudly = (ISeznamSCudlySeVsemaVlastnostma)CYVETOAgendaGridGenerator.CreateAgendaGrid();
            seznamSCudly.GroupPanelShow = true;
            seznamSCudly.GroupingEnabled = true;
            // Keys cislo and vyjimka match the DataTable columns built below, and
            // columnMappingPublic gives their headings in the same order.
            seznamSCudly.ColumnMapping(new string[] { "cislo", "vyjimka" }, columnMappingPublic);

            if (NotDesignMode)
            {
                // Takes Agenda.Picture from \images onward, matched case-insensitively. Example:
                // C:\App\Images\a.png gives \Images\a.png. The path must contain \images, or
                // IndexOf returns -1 and Substring throws.
                string argument = Agenda.Picture.Substring(Agenda.Picture.ToLower().IndexOf("\\images"));
                seznamMenu = new AvSeznamMenu(Agenda);
                AvSeznamMenu.Item detail = new AvSeznamMenu.Item("DETAIL", "Detail", "Ukáže/skryje detail.", argument);
                detail.Group = AvSeznamMenu.Item.ItemLocation.Polozka;

                seznamMenu.OnClick += new AvSeznamMenu.ClickDelegate(OnMenuSelect);
                seznamMenu.SetItems(new AvSeznamMenu.Item[] { detail });
            }
            // Outside design mode this is the Detail menu; in design mode seznamMenu is still null
            // here.
            panelSeznamDetail.MenuAgendy = seznamMenu;

            if (this.hur.Exeptions.Count > 0)
            {
                System.Data.DataTable dt = new System.Data.DataTable();
                dt.Columns.Add("cislo");
                dt.Columns.Add("vyjimka");
                dt.Columns.Add("id");
                // Each entry value is cast to HromadnaZmenaException. The cell cislo gets the
                // message, vyjimka gets the inner message when there is one, and id gets UID.
                foreach (DictionaryEntry item in this.hur.Exeptions)
                {
                    CYVETO.CYVETOFramework.Exceptions.HromadnaZmenaException hex = (CYVETO.CYVETOFramework.Exceptions.HromadnaZmenaException)item.Value;
                    DataRow dr = dt.NewRow();
                    // Carriage returns, line feeds and tabs are removed so that each message fits
                    // on one grid row.
                    dr["cislo"] = hex.Message.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                    if (hex.InnerException != null)
                        dr["vyjimka"] = hex.InnerException.Message.Replace("\r", "").Replace("\n", "").Replace("\t", "");
                    dr["id"] = hex.UID;
                    dt.Rows.Add(dr);
                }
                this.seznamSCudly.SetDataTable(dt);
                this.seznamSCudly.UpravSloupce();
            }
            
            panelSeznamDetail.SetNadpisNadAgendouVisible(false);
            panelSeznamDetail.AddCtrlToDetail(null);
            panelSeznamDetail.ShowHideDetail(false);

            // The generated grid can be a WinForms or a WPF control, and each check picks the
            // matching AddCtrlToSeznam overload.
            if (seznamSCudly is System.Windows.Forms.Control)
                panelSeznamDetail.AddCtrlToSeznam((System.Windows.Forms.Control)seznamSCudly);
            if (seznamSCudly is System.Windows.Controls.Control)
                panelSeznamDetail.AddCtrlToSeznam((System.Windows.Controls.Control)seznamSCudly);

            this.stackPanel.Children.Add(panelSeznamDetail);

            txtZbyva.Hodnota = this.hur.KeZpracovani;
            txtZpracovano.Hodnota = this.hur.Zpracovano;
        }

        HromadnaUpravaResults hur;
        private string[] columnMappingPublic = new string[] { "Číslo", "Výjimka" };
        ISeznamSCudlySeVsemaVlastnostma seznamSCudly;
        CYVETO.CYVETOFramework.Exceptions.HromadnaZmenaException exSelected;

        PanelSeznamDetail panelSeznamDetail;
        private AvSeznamMenu seznamMenu;
        protected AvItem menuItemShowErrorDetail;


        private void ItemOK_Click(object sender, EventArgs e)
        {
            this.CloseWithDialogResult(CYVETODialogResult.OK);
        }

        private void itemTisk_Click(object sender, EventArgs e)
        {
            // Sorts by cislo ascending before printing, then passes a copy of the grid's table to
            // General.rpt under the form's title.
            seznamSCudly.SetSortOrder(new string[] { "cislo" }, new ColumnSortOrder[] { ColumnSortOrder.Ascending });
            CYVETOAplication.ShowReport.ReportGrid(seznamSCudly, Agenda, "General.rpt", true, false, true, false, seznamSCudly.GetDataTable().Copy(),
                true, null, "AVME/EX-99", this.NadpisNadForm, null, null, null);
        }

        /// <summary>
        /// Reacts only to DETAIL. It takes the first selected row and uses its IDIdentifier value
        /// as the key into hur.Exeptions. It then shows that entry's inner exception through
        /// CYVETOErrors.UserErrors. With no selection, nothing from the grid is shown.
        /// </summary>
        public virtual void OnMenuSelect(string uid)
        {
            if (uid == "DETAIL")
            {
                if (seznamSCudly != null)
                {
                    DataRow lastSelectedRow = null;
                    string id = null;

                    DataRow[] selectedRows = seznamSCudly.GetSelectedRowsSpojeneSGridem();

                    if (selectedRows != null && selectedRows.Length > 0)
                    {
                        lastSelectedRow = selectedRows[0];
                        if (lastSelectedRow != null)
                        {
                            id = lastSelectedRow[seznamSCudly.IDIdentifier].ToString();
                            CYVETOErrors.UserErrors(hur.Exeptions[id].InnerException, Session.Current.ID, Session.Current.LoginName, this.Agenda);
                        }
                    }
                }
                if (exSelected != null)
                    CYVETOErrors.UserErrors(exSelected.InnerException, Session.Current.ID, Session.Current.LoginName, this.Agenda);
            }
        }

        public frmResults(PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            ReadLookups();
        }

        /// <summary>
        /// ItemTisk is not touched here, because the main constructor makes it visible.
        /// </summary>
        protected override void setVisibleButtons()
        {
            this.btnUloz.ItemOK.Visible = true;
            this.btnUloz.ItemUloz.Visible = false;
            this.btnUloz.ItemUlozAPridej.Visible = false;
            this.btnUloz.RefreshMenu();
        }

        protected override void adjustControlsMDA()
        {
            this.NadpisNadForm = "Výsledek zpracování";
        }
    }
}
