/*
 * Login dialog that shows the session user's details and lists, in a grid, the cash desks that
 * user may access. Selecting a desk row fills a list box with the document kinds allowed for that
 * desk and its processing state. The matching kind IDs are exposed to the caller through
 * SeznamIDDruhuDokladu. Grid options are read from XML on construction and saved when the form
 * closes, unless it is read-only.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;

namespace CYVETO.LanbeVan.PKPokladna
{
  /// <summary>
  /// Form pro výběr pokladny a typu dokladu
  /// </summary>
  public class frmPrihlaseniPKPokladna : frmOkZrus
  {
    private AvPanel panelInfo;
    private AvPanel panelDruhy;
    private AvPanel panelGridy;
    public AvSeznamSCudly GridSeznamPristupu;
    private AvListBox listdruhyDokladu;
    private AvLabel lblCisloUzivatele;
    private AvLabel lblOsobniCislo;
    private AvSplitter splitter1;
    private AvLine avLine1;
    private System.ComponentModel.IContainer components;
    private AvLabel lblPrihlasovaciJmeno;
    private AvLabel avLabel1;
    private AvLabel avLabel2;
    private AvLabel avLabel3;
    private AvLabel avLabel4;

    /// <summary>
    /// Parallel to the list box items: entry i holds the ID of list item i. Stays null until a desk
    /// row has been loaded.
    /// </summary>
    private string[] seznamIDDruhuDokladu;

    /// <summary>
    /// Konstruktor formuláře pro výběr
    /// </summary>
    public frmPrihlaseniPKPokladna()
    {
      InitializeComponent();
      var uzivatel = new cUzivatel(Session.Current.ID);
      uzivatel = (cUzivatel)uzivatel.ClientLoad(Session.Current.CUzivatel_id.ToString());
     
      lblCisloUzivatele.Text = "";
      lblOsobniCislo.Text = uzivatel.OsobniCislo.ToString();
      lblPrihlasovaciJmeno.Text = Session.Current.LoginName.ToString();

      GridSeznamPristupu.FilterTabPageVisible = false;

      var dataProSeznam = new DataProSeznam("cPKPokladnaPristupyDistinct", Session.Current.ID);
      // Limits the grid to the current user's desks. Single quotes are doubled so the ID cannot
      // end the SQL string literal early.
      dataProSeznam.Where = " cUzivatel_id='" + Session.Current.CUzivatel_id.ToString().Replace("'", "''") + "' ";

      GridSeznamPristupu.ColumnMapping(
        new string[] { 
          "kodPokladny", 
          "popisPokladny",
          "stav",
          "nazevStavu"},
        new string[] { "Kód pokladny", "Popis pokladny", "Stav", "Název stavu" });
      GridSeznamPristupu.IDIdentifier = "cPKPokladna_id";
      GridSeznamPristupu.ObjektProLoad = dataProSeznam;
      // Selecting a grid row passes its ID and data row here, so the document-kind list follows
      // the selected desk.
      GridSeznamPristupu.SynchronizeEvent += new SynchronizeDelegate(prenactiSeznamdruhu);
      GridSeznamPristupu.Requery();
      GridSeznamPristupu.ReadOptionFromXML();

      DataTable table = GridSeznamPristupu.AvROGrid1.GetDataTable();
      // With exactly one desk, its kinds are loaded directly so the list is filled without the
      // user clicking the only row.
      if (table.Rows.Count == 1) 
      {
        prenactiSeznamdruhu(table.Rows[0]["cPKPokladna_id"].ToString(), table.Rows[0]);
      }

      ClosingForm += new CancelEventHandler(ulozNastaveni);
    }

   
    private void prenactiSeznamdruhu(string id, DataRow dr)
    {
      // A null row leaves both the list and the ID array unchanged from the previous desk.
      if (dr != null)
      {
         // Rows are filtered by desk, processing state and user. For example, three matching rows
         // give three list items such as "code, description" and a three-element ID array.
         string where = " HL.cPKPokladna_id='" + dr["cPKPokladna_id"].ToString().Replace("'", "''") 
                      + "' and cPKStavZpracovani_id='" + dr["cPKStavZpracovani_id"].ToString().Replace("'", "''") 
                      + "' and HL.cUzivatel_id='" + Session.Current.CUzivatel_id.ToString().Replace("'", "''") + "' ";
        
         var data = cBaseDataCommunication.VratTabulkuZSQL("cPKPokladnaPristupyAgenda", Session.Current.ID, where);
         listdruhyDokladu.Items.Clear();
         seznamIDDruhuDokladu = new string[data.Rows.Count];
         for (int i = 0; i < data.Rows.Count; i++)
         {
           DataRow druhDokladu = data.Rows[i];
           listdruhyDokladu.Items.Add(druhDokladu["kodDruhu"].ToString() + ", " + druhDokladu["popisDruhu"].ToString());
           seznamIDDruhuDokladu[i] = druhDokladu["cPKDokladDruh_id"].ToString();
         }
      }
    }

    public string[] SeznamIDDruhuDokladu
    {
      get { return seznamIDDruhuDokladu; }
    }

    private void ulozNastaveni(object sender, CancelEventArgs e)
    {
      // Grid layout is persisted only when the form is editable.
      if (!ReadOnly) GridSeznamPristupu.SaveOptionToXML();
    }

    #region Designer

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      CYVETO.WinControls.Filter.cDefiniceFiltru cDefiniceFiltru1 = new CYVETO.WinControls.Filter.cDefiniceFiltru();
      this.panelInfo = new CYVETO.WinControls.Basic.AvPanel();
      this.lblPrihlasovaciJmeno = new CYVETO.WinControls.Basic.AvLabel();
      this.lblOsobniCislo = new CYVETO.WinControls.Basic.AvLabel();
      this.lblCisloUzivatele = new CYVETO.WinControls.Basic.AvLabel();
      this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
      this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
      this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
      this.panelDruhy = new CYVETO.WinControls.Basic.AvPanel();
      this.listdruhyDokladu = new CYVETO.WinControls.Basic.AvListBox();
      this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
      this.avLine1 = new CYVETO.WinControls.Basic.AvLine();
      this.panelGridy = new CYVETO.WinControls.Basic.AvPanel();
      this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
      this.GridSeznamPristupu = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
      this.DolniPanel.SuspendLayout();
      this.HorniPanel.SuspendLayout();
      this.panelInfo.SuspendLayout();
      this.panelDruhy.SuspendLayout();
      this.panelGridy.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(202, 9);
      // 
      // btnZrus
      // 
      this.btnZrus.Location = new System.Drawing.Point(282, 9);
      // 
      // DolniPanel
      // 
      this.DolniPanel.Location = new System.Drawing.Point(0, 388);
      this.DolniPanel.Size = new System.Drawing.Size(560, 40);
      // 
      // HorniPanel
      // 
      this.HorniPanel.Controls.Add(this.panelGridy);
      this.HorniPanel.Controls.Add(this.panelInfo);
      this.HorniPanel.Size = new System.Drawing.Size(560, 388);
      // 
      // panelInfo
      // 
      this.panelInfo.Controls.Add(this.lblPrihlasovaciJmeno);
      this.panelInfo.Controls.Add(this.lblOsobniCislo);
      this.panelInfo.Controls.Add(this.lblCisloUzivatele);
      this.panelInfo.Controls.Add(this.avLabel3);
      this.panelInfo.Controls.Add(this.avLabel2);
      this.panelInfo.Controls.Add(this.avLabel1);
      this.panelInfo.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelInfo.Location = new System.Drawing.Point(0, 0);
      this.panelInfo.Name = "panelInfo";
      this.panelInfo.Size = new System.Drawing.Size(560, 64);
      this.panelInfo.TabIndex = 1;
      // 
      // lblPrihlasovaciJmeno
      // 
      this.lblPrihlasovaciJmeno.Location = new System.Drawing.Point(312, 40);
      this.lblPrihlasovaciJmeno.Name = "lblPrihlasovaciJmeno";
      this.lblPrihlasovaciJmeno.Size = new System.Drawing.Size(47, 13);
      this.lblPrihlasovaciJmeno.TabIndex = 5;
      this.lblPrihlasovaciJmeno.Text = "**********";
      // 
      // lblOsobniCislo
      // 
      this.lblOsobniCislo.Location = new System.Drawing.Point(168, 40);
      this.lblOsobniCislo.Name = "lblOsobniCislo";
      this.lblOsobniCislo.Size = new System.Drawing.Size(47, 13);
      this.lblOsobniCislo.TabIndex = 4;
      this.lblOsobniCislo.Text = "**********";
      // 
      // lblCisloUzivatele
      // 
      this.lblCisloUzivatele.Location = new System.Drawing.Point(16, 40);
      this.lblCisloUzivatele.Name = "lblCisloUzivatele";
      this.lblCisloUzivatele.Size = new System.Drawing.Size(47, 13);
      this.lblCisloUzivatele.TabIndex = 3;
      this.lblCisloUzivatele.Text = "**********";
      // 
      // avLabel3
      // 
      this.avLabel3.Location = new System.Drawing.Point(312, 16);
      this.avLabel3.Name = "avLabel3";
      this.avLabel3.Size = new System.Drawing.Size(65, 13);
      this.avLabel3.TabIndex = 2;
      this.avLabel3.Text = "Přihl. jméno:";
      // 
      // avLabel2
      // 
      this.avLabel2.Location = new System.Drawing.Point(168, 16);
      this.avLabel2.Name = "avLabel2";
      this.avLabel2.Size = new System.Drawing.Size(57, 13);
      this.avLabel2.TabIndex = 1;
      this.avLabel2.Text = "Osobní č.:";
      // 
      // avLabel1
      // 
      this.avLabel1.Location = new System.Drawing.Point(16, 16);
      this.avLabel1.Name = "avLabel1";
      this.avLabel1.Size = new System.Drawing.Size(79, 13);
      this.avLabel1.TabIndex = 0;
      this.avLabel1.Text = "Číslo uživatele:";
      // 
      // panelDruhy
      // 
      this.panelDruhy.Controls.Add(this.listdruhyDokladu);
      this.panelDruhy.Controls.Add(this.avLabel4);
      this.panelDruhy.Controls.Add(this.avLine1);
      this.panelDruhy.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelDruhy.Location = new System.Drawing.Point(0, 204);
      this.panelDruhy.Name = "panelDruhy";
      this.panelDruhy.Size = new System.Drawing.Size(560, 120);
      this.panelDruhy.TabIndex = 1;
      // 
      // listdruhyDokladu
      // 
      this.listdruhyDokladu.Dock = System.Windows.Forms.DockStyle.Fill;
      this.listdruhyDokladu.Location = new System.Drawing.Point(0, 14);
      this.listdruhyDokladu.Name = "listdruhyDokladu";
      this.listdruhyDokladu.Size = new System.Drawing.Size(560, 95);
      this.listdruhyDokladu.TabIndex = 1;
      // 
      // avLabel4
      // 
      this.avLabel4.Dock = System.Windows.Forms.DockStyle.Top;
      this.avLabel4.Location = new System.Drawing.Point(0, 1);
      this.avLabel4.Name = "avLabel4";
      this.avLabel4.Size = new System.Drawing.Size(79, 13);
      this.avLabel4.TabIndex = 5;
      this.avLabel4.Text = "Druhy dokladů:";
      // 
      // avLine1
      // 
      this.avLine1.Av3Defect = false;
      this.avLine1.BackColor = System.Drawing.SystemColors.ControlLightLight;
      this.avLine1.Dock = System.Windows.Forms.DockStyle.Top;
      this.avLine1.Enabled = false;
      this.avLine1.ForeColor = System.Drawing.SystemColors.ControlDark;
      this.avLine1.Location = new System.Drawing.Point(0, 0);
      this.avLine1.Name = "avLine1";
      this.avLine1.Size = new System.Drawing.Size(560, 1);
      this.avLine1.TabIndex = 6;
      this.avLine1.TloustkaCary = 1;
      // 
      // panelGridy
      // 
      this.panelGridy.Controls.Add(this.splitter1);
      this.panelGridy.Controls.Add(this.GridSeznamPristupu);
      this.panelGridy.Controls.Add(this.panelDruhy);
      this.panelGridy.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelGridy.Location = new System.Drawing.Point(0, 64);
      this.panelGridy.Name = "panelGridy";
      this.panelGridy.Size = new System.Drawing.Size(560, 324);
      this.panelGridy.TabIndex = 2;
      // 
      // splitter1
      // 
      this.splitter1.CaraVykreslovani = CYVETO.WinControls.Basic.AvSplitter.CaraVykreslovaniEnum.CaraVKraji;
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter1.Location = new System.Drawing.Point(0, 201);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(560, 3);
      this.splitter1.TabIndex = 2;
      this.splitter1.TabStop = false;
      // 
      // GridSeznamPristupu
      // 
      this.GridSeznamPristupu.AllowReadOptionFromXML = true;
      this.GridSeznamPristupu.BtnPopiskySloupcuEnabled = true;
      this.GridSeznamPristupu.CheckBoxColumns = null;
      this.GridSeznamPristupu.ColorStyles = null;
      this.GridSeznamPristupu.CurrentRowNumber = -1;
      this.GridSeznamPristupu.DalsiWhere = null;
      cDefiniceFiltru1.AdditionalParms = null;
      cDefiniceFiltru1.BaseSeznam = null;
      cDefiniceFiltru1.ColumnNames = null;
      cDefiniceFiltru1.FilterColumnNames = null;
      cDefiniceFiltru1.LogicOperator = null;
      cDefiniceFiltru1.Names = null;
      cDefiniceFiltru1.Nazev = null;
      cDefiniceFiltru1.ObjectsForFilterTypeMapping = null;
      cDefiniceFiltru1.ReadFromSQLServer = false;
      cDefiniceFiltru1.RealTypes = null;
      cDefiniceFiltru1.SeznamySCudlyDefOnly = null;
      cDefiniceFiltru1.SeznamySCudlyObject = null;
      cDefiniceFiltru1.SQLColumnNames = null;
      cDefiniceFiltru1.Types = null;
      cDefiniceFiltru1.TypesForFilterTypeMapping = null;
      cDefiniceFiltru1.UID = null;
      cDefiniceFiltru1.Vyber = false;
      cDefiniceFiltru1.Vyraz = null;
      this.GridSeznamPristupu.Definice = cDefiniceFiltru1;
      this.GridSeznamPristupu.Dock = System.Windows.Forms.DockStyle.Fill;
      this.GridSeznamPristupu.FilterEnabled = true;
      this.GridSeznamPristupu.FilterExpression = null;
      this.GridSeznamPristupu.GroupingEnabled = true;
      this.GridSeznamPristupu.GroupPanelShow = true;
      this.GridSeznamPristupu.GuidProText = null;
      this.GridSeznamPristupu.HlavickaIdParamertName = null;
      this.GridSeznamPristupu.IDIdentifier = "id";
      this.GridSeznamPristupu.IdParentSQLColumnName = null;
      this.GridSeznamPristupu.IdSqlColumnMaping = null;
      this.GridSeznamPristupu.InvisibleColumns = null;
      this.GridSeznamPristupu.IsMultiSelect = false;
      this.GridSeznamPristupu.ItemForDoubleClick = null;
      this.GridSeznamPristupu.LoadKeyValue = null;
      this.GridSeznamPristupu.Location = new System.Drawing.Point(0, 0);
      this.GridSeznamPristupu.LongDateTimeColumns = null;
      this.GridSeznamPristupu.MainFrame = null;
      this.GridSeznamPristupu.ModAddParams = false;
      this.GridSeznamPristupu.NahoditWorkingOkno = false;
      this.GridSeznamPristupu.NahravatColumnMapingZXML = true;
      this.GridSeznamPristupu.Name = "GridSeznamPristupu";
      this.GridSeznamPristupu.NazevProcProNaplneniTmpHist = "cHistoryShow";
      this.GridSeznamPristupu.ObjektProSynchronizaci = null;
      this.GridSeznamPristupu.PamatovatVyberPoSort = false;
      this.GridSeznamPristupu.PictureBoxProNevyplneny = null;
      this.GridSeznamPristupu.PolozkyProGridReport = null;
      this.GridSeznamPristupu.PrimaryTableName = null;
      this.GridSeznamPristupu.PrimaryTablePrefix = null;
      this.GridSeznamPristupu.Size = new System.Drawing.Size(560, 204);
      this.GridSeznamPristupu.SortEnabled = true;
      this.GridSeznamPristupu.SqlPanelText = "";
      this.GridSeznamPristupu.TabIndex = 0;
      this.GridSeznamPristupu.UID = null;
      this.GridSeznamPristupu.VsechnyVyrazy = false;
      this.GridSeznamPristupu.ZnovuVytvoritSloupcePriRefreshDataset = false;
      // 
      // frmPrihlaseniPKPokladna
      // 
      this.NadpisNadForm = "Přihlášení k pokladně";
      this.Name = "frmPrihlaseniPKPokladna";
      this.Size = new System.Drawing.Size(560, 428);
      this.DolniPanel.ResumeLayout(false);
      this.HorniPanel.ResumeLayout(false);
      this.panelInfo.ResumeLayout(false);
      this.panelInfo.PerformLayout();
      this.panelDruhy.ResumeLayout(false);
      this.panelDruhy.PerformLayout();
      this.panelGridy.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
