/*
 * Drives the detail form for one project record: a tab control whose pages each host one panel,
 * with all panels sharing a single cSynchroDataFormu that carries the project and participant IDs
 * and the DataFormu store. Pages load only when selected, through nactiZalozku. Each panel's
 * OnZmeneno report is ORed into the form-wide _zmeneno flag. Saving runs CheckControl over changed
 * panels, gathers each panel's business object or DataTable and passes them to DataFormu.UlozData,
 * whose target follows KamUkladamData. Menu commands reach UdalostMenu, which opens files, copies
 * the project, uploads to the central database and checks that the form is complete.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.EDS.Base;
using CYVETO.Sys;
#endregion

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Members used below but not declared here come from frmIsprofinAkceUPBase. These include
    /// btnUloz, DolniPanel, HorniPanel, caMain, ProjektZamcen, NadpisNadForm, iAgenda,
    /// ObjektProRefresh, OdstranSiObjektyVolano and the two-argument CheckControl.
    /// </summary>
    public class frmEDS : frmIsprofinAkceUPBase, IDetailForm
    {
        #region controls
        /// <summary>
        /// Pages are looked up by their Name strings in nactiZalozku, avTab_Selecting and several
        /// SelectTab calls, so renaming a page silently changes which loading branch or check runs.
        /// </summary>
        private AvTabControl avTab;
        private TabPage tabHarmonogram;
        private TabPage tabZamer;
        private TabPage tabParametry;
        /// <summary>
        /// Gets its image in the agenda constructor, chosen by the application identifier.
        /// </summary>
        private PictureBox pictureBox1;
        private HarmonogramPanel harmonogramPanel1;
        private AvGroupBox avGroupBox8;
        private AvGroupBox avGroupBox7;
        private AvGroupBox avGroupBox9;
        private TabPage tabPoznamky;
        private AvGroupBox avGroupBox11;
        private AvPanel avPanelHarmoHorni;
        private AvPanel avPanelHarmoDolni;
        private AvPanel avPanelZamerDolni;
        private AvPanel avPanelZamerHorni;
        private AvPanel avPanelPoznamkaDolni;
        private AvPanel avPanelProTab;
        private AvPanel avPanelProObrazek;
        private AvPanel avPanelParametryDolni;
        private AvPanel avPanelParametryHorni;
        private AvPanel avPanelPoznamkaHorni;
        private System.ComponentModel.IContainer components;
        private AvLabel avLabel8;
        private AvLabel avLabel9;
        private AvLabel avLabel10;
        private ZamerPanel zamerPanel1;
        private ParametrPavel parametrPavel1;
        private TabPage tabZakladniInformace;
        private TabPage tabUcastnik;
        private UcastnikPanel ucastnikPanel1;
        private TabPage tabIdentifikace;
        private ProjektPanel projektPanel1;
        private ZakladniInfoPanel zakladniInfoPanel1;
        private TabPage tabIndikatory;
        private IndikatorPanel indikatorPanel1;
        /// <summary>
        /// Its background image is loaded in the agenda constructor; the designer only sets colours
        /// and display options.
        /// </summary>
        private AnalogClock analogClock1;
        private AvGroupBox avGroupBox1;
        private AvLabel avLabel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private PoznamkaPanel poznamkaPanel;
        private TabPage tabInvest;
        private TabPage tabNeinvest;
        /// <summary>
        /// investPanel and neinvestPanel are two instances of one panel type, told apart by
        /// IsInvest. The designer sets IsInvest to true on both, and the agenda constructor then
        /// sets it to false on neinvestPanel.
        /// </summary>
        private GridBilancePanel investPanel;
        private AvPanel avPanel2;
        private AvGroupBox avGroupBox2;
        private AvLabel avLabel1;
        private GridBilancePanel neinvestPanel;
        private AvPanel avPanel3;
        private AvGroupBox avGroupBox3;
        private AvLabel avLabel2;
        private TabPage tabSouctovaBilance;
        private AvGroupBox avGroupBox4;
        private AvLabel avLabel3;
        /// <summary>
        /// Summed-balance grid; the constructor hands it to objDataZalozek.bilance, and showing
        /// tabSouctovaBilance makes objDataZalozek recompute it.
        /// </summary>
        private GridBilanceSoucetDisp gridBilanceSoucetDisp1;
        #endregion

        #region variables
        /// <summary>
        /// Set only in Nacti, for rows whose kodTypProjektu is EA8 or EP8, and never cleared. While
        /// it is true, CheckControl always fails and closing the form skips the save prompt.
        /// </summary>
        private bool nejdeUkladatJeEA8;
        /// <summary>
        /// True while an explicit open is in progress: the OPEN menu command, or a caller using the
        /// setter. It puts OtevriSoubor into import mode and stops frmEDS_Enter from opening a file
        /// on its own.
        /// </summary>
        private bool otvitaniSouboruPovoleno;
        /// <summary>
        /// Write-only: callers can set the flag, but nothing outside reads it back.
        /// </summary>
        public bool OtvitaniSouboruPovoleno
        {
            set { otvitaniSouboruPovoleno = value; }
        }
        /// <summary>
        /// Shared state handed to every panel's Init: the project and participant IDs, the
        /// DataFormu store and the balance grids. Panels reach one another's data through this one
        /// object.
        /// </summary>
        cSynchroDataFormu objDataZalozek = new cSynchroDataFormu();

        /// <summary>
        /// Form-wide dirty flag, only ever raised by efp_OnZmeneno and only lowered after a
        /// successful saveForm.
        /// </summary>
        bool _zmeneno;
        /// <summary>
        /// The ten panels that take part in validation, change tracking and copying. The list order
        /// decides which failing panel's tab CheckControl shows.
        /// </summary>
        List<EDSFormPanel> _panely;
        #endregion

        /// <summary>
        /// Agenda constructor; the order matters. The bilance object must know its grids before the
        /// panels' Init calls, and every panel must exist before its change event is subscribed.
        /// </summary>
        public frmEDS(AgendaIsprofinBase Agenda)
            : base(Agenda)
        {
            InitializeComponent();

            // Outside form mode the save button gets extra menu items. In form mode the shared
            // object takes caMain's DataFormu and the first page is removed.
            if (!CYVETOAplication.Instance.BezimJakoFormular())
                  doplnitMultifunkcniTlacitko();
            else
            {
                 objDataZalozek.DataFormu = caMain.DataFormu;
                vyhoditPrvniZalozku();
            }
            
            // Identifiers other than the five listed leave pictureBox1 without an image set here.
            switch (CYVETOAplication.Instance.ApplicationIdentifier)
            {
                case CYVETOAplication.ApplicationIdentifierEnum.EDS:
                case CYVETOAplication.ApplicationIdentifierEnum.EDSTest:
                case CYVETOAplication.ApplicationIdentifierEnum.EDSForm:
                    pictureBox1.Image = CYVETO.CYVETOFramework.IcoManager.LoadBitmapFromResource("Images", @"EDS\EDS_lista.jpg");
                    break;
                case CYVETOAplication.ApplicationIdentifierEnum.SMVS:
                case CYVETOAplication.ApplicationIdentifierEnum.SMVSTest:
                    pictureBox1.Image = CYVETO.CYVETOFramework.IcoManager.LoadBitmapFromResource("Images", @"EDS\SMVS_lista.jpg");
                    break;
            }
            analogClock1.BackgroundImage=CYVETO.CYVETOFramework.IcoManager.LoadBitmapFromResource("Images", @"EDS\Pod_hodiny.jpg");

            // Placeholder IDs until Nacti fills them from the selected row; in add mode Nacti
            // returns before replacing them.
            objDataZalozek.eProjektID = new DBGuid();
            objDataZalozek.eProjektUcastnikID = new DBGuid();
            // Overrides the designer value of true, so this second balance panel works as the
            // non-investment one.
            neinvestPanel.IsInvest = false;
            // Skipped when running without a database; nactiZalozku's catch-all branch then reads
            // the lookups before loading.
            if (!AvTrace.BezimBezDatabaze)
            {
                ReadLookups();
            }
            // Wired before the Init calls below, so panels initialised with objDataZalozek can
            // already reach the balance grids.
            objDataZalozek.bilance.InvestPanel = investPanel;
            objDataZalozek.bilance.NeinvestPanel = neinvestPanel;
            objDataZalozek.bilance.gridBilanceSoucet = gridBilanceSoucetDisp1;
            objDataZalozek.FrmNaKteremLezim = this;
            investPanel.Init(objDataZalozek);
            investPanel.AktualniRok = caMain.Rok;
            neinvestPanel.Init(objDataZalozek);
            // Both balance panels start on the same year, taken from caMain.Rok through
            // investPanel.
            neinvestPanel.AktualniRok = investPanel.AktualniRok;
            projektPanel1.Init(objDataZalozek);
            ucastnikPanel1.FrmNaKteremLezim = this;
            ucastnikPanel1.Init(objDataZalozek);
            zamerPanel1.Init(objDataZalozek);
            poznamkaPanel.Init(objDataZalozek);
            harmonogramPanel1.Init(objDataZalozek);
            parametrPavel1.Init(objDataZalozek);
            indikatorPanel1.Init(objDataZalozek);

            // zakladniInfoPanel1 is listed even though it gets no Init call; Nacti fills it
            // through DataDoFormulare.
            _panely = new List<EDSFormPanel>();
            _panely.Add(poznamkaPanel);
            _panely.Add(harmonogramPanel1);
            _panely.Add(indikatorPanel1);
            _panely.Add(parametrPavel1);
            _panely.Add(zamerPanel1);
            _panely.Add(ucastnikPanel1);
            _panely.Add(projektPanel1);
            _panely.Add(zakladniInfoPanel1);
            _panely.Add(investPanel);
            _panely.Add(neinvestPanel);

            // A change reported by any panel reaches efp_OnZmeneno, which can only set _zmeneno.
            foreach (var panel in _panely)
            {
                panel.OnZmeneno += new EDSFormPanel.MeniSe(efp_OnZmeneno); 
            }
        }

        /// <summary>
        /// Used in form mode. Removes the tabZakladniInformace page, hides the lower panel and
        /// gives its height to the upper one: with heights 400 and 60, the upper panel becomes 460
        /// tall. It then opens tabIdentifikace and highlights that panel's required fields.
        /// </summary>
        private void vyhoditPrvniZalozku()
        {
            avTab.Controls.Remove(tabZakladniInformace);
            btnUloz.ItemUlozAPridej.Visible = false;
            DolniPanel.Visible = false;
            HorniPanel.Size=new Size(HorniPanel.Size.Width, HorniPanel.Size.Height + DolniPanel.Size.Height);
            avTab.SelectTab(tabIdentifikace);
            ZvyrazniPovinne(projektPanel1);
        }

        /// <summary>
        /// Repurposes two save-button items as save-without-closing and copy. Each call adds
        /// another Click handler; the constructor calls it once.
        /// </summary>
        private void doplnitMultifunkcniTlacitko()
        {
          btnUloz.ItemUlozAPridej.Visible = false;
        btnUloz.ItemUlozitASchvalit.Visible = true;
        btnUloz.ItemUlozitASchvalit.Enabled = true;
        btnUloz.ItemUlozitASchvalit.Text = "Uložit bez uzavření";
        this.btnUloz.ItemUlozitASchvalit.Click += new EventHandler(ItemUlozNezavirej_Click);
          btnUloz.ItemVyparuj.Visible = true;
          btnUloz.ItemVyparuj.Enabled = true;
          btnUloz.ItemVyparuj.Text = "Kopírovat";
          this.btnUloz.ItemVyparuj.Click += new EventHandler(ItemKopiruj_Click);
        }

        /// <summary>
        /// A false report never clears the flag, so one changed panel keeps the form dirty until a
        /// save succeeds.
        /// </summary>
        void efp_OnZmeneno(bool zmeneno)
        {
            _zmeneno |= zmeneno;
        }

        /// <summary>
        /// Asks about saving only when saving is allowed, the project is not locked and something
        /// changed. Answering No lets the form close unsaved. Answering Yes followed by a failed
        /// SaveForm cancels the close.
        /// </summary>
        internal void frmEDS_ClosingForm(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!nejdeUkladatJeEA8 && !ProjektZamcen)
            {
                if (_zmeneno)
            {
                // Shows tabIdentifikace before the question; if that page was not already showing,
                // avTab_Selected loads it.
                avTab.SelectTab(tabIdentifikace);
                    if (AvMessageBox.Show("Uložit data formuláře?", "Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        if (!SaveForm())
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        #region konstruktor
        /// <summary>
        /// Builds the controls only. None of the panel wiring done by the agenda constructor
        /// happens, so _panely stays unset.
        /// </summary>
        public frmEDS()
        {
            InitializeComponent();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the designer's components before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Designer layout. Pages are added to avTab in display order, with tabZakladniInformace
        /// first. The Selecting, Selected, ClosingForm, Paint and Enter handlers of this class are
        /// hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEDS));
            this.avTab = new CYVETO.WinControls.Basic.AvTabControl();
            this.tabZakladniInformace = new System.Windows.Forms.TabPage();
            this.zakladniInfoPanel1 = new CYVETO.EDS.Akce.ZakladniInfoPanel();
            this.tabIdentifikace = new System.Windows.Forms.TabPage();
            this.projektPanel1 = new CYVETO.EDS.Akce.ProjektPanel();
            this.tabUcastnik = new System.Windows.Forms.TabPage();
            this.ucastnikPanel1 = new CYVETO.EDS.Akce.UcastnikPanel();
            this.tabHarmonogram = new System.Windows.Forms.TabPage();
            this.avPanelHarmoDolni = new CYVETO.WinControls.Basic.AvPanel();
            this.harmonogramPanel1 = new CYVETO.EDS.Akce.HarmonogramPanel();
            this.avPanelHarmoHorni = new CYVETO.WinControls.Basic.AvPanel();
            this.avGroupBox8 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel8 = new CYVETO.WinControls.Basic.AvLabel();
            this.tabZamer = new System.Windows.Forms.TabPage();
            this.avPanelZamerDolni = new CYVETO.WinControls.Basic.AvPanel();
            this.zamerPanel1 = new CYVETO.EDS.Akce.ZamerPanel();
            this.avPanelZamerHorni = new CYVETO.WinControls.Basic.AvPanel();
            this.avGroupBox7 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel9 = new CYVETO.WinControls.Basic.AvLabel();
            this.tabIndikatory = new System.Windows.Forms.TabPage();
            this.indikatorPanel1 = new CYVETO.EDS.Akce.IndikatorPanel();
            this.avGroupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel4 = new CYVETO.WinControls.Basic.AvLabel();
            this.tabParametry = new System.Windows.Forms.TabPage();
            this.avPanelParametryDolni = new CYVETO.WinControls.Basic.AvPanel();
            this.parametrPavel1 = new CYVETO.EDS.Akce.ParametrPavel();
            this.avPanelParametryHorni = new CYVETO.WinControls.Basic.AvPanel();
            this.avGroupBox9 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel10 = new CYVETO.WinControls.Basic.AvLabel();
            this.tabInvest = new System.Windows.Forms.TabPage();
            this.investPanel = new CYVETO.EDS.Akce.GridBilancePanel();
            this.avPanel2 = new CYVETO.WinControls.Basic.AvPanel();
            this.avGroupBox2 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel1 = new CYVETO.WinControls.Basic.AvLabel();
            this.tabNeinvest = new System.Windows.Forms.TabPage();
            this.neinvestPanel = new CYVETO.EDS.Akce.GridBilancePanel();
            this.avPanel3 = new CYVETO.WinControls.Basic.AvPanel();
            this.avGroupBox3 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel2 = new CYVETO.WinControls.Basic.AvLabel();
            this.tabSouctovaBilance = new System.Windows.Forms.TabPage();
            this.gridBilanceSoucetDisp1 = new CYVETO.EDS.Akce.GridBilanceSoucetDisp();
            this.avGroupBox4 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avLabel3 = new CYVETO.WinControls.Basic.AvLabel();
            this.tabPoznamky = new System.Windows.Forms.TabPage();
            this.avPanelPoznamkaHorni = new CYVETO.WinControls.Basic.AvPanel();
            this.avGroupBox11 = new CYVETO.WinControls.Basic.AvGroupBox();
            this.avPanelPoznamkaDolni = new CYVETO.WinControls.Basic.AvPanel();
            this.poznamkaPanel = new CYVETO.EDS.Akce.PoznamkaPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.avPanelProObrazek = new CYVETO.WinControls.Basic.AvPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.analogClock1 = new CYVETO.WinControls.Basic.AnalogClock();
            this.avPanelProTab = new CYVETO.WinControls.Basic.AvPanel();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.avTab.SuspendLayout();
            this.tabZakladniInformace.SuspendLayout();
            this.tabIdentifikace.SuspendLayout();
            this.tabUcastnik.SuspendLayout();
            this.tabHarmonogram.SuspendLayout();
            this.avPanelHarmoDolni.SuspendLayout();
            this.avPanelHarmoHorni.SuspendLayout();
            this.avGroupBox8.SuspendLayout();
            this.tabZamer.SuspendLayout();
            this.avPanelZamerDolni.SuspendLayout();
            this.avPanelZamerHorni.SuspendLayout();
            this.avGroupBox7.SuspendLayout();
            this.tabIndikatory.SuspendLayout();
            this.avGroupBox1.SuspendLayout();
            this.tabParametry.SuspendLayout();
            this.avPanelParametryDolni.SuspendLayout();
            this.avPanelParametryHorni.SuspendLayout();
            this.avGroupBox9.SuspendLayout();
            this.tabInvest.SuspendLayout();
            this.avPanel2.SuspendLayout();
            this.avGroupBox2.SuspendLayout();
            this.tabNeinvest.SuspendLayout();
            this.avPanel3.SuspendLayout();
            this.avGroupBox3.SuspendLayout();
            this.tabSouctovaBilance.SuspendLayout();
            this.avGroupBox4.SuspendLayout();
            this.tabPoznamky.SuspendLayout();
            this.avPanelPoznamkaHorni.SuspendLayout();
            this.avPanelPoznamkaDolni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.avPanelProObrazek.SuspendLayout();
            this.avPanelProTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            resources.ApplyResources(this.btnUloz, "btnUloz");
            // 
            // btnZrus
            // 
            resources.ApplyResources(this.btnZrus, "btnZrus");
            // 
            // DolniPanel
            // 
            resources.ApplyResources(this.DolniPanel, "DolniPanel");
            // 
            // HorniPanel
            // 
            resources.ApplyResources(this.HorniPanel, "HorniPanel");
            this.HorniPanel.BackColor = System.Drawing.Color.Transparent;
            this.HorniPanel.Controls.Add(this.avPanelProTab);
            this.HorniPanel.Controls.Add(this.avPanelProObrazek);
            // 
            // avTab
            // 
            this.avTab.Controls.Add(this.tabZakladniInformace);
            this.avTab.Controls.Add(this.tabIdentifikace);
            this.avTab.Controls.Add(this.tabUcastnik);
            this.avTab.Controls.Add(this.tabHarmonogram);
            this.avTab.Controls.Add(this.tabZamer);
            this.avTab.Controls.Add(this.tabIndikatory);
            this.avTab.Controls.Add(this.tabParametry);
            this.avTab.Controls.Add(this.tabInvest);
            this.avTab.Controls.Add(this.tabNeinvest);
            this.avTab.Controls.Add(this.tabSouctovaBilance);
            this.avTab.Controls.Add(this.tabPoznamky);
            resources.ApplyResources(this.avTab, "avTab");
            this.avTab.Name = "avTab";
            this.avTab.SelectedIndex = 0;
            this.avTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.avTab_Selecting);
            this.avTab.Selected += new System.Windows.Forms.TabControlEventHandler(this.avTab_Selected);
            // 
            // tabZakladniInformace
            // 
            resources.ApplyResources(this.tabZakladniInformace, "tabZakladniInformace");
            this.tabZakladniInformace.BackColor = System.Drawing.Color.Transparent;
            this.tabZakladniInformace.Controls.Add(this.zakladniInfoPanel1);
            this.tabZakladniInformace.Name = "tabZakladniInformace";
            this.tabZakladniInformace.UseVisualStyleBackColor = true;
            // 
            // zakladniInfoPanel1
            // 
            this.zakladniInfoPanel1.DalsiWhere = null;
            resources.ApplyResources(this.zakladniInfoPanel1, "zakladniInfoPanel1");
            this.zakladniInfoPanel1.MenuAgendy = null;
            this.zakladniInfoPanel1.ModAddParams = false;
            this.zakladniInfoPanel1.Name = "zakladniInfoPanel1";
            this.zakladniInfoPanel1.PictureBoxProNevyplneny = null;
            this.zakladniInfoPanel1.ReadingLookUp = false;
            this.zakladniInfoPanel1.VsechnyVyrazy = false;
            // 
            // tabIdentifikace
            // 
            resources.ApplyResources(this.tabIdentifikace, "tabIdentifikace");
            this.tabIdentifikace.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tabIdentifikace.Controls.Add(this.projektPanel1);
            this.tabIdentifikace.Name = "tabIdentifikace";
            this.tabIdentifikace.UseVisualStyleBackColor = true;
            // 
            // projektPanel1
            // 
            this.projektPanel1.DalsiWhere = null;
            resources.ApplyResources(this.projektPanel1, "projektPanel1");
            this.projektPanel1.MenuAgendy = null;
            this.projektPanel1.ModAddParams = false;
            this.projektPanel1.Name = "projektPanel1";
            this.projektPanel1.PictureBoxProNevyplneny = null;
            this.projektPanel1.ReadingLookUp = false;
            this.projektPanel1.VsechnyVyrazy = false;
            // 
            // tabUcastnik
            // 
            resources.ApplyResources(this.tabUcastnik, "tabUcastnik");
            this.tabUcastnik.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.tabUcastnik.Controls.Add(this.ucastnikPanel1);
            this.tabUcastnik.Name = "tabUcastnik";
            this.tabUcastnik.UseVisualStyleBackColor = true;
            // 
            // ucastnikPanel1
            // 
            this.ucastnikPanel1.DalsiWhere = null;
            resources.ApplyResources(this.ucastnikPanel1, "ucastnikPanel1");
            this.ucastnikPanel1.MenuAgendy = null;
            this.ucastnikPanel1.ModAddParams = false;
            this.ucastnikPanel1.Name = "ucastnikPanel1";
            this.ucastnikPanel1.PictureBoxProNevyplneny = null;
            this.ucastnikPanel1.ReadingLookUp = false;
            this.ucastnikPanel1.VsechnyVyrazy = false;
            this.ucastnikPanel1.Load += new System.EventHandler(this.ucastnikPanel1_Load);
            // 
            // tabHarmonogram
            // 
            resources.ApplyResources(this.tabHarmonogram, "tabHarmonogram");
            this.tabHarmonogram.BackColor = System.Drawing.Color.OldLace;
            this.tabHarmonogram.Controls.Add(this.avPanelHarmoDolni);
            this.tabHarmonogram.Controls.Add(this.avPanelHarmoHorni);
            this.tabHarmonogram.Name = "tabHarmonogram";
            this.tabHarmonogram.UseVisualStyleBackColor = true;
            // 
            // avPanelHarmoDolni
            // 
            this.avPanelHarmoDolni.Controls.Add(this.harmonogramPanel1);
            resources.ApplyResources(this.avPanelHarmoDolni, "avPanelHarmoDolni");
            this.avPanelHarmoDolni.Name = "avPanelHarmoDolni";
            // 
            // harmonogramPanel1
            // 
            this.harmonogramPanel1.DalsiWhere = null;
            resources.ApplyResources(this.harmonogramPanel1, "harmonogramPanel1");
            this.harmonogramPanel1.MenuAgendy = null;
            this.harmonogramPanel1.ModAddParams = false;
            this.harmonogramPanel1.Name = "harmonogramPanel1";
            this.harmonogramPanel1.PictureBoxProNevyplneny = null;
            this.harmonogramPanel1.ReadingLookUp = false;
            this.harmonogramPanel1.VsechnyVyrazy = false;
            // 
            // avPanelHarmoHorni
            // 
            this.avPanelHarmoHorni.Controls.Add(this.avGroupBox8);
            resources.ApplyResources(this.avPanelHarmoHorni, "avPanelHarmoHorni");
            this.avPanelHarmoHorni.Name = "avPanelHarmoHorni";
            // 
            // avGroupBox8
            // 
            resources.ApplyResources(this.avGroupBox8, "avGroupBox8");
            this.avGroupBox8.Controls.Add(this.avLabel8);
            this.avGroupBox8.Name = "avGroupBox8";
            this.avGroupBox8.TabStop = false;
            // 
            // avLabel8
            // 
            resources.ApplyResources(this.avLabel8, "avLabel8");
            this.avLabel8.Name = "avLabel8";
            this.avLabel8.Click += new System.EventHandler(this.avLabel8_Click);
            // 
            // tabZamer
            // 
            resources.ApplyResources(this.tabZamer, "tabZamer");
            this.tabZamer.BackColor = System.Drawing.Color.Linen;
            this.tabZamer.Controls.Add(this.avPanelZamerDolni);
            this.tabZamer.Controls.Add(this.avPanelZamerHorni);
            this.tabZamer.Name = "tabZamer";
            this.tabZamer.UseVisualStyleBackColor = true;
            // 
            // avPanelZamerDolni
            // 
            resources.ApplyResources(this.avPanelZamerDolni, "avPanelZamerDolni");
            this.avPanelZamerDolni.Controls.Add(this.zamerPanel1);
            this.avPanelZamerDolni.Name = "avPanelZamerDolni";
            // 
            // zamerPanel1
            // 
            this.zamerPanel1.DalsiWhere = null;
            resources.ApplyResources(this.zamerPanel1, "zamerPanel1");
            this.zamerPanel1.MenuAgendy = null;
            this.zamerPanel1.ModAddParams = false;
            this.zamerPanel1.Name = "zamerPanel1";
            this.zamerPanel1.PictureBoxProNevyplneny = null;
            this.zamerPanel1.ReadingLookUp = false;
            this.zamerPanel1.VsechnyVyrazy = false;
            // 
            // avPanelZamerHorni
            // 
            this.avPanelZamerHorni.Controls.Add(this.avGroupBox7);
            resources.ApplyResources(this.avPanelZamerHorni, "avPanelZamerHorni");
            this.avPanelZamerHorni.Name = "avPanelZamerHorni";
            // 
            // avGroupBox7
            // 
            resources.ApplyResources(this.avGroupBox7, "avGroupBox7");
            this.avGroupBox7.Controls.Add(this.avLabel9);
            this.avGroupBox7.Name = "avGroupBox7";
            this.avGroupBox7.TabStop = false;
            // 
            // avLabel9
            // 
            resources.ApplyResources(this.avLabel9, "avLabel9");
            this.avLabel9.Name = "avLabel9";
            // 
            // tabIndikatory
            // 
            this.tabIndikatory.Controls.Add(this.indikatorPanel1);
            this.tabIndikatory.Controls.Add(this.avGroupBox1);
            resources.ApplyResources(this.tabIndikatory, "tabIndikatory");
            this.tabIndikatory.Name = "tabIndikatory";
            this.tabIndikatory.UseVisualStyleBackColor = true;
            // 
            // indikatorPanel1
            // 
            this.indikatorPanel1.DalsiWhere = null;
            resources.ApplyResources(this.indikatorPanel1, "indikatorPanel1");
            this.indikatorPanel1.MenuAgendy = null;
            this.indikatorPanel1.ModAddParams = false;
            this.indikatorPanel1.Name = "indikatorPanel1";
            this.indikatorPanel1.PictureBoxProNevyplneny = null;
            this.indikatorPanel1.ReadingLookUp = false;
            this.indikatorPanel1.VsechnyVyrazy = false;
            // 
            // avGroupBox1
            // 
            resources.ApplyResources(this.avGroupBox1, "avGroupBox1");
            this.avGroupBox1.Controls.Add(this.avLabel4);
            this.avGroupBox1.Name = "avGroupBox1";
            this.avGroupBox1.TabStop = false;
            // 
            // avLabel4
            // 
            resources.ApplyResources(this.avLabel4, "avLabel4");
            this.avLabel4.Name = "avLabel4";
            // 
            // tabParametry
            // 
            resources.ApplyResources(this.tabParametry, "tabParametry");
            this.tabParametry.BackColor = System.Drawing.Color.AntiqueWhite;
            this.tabParametry.Controls.Add(this.avPanelParametryDolni);
            this.tabParametry.Controls.Add(this.avPanelParametryHorni);
            this.tabParametry.Name = "tabParametry";
            this.tabParametry.UseVisualStyleBackColor = true;
            // 
            // avPanelParametryDolni
            // 
            this.avPanelParametryDolni.Controls.Add(this.parametrPavel1);
            resources.ApplyResources(this.avPanelParametryDolni, "avPanelParametryDolni");
            this.avPanelParametryDolni.Name = "avPanelParametryDolni";
            // 
            // parametrPavel1
            // 
            this.parametrPavel1.DalsiWhere = null;
            resources.ApplyResources(this.parametrPavel1, "parametrPavel1");
            this.parametrPavel1.MenuAgendy = null;
            this.parametrPavel1.ModAddParams = false;
            this.parametrPavel1.Name = "parametrPavel1";
            this.parametrPavel1.PictureBoxProNevyplneny = null;
            this.parametrPavel1.ReadingLookUp = false;
            this.parametrPavel1.VsechnyVyrazy = false;
            // 
            // avPanelParametryHorni
            // 
            this.avPanelParametryHorni.Controls.Add(this.avGroupBox9);
            resources.ApplyResources(this.avPanelParametryHorni, "avPanelParametryHorni");
            this.avPanelParametryHorni.Name = "avPanelParametryHorni";
            // 
            // avGroupBox9
            // 
            resources.ApplyResources(this.avGroupBox9, "avGroupBox9");
            this.avGroupBox9.Controls.Add(this.avLabel10);
            this.avGroupBox9.Name = "avGroupBox9";
            this.avGroupBox9.TabStop = false;
            // 
            // avLabel10
            // 
            resources.ApplyResources(this.avLabel10, "avLabel10");
            this.avLabel10.Name = "avLabel10";
            // 
            // tabInvest
            // 
            this.tabInvest.Controls.Add(this.investPanel);
            this.tabInvest.Controls.Add(this.avPanel2);
            resources.ApplyResources(this.tabInvest, "tabInvest");
            this.tabInvest.Name = "tabInvest";
            this.tabInvest.UseVisualStyleBackColor = true;
            // 
            // investPanel
            // 
            this.investPanel.DalsiWhere = null;
            resources.ApplyResources(this.investPanel, "investPanel");
            this.investPanel.IsInvest = true;
            this.investPanel.MenuAgendy = null;
            this.investPanel.ModAddParams = false;
            this.investPanel.Name = "investPanel";
            this.investPanel.PictureBoxProNevyplneny = null;
            this.investPanel.ReadingLookUp = false;
            this.investPanel.ReadOnly = false;
            this.investPanel.VsechnyVyrazy = false;
            // 
            // avPanel2
            // 
            this.avPanel2.Controls.Add(this.avGroupBox2);
            resources.ApplyResources(this.avPanel2, "avPanel2");
            this.avPanel2.Name = "avPanel2";
            // 
            // avGroupBox2
            // 
            resources.ApplyResources(this.avGroupBox2, "avGroupBox2");
            this.avGroupBox2.Controls.Add(this.avLabel1);
            this.avGroupBox2.Name = "avGroupBox2";
            this.avGroupBox2.TabStop = false;
            // 
            // avLabel1
            // 
            resources.ApplyResources(this.avLabel1, "avLabel1");
            this.avLabel1.Name = "avLabel1";
            // 
            // tabNeinvest
            // 
            this.tabNeinvest.Controls.Add(this.neinvestPanel);
            this.tabNeinvest.Controls.Add(this.avPanel3);
            resources.ApplyResources(this.tabNeinvest, "tabNeinvest");
            this.tabNeinvest.Name = "tabNeinvest";
            this.tabNeinvest.UseVisualStyleBackColor = true;
            // 
            // neinvestPanel
            // 
            this.neinvestPanel.DalsiWhere = null;
            resources.ApplyResources(this.neinvestPanel, "neinvestPanel");
            this.neinvestPanel.IsInvest = true;
            this.neinvestPanel.MenuAgendy = null;
            this.neinvestPanel.ModAddParams = false;
            this.neinvestPanel.Name = "neinvestPanel";
            this.neinvestPanel.PictureBoxProNevyplneny = null;
            this.neinvestPanel.ReadingLookUp = false;
            this.neinvestPanel.ReadOnly = false;
            this.neinvestPanel.VsechnyVyrazy = false;
            // 
            // avPanel3
            // 
            this.avPanel3.Controls.Add(this.avGroupBox3);
            resources.ApplyResources(this.avPanel3, "avPanel3");
            this.avPanel3.Name = "avPanel3";
            // 
            // avGroupBox3
            // 
            resources.ApplyResources(this.avGroupBox3, "avGroupBox3");
            this.avGroupBox3.Controls.Add(this.avLabel2);
            this.avGroupBox3.Name = "avGroupBox3";
            this.avGroupBox3.TabStop = false;
            // 
            // avLabel2
            // 
            resources.ApplyResources(this.avLabel2, "avLabel2");
            this.avLabel2.Name = "avLabel2";
            // 
            // tabSouctovaBilance
            // 
            this.tabSouctovaBilance.Controls.Add(this.gridBilanceSoucetDisp1);
            this.tabSouctovaBilance.Controls.Add(this.avGroupBox4);
            resources.ApplyResources(this.tabSouctovaBilance, "tabSouctovaBilance");
            this.tabSouctovaBilance.Name = "tabSouctovaBilance";
            this.tabSouctovaBilance.UseVisualStyleBackColor = true;
            // 
            // gridBilanceSoucetDisp1
            // 
            resources.ApplyResources(this.gridBilanceSoucetDisp1, "gridBilanceSoucetDisp1");
            this.gridBilanceSoucetDisp1.CheckBoxColumns = null;
            this.gridBilanceSoucetDisp1.ColumnPanelRowHeight = -1;
            this.gridBilanceSoucetDisp1.CurrentRowNumber = -1;
            this.gridBilanceSoucetDisp1.EventHandled = false;
            this.gridBilanceSoucetDisp1.GuidProPravo = null;
            this.gridBilanceSoucetDisp1.GuidProText = null;
            this.gridBilanceSoucetDisp1.InvisibleColumns = null;
            this.gridBilanceSoucetDisp1.IsMultiSelect = true;
            this.gridBilanceSoucetDisp1.ItemForDoubleClick = null;
            this.gridBilanceSoucetDisp1.LockChanges = false;
            this.gridBilanceSoucetDisp1.LongDateTimeColumns = null;
            this.gridBilanceSoucetDisp1.Name = "gridBilanceSoucetDisp1";
            this.gridBilanceSoucetDisp1.OsetrovatKeyDownVAgende = false;
            this.gridBilanceSoucetDisp1.PamatovatVyberPoSort = false;
            this.gridBilanceSoucetDisp1.ShowFilterPanel = true;
            this.gridBilanceSoucetDisp1.SqlPanelText = "";
            this.gridBilanceSoucetDisp1.StatusBarVisible = false;
            // 
            // avGroupBox4
            // 
            resources.ApplyResources(this.avGroupBox4, "avGroupBox4");
            this.avGroupBox4.Controls.Add(this.avLabel3);
            this.avGroupBox4.Name = "avGroupBox4";
            this.avGroupBox4.TabStop = false;
            // 
            // avLabel3
            // 
            resources.ApplyResources(this.avLabel3, "avLabel3");
            this.avLabel3.Name = "avLabel3";
            // 
            // tabPoznamky
            // 
            resources.ApplyResources(this.tabPoznamky, "tabPoznamky");
            this.tabPoznamky.BackColor = System.Drawing.Color.Linen;
            this.tabPoznamky.Controls.Add(this.avPanelPoznamkaHorni);
            this.tabPoznamky.Controls.Add(this.avPanelPoznamkaDolni);
            this.tabPoznamky.Name = "tabPoznamky";
            this.tabPoznamky.UseVisualStyleBackColor = true;
            // 
            // avPanelPoznamkaHorni
            // 
            resources.ApplyResources(this.avPanelPoznamkaHorni, "avPanelPoznamkaHorni");
            this.avPanelPoznamkaHorni.Controls.Add(this.avGroupBox11);
            this.avPanelPoznamkaHorni.Name = "avPanelPoznamkaHorni";
            // 
            // avGroupBox11
            // 
            resources.ApplyResources(this.avGroupBox11, "avGroupBox11");
            this.avGroupBox11.Name = "avGroupBox11";
            this.avGroupBox11.TabStop = false;
            // 
            // avPanelPoznamkaDolni
            // 
            resources.ApplyResources(this.avPanelPoznamkaDolni, "avPanelPoznamkaDolni");
            this.avPanelPoznamkaDolni.Controls.Add(this.poznamkaPanel);
            this.avPanelPoznamkaDolni.Name = "avPanelPoznamkaDolni";
            // 
            // poznamkaPanel
            // 
            this.poznamkaPanel.DalsiWhere = null;
            resources.ApplyResources(this.poznamkaPanel, "poznamkaPanel");
            this.poznamkaPanel.MenuAgendy = null;
            this.poznamkaPanel.ModAddParams = false;
            this.poznamkaPanel.Name = "poznamkaPanel";
            this.poznamkaPanel.PictureBoxProNevyplneny = null;
            this.poznamkaPanel.ReadingLookUp = false;
            this.poznamkaPanel.VsechnyVyrazy = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // avPanelProObrazek
            // 
            this.avPanelProObrazek.Controls.Add(this.label2);
            this.avPanelProObrazek.Controls.Add(this.label1);
            this.avPanelProObrazek.Controls.Add(this.analogClock1);
            this.avPanelProObrazek.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.avPanelProObrazek, "avPanelProObrazek");
            this.avPanelProObrazek.Name = "avPanelProObrazek";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // analogClock1
            // 
            this.analogClock1.AktualizovatMinutovkuPoVterine = false;
            resources.ApplyResources(this.analogClock1, "analogClock1");
            this.analogClock1.BackColor = System.Drawing.Color.DimGray;
            this.analogClock1.BarvaHodinDo = System.Drawing.Color.Black;
            this.analogClock1.BarvaHodinOd = System.Drawing.Color.Black;
            this.analogClock1.Cursor = System.Windows.Forms.Cursors.Default;
            this.analogClock1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.analogClock1.Name = "analogClock1";
            this.analogClock1.Outline = false;
            this.analogClock1.PovolitGradient = false;
            this.analogClock1.ShowSeconds = false;
            this.analogClock1.SmerGradientu = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            // 
            // avPanelProTab
            // 
            resources.ApplyResources(this.avPanelProTab, "avPanelProTab");
            this.avPanelProTab.BackColor = System.Drawing.Color.DarkRed;
            this.avPanelProTab.Controls.Add(this.avTab);
            this.avPanelProTab.Name = "avPanelProTab";
            // 
            // frmEDS
            // 
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            resources.ApplyResources(this, "$this");
            this.Name = "frmEDS";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ClosingForm += new System.ComponentModel.CancelEventHandler(this.frmEDS_ClosingForm);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmEDS_Paint);
            this.Enter += new System.EventHandler(this.frmEDS_Enter);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.avTab.ResumeLayout(false);
            this.tabZakladniInformace.ResumeLayout(false);
            this.tabIdentifikace.ResumeLayout(false);
            this.tabUcastnik.ResumeLayout(false);
            this.tabHarmonogram.ResumeLayout(false);
            this.avPanelHarmoDolni.ResumeLayout(false);
            this.avPanelHarmoHorni.ResumeLayout(false);
            this.avGroupBox8.ResumeLayout(false);
            this.tabZamer.ResumeLayout(false);
            this.avPanelZamerDolni.ResumeLayout(false);
            this.avPanelZamerHorni.ResumeLayout(false);
            this.avGroupBox7.ResumeLayout(false);
            this.tabIndikatory.ResumeLayout(false);
            this.avGroupBox1.ResumeLayout(false);
            this.tabParametry.ResumeLayout(false);
            this.avPanelParametryDolni.ResumeLayout(false);
            this.avPanelParametryHorni.ResumeLayout(false);
            this.avGroupBox9.ResumeLayout(false);
            this.tabInvest.ResumeLayout(false);
            this.avPanel2.ResumeLayout(false);
            this.avGroupBox2.ResumeLayout(false);
            this.tabNeinvest.ResumeLayout(false);
            this.avPanel3.ResumeLayout(false);
            this.avGroupBox3.ResumeLayout(false);
            this.tabSouctovaBilance.ResumeLayout(false);
            this.avGroupBox4.ResumeLayout(false);
            this.tabPoznamky.ResumeLayout(false);
            this.avPanelPoznamkaHorni.ResumeLayout(false);
            this.avPanelPoznamkaDolni.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.avPanelProObrazek.ResumeLayout(false);
            this.avPanelProObrazek.PerformLayout();
            this.avPanelProTab.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Rewrites the parent window caption to NadpisNadForm on every repaint, so a caption
        /// changed elsewhere is restored at the next paint.
        /// </summary>
        private void frmEDS_Paint(object sender, PaintEventArgs e)
        {
            if (this.ParentForm.Text != null)
            {
                this.ParentForm.Text = NadpisNadForm;
            }
        }

        /// <summary>
        /// Passes the project type straight to projektPanel1.
        /// </summary>
        public void NastavTypProjektu(string typProjektu)
        {
            projektPanel1.NastavTypProjektu(typProjektu);
        }

         /// <summary>
         /// Validates only panels flagged Zmeneno, each through the base CheckControl and its own
         /// ValidujHodnoty. On the first failure it shows that panel's tab and stops. On success it
         /// returns to the tab that was selected on entry.
         /// </summary>
         public override bool CheckControl()
        {
            bool bOk;
            TabPage tbp = avTab.SelectedTab;
            bOk = true;
            bool bOkPre;

            // An EA8/EP8 project fails at once, but the panel loop still runs, so panel errors are
            // shown as well.
            if (nejdeUkladatJeEA8)
            {
                bOk = false;
                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Akce je ve stavu Ex8, nelze již editovat",
                                "Chyba při ukládání",
                                CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK,
                                CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Exclamation);
            }
            foreach (var panel in _panely)
            {
                if (panel.Zmeneno)
                {
                    bOkPre = CheckControl(panel, this);
                    // Non-short-circuit &=, so ValidujHodnoty runs even when CheckControl already
                    // failed, and both sets of messages appear.
                    bOkPre &= panel.ValidujHodnoty();
                    bOk &= bOkPre;
                    if (!bOkPre)
                    {
                        // Panels nested in an AvPanel need the grandparent. harmonogramPanel1 sits
                        // in avPanelHarmoDolni, whose parent is tabHarmonogram; investPanel sits
                        // directly on tabInvest.
                        if (!(panel.Parent is TabPage))
                        {
                            avTab.SelectTab((TabPage)panel.Parent.Parent);
                            break;
                        }
                        else
                        {
                            avTab.SelectTab((TabPage)panel.Parent);
                            break;
                        }
                    }
                }
            }
            // On failure the failing panel's tab stays selected, so the user lands on the error.
            if (bOk)
            {
                avTab.SelectTab(tbp);
            }
            return bOk;
        }

        #region SaveForm
        /// <summary>
        /// Wraps saveForm with two extras: a duplicate check for data imported from a file, and a
        /// recovery run when saveForm throws SnahaZmenitHodnotuException. Returns false when the
        /// user declines to overwrite or when saveForm fails.
        /// </summary>
        protected override bool SaveForm()
        {
            bool bSave = false;
            DataTable pt;
            // Pokud byl formulář importován ze souboru, 
            // tak je bráno jako vždy nový projekt a proto se provádí následující kontrola
           if (objDataZalozek.DataFormu.ImportovanoZeSouboru)
            {
               // Looks up the imported project's ID in the database. A row found means the import
               // would overwrite an existing project, and the question that follows defaults to
               // No.
               pt = CYVETODataCommunication.GetDataTableFromDataStore
                ("_eProjekt", Session.Current.ID, null, 
                String.Format("HL.id='{0}'", objDataZalozek.DataFormu.eProjektID).ToString(), null, null);
               if (pt != null && pt.Rows.Count > 0)
               {
                   if (AvMessageBox.Show(String.Format("V databázi již tento projekt existuje.\n\r\n\rČíslo EDS: {0}\n\rČíslo žádosti: {1}\n\rNázev: {2}\n\r\n\rPřejete si ho přepsat?",
                                                        pt.Rows[0]["cisloEDS"].ToString(),
                                                        pt.Rows[0]["cisloZadosti"].ToString(),
                                                        pt.Rows[0]["nazev"].ToString())
                           , "Varování", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                   {
                       // Declining returns false without saving. The import flag stays set, so the
                       // next save asks again.
                       return bSave;
                   }
               }
            }
                try
                {
                    bSave= saveForm();
                    if (bSave)
                    {
                        // After a successful save the data no longer counts as imported, so later
                        // saves skip the duplicate question.
                        objDataZalozek.DataFormu.ImportovanoZeSouboru = false;
                    }
                }
                catch (SnahaZmenitHodnotuException)
                {
                    // Recovery, first step: saves with OpravIdeckaPoChybeKoporovani set and the
                    // target switched to XML. It then switches the target to Prochazim, marks
                    // every panel changed and saves again so every panel's data is sent. bSave is
                    // set true afterwards, whatever the two calls returned.
                    objDataZalozek.DataFormu.OpravIdeckaPoChybeKoporovani = true;
                    objDataZalozek.DataFormu.KamUkladamData = KamSDatyEnum.XML;
                    saveForm();
                    objDataZalozek.DataFormu.KamUkladamData = KamSDatyEnum.Prochazim;

                    foreach (var panel in _panely)
                    {
                        panel.NastavZmeneno(true);
                    }
                    saveForm();

                    AvMessageBox.Show("Byly zjištěny problémy s daty formuláře. Byl učiněn pokus o opravu dat.\n\r" +
                                      "Byla opravena i data ve souboru.\n\r" +
                                      "Opravený soubor pošlete autorovi. " +
                                      "Budou-li se data příště načítat z neopraveného formuláře, nebude možné již data opravit.",
                                      "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bSave = true;
                }


            
            return bSave;
        }

        /// <summary>
        /// Does the actual save: validates, gathers each panel's data, checks that project and
        /// participant go together, writes through UlozData and reloads panels as the target
        /// requires. A wait window stays up for the whole run and is closed in the finally block,
        /// also on the early returns.
        /// </summary>
        private bool saveForm()
        {
            bool save = false; 
            string idKurzora = CekaciOkno.NahodOkno("Probíhá ukládání dat.");
            
            try
            {
                // CheckControl shows its own messages and tab, so a failure here just returns
                // false.
                if (!CheckControl())
                {
                    save = false;
                }
                else
                {
                    try
                {
                // In form mode these two panels are always marked changed, so their objects are
                // collected on every save.
                if (CYVETOAplication.Instance.BezimJakoFormular())
                {
                    projektPanel1.NastavZmeneno(true);
                    ucastnikPanel1.NastavZmeneno(true);
                }
                        // Any of these may come back null, as the checks below allow; null entries
                        // are passed to UlozData as they are.
                        cProjekt objProjekt = projektPanel1.VratBusiness<cProjekt>();
                        cProjektUcastnik objUcastnik = ucastnikPanel1.VratBusiness<cProjektUcastnik>();
                        DataTable dtHarmonogram = harmonogramPanel1.VratBusiness<DataTable>();
                        DataTable dtParametry = parametrPavel1.VratBusiness<DataTable>();
                        DataTable dtIndikatory = indikatorPanel1.VratBusiness<DataTable>();
                        DataTable dtZamer = zamerPanel1.VratBusiness<DataTable>();
                        DataTable dtInvest = investPanel.VratBusiness<DataTable>();
                        DataTable dtNeinvest = neinvestPanel.VratBusiness<DataTable>();
                        DataTable dtPoznamka = poznamkaPanel.VratBusiness<DataTable>();
                    // When the project panel gives nothing, the project is loaded by ID so
                    // NastavMinMaxRok has a project to read years from. It stays null only if
                    // ClientLoad returns null or another type.
                    if (objProjekt == null)
                    {
                        objProjekt = new cProjekt(Session.Current.ID);
                        objProjekt = objProjekt.ClientLoad(objDataZalozek.eProjektID.ToString()) as cProjekt;
                    }
                    // The true/false argument matches each panel's kind. The resulting MinRok and
                    // MaxRok of both panels go to UlozData.
                    investPanel.NastavMinMaxRok(objProjekt, true);
                    neinvestPanel.NastavMinMaxRok(objProjekt, false);


                // All nine pieces being null means no panel had anything to save.
                if (objProjekt == null && objUcastnik==null && dtHarmonogram == null && dtParametry == null &&
                    dtIndikatory == null && dtZamer == null && dtInvest == null && dtNeinvest == null && dtPoznamka == null)
                {
                    AvMessageBox.Show("Nebyly změněny žádné hodnoty na formuláři.", "Info", MessageBoxButtons.OK,
                                      MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    // A participant without a project must already point at a project; otherwise
                    // the user is sent to tabIdentifikace.
                    if (objProjekt == null && objUcastnik != null)
                    {
                        if (objUcastnik.EProjekt_id.IsNull)
                        {
                            AvMessageBox.Show("Je třeba vyplnit údaje na záložce Identifikační údaje.", "Varování",
                                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.avTab.SelectTab("tabIdentifikace");
                            return false;
                        }
                    }
                    // A project needs either a stored participant link or a participant object
                    // from the panel; otherwise the user is sent to tabUcastnik.
                    if (objProjekt != null)
                    {
                        if (objProjekt.EProjektUcastnik_id_noFK.IsNull && objUcastnik == null)
                        {
                            AvMessageBox.Show("Je třeba vyplnit údaje na záložce Účastník.", "Varování",
                                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.avTab.SelectTab("tabUcastnik");
                            return false;
                        }
                    }

                    // ZkontrolujBilanci blocks saving until one of the balance pages is loaded,
                    // because loading them in nactiZalozku clears the flag.
                    if (objDataZalozek.ZkontrolujBilanci)
                    {
                        AvMessageBox.Show("Je třeba zkontrolovat účelový znak na záložce Finanční bilance.", "Varování",
                                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.avTab.SelectTab(7);
                        return false;
                    }

                    
                        // UlozData returns the project ID the data was stored under. That ID
                        // becomes the form's current ID for the refresh below, later saves and
                        // status queries.
                        objDataZalozek.eProjektID = objDataZalozek.DataFormu.UlozData(objProjekt, objUcastnik, dtInvest, dtNeinvest, investPanel.MinRok, investPanel.MaxRok,
                                                                            neinvestPanel.MinRok, neinvestPanel.MaxRok, dtHarmonogram, dtParametry, dtZamer,
                                                                            dtIndikatory, dtPoznamka);
                        if (ObjektProRefresh != null)
                        {
                            // Refreshes the grid row for the stored ID when a refresh target has
                            // been set.
                            ObjektProRefresh.RefreshRow(objDataZalozek.eProjektID.ToString(), false);
                        }
                    // Cleared only after UlozData returns, so a thrown exception leaves every flag
                    // set for another try.
                    foreach (var panel in _panely)
                    {
                        panel.NastavZmeneno(false);
                    }
                    // After saving a copy, every panel, the balance panels included, is reset and
                    // reloaded from the new project. The copy flag is then cleared so the next
                    // save is an ordinary one.
                    if (objDataZalozek.DataFormu.UlozaKopiruj)
                    {
                        ucastnikPanel1.ResetNacteno();
                        projektPanel1.ResetNacteno();
                        zamerPanel1.ResetNacteno();
                        indikatorPanel1.ResetNacteno();
                        harmonogramPanel1.ResetNacteno();
                        parametrPavel1.ResetNacteno();
                        investPanel.ResetNacteno();
                        neinvestPanel.ResetNacteno();
                        poznamkaPanel.ResetNacteno();
                        objDataZalozek.DataFormu.UlozaKopiruj = false;
                        nactiZalozku("vse");
                    }
                    // po uložení do databáze drží formulář uložený projekt (i s typem, se kterým byl uložen), jeho záměr
                    // a záložky s řádky jeho uložené řádky (Harmonogram i systémové, které přidalo uložení nového projektu):
                    // další uložení je pošle zpět jako uložené
                    else if (objDataZalozek.DataFormu.KamUkladamData == KamSDatyEnum.Databaze)
                    {
                        // ucastnikPanel1 and the two balance panels are not reset here; the
                        // balances reload through objDataZalozek instead.
                        projektPanel1.ResetNacteno();
                        projektPanel1.Nacti();
                        zamerPanel1.ResetNacteno();
                        zamerPanel1.Nacti();
                        harmonogramPanel1.ResetNacteno();
                        harmonogramPanel1.Nacti();
                        parametrPavel1.ResetNacteno();
                        parametrPavel1.Nacti();
                        indikatorPanel1.ResetNacteno();
                        indikatorPanel1.Nacti();
                        poznamkaPanel.ResetNacteno();
                        poznamkaPanel.Nacti();
                        objDataZalozek.ResetNacteno();
                        objDataZalozek.NactiBilance();
                    }
                    // Clearing the dirty flag here stops the closing question for data just saved.
                    _zmeneno = false;
                    save = true;
                    objDataZalozek.DataFormu.ImportovanoZeSouboru = false;
                    }
                }
                catch (NeprihlasenoException)
                {
                    throw;
                }
                catch (SnahaZmenitHodnotuException)
                {
                    // Passed on unchanged; SaveForm catches this exception and runs its recovery
                    // saves.
                    throw;
                }
                catch (SqlException ex)
                {
                    // A violation of the CK_isp_eProjektUcastnik$IC constraint gets its own
                    // message; other SQL errors go to OsetriVyjimkuPriSave. Exceptions of other
                    // types leave the method once the wait window has closed.
                    if (ex.Message.Contains("CK_isp_eProjektUcastnik$IC"))
                    {
                        AvMessageBox.Show("IČ je nesprávně vyplněno");
                    }
                    else
                        this.OsetriVyjimkuPriSave(ex);
                    save = false;
                }
                }
            }
            finally
            {
                CekaciOkno.ShodOkno(idKurzora);
            }
            return save;
        }
        #endregion
        #region Nacti
        /// <summary>
        /// Fills the form from the selected grid row, or prepares add mode when the row is null.
        /// Sets the caption, the shared IDs, Kapitola_id with its year and DotacniTitul_id. It also
        /// detects a lock held on the project and blocks saving for EA8 and EP8 projects.
        /// </summary>
        public override void Nacti(DataRow dr)
        {
            string sDefault = "";
            // In form mode, or when caMain.Rok equals RokLimitky, KapitolaRok starts as
            // caMain.Rok. For an existing row it is replaced below by caMain.KapitolaRok of the
            // row's Kapitola_id.
            if (CYVETOAplication.Instance.BezimJakoFormular() ||
                caMain.Rok==caMain.RokLimitky 
                )
            {
                objDataZalozek.DataFormu.KapitolaRok = caMain.Rok;
            }
            // Reset before each load, so a lock from a previously shown row does not carry over.
            this.ProjektZamcen = false;
            zakladniInfoPanel1.DataDoFormulare(dr);
            // pokud je mód přidání, tak se vraceji následující hodnoty
            if (dr == null)
            {
                // Add mode stops here; the IDs and the Kapitola data keep whatever values they
                // already had.
                this.avTab.SelectTab("tabIdentifikace");
                return;
            }

            // JeZamceno returns text that is appended to the caption. The project counts as locked
            // when that text is non-empty and does not start with ~~, so an empty string or one
            // starting with ~~ leaves it unlocked.
            sDefault = cZamek.JeZamceno(dr["ID"].ToString());
            // The caption is cisloEDS, a space, nazev, then the lock text.
            NadpisNadForm = dr["cisloEDS"].ToString() + " " + dr["nazev"].ToString() + sDefault;
            if (this.ParentForm.Text != null)
            {
                this.ParentForm.Text = NadpisNadForm;
            }
            // Data se nacitaji do formulare jen pokud se nejedna o pridani
            objDataZalozek.eProjektID = new DBGuid(dr["ID"].ToString());
            // Both IDs come from the row, so panels loaded afterwards read this project and its
            // participant.
            objDataZalozek.eProjektUcastnikID = new DBGuid(dr["eProjektUcastnik_id_noFK"].ToString());

            if (!sDefault.StartsWith("~~") && sDefault.Length > 0)
            {
                this.ProjektZamcen = true;
            }

            objDataZalozek.Kapitola_id = dr["kodyka_ID"].ToString();
            objDataZalozek.DataFormu.KapitolaRok = caMain.KapitolaRok(objDataZalozek.Kapitola_id);
            objDataZalozek.DotacniTitul_id = dr["eKodyFunkceStatu1u_ID"].ToString();
            // True only when seskupeni is exactly the text 1.
            objDataZalozek.IsPravniForma_usc = (dr["seskupeni"].ToString() == "1");

            // Only the exact codes EA8 and EP8 disable the save button. The flag is never cleared,
            // so the form stays unsavable until it is closed.
            if (String.Compare(dr["kodTypProjektu"].ToString(), "EA8") == 0 ||
                String.Compare(dr["kodTypProjektu"].ToString(), "EP8") == 0)
            {
                btnUloz.Enabled = false;
                nejdeUkladatJeEA8 = true;
            }

        }

        /// <summary>
        /// Both panels are flagged while the base class reads lookups and unflagged afterwards.
        /// </summary>
        public override void ReadLookups()
        {
            projektPanel1.ReadingLookUp = true;
            ucastnikPanel1.ReadingLookUp = true;

            base.ReadLookups();

            projektPanel1.ReadingLookUp = false;
            ucastnikPanel1.ReadingLookUp = false;

        }

        #endregion

        /// <summary>
        /// Loads the newly shown page by its name; skipped while OdstranSiObjektyVolano is set.
        /// </summary>
        private void avTab_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage != null && !OdstranSiObjektyVolano)
            {
                nactiZalozku(e.TabPage.Name);
            }
        }

        /// <summary>
        /// Loads one page's panel by page name. Any name not listed, such as "vse" or "Vse", loads
        /// every panel, while tabZakladniInformace loads nothing. Exceptions are reported through
        /// CYVETOErrors.UserErrors and not rethrown, so callers carry on after a failed load.
        /// </summary>
        private void nactiZalozku(string jmeno)
        {
            try
            {
                switch (jmeno)
                {
                    case "tabIdentifikace":
                        projektPanel1.Nacti();
                        break;
                    case "tabUcastnik":
                        ucastnikPanel1.Nacti();
                        break;
                    case "tabZamer":
                        zamerPanel1.Nacti();
                        break;
                    case "tabIndikatory":
                        indikatorPanel1.Nacti();
                        break;
                    case "tabHarmonogram":
                        harmonogramPanel1.Nacti();
                        break;
                    case "tabParametry":
                        parametrPavel1.Nacti();
                        break;
                    case "tabInvest":
                    case "tabNeinvest":
                        // Both balance pages share one load through objDataZalozek. Loading clears
                        // ZkontrolujBilanci, which saveForm checks.
                        objDataZalozek.NactiBilance();
                        objDataZalozek.ZkontrolujBilanci = false;
                        break;
                    case "tabPoznamky":
                        poznamkaPanel.Nacti();
                        break;
                    case "tabSouctovaBilance":
                        // Recomputed by objDataZalozek every time this page is shown.
                        objDataZalozek.PrepocitejSouctovouBilanci();
                        break;
                    case "tabZakladniInformace":

                        break;
                    default:
                        // Without a database the constructor skipped ReadLookups, so the lookups
                        // are read here before the full load.
                        if (AvTrace.BezimBezDatabaze)
                        {
                            ReadLookups();
                        }
                        projektPanel1.Nacti();
                        ucastnikPanel1.Nacti();
                        zamerPanel1.Nacti();
                        indikatorPanel1.Nacti();
                        harmonogramPanel1.Nacti();
                        parametrPavel1.Nacti();
                        objDataZalozek.NactiBilance();
                        poznamkaPanel.Nacti();
                        break;
                }
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        private void frmEDS_Enter(object sender, EventArgs e)
        {
            // během Otevřít/Nový se soubor už otevírá (Mono hlásí vstup do formuláře, když se po otevření
            // souboru povolí záložky); formulář otevírá soubor při vstupu jen dokud žádný otevřený nemá (vstup
            // z bočních tlačítek by jinak soubor otevíral znovu a úpravy zahodil), další soubor otevře Otevřít/Nový
            if (!otvitaniSouboruPovoleno && !(CYVETOAplication.Instance.BezimJakoFormular() && objDataZalozek.DataFormu.DsProjektu != null))
                OtevriSoubor();
        }

        /// <summary>
        /// Funkce pro otevření souboru s daty projektu, pokud funkce vrátí false je třeba zakázat záložky
        /// </summary>
        /// <returns></returns>
        private bool OtevriSoubor()
        {
            // Returns true when nothing was attempted. Outside form mode and without an explicit
            // open, the method only applies nastavFormProCerpani.
            bool otevreno = true;
            string sou = "";
            string souPrac = "";
            string sou2Argument = "";
            
            if (!CYVETOAplication.Instance.BezimJakoFormular() && otvitaniSouboruPovoleno)
            {
                // An explicit open outside form mode counts as an import, which makes SaveForm
                // check the database for the same project before saving.
                objDataZalozek.DataFormu.ImportovanoZeSouboru = true;
            }

            if (CYVETOAplication.Instance.BezimJakoFormular() || otvitaniSouboruPovoleno)
            {
                try
                {
                    if (otvitaniSouboruPovoleno)
                    {
                        // The current file names are kept aside and cleared, and the target is set
                        // to XML, so OtevriSouborProjektu starts without them. They are put back
                        // if the open fails.
                        sou = objDataZalozek.DataFormu.SouborMatriceDT;  
                        souPrac = objDataZalozek.DataFormu.SouborPracovni;
                        sou2Argument = objDataZalozek.DataFormu.Soubor2Argument;
                        objDataZalozek.DataFormu.SouborMatriceDT = null;
                        objDataZalozek.DataFormu.SouborPracovni = null;
                        objDataZalozek.DataFormu.Soubor2Argument = null;
                        objDataZalozek.DataFormu.KamUkladamData = KamSDatyEnum.XML;
                    }
                    otevreno = objDataZalozek.DataFormu.OtevriSouborProjektu();
                    if (otevreno)
                    {
                        // On success the extra save items are hidden, the tabs enabled, the panels
                        // and objDataZalozek reset, the lock cleared and every page reloaded.
                        btnUloz.ItemUlozAPridej.Visible = false;
                        btnUloz.ItemUlozitASchvalit.Visible = false;
                        btnUloz.ItemVyparuj.Visible = false;
                        avTab.Enabled = true;
                        projektPanel1.ResetNacteno();
                        ucastnikPanel1.ResetNacteno();
                        zamerPanel1.ResetNacteno();
                        indikatorPanel1.ResetNacteno();
                        harmonogramPanel1.ResetNacteno();
                        parametrPavel1.ResetNacteno();
                        objDataZalozek.ResetNacteno();
                        poznamkaPanel.ResetNacteno();
                        ProjektZamcen = false;
                        nactiZalozku("vse");
                        // With an explicit open every panel is marked changed, so the next save
                        // writes all of the imported data.
                        if (otvitaniSouboruPovoleno)
                        {
                            foreach (var panel in _panely)
                            {
                                panel.NastavZmeneno(true);
                            }

                            avTab.SelectTab("tabIdentifikace");
                        }
                    }
                    else
                    {
                        // A failed open with no file name left disables the tabs and tells the
                        // user a file is needed, worded by application identifier. Otherwise the
                        // names kept aside are restored.
                        if (string.IsNullOrEmpty(objDataZalozek.DataFormu.SouborMatriceDT))
                        {
                            avTab.Enabled = false;
                            switch (CYVETOAplication.Instance.ApplicationIdentifier)
                            {
                                case CYVETOAplication.ApplicationIdentifierEnum.EDS:
                                case CYVETOAplication.ApplicationIdentifierEnum.EDSTest:
                                case CYVETOAplication.ApplicationIdentifierEnum.EDSForm:
                                    AvMessageBox.Show("Je potřeba otevřít soubor obsahující data dotačního titulu nebo dotace.");
                                    break;
                                case CYVETOAplication.ApplicationIdentifierEnum.SMVS:
                                case CYVETOAplication.ApplicationIdentifierEnum.SMVSTest:
                                    AvMessageBox.Show("Je potřeba otevřít soubor obsahující data výdajového titulu nebo majetku.");
                                    break;
                               
                            }
                        }
                        else
                        {
                            objDataZalozek.DataFormu.SouborMatriceDT = sou;
                            objDataZalozek.DataFormu.SouborPracovni = souPrac;
                            objDataZalozek.DataFormu.Soubor2Argument = sou2Argument;
                        }
                    }
                }
                finally
                {
                    // Target after an explicit open: XML in form mode, Prochazim otherwise. This
                    // also happens when the open throws.
                    if (otvitaniSouboruPovoleno)
                    {
                        if (CYVETOAplication.Instance.BezimJakoFormular())
                        {
                            objDataZalozek.DataFormu.KamUkladamData = KamSDatyEnum.XML;
                        }
                        else
                        {
                            objDataZalozek.DataFormu.KamUkladamData = KamSDatyEnum.Prochazim;
                        }
                    }
                }
            }
            // Runs on every call, whether or not a file was opened.
            nastavFormProCerpani();
            return otevreno;
        }
        /// <summary>
        /// upraví form pro projekty ve stavu čerpani
        /// </summary>
        private void nastavFormProCerpani()
        {
            // For a project in the JeToCerpani state every panel except the GridBilancePanel ones
            // is disabled, leaving only the two balance panels editable, and six menu commands are
            // turned off. UdalostMenu's finally block sets GET_EC, GET_STAV and TESTSPOJENI from
            // the same flag, so they stay off.
            if (objDataZalozek.DataFormu.JeToCerpani)
            {
                foreach (EDSFormPanel panel in _panely)
                {
                    if (!(panel is GridBilancePanel))
                    {
                        panel.Enabled = false;
                    }
                }
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "GET_EC", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "GET_STAV", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "TESTSPOJENI", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "SAVEAS", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "CHECK", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "COPY", false);
            }
        }

        /// <summary>
        /// Save-without-closing: after a successful save every panel is reset and all pages are
        /// reloaded, so the open form shows the stored data.
        /// </summary>
        private void ItemUlozNezavirej_Click(object sender, System.EventArgs e)
        {
            if (SaveForm())
            {
                ucastnikPanel1.ResetNacteno();
                projektPanel1.ResetNacteno();
                zamerPanel1.ResetNacteno();
                indikatorPanel1.ResetNacteno();
                harmonogramPanel1.ResetNacteno();
                parametrPavel1.ResetNacteno();
                investPanel.ResetNacteno();
                neinvestPanel.ResetNacteno();
                poznamkaPanel.ResetNacteno();
                nactiZalozku("vse");
            }
        }


        //funkce pro krok SAVEAS
        private void ItemKopiruj_Click(object sender, System.EventArgs e)
        {
            // Copies the loaded project and makes plain save the button's default again.
            string nazev=kopiruj();
            btnUloz.DefaultMenuItem = btnUloz.ItemUloz;
            AvMessageBox.Show("Data projektu " + nazev + " byla zkopírována do nového projektu.\n\r" +
                              "Podle nastaveného Typu Projektu může být nový projekt uložen na portál.",
                              "Info",
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Warning);
        }
        /// <summary>
        /// metoda pro funkci SAVEAS nastavuje příznak pro udalost SaveForm, že se nemají spočítat startovací čísla 
        /// </summary>
        /// <returns></returns>
        private string kopiruj()
        {
            // UlozaKopiruj tells saveForm to reset and reload all panels after the next save. All
            // pages are loaded first, so every panel holds data before its IDs change.
            objDataZalozek.DataFormu.UlozaKopiruj = true;
            nactiZalozku("vse");
            string nazev=projektPanel1.ResetProKopirovani();
            // Amounts in both balance panels are zeroed for the copy.
            investPanel.vynulujCastky();
            neinvestPanel.vynulujCastky();
            // New GUIDs for project and participant are set on DataFormu.
            // objDataZalozek.eProjektID follows when the next save returns the stored ID.
            objDataZalozek.DataFormu.eProjektID = (DBGuid)Guid.NewGuid();
            objDataZalozek.DataFormu.eProjektUcastnikID = (DBGuid)Guid.NewGuid();
            // Every panel is marked changed and added and is moved to the new project ID, so the
            // next save writes the whole project as a new one.
            foreach (var panel in _panely)
            {
                panel.NastavZmeneno(true);
                panel.SetAdded();
                panel.zmenitID(objDataZalozek.DataFormu.eProjektID);
            }
            return nazev;
        }

        private void ItemNahled_Click(object sender, System.EventArgs e)
        {
            throw new OnlyMessageBoxException("Funkce je ve výstavbě, bude součástí druhé etapy");
        }

        private void ItemExportDat_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Handles menu commands by name; unknown names do nothing. Four items are disabled while a
        /// command runs. Any exception is shown through CYVETOError.UserErrors instead of
        /// propagating, and the finally block restores the items.
        /// </summary>
        public void UdalostMenu(string udalost)
        {
            try
            {
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "GET_EC", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "GET_STAV", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "PRINTLOCAL", false);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "TESTSPOJENI", false);
                // Lets the menu repaint with the items disabled before a long action runs. The
                // finally block re-enables them even when the action throws; for a project in
                // drawing (čerpání) the send, status and connection-test items stay disabled.
                Utils.AvApplicationDoEvents();
                string eds;
                switch (udalost)
                {
                    case "SAVE":
                        // The outcome is not checked here; SaveForm and saveForm show their own
                        // messages.
                        SaveForm();
                        break;
                    case "COPY":
                        // In form mode with unsaved changes the user is asked first: Yes with a
                        // failed save stops the copy, and No copies without saving. Outside form
                        // mode no question is asked.
                        if ( _zmeneno 
                            && CYVETOAplication.Instance.BezimJakoFormular() 
                            && AvMessageBox.Show("Uložit kopírovaný formulář?", "Otázka", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                            && !SaveForm())
                        {
                            break;
                        }
                        // CompareTo returns a value greater than -1 when the expiry is now or
                        // later. Copying is allowed up to and including the expiry moment; a
                        // project with no expiry (not opened from a file) can always be copied.
                        if (objDataZalozek.DataFormu.DatumExpirace.ToDateTime(DateTime.MaxValue).CompareTo(DateTime.Now) > -1)
                        {
                            objDataZalozek.DataFormu.Soubor2Argument = null;
                            eds = "";
                            objDataZalozek.DataFormu.SouborPracovni = eds;
                            objDataZalozek.DataFormu.Soubor2Argument = null;
                            kopiruj();
                            AvMessageBox.Show("Data projektu byla zkopírována.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            AvMessageBox.Show("Platnost tohoto dotačního titulu byla ukončena.\n\rProjekt nelze kopírovat.", "Info",
                                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        break;
                    case "OPEN":
                        // The flag is raised only around this call, which puts OtevriSoubor into
                        // import mode.
                        otvitaniSouboruPovoleno = true;
                        OtevriSoubor();
                        otvitaniSouboruPovoleno = false;
                        break;
                    case "GET_EC":
                        ulozitNaWeb();
                        break;
                    case "GET_STAV":
                        DejStav();
                        break;
                    case "TESTSPOJENI":
                        testSpojeni();
                        break;
                    case "CHECK":
                        kontrolaVyplneni();
                        break;
                    case "PRINTLOCAL":
                        zobrazReport();
                        break;
                    case "OAPP":
                        new AboutBox().ShowDialog();
                        break;
                    case "HELPIK":
                        // nápověda agendy (CYVETOHelpFile agendy EDS) jako F1 v hlavním okně
                        CYVETO.Client.MainMdiContainer.hlavniOknoAplikace.UkazHelp();
                        break;
                }
            }
            catch (Exception ex)
            {
                CYVETOError.UserErrors(ex);
            }
            finally
            {
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "GET_EC", !objDataZalozek.DataFormu.JeToCerpani);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "GET_STAV", !objDataZalozek.DataFormu.JeToCerpani);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "PRINTLOCAL", true);
                iAgenda.AvMenu.SetEnableOnMenuItem(iAgenda.ID, "TESTSPOJENI", !objDataZalozek.DataFormu.JeToCerpani);
                Utils.AvApplicationDoEvents();
            }
        }

        private void zobrazReport()
        {
            //metoda zobrazReport naplní datatable všech záložek daty z panelů-záložek formuláře
            // (záložky, které uživatel ještě neotevřel, se načtou, jako před kopírováním)
            nactiZalozku("vse");
            ZobrazReport zr = new ZobrazReport();
            zr.naplnProjektUcastnik(projektPanel1, ucastnikPanel1);
            harmonogramPanel1.NaplnReportTable(zr.VratDataTable(2));
            indikatorPanel1.NaplnReportTable(zr.VratDataTable(5));
            parametrPavel1.NaplnReportTable(zr.VratDataTable(1));
            zamerPanel1.NaplnReportTable(zr.VratDataTable(6));
            poznamkaPanel.NaplnReportTable(zr.VratDataTable(4));
            // Both balance panels write into the same report table, number 3.
            investPanel.NaplnReportTable(zr.VratDataTable(3));
            neinvestPanel.NaplnReportTable(zr.VratDataTable(3));
            zr.Zobraz();
        }

        private void testSpojeni()
        {
            // Shows the text that DataFormu.TestSpojeni returns.
            AvMessageBox.Show(objDataZalozek.DataFormu.TestSpojeni(), "Test spojení");
        }

        private void DejStav()
        {
            // Queries the state for the current project ID, which was set by Nacti or by the last
            // save.
            AvMessageBox.Show(objDataZalozek.DataFormu.DejStav(objDataZalozek.eProjektID.ToString()), "Zjištění stavu");
        }

        /// <summary>
        /// Metoda ulozitNaWeb provede kontrolu a vyplnění datasetu za účelem ho uložit na centrální databázi
        /// </summary>
        private void ulozitNaWeb()
        {
            if (kontrolaVyplneni())
            {
                // Save to the central database first; if that save fails, nothing more is done.
                // Then the project panel is reloaded to pick up values changed by that save, and
                // the project is saved again to the original target so both copies match. The
                // finally block restores the original target even if the central save fails.
                KamSDatyEnum kamPredtim = objDataZalozek.DataFormu.KamUkladamData;
                objDataZalozek.DataFormu.KamUkladamData = KamSDatyEnum.CentralniDatabaze;
                // Every panel is marked changed, so the central save collects every tab and not
                // just the edited ones.
                foreach (var panel in _panely)
                {
                    panel.NastavZmeneno(true);
                }
                try
                {
                    if (!SaveForm())
                        return;
                    // do databáze programu uložila projekt už služba: panely načtou projekt a jeho účastníka, jak jsou v ní uloženy
                    if (kamPredtim == KamSDatyEnum.Databaze)
                    {
                        objDataZalozek.DataFormu.KamUkladamData = kamPredtim;
                        objDataZalozek.eProjektUcastnikID = objDataZalozek.DataFormu.Nacti<cProjekt>().EProjektUcastnik_id_noFK;
                        ucastnikPanel1.Nacti(objDataZalozek.eProjektUcastnikID);
                    }
                    projektPanel1.ResetNacteno();
                    projektPanel1.Nacti();
                    objDataZalozek.DataFormu.KamUkladamData = kamPredtim;
                    SaveForm();
                    AvMessageBox.Show(String.Format("Data uložena v centrální databázi"), "Odeslat na MF");
                }
                catch (NeprihlasenoException) { }
                catch (System.ServiceModel.EndpointNotFoundException)
                {
                    AvMessageBox.Show("Chyby komunikace, server neodpovídá.");
                }
                finally
                {
                        objDataZalozek.DataFormu.KamUkladamData = kamPredtim;
                }
            }
        }
        /// <summary>
        /// metoda provede kontrolu vyplnění datasetu za účelem odeslání na MF nebo centální databázi
        /// </summary>
        /// <param name="oznacZmeneno">true- do dalšího kontroly se vezmou všechny záložky bez ohledu na to, jestli na nich byly provedeny nějaké změny,
        /// false - do kontroly se berou jen záložky, na kterých byly provedeny změny, ostatní se ignorují</param>
        /// <returns>
        /// vrací true, prokud je vše správně
        /// false=pokud něco chybí</returns>
        private bool kontrolaVyplneni(bool oznacZmeneno = true)
        {
            // Progress marker: the catch adds its value to the exception's Source, so the Source
            // shows how far the check got.
            int i=0;
            DataTable dtKody;
            bool bOk = true;
            try
            {
                bOk = true;
                // When CheckControl fails, the method returns false without its own message box,
                // since CheckControl already reported the problem.
                bOk = CheckControl();
                if (bOk)
                {
                    i = 10;
                    // "Vse" is not a page name, so every panel is loaded.
                    nactiZalozku("Vse");
                    // By default all panels are marked changed, so VratBusiness also returns data
                    // for tabs that were never edited.
                    if (oznacZmeneno)
                    {
                        foreach (var panel in _panely)
                        {
                            panel.NastavZmeneno(true);
                        }
                    }

                    StringBuilder sChyba = new StringBuilder();
                    cProjekt objProjekt = projektPanel1.VratBusiness<cProjekt>();
                    cProjektUcastnik objUcastnik = ucastnikPanel1.VratBusiness<cProjektUcastnik>();

                        if (objProjekt == null)
                        {
                            sChyba.AppendLine("Je třeba vyplnit údaje na záložce Identifikační údaje.");
                        }
                        if (objProjekt != null)
                        {
                            if (objProjekt.EProjektUcastnik_id_noFK.IsNull && objUcastnik == null)
                            {
                                sChyba.AppendLine("Je třeba vyplnit údaje na záložce Účastník.");
                            }
                        }

                        // U EA8 není povinná bilance
                        if (string.Compare(objDataZalozek.DataFormu.PovinnostBilance, "A") == 0)
                        {
                            // The schedule, indicator and parameter checks below are nested inside
                            // this block, so they run only when PovinnostBilance is A.
                            int iPocetRadku = 0;
                            DataTable dtInvest = investPanel.VratBusiness<DataTable>();
                            // A null table is fetched again after marking the panel changed. For
                            // the investment panel only, ValidateAll also appends its errors to
                            // sChyba.
                            if (dtInvest == null)
                            {
                                investPanel.NastavZmeneno(true);
                                dtInvest = investPanel.VratBusiness<DataTable>();
                                investPanel.ValidateAll(ref sChyba);
                            }
                            i = 30;
                            DataTable dtNeinvest = neinvestPanel.VratBusiness<DataTable>();
                            if (dtNeinvest == null)
                            {
                                neinvestPanel.NastavZmeneno(true);
                                dtNeinvest = neinvestPanel.VratBusiness<DataTable>();
                            }

                            if (dtInvest != null)
                            {
                                iPocetRadku = dtInvest.Rows.Count;
                            }
                            if (dtNeinvest != null)
                            {
                                iPocetRadku += dtNeinvest.Rows.Count;
                            }

                            i = 50;
                            // Rows from both tables are counted together, so one filled table is
                            // enough to pass this step: 0 investment rows and 3 non-investment
                            // rows give 3.
                            if (iPocetRadku == 0)
                            {
                                sChyba.AppendLine("Nejsou vyplněny tabulky bilancí");
                            }
                            else
                            {
                                i = 70;
                                DataView dvInvest = new DataView(dtInvest);
                                if (dtInvest != null)
                                {
                                    dvInvest.Sort = "eKodyRadku_ID";
                                }

                                i = 80;
                                DataView dvNeinvest = new DataView(dtNeinvest);
                                if (dtNeinvest != null)
                                {
                                    dvNeinvest.Sort = "eKodyRadku_ID";
                                }

                                // Seznam aktivních kodyradku
                                dtKody = objDataZalozek.DataFormu.VratTabulkuCiselniku("PovinneKodyRadku");
                                // Each required row code from PovinneKodyRadku must appear in at
                                // least one of the two tables, matched on eKodyRadku_ID through
                                // the sorted views. A code found once in either table passes.
                                if (dtKody.Rows.Count > 0)
                                {
                                    i = 90;
                                    int pocetInvest = 0;
                                    int pocetNeinvest = 0;
                                    foreach (DataRow dr in dtKody.Rows)
                                    {
                                        i = 100;
                                        if (dtInvest != null)
                                        {
                                            DataRowView[] drvpocet = dvInvest.FindRows(dr["id"].ToString());
                                            pocetInvest = drvpocet.Length;
                                        }
                                        i = 110;
                                        if (dtNeinvest != null)
                                        {
                                            DataRowView[] drvpocet = dvNeinvest.FindRows(dr["id"].ToString());
                                            pocetNeinvest = drvpocet.Length;
                                        }
                                        if (pocetInvest + pocetNeinvest == 0)
                                        {
                                            sChyba.AppendLine(String.Format("Bilance musí obsahovat řádek {0}",
                                                dr["kodRadku"].ToString()));

                                        }
                                    }
                                }
                            }
                            i = 120;
                            // Schedule check: a null or empty table gives one message; otherwise
                            // each code from PovinneKodyHarmonogram is looked up on
                            // eKodyHarmonogram_id.
                            if (string.Compare(objDataZalozek.DataFormu.PovinnostHarmonogram, "A") == 0)
                            {
                                DataTable dtHarm = harmonogramPanel1.VratBusiness<DataTable>();
                                if (dtHarm == null)
                                {
                                    harmonogramPanel1.NastavZmeneno(true);
                                    dtHarm = harmonogramPanel1.VratBusiness<DataTable>();
                                }
                                if (dtHarm == null)
                                {
                                    sChyba.AppendLine("Není vyplněna tabulka termínů");
                                }
                                else if (dtHarm.Rows.Count == 0)
                                {
                                    sChyba.AppendLine("Není vyplněna tabulka termínů");
                                }
                                else
                                {
                                    DataView dv = new DataView(dtHarm);
                                    dv.Sort = "eKodyHarmonogram_id";
                                    // Seznam aktivních kodyradku
                                    dtKody = objDataZalozek.DataFormu.VratTabulkuCiselniku("PovinneKodyHarmonogram");
                                    if (dtKody.Rows.Count > 0)
                                    {
                                        foreach (DataRow dr in dtKody.Rows)
                                        {
                                            DataRowView[] drvpocet = dv.FindRows(dr["id"].ToString());
                                            int pocet = drvpocet.Length;

                                           if (pocet + pocet == 0)
                                            {
                                                sChyba.AppendLine(String.Format("Termíny musí obsahovat řádek {0}",
                                                    dr["kodRadku"].ToString()));

                                            }
                                        }
                                    }
                                }
                            }

                            // Indicators and parameters only need a non-empty table; their codes
                            // are not checked.
                            if (string.Compare(objDataZalozek.DataFormu.PovinnostIndikatory, "A") == 0)
                            {
                                DataTable dtInd = indikatorPanel1.VratBusiness<DataTable>();
                                if (dtInd == null)
                                {
                                    indikatorPanel1.NastavZmeneno(true);
                                    dtInd = indikatorPanel1.VratBusiness<DataTable>();
                                }
                                if (dtInd == null)
                                {
                                    sChyba.AppendLine("Není vyplněna tabulka indikátorů");
                                }
                                else if (dtInd.Rows.Count == 0)
                                {
                                    sChyba.AppendLine("Není vyplněna tabulka indikátorů");
                                }
                            }

                            if (string.Compare(objDataZalozek.DataFormu.PovinnostParametry, "A") == 0)
                            {
                                DataTable dtPar = parametrPavel1.VratBusiness<DataTable>();
                                if (dtPar == null)
                                {
                                    parametrPavel1.NastavZmeneno(true);
                                    dtPar = parametrPavel1.VratBusiness<DataTable>();
                                }
                                if (dtPar == null)
                                {
                                    sChyba.AppendLine("Není vyplněna tabulka parametrů");
                                }
                                else if (dtPar.Rows.Count == 0)
                                {
                                    sChyba.AppendLine("Není vyplněna tabulka parametrů");
                                }

                            }
                        }

                    // Valid only when no messages were collected. The box always appears, showing
                    // either the errors or the success text.
                    bOk = (sChyba.Length == 0);
                    if (bOk)
                    {
                        sChyba.AppendLine("Formulář je správně vyplněn.");
                    }

                    AvMessageBox.Show(sChyba.ToString());
                } //if CheckControl
            }
            catch (Exception ex)
            {
                // Any exception is tagged with the progress marker and rethrown, and the menu
                // handler's catch reports it.
                ex.Source = "chyba po i=" + i.ToString() + " " + ex.Source;
                throw ex;
            }
            return bOk;
        }

        /// <summary>
        /// Blocks switching to any page other than tabIdentifikace or tabZakladniInformace while
        /// KapitolaRok is 0 and DotacniTitul_id is null. Either one being set allows the switch;
        /// for example, a nonzero KapitolaRok alone lets the user move on.
        /// </summary>
        private void avTab_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (this.objDataZalozek.DataFormu.KapitolaRok == 0 && objDataZalozek.DotacniTitul_id == null &&
                String.Compare(e.TabPage.Name, "tabIdentifikace") != 0 &&
                String.Compare(e.TabPage.Name, "tabZakladniInformace") != 0)
            {
                AvMessageBox.Show("Před přepnutím na jinou záložku je potřeba vyplnit kapitolu a titul.", "Chyba");
                e.Cancel = true;
            }
        }

        private void ucastnikPanel1_Load(object sender, EventArgs e)
        {

        }

        private void avLabel8_Click(object sender, EventArgs e)
        {

        }
    }
}
