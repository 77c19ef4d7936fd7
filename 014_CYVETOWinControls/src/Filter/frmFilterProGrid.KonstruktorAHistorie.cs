using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;

namespace CYVETO.WinControls.Filter
{
    /// <summary>
    /// Prvky a stav formulare filtru sdilene ostatnimi castmi frmFilterProGrid.
    /// </summary>
    public partial class frmFilterProGrid
    {
        /// <summary>
        /// Formular filtru s prvky z InitializeComponent (zalozky filtru doplni VylovFilter). OK spusti vyber
        /// nebo potvrdi filtr (btnOK_Click) na kazde zalozce; Ulozit ulozi kriterium (cmdAddSimple_Click),
        /// Ulozit a pridat ho ulozi a spusti (cmdAddOK_Click), Vychozi nastaveni vrati zjednodusenou zalozku
        /// (cmdShowDefault_Click). Ulozit a Ulozit a pridat skryva refreshBtnUloz a sestavVyraz tam, kde
        /// ukladat nelze (zalozka kriterii, filtr necteny ze serveru).
        /// </summary>
        public frmFilterProGrid()
        {
            InitializeComponent();
            btnUloz.ItemOK.Visible = true;
            btnUloz.DefaultMenuItem = btnUloz.ItemOK;
            btnUloz.ItemOK.Click += new EventHandler(btnOK_Click);
            btnUloz.ItemUloz.Click += new EventHandler(cmdAddSimple_Click);
            btnUloz.ItemUlozAPridej.Click += new EventHandler(cmdAddOK_Click);
            btnUloz.ItemVychoziNastaveni.Click += new EventHandler(cmdShowDefault_Click);
        }

        #region Prvky formulare (vytvari InitializeComponent a sestaveni zalozek)
        private AvLine avLine1;
        private TextBox txtNazev;
        private Panel panelSProperty;
        private TabControl tabFilter;
        private TabPage tpgSimple;
        private TabPage tpgDetail;
        private TabPage tpgKriteria;
        private TabPage tpgExpert;
        private TabPage tpgHistorie;
        private AvButton cmdZrus;
        private AvButton cmdEdit;
        private AvButton btnImport;
        private AvButton btnExport;
        private AvGroupBox gpExpert;
        private AvButton btnUpravPodminkuExp;
        private AvButton btnPridejPodminkuExp;
        private AvButton btnOdeberPodminkyExp;
        private EP_Solution eP_Sol_Exp;
        private EP_Solution eP_Sol_Hist;
        private AvLabel lblNazev;
        private AvLabel lblVyraz;
        private TextBox txtFilter;
        private AvRadioButton rbtAnd;
        private AvRadioButton rbtOr;
        private AvRWGrid2 grid;
        private AvLabel pnlNevidimNic;
        #endregion

        /// <summary>
        /// Oddeluje v ulozene podmince cast gridu (zjednodusena / detailni) od casti dle historie.
        /// </summary>
        public const string OddelovacHistWheru = "#HIST#";

        /// <summary>
        /// Sloupce tabulky historie pro podminku "dle historie".
        /// </summary>
        private static string[] columnNamesHist;
        private static string[] publicNamesHist;
        private static string[] columnTypesHist;

        private cDefiniceFiltru predDef;
        private cSeznamKriterii seznamKriterii;
        private ISeznamSCudlySeVsemaVlastnostma seznamSCudly;
        private object anyObject;
        private string filterDB;
        private string addParamVyraz;
        private string AkceptTestWhere;
        private string primaryTableName;
        private string primaryTablePrefix;
        private string nazevProcProNaplneniTmpHist;
        private string idProTempHist;
        private string editingSimpleFilter = "";
        private string editingDetailFilter = "";
        private string lastTabSelected;
        private int expertMode;
        private int histMode;
        private int thisFormMaxRecordCount;
        private int maxLeftForWControl;
        private int maxHeightForWControl;
        private int rozdil;
        private int vypniPrekreslovaniZavolano;
        private Hashtable htTextyProNevidim;
        private static Font bold_cache;
        private static Font nobold_cache;
        private bool filterProPodSeznam;
        private bool pannaSimpleFiltr = true;
        private bool pannaDetailFiltr = true;
        private bool poTabChangeNastavVyskuOkna;
        private bool editclick;
        private bool loadRun;
        private bool showDialog = true;
        private bool tablaUzNaplnena;
        private bool provadejSelIxCh = true;
        private bool provadejtextCh = true;
        private bool nahoditWorkingOkno = true;
        private bool jsemInImplicitClick;
        private bool allowExpert = true;
        private bool open = true;
        private List<IWhereAbleControl> listWhereableControlAfterValueChange;
        // hostitele WPF ciselniku (CYVETOCiselnikWhereHost, ElementHost): pole jejich typu by pod Mono nedovolilo nacist formular
        private System.Collections.IList listObjektHostovanehoWpfCiselniku;
        private List<AvSeznamSCudlyWhere> listAvSeznamSCudlyWhere;

        #region Udaje pro zaznam cinnosti uzivatele
        private string upravUserActivityLog_vysledek;
        private DateTime? upravUserActivityLog_posledniSpusteni;
        private int upravUserActivityLog_pocetSpusteni;
        private int upravUserActivityLog_pocetDotazu;
        private long upravUserActivityLog_casDotazu;
        private DateTime? upravUserActivityLog_nacteniSimple_dt;
        private DateTime? upravUserActivityLog_nacteniFull_dt;
        private long upravUserActivityLog_nacteniSimple_ts;
        private long upravUserActivityLog_nacteniFull_ts;
        #endregion

        /// <summary>
        /// Vyraz filtru, ktery si po zavreni formulare prebira seznam.
        /// </summary>
        public string FilterExpression { get; set; }

        /// <summary>
        /// Spusteni filtru nepocita zaznamy (vypina dotaz na pocet pred nactenim).
        /// </summary>
        public bool NoCount { get; set; }

        /// <summary>
        /// Filtr naplnil dbo.cTempFiltrHistorie, ktera se pak ma promazat.
        /// </summary>
        public bool PromaznoutCTempFiltrHistorie { get; set; }

        /// <summary>
        /// 0 = expertni podminka nepouzita, 1 = sestavena z jednoduche / detailni zalozky, 2 = upravena rucne.
        /// </summary>
        public int ExpertMode
        {
            get { return expertMode; }
            set { expertMode = value; }
        }

        /// <summary>
        /// 0 = podminka dle historie nepouzita, 1 = prevzata automaticky, 2 = zadana na zalozce historie.
        /// </summary>
        public int HistMode
        {
            get { return histMode; }
            set { histMode = value; }
        }

        private bool ItemUlozEnabled
        {
            get { return btnUloz.ItemUloz.Enabled; }
            set { btnUloz.ItemUloz.Enabled = value; }
        }

        /// <summary>
        /// Vytvori na zalozce kriterii grid ulozenych kriterii (nazev, podminka, operator, vychozi,
        /// pocitat); zmena zaskrtnuti vychozi / pocitat a zmena radku se promitaji do formulare.
        /// </summary>
        private void gridProperties()
        {
            if (grid != null)
                return;
            grid = new AvRWGrid2();
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.Location = new Point(8, 8);
            grid.Size = new Size(648, 176);
            grid.Name = "grid";
            grid.IsMultiSelect = false;

            DataTable dt = new DataTable();
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("criteria", typeof(string));
            dt.Columns.Add("criteriaCZ", typeof(string));
            dt.Columns.Add("logicOperator", typeof(string));
            dt.Columns.Add("logicOperatorCZ", typeof(string));
            dt.Columns.Add("implicit", typeof(bool));
            dt.Columns.Add("count", typeof(bool));
            dt.Columns.Add("vyrazyPodseznamu", typeof(string));
            dt.Columns.Add("nazvyPodseznamu", typeof(string));
            // Nazev kriteria je jednoznacny; radek se stejnym nazvem neprojde (ConstraintException v naplneni gridu).
            dt.PrimaryKey = new DataColumn[] { dt.Columns["name"] };

            // popis sloupcu pred daty: grid je cte uz pri nastaveni zdroje dat
            grid.AddMetaDataInfo("name", "Název", true, null);
            grid.AddMetaDataInfo("criteriaCZ", "Podmínka", true, null);
            grid.AddMetaDataInfo("logicOperatorCZ", "Operátor", true, null);
            grid.AddMetaDataInfo("implicit", "Výchozí");
            grid.AddMetaDataInfo("count", "Počítat");
            grid.SetDataTable(dt);

            grid.ColumnValueChanged += new ColumnChangedEventHandler(grid_ColumnValueChanged);
            grid.SelectionChanged += new SelectionHandler(grid_SelectionChanged);
            tpgKriteria.Controls.Add(grid);
        }

        private void grid_SelectionChanged(object sender, SelectionChangedArgs args)
        {
            grid_SynchronizeEvent(null, grid.CurrentDataRow);
        }

        /// <summary>
        /// Nacte ulozene nastaveni gridu kriterii (sirky a poradi sloupcu).
        /// </summary>
        private void readOptionFromXMLGrid()
        {
            if (grid != null)
                grid.ReadOptionFromXML("frmFilterProGrid.grid");
        }

        /// <summary>
        /// Prida zalozku podminky dle historie (seznam s PrimaryTableName a procedurou pro historii).
        /// </summary>
        public void InitTpgHistorie()
        {
            if (tpgHistorie != null)
                return;
            tpgHistorie = new TabPage();
            tpgHistorie.Name = "tpgHistorie";
            tpgHistorie.Text = "Dle historie";
            eP_Sol_Hist = new EP_Solution();
            eP_Sol_Hist.Name = "eP_Sol_Hist";
            eP_Sol_Hist.Dock = DockStyle.Fill;
            eP_Sol_Hist.Appearance = EPSLook.SystemClasic;
            tpgHistorie.Controls.Add(eP_Sol_Hist);
            tabFilter.Controls.Add(tpgHistorie);
        }

        private void eP_Sol_Hist_ExpressionChanged(object sender, EventArgs e)
        {
            sestavFilterSimplDetailHist();
        }
    }
}
