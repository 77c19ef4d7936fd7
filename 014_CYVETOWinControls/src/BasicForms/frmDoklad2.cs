/*
 * Hosts a document editor with a header control on top, an editable grid of rows below it, and a
 * sum label between them. The constructor builds the grid, its row menu and the detail pane, and
 * registers them with the frame control under a key made from the form's type name. Menu clicks go
 * through OnMenuSelect to the add, edit and delete handlers. Add and edit open a fresh instance of
 * the row control's type as a dialog, whose save buttons call back into this form. HlavaControl
 * and RadekControl must be assigned before rows are validated, edited or shown. Grid layout and
 * header height are read back when ColumnMapping runs and saved when the form closes, unless it is
 * read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.BasicForms
{
    /// <summary>
    /// 
    /// </summary>
    /// <seealso cref="frmDoklad2"/>
    public class frmDoklad2 : frmUlozAPridej, CYVETO.XAMLControls.Interfaces.IfrmDoklad2
    {
        private CYVETO.WinControls.Basic.AvPanel panelRadky;
        private CYVETO.WinControls.Basic.AvSplitter splitterHlavaRadky;
        private CYVETO.WinControls.Agendy.AvFramesSeznamDetail avFramesSeznamDetail1;
        /// <summary>
        /// Grid created in the constructor by CreateAgendaGrid. Most grid members of this form
        /// forward to it. It is set to null during teardown, so forwarding calls made after
        /// OdstranSiObjekty throw NullReferenceException.
        /// </summary>
        private CYVETO.WinControls.Prizpusobeni.ISeznamSCudlySeVsemaVlastnostma seznamSCudly;
        /// <summary>
        /// Only created at runtime, not in design mode. The constructor checks for null before
        /// wiring or registering it.
        /// </summary>
        private CYVETO.CYVETOFramework.AvSeznamMenu seznamMenu;
        /// <summary>
        /// Detail pane beside the grid. The RadekControl setter gives it the row control, and the
        /// grid uses it as its synchronization object.
        /// </summary>
        private DetailFrmDoklad detailProFRMDoklad;
        /// <summary>
        /// Filled from NavalStringProSumy on every RefreshTableSRadky.
        /// </summary>
        private CYVETO.WinControls.Basic.AvLabel lblSumy;
        private CYVETO.WinControls.Basic.AvPanel panelHlavickaMain;
        private CYVETO.WinControls.Basic.AvPanel panelHlavicka;
        private CYVETO.WinControls.Basic.AvPanel panelSumy;
        #region informuj
        /// <summary>
        /// Raised by muzuPrejitNaHlavicku before a PRIDAT, OPRAVIT or SMAZAT menu action runs.
        /// Setting Cancel blocks that action.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler PredOpustenim;
        /// <summary>
        /// Raised right after PredOpustenim passes, with null event args.
        /// </summary>
        public event System.EventHandler PoOpusteni;
        /// <summary>
        /// Raised once for each removed row. It gets the row's id string and a detached copy of the
        /// row, because the removed row itself can no longer be read.
        /// </summary>
        public event CYVETO.WinControls.Interfaces.SynchronizeDelegate PoSmazaniRadkuEvent;
        /// <summary>
        /// Raised with the DataRow as sender before it is removed. Setting Cancel keeps that row
        /// while the rest of the selection is still processed.
        /// </summary>
        public event CancelEventHandler PredSmazaniRadkuEvent;
        #endregion

        /// <summary>
        /// Chains with a null agenda, so the base form gets null.
        /// </summary>
        public frmDoklad2()
            : this(null)
        {

        }

        public void FiltrujSe(string filtr)
        {
            seznamSCudly.FiltrujSe(filtr);
        }

        public object CYVETOVratPosledniZmacknuteTlacitko
        {
            get
            {
                return avFramesSeznamDetail1.CYVETOPosledniZmacknuteTlacitko;
            }
        }

        /// <summary>
        /// The two trailing arguments of the grid call are always passed as null.
        /// </summary>
        public void SetAggregateColumns(string[] names, CYVETO.WinControls.Custom.SummaryType[] functions)
        {
            seznamSCudly.SetAggregateColumns(names, functions,null,null);
        }

        /// <summary>
        /// Switches to a header-only form. Rows and sums are hidden, and PovolitZadneRadky is set
        /// so that CheckControl accepts an empty row table. The form size and its minimum size
        /// become the header size plus the bottom panel. For example, a header 400 high plus a
        /// bottom panel 40 high gives 440.
        /// </summary>
        public void DegradujSeORadky()
        {
            panelRadky.Visible = false;
            panelSumy.Visible = false;
            this.PovolitZadneRadky = true;
            panelHlavickaMain.Dock = DockStyle.Fill;
            this.WindowState = FormWindowState.Normal;
            Size velikost = this.HlavaControl.Size;
            velikost.Height += this.DolniPanel.Size.Height;
            this.MinimumSize = velikost;
            this.Size = velikost;
        }

        /// <summary>
        /// Undoes the row and sum hiding and the zero-row allowance, docks the header at the top
        /// again and maximizes the form.
        /// </summary>
        public void ZobrazCelyFormular()
        {
            panelRadky.Visible = true;
            panelSumy.Visible = true;
            this.PovolitZadneRadky = false;
            panelHlavickaMain.Dock = DockStyle.Top;
            this.WindowState = FormWindowState.Maximized;
            // Thisform is the hosting window. It is null-checked here and, when present, maximized
            // as well.
            if (Thisform != null)
            {
                Thisform.WindowState = FormWindowState.Maximized;
            }
        }

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Stays true until the first teardown, so odstranSiObjekty releases references only once
        /// even if OdstranSiObjekty is called again.
        /// </summary>
        private bool panna = true;
        /// <summary>
        /// The order matters here. The designer controls must exist before the UID is set. The grid
        /// is created and configured before any table is bound to it. The menu is customized before
        /// it is wired and registered. The detail pane is created before the grid is pointed at it.
        /// </summary>
        public frmDoklad2(CYVETO.CYVETOFramework.PraAgenda agenda)
            : base(agenda)
        {
            InitializeComponent();
            // Key from getIDProXMLSave. A type named A.B.C gives A_B_C, so every derived form type
            // keeps its own saved layout.
            avFramesSeznamDetail1.UID = getIDProXMLSave();
            this.WindowState = FormWindowState.Maximized;
            seznamSCudly = (ISeznamSCudlySeVsemaVlastnostma)CYVETOAgendaGridGenerator.CreateAgendaGrid();
            seznamSCudly.FilterEnabled = false;
            seznamSCudly.FilterTabPageVisible = false;
            seznamSCudly.GroupingEnabled = false;
            // The menu is only built outside design mode, so in the designer the grid has no row
            // menu.
            if (NotDesignMode)
            {
                seznamMenu = new MenuProDoklady();
                // Runs before OnClick is wired and before AddToGridMenu, so overrides can change
                // the items first. It is a virtual call from the base constructor, so a derived
                // constructor body has not run yet.
                UpravMenuItems(seznamMenu);
            }

            // Both virtual hooks return null by default. Color styles and an initial table are
            // only applied when a derived form supplies a table.
            DataTable tabulkaProColorStyles = vratTabulkuProColorStyles();
            if (tabulkaProColorStyles != null)
            {
                seznamSCudly.ColorStyles = vratColorStyles();
                // The setter binds the table, tries to build the columns and already refreshes
                // once. The explicit refresh on the next line runs a second time.
                this.RadkyTable = tabulkaProColorStyles;
                this.RefreshTableSRadky();
            }

            if (seznamMenu != null)
                seznamMenu.OnClick += new AvSeznamMenu.ClickDelegate(OnMenuSelect);
            // The grid instance must be a Control for this cast to succeed.
            avFramesSeznamDetail1.AddToSeznam((Control)seznamSCudly,getIDProXMLSave());
            if (seznamMenu != null)
                avFramesSeznamDetail1.AddToGridMenu(seznamMenu, getIDProXMLSave());
            detailProFRMDoklad = new DetailFrmDoklad();
            detailProFRMDoklad.IsHidden = false;

            avFramesSeznamDetail1.AddToDetail(detailProFRMDoklad, getIDProXMLSave());
            seznamSCudly.ObjektProSynchronizaci = detailProFRMDoklad;
            // Clears the designer placeholder text before any sums are computed.
            lblSumy.Text = "";
            // Saves layout options when the form closes. odstranSiObjekty detaches this handler
            // again.
            ClosingForm += new System.ComponentModel.CancelEventHandler(predUzavrenim);
            avFramesSeznamDetail1.Visible = true;
        }

        /// <summary>
        /// The attribute is designer metadata only. The real default comes from the field
        /// initializer, which is also false.
        /// </summary>
        [DefaultValue(false)]
        public bool PovolitZadneRadky
        {
            get { return povolitZadneRadky; }
            set { povolitZadneRadky = value; }
        }

        /// <summary>
        /// Only consulted in the constructor, and only when vratTabulkuProColorStyles returns a
        /// table.
        /// </summary>
        protected virtual AvisGridStyle[] vratColorStyles()
        {
            return null;
        }
        protected virtual System.Data.DataTable vratTabulkuProColorStyles()
        {
            return null;
        }

        /// <summary>
        /// Empty hook, called once from the constructor and only outside design mode.
        /// </summary>
        public virtual void UpravMenuItems(CYVETO.CYVETOFramework.AvSeznamMenu menu)
        {
        }

        /// <summary>
        /// Disables every item of seznamMenu by its own ID, including items an override of
        /// UpravMenuItems added.
        /// </summary>
        public void SetMenuReadOnly()
        {
            for (int i = 0; i < seznamMenu.Items.Length; i++)
            {
                avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), seznamMenu.Items[i].ID, false);
            }
        }
        #region Vytvoření formátu
        /// <summary>
        /// Besides the base read-only state, disables the three row menu actions and makes the
        /// header and row controls read-only when they are set.
        /// </summary>
        public override void SetReadOnly()
        {
            base.SetReadOnly();
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "SMAZAT", false);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "OPRAVIT", false);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "PRIDAT", false);
            if (hlavaControl != null)
                hlavaControl.SetReadOnly();
            if (radekControl != null)
                radekControl.SetReadOnly();
        }

        /// <summary>
        /// The base form always becomes read-only, whatever jak is. jak only decides whether the
        /// three row actions are disabled and whether the header control is read-only. The row
        /// control is left untouched.
        /// </summary>
        public void SetReadOnlyPredbeznaObjednavka(bool jak)
        {
            base.SetReadOnly();
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "SMAZAT", !jak);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "OPRAVIT", !jak);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "PRIDAT", !jak);
            if (hlavaControl != null)
                hlavaControl.SetReadOnly(jak);
        }
        #endregion

        /// <summary>
        /// Leaves only editing of existing rows enabled.
        /// </summary>
        public void SetOpravitOnly()
        {
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "OPRAVIT", true);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "SMAZAT", false);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "PRIDAT", false);
        }

        /// <summary>
        /// Same effect as SetAllRadekButtonsReadOnly with one flag passed for all three actions.
        /// </summary>
        public void SetButtonReadOnly(bool ReadOnly)
        {
            if (ReadOnly)
            {
                avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "SMAZAT", false);
                avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "OPRAVIT", false);
                avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "PRIDAT", false);
            }
            else
            {
                avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "SMAZAT", true);
                avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "OPRAVIT", true);
                avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "PRIDAT", true);
            }
        }

        /// <summary>
        /// Each flag is inverted into the enable state, so calling this with no arguments enables
        /// all three actions.
        /// </summary>
        public void SetAllRadekButtonsReadOnly(bool readOnlySmazat = false, bool readOnlyOpravit = false, bool readOnlyPridat = false)
        {
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "SMAZAT", !readOnlySmazat);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "OPRAVIT", !readOnlyOpravit);
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), "PRIDAT", !readOnlyPridat);
        }
        public void BeginUpdate()
        {
            // Forwards true for the source-disconnect flag.
            this.BeginUpdate(true);//defaultni je true, aby to bylo zpětně kompatibilní
        }

        /// <summary>
        /// Must be paired with EndUpdate on the same grid.
        /// </summary>
        public void BeginUpdate(bool odpojZdroj)
        {
            seznamSCudly.BeginUpdate(odpojZdroj);
        }
        public void EndUpdate()
        {
            seznamSCudly.EndUpdate();
        }
        public void SetSortOrder(string[] columns, CYVETO.WinControls.Custom.ColumnSortOrder[] order)
        {
            seznamSCudly.SetSortOrder(columns, order);
        }

        /// <summary>
        /// Sets the teardown flag, then releases this form's own references before the base class
        /// does its cleanup.
        /// </summary>
        public override void OdstranSiObjekty()
        {
            odstranujeSiObjekty = true;
            odstranSiObjekty();
            base.OdstranSiObjekty();
        }

        /// <summary>
        /// Breaks the back links from the header, row and open row controls to this form. It also
        /// removes this form's registrations from the frame control and drops the grid, menu and
        /// table references.
        /// </summary>
        private void odstranSiObjekty()
        {
            if (panna)
            {
                // A new delegate instance removes the earlier subscription, because delegates
                // compare equal by target and method.
                ClosingForm -= new CancelEventHandler(predUzavrenim);
                panna = false;
                if (hlavaControl != null)
                {
                    hlavaControl.DokladForm = null;
                    hlavaControl = null;
                }
                if (radekControl != null)
                {
                    radekControl.DokladForm = null;
                    radekControl = null;
                }
                cleanLastWokno();
                seznamSCudly = null;
                seznamMenu = null;
                if (detailProFRMDoklad != null)
                {
                    detailProFRMDoklad.FrmRadek = null;
                    detailProFRMDoklad = null;
                }
                if (avFramesSeznamDetail1 != null)
                {
                    avFramesSeznamDetail1.RemoveFromAll(getIDProXMLSave());
                    avFramesSeznamDetail1 = null;
                }
                panelRadky = null;
                splitterHlavaRadky = null;
                avFramesSeznamDetail1 = null;
                radkyTable = null;
            }
        }

        /// <summary>
        /// Detaches the save handlers before disposing the open row form, so the disposed form
        /// holds no delegates into this one. Runs before each new row form is created and again at
        /// teardown.
        /// </summary>
        private void cleanLastWokno()
        {
            if (lastWokno != null)
            {
                lastWokno.DokladForm = null;
                lastWokno.btnUloz.itemUloz.Click -= new EventHandler(btnUlozRadek_Click);
                lastWokno.btnUloz.ItemUlozAPridej.Click -= new EventHandler(btnUlozAPridejRadek_Click);
                lastWokno.Dispose();
                lastWokno = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The top panel holds the header area, docked at the top, the splitter
        /// and the rows panel, which is filled. The header area holds the header panel, which is
        /// filled, and the 24-high sums panel, docked at the bottom. The row frame control fills
        /// the rows panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHlavickaMain = new CYVETO.WinControls.Basic.AvPanel();
            this.panelSumy = new CYVETO.WinControls.Basic.AvPanel();
            this.lblSumy = new CYVETO.WinControls.Basic.AvLabel();
            this.panelHlavicka = new CYVETO.WinControls.Basic.AvPanel();
            this.panelRadky = new CYVETO.WinControls.Basic.AvPanel();
            this.avFramesSeznamDetail1 = new CYVETO.WinControls.Agendy.AvFramesSeznamDetail();
            this.splitterHlavaRadky = new CYVETO.WinControls.Basic.AvSplitter();
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.panelHlavickaMain.SuspendLayout();
            this.panelSumy.SuspendLayout();
            this.panelRadky.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUloz
            // 
            this.btnUloz.Location = new System.Drawing.Point(224, 9);
            this.btnUloz.Visible = true;
            // 
            // btnZrus
            // 
            this.btnZrus.Location = new System.Drawing.Point(397, 9);
            this.btnZrus.Visible = true;
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 464);
            this.DolniPanel.Size = new System.Drawing.Size(696, 40);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.splitterHlavaRadky,
            this.panelRadky,
            this.panelHlavickaMain});
            this.HorniPanel.Size = new System.Drawing.Size(696, 464);
            // 
            // panelHlavickaMain
            // 
            this.panelHlavickaMain.AutoScroll = true;
            this.panelHlavickaMain.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelHlavicka,
            this.panelSumy});
            this.panelHlavickaMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHlavickaMain.Name = "panelHlavickaMain";
            this.panelHlavickaMain.Size = new System.Drawing.Size(696, 96);
            this.panelHlavickaMain.TabIndex = 0;
            // 
            // panelSumy
            // 
            this.panelSumy.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblSumy});
            this.panelSumy.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSumy.Location = new System.Drawing.Point(0, 72);
            this.panelSumy.Name = "panelSumy";
            this.panelSumy.Size = new System.Drawing.Size(696, 24);
            this.panelSumy.TabIndex = 2;
            // 
            // lblSumy
            // 
            this.lblSumy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSumy.Location = new System.Drawing.Point(8, 8);
            this.lblSumy.Name = "lblSumy";
            this.lblSumy.Size = new System.Drawing.Size(30, 13);
            this.lblSumy.TabIndex = 0;
            this.lblSumy.Text = "____";
            // 
            // panelHlavicka
            // 
            this.panelHlavicka.AutoScroll = true;
            this.panelHlavicka.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelHlavicka.Name = "panelHlavicka";
            this.panelHlavicka.Size = new System.Drawing.Size(696, 72);
            this.panelHlavicka.TabIndex = 1;
            // 
            // panelRadky
            // 
            this.panelRadky.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.avFramesSeznamDetail1});
            this.panelRadky.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRadky.Location = new System.Drawing.Point(0, 96);
            this.panelRadky.Name = "panelRadky";
            this.panelRadky.Size = new System.Drawing.Size(696, 368);
            this.panelRadky.TabIndex = 1;
            // 
            // avFramesSeznamDetail1
            // 
            this.avFramesSeznamDetail1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avFramesSeznamDetail1.Name = "avFramesSeznamDetail1";
            this.avFramesSeznamDetail1.Size = new System.Drawing.Size(696, 800);
            this.avFramesSeznamDetail1.TabIndex = 0;
            // 
            // splitterHlavaRadky
            // 
            this.splitterHlavaRadky.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.splitterHlavaRadky.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitterHlavaRadky.Location = new System.Drawing.Point(0, 96);
            this.splitterHlavaRadky.Name = "splitterHlavaRadky";
            this.splitterHlavaRadky.Size = new System.Drawing.Size(696, 3);
            this.splitterHlavaRadky.TabIndex = 2;
            this.splitterHlavaRadky.TabStop = false;
            // 
            // frmDoklad2
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "frmDoklad2";
            this.Size = new System.Drawing.Size(696, 800);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.panelHlavickaMain.ResumeLayout(false);
            this.panelSumy.ResumeLayout(false);
            this.panelRadky.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region IfrmDoklad2 Members
        /// <summary>
        /// The header is checked first. The row count is checked only when zero rows are not
        /// allowed. An empty RadkyTable then shows a warning and fails, so RadkyTable must be
        /// non-null in that case.
        /// </summary>
        public override bool CheckControl()
        {
            bool ok = true;
            if (ok) ok = hlavaControl.CheckControl();
            if (ok && !povolitZadneRadky)
            {
                if (RadkyTable.Rows.Count == 0)
                {
                    ok = false;
                    AvMessageBox.Show("Pro uložení dokladu musíte zadat alespoň jeden řádek.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return ok;
        }

        /// <summary>
        /// Sizes everything from the primary screen's working area. For example, a working area
        /// 1040 high gives a form 1040 high and a header panel 990 high, so the header area is 990
        /// + 24 = 1014. The rows panel gets the top panel's height minus 990 and 24, but never less
        /// than 50. A top panel 1000 high therefore gives -14, which is raised to 50.
        /// </summary>
        public usrHlavickaDokladu2 HlavaControl
        {
            get { return hlavaControl; }
            set
            {
                hlavaControl = value;
                this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
                hlavaControl.HorniPanel.Height = this.Height - 50;
                hlavaControl.Size = new Size(hlavaControl.Width, hlavaControl.HorniPanel.Height);
                panelHlavickaMain.Size = new Size(panelHlavickaMain.Width, hlavaControl.HorniPanel.Height + panelSumy.Height);
                int vyskaRadku = Math.Max(this.HorniPanel.Height - hlavaControl.HorniPanel.Height - panelSumy.Height, 50);
                panelRadky.Size = new Size(panelRadky.Width, vyskaRadku);
                panelHlavicka.Controls.Add(hlavaControl);
                hlavaControl.Dock = DockStyle.Top;
                hlavaControl.AutoScroll = true;
                hlavaControl.DokladForm = this;

                // Gives the header the initial focus.
                this.ActiveControl = hlavaControl;
                hlavaControl.CYVETOFocus();

                // Keeps the sum label on top of the z-order within its panel.
                lblSumy.BringToFront();
            }
        }

        /// <summary>
        /// Must be set after construction, because detailProFRMDoklad only exists from then on. The
        /// instance shown in the detail pane is kept read-only. Editing happens in separate
        /// instances created by navalFormProRadek from this control's runtime type. That type
        /// therefore needs a public parameterless constructor for Activator.CreateInstance.
        /// </summary>
        public usrDetailRadku2 RadekControl
        {
            get { return radekControl; }
            set
            {
                radekControl = value;
                radekControl.Size = new Size(radekControl.Width, radekControl.HorniPanel.Height);
                detailProFRMDoklad.FrmRadek = radekControl;
                radekControl.DokladForm = this;
                radekControl.SetReadOnly();
            }
        }
        /// <summary>
        /// Once PredOpustenim has passed, it is not raised again until Reset clears this flag.
        /// </summary>
        private bool uzProbehPrechodNaHlavicku = false;
        /// <summary>
        /// maRozepsano(false) never prompts. It reports an editable row control, and in that case
        /// the detail is not reloaded with the newly selected row.
        /// </summary>
        private void OnZmenaRadku(string UID, DataRow dr)
        {
            bool nastavovatDetail = true;
            if (maRozepsano(false))
            {
                nastavovatDetail = false;
            }

            if (nastavovatDetail)
                radekControl.NactiRadek(UID, dr);
        }
        /// <summary>
        /// Closes the hosting window only when the user answers Yes to the discard warning.
        /// </summary>
        private void btnZrus_Click(object sender, System.EventArgs e)
        {
            if (AvMessageBox.Show("Pokud budete pokračovat, provedené změny nebudou uloženy.\n\rChcete skutečně pokračovat?", "Varování", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Thisform.Close();
            }
        }
        /// <summary>
        /// Re-arms PredOpustenim so that the next row menu action raises it again.
        /// </summary>
        public virtual void Reset()
        {
            uzProbehPrechodNaHlavicku = false;
        }
        /// <summary>
        /// Pokusi se kontrolovat formular na hlavicku. pokud spadla kontrolace, vraci false
        /// </summary>
        /// <returns></returns>
        private bool muzuPrejitNaHlavicku()
        {
            // With no subscribers, or after an earlier pass, this returns true without raising
            // anything. A cancelled check leaves the flag false, so the next attempt asks again.
            bool vysledek = true;
            if (PredOpustenim != null && !uzProbehPrechodNaHlavicku)
            {
                CancelEventArgs ee = new CancelEventArgs(false);
                PredOpustenim.Invoke(this,ee);
                vysledek = !ee.Cancel;
                
                uzProbehPrechodNaHlavicku = vysledek;
                if (vysledek && PoOpusteni != null)
                {
                    PoOpusteni.Invoke(this,null);
                }

            }
            return vysledek;
        }
        /// <summary>
        /// Inverts the flag because the row control takes a read-only value.
        /// </summary>
        private void nastavDetailEnabled(bool hodnota)
        {
            radekControl.SetReadOnly(!hodnota);
        }

        public void AddFormAsTabPage(CYVETO.WinControls.Custom.AvFormBasedOnUserControl form, string tabText)
        {
            detailProFRMDoklad.AddFormAsTabPage(form, tabText);
        }

        /// <summary>
        /// Switches the whole form to read-only before handing out the header, so its state is not
        /// saved on close. It also stops the grid's timer.
        /// </summary>
        public System.Windows.Forms.Control GetControlProHlavickuDetailu()
        {
            if (!ReadOnly)
                SetReadOnly();
            seznamSCudly.StopniTimerOdeberEvent();
            return this.HlavaControl;
        }

        /// <summary>
        /// Full type name with dots replaced by underscores. It serves as the key for the frame
        /// registrations, the grid options and the header height setting.
        /// </summary>
        private string getIDProXMLSave()
        {
            return this.GetType().ToString().Replace(".", "_");
        }

        /// <summary>
        /// Set once the rows are handed to an outside detail view. ReadOptionFromXML then hides the
        /// detail pane again after restoring the saved layout.
        /// </summary>
        bool semVDetailu = false;
        /// <summary>
        /// Each call wraps the same grid in a new PanelProRadkyDoDetailu after making the form
        /// read-only and collapsing the detail pane.
        /// </summary>
        public System.Windows.Forms.Control GetControlProRadkyDetailu()
        {
            if (!ReadOnly)
                SetReadOnly();
            semVDetailu = true;
            seznamSCudly.StopniTimerOdeberEvent();
            avFramesSeznamDetail1.DetailShow(false);
            seznamSCudly.GuidForXML = getIDProXMLSave();
            return new PanelProRadkyDoDetailu(seznamSCudly);
        }
        /// <summary>
        /// Never sets Cancel, so saving options does not stop the close.
        /// </summary>
        private void predUzavrenim(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveOptionToXML();
        }
        /// <summary>
        /// Restores the frame options and, unless columns are rebuilt on every binding, the grid
        /// options. The saved header height uses the default -1, and only positive values are
        /// applied. For example, a stored 96 sets the header area to 96 high.
        /// </summary>
        private void ReadOptionFromXML()
        {
            avFramesSeznamDetail1.UID = getIDProXMLSave();
            avFramesSeznamDetail1.ReadOptionFromXML();
            avFramesSeznamDetail1.JeSchovanyNadpis = true;
            if (!znovuVytvoritSloupce)
                seznamSCudly.ReadOptionFromXML(getIDProXMLSave());

            if (semVDetailu)
                avFramesSeznamDetail1.DetailShow(false);

            string nazevXMLGridu = "AvFrmDoklad\\" + getIDProXMLSave();
            int vyskaHlavicky = Convert.ToInt32(AvClientUserConfigSingl.GetProperty(nazevXMLGridu + "\\VyskaHlavickyDokladu",  "-1"));
            if (vyskaHlavicky > 0) panelHlavickaMain.Size = new Size(panelHlavickaMain.Width, vyskaHlavicky);
        }
        /// <summary>
        /// Skipped for read-only forms. The splitter's Top is stored as the header height because
        /// the splitter sits directly below the top-docked header area. For example, a header area
        /// 96 high gives Top 96 and the stored text 96.
        /// </summary>
        private void SaveOptionToXML()
        {
            if (!ReadOnly)
            {
                avFramesSeznamDetail1.SaveOptionToXML();
                if (!znovuVytvoritSloupce)
                    seznamSCudly.SaveOptionToXML(getIDProXMLSave());
                string nazevFormu = this.Name;
                string nazevXMLGridu = "AvFrmDoklad\\" + getIDProXMLSave();
                string vyskaHlavicky = splitterHlavaRadky.Top.ToString();
                AvClientUserConfigSingl.SetProperty(nazevXMLGridu + "\\VyskaHlavickyDokladu", vyskaHlavicky);
            }
        }

        /// <summary>
        /// Hook for the sum label text. The default is empty.
        /// </summary>
        public virtual string NavalStringProSumy()
        {
            return "";
        }

        /// <summary>
        /// True only while btnPridatRadek_Click runs. RefreshTableSRadky then selects the last row
        /// instead of keeping the current one.
        /// </summary>
        private bool probihaPridavani = false;
        /// <summary>
        /// At most one row editor exists at a time. The previous one is unhooked and disposed
        /// before a new instance of radekControl's runtime type is created and wired to this form's
        /// save handlers.
        /// </summary>
        protected CYVETO.WinControls.Agendy.usrDetailRadku2 navalFormProRadek()
        {
            cleanLastWokno();
            lastWokno = (usrDetailRadku2)Activator.CreateInstance(radekControl.GetType());
            lastWokno.DokladForm = this;

            lastWokno.btnUloz.itemUloz.Click += new EventHandler(btnUlozRadek_Click);
            lastWokno.btnUloz.ItemUlozAPridej.Click += new EventHandler(btnUlozAPridejRadek_Click);
            return lastWokno;
        }
     
        public usrDetailRadku2 NavalFormProRadek()
        {
            return navalFormProRadek();
        }

        /// <summary>
        /// Write-only flag that lets callers mark an add in progress.
        /// </summary>
        public bool ProbihaPridavani
        {
            set { probihaPridavani = value; }
        }
        #region tlačítka
        /// <summary>
        /// Member names must stay equal to the menu item IDs, because the enum overload of
        /// SetEnableOnMenuItem passes UID.ToString().
        /// </summary>
        public enum TlacitkaMenuRadky
        {
            PRIDAT,
            OPRAVIT,
            SMAZAT
        }
        /// <summary>
        /// The flag is set before the dialog and cleared in finally, so a failure still ends the
        /// add mode. RefreshTableSRadky runs after ShowAsDialog returns, while the flag is still
        /// true.
        /// </summary>
        private void btnPridatRadek_Click(object sender, System.EventArgs e)
        {
            try
            {
                probihaPridavani = true;
                CYVETO.WinControls.Agendy.usrDetailRadku2 prepsano = navalFormProRadek();
                // Null UID and null row load an empty editor.
                prepsano.NactiRadek(null, null);
                prepsano.NadpisNadForm = "Přidání nového řádku";
                prepsano.ShowAsDialog();
                RefreshTableSRadky();
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
            finally
            {
                probihaPridavani = false;
            }
        }
        private void btnOpravRadek_Click(object sender, System.EventArgs e)
        {
            try
            {
                DataRow[] vybrane = seznamSCudly.GetSelectedRowsSpojeneSGridem();
                // Needs a non-empty table, a current row and at least one selected row. With
                // several rows selected, only a message is shown.
                if (radkyTable.Rows.Count > 0 && seznamSCudly.CurrentDataRow != null && vybrane != null && vybrane.Length > 0)
                {
                    if (vybrane.Length > 1) AvMessageBox.Show("Vyberte pouze jeden řádek.", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        string UID = null;
                        // The editor receives the grid's current row, not an element of the
                        // selection array.
                        DataRow dataRow = seznamSCudly.CurrentDataRow;
                        // Without an id column the UID stays null.
                        if (radkyTable.Columns["id"] != null)
                            UID = dataRow["id"].ToString();
                        CYVETO.WinControls.Agendy.usrDetailRadku2 prepsano = navalFormProRadek();
                        prepsano.NactiRadek(UID, dataRow);
                        prepsano.NadpisNadForm = "Oprava řádku";
                        prepsano.ShowAsDialog();
                        RefreshTableSRadky();
                    }
                }
                else
                {
                    AvMessageBox.Show("Není vybrán řádek.", "Varování", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }

        private void btnZrusRadek_Click(object sender, System.EventArgs e)
        {
            DataRow[] vybrane = seznamSCudly.GetSelectedRowsSpojeneSGridem();
            // Nothing happens without rows or a selection. The confirmation text switches to the
            // plural form when more than one row is selected.
            if (radkyTable.Rows.Count > 0 && vybrane != null && vybrane.Length > 0)
            {
                string textDialogu = "Opravdu si přejete smazat vybraný řádek?";
                if (vybrane.Length > 1) textDialogu = "Opravdu si přejete smazat vybrané řádky?";
                if (AvMessageBox.Show(textDialogu, "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        foreach (DataRow dataRow in vybrane)
                        {
                            //pro jistotu vytvarim novou tabulku a v te zanechano oznacene id a pripadne tam pridavano text
                            DataTable tabulkaJenPropredavaniRadku = dataRow.Table.Clone();
                            // The copy keeps the values readable after the original is removed
                            // from radkyTable.
                            tabulkaJenPropredavaniRadku.ImportRow(dataRow);
                            DataRow row = tabulkaJenPropredavaniRadku.Rows[0];

                            // Read before removal, because a removed row no longer gives access to
                            // its values.
                            string UID = dataRow["id"].ToString();
                            //prejde pres evnt a pokud se neodebere, smaze se
                            bool smazat = true;
                            if (PredSmazaniRadkuEvent != null)
                            {
                                CancelEventArgs e2 = new CancelEventArgs();
                                PredSmazaniRadkuEvent(dataRow, e2);
                                smazat = !e2.Cancel;
                            }

                            if (smazat)
                            {
                                radkyTable.Rows.Remove(dataRow);
                                seznamSCudly.CurrentRowNumber = seznamSCudly.CurrentRowNumber;

                                if (this.PoSmazaniRadkuEvent != null)
                                {
                                    PoSmazaniRadkuEvent(UID, row);
                                }
                            }
                        }
                        // The sums and selection are refreshed once, after all selected rows are
                        // processed.
                        RefreshTableSRadky();
                    }
                    catch (Exception ex)
                    {
                        CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                    }
                }
            }
        }

        /// <summary>
        /// The save button is disabled during the save to block repeated clicks. A false result
        /// from UlozRadek leaves the dialog open. Exceptions are not caught here. The finally block
        /// re-enables the button only if the editor and button still exist.
        /// </summary>
        private void btnUlozRadek_Click(object o, System.EventArgs e)
        {
            try
            {
                lastWokno.btnUloz.Enabled = false;
                if (lastWokno.UlozRadek())
                {
                    ulozRadekAObnovSeznam();
                    lastWokno.Thisform.Close();
                }
            }
            finally
            {
                if (lastWokno != null && lastWokno.btnUloz != null)
                    lastWokno.btnUloz.Enabled = true;
            }
        }
        /// <summary>
        /// Same as btnUlozRadek_Click, except that on success the editor is reloaded empty for
        /// another row instead of being closed.
        /// </summary>
        private void btnUlozAPridejRadek_Click(object o, System.EventArgs e)
        {
            try
            {
                lastWokno.btnUloz.Enabled = false;
                if (lastWokno.UlozRadek())
                {
                    ulozRadekAObnovSeznam();
                    lastWokno.NadpisNadForm = "Přidání nového řádku";
                    lastWokno.NactiRadek(null, null);
                }
            }
            finally
            {
                if (lastWokno != null && lastWokno.btnUloz != null)
                    lastWokno.btnUloz.Enabled = true;
            }
        }
        /// <summary>
        /// Passes the current DetailIsHidden value to DetailShow.
        /// </summary>
        private void btnDetail_Click(object o, System.EventArgs e) { avFramesSeznamDetail1.DetailShow(avFramesSeznamDetail1.DetailIsHidden); }

        #endregion
        /// <summary>
        /// When no row is current but rows exist, the first row is made current. The detail pane is
        /// then synchronized with the current row's id, or with an empty string when there is no id
        /// column. A DBNull id also yields an empty string through ToString.
        /// </summary>
        private void ulozRadekAObnovSeznam()
        {
            string UID = "";
            if (seznamSCudly.CurrentDataRow == null && radkyTable.Rows.Count > 0)
            {
                seznamSCudly.CurrentRowNumber = 0;
                if (seznamSCudly.CurrentDataRow.Table.Columns["id"] != null)
                    UID = seznamSCudly.CurrentDataRow["id"].ToString();
            }
            if (seznamSCudly.CurrentDataRow != null && detailProFRMDoklad != null)
                if (seznamSCudly.CurrentDataRow.Table.Columns["id"] != null && seznamSCudly.CurrentDataRow["id"] != null)
                    detailProFRMDoklad.Synchronize(seznamSCudly.CurrentDataRow["id"].ToString(), seznamSCudly.CurrentDataRow);
                else
                    detailProFRMDoklad.Synchronize("", seznamSCudly.CurrentDataRow);
        }


        /// <summary>
        /// Calls DetailShow(false) only when the frame reports the detail as hidden.
        /// </summary>
        public void SetDetailRadkuInVisible()
        {
            if (avFramesSeznamDetail1.DetailIsHidden) avFramesSeznamDetail1.DetailShow(false);
        }

        /// <summary>
        /// Hides only the rows panel. The sums stay visible.
        /// </summary>
        public void SetDetailInVisible()
        {
            this.panelRadky.Visible = false;
        }



        /// <summary>
        /// UID here is a menu item ID. It is registered under this form's key, as everywhere else
        /// in the form.
        /// </summary>
        public void SetEnableOnMenuItem(string UID, bool jakToNastavit)
        {
            avFramesSeznamDetail1.SetEnableOnMenuItem(getIDProXMLSave(), UID, jakToNastavit);
        }
        public void SetEnableOnMenuItem(frmDoklad2.TlacitkaMenuRadky UID, bool jakToNastavit)
        {
            SetEnableOnMenuItem(UID.ToString(), jakToNastavit);
        }

        // Main Menu
        public virtual void OnMenuSelect(string uid)
        {
            // Když tam chce někdo detail narvat
            if (uid == "DETAIL")
            {
                // DETAIL runs without the PredOpustenim check.
                btnDetail_Click(null, null);
            }
            else
            {
                // The other IDs run only after the check passes. Unknown IDs do nothing.
                if (muzuPrejitNaHlavicku())
                {
                    switch (uid)
                    {
                        case "PRIDAT":
                            btnPridatRadek_Click(null, null);
                            break;

                        case "OPRAVIT":
                            btnOpravRadek_Click(null, null);
                            break;

                        case "SMAZAT":
                            btnZrusRadek_Click(null, null);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// After the base form is filled, creates five rows. Each one is opened as a plain form,
        /// filled with random mandatory values, saved and closed. The result of UlozRadek is
        /// ignored, and the method returns the base result.
        /// </summary>
        public override bool VyplnPovinnePolozkyNahodHodn()
        {
            bool bylo = base.VyplnPovinnePolozkyNahodHodn(true);
            #region radek
            for (int i = 0; i < 5; i++)
            {
                CYVETO.WinControls.Agendy.usrDetailRadku2 prepsano = navalFormProRadek();
                prepsano.NactiRadek(null, null);
                prepsano.NadpisNadForm = "Přidání nového řádku";
                prepsano.VyplnPovinnePolozkyNahodHodn();
                prepsano.ShowAsForm(this.Agenda);
                prepsano.UlozRadek();

                prepsano.Thisform.Close();
                RefreshTableSRadky();
            }
            #endregion
            return bylo;
        }

        public void PridejZalozkuHistorie(string objectTable)
        {
            // Adds a history tab that uses a fixed SQL object name. Only the table name comes from
            // the caller.
            var historieDlg = new frmHistorieDoDetailu();
            historieDlg.SQLObjectName = "cHistoryShow";
            historieDlg.ObjectTable = objectTable;
            AddFormAsTabPage(historieDlg, "Historie");
        }

        public void SestavFormular()
        {
        }

        #endregion
        #region Properties

        private usrHlavickaDokladu2 hlavaControl;
        private usrDetailRadku2 radekControl;
        /// <summary>
        /// Backing field for RadkyTable. UpdateTableSRadky keeps this same instance once it is set.
        /// </summary>
        private DataTable radkyTable;
        /// <summary>
        /// The single open row editor created by navalFormProRadek, or null.
        /// </summary>
        private usrDetailRadku2 lastWokno;

        /// <summary>
        /// When true, CheckControl skips the check for at least one row.
        /// </summary>
        private bool povolitZadneRadky = false;

        /// <summary>
        /// Stara se o refresh toho, ze tu nekde mohou byt prazdne sumy....
        /// </summary>
        public virtual void RefreshTableSRadky()
        {
            // The sum text is set before the grid's second sum refresh. During an add, the last
            // row is selected: with 3 rows, that is index 2. Otherwise row 0 is selected only when
            // no row is current.
            this.lblSumy.Text = NavalStringProSumy();
            druhyRefreshKvuliSumamPodruhe();
            if (seznamSCudly != null && radkyTable != null)
            {
                if (probihaPridavani && radkyTable.Rows.Count > 0)
                {
                    seznamSCudly.SelectRows(new int[] { radkyTable.Rows.Count - 1 });
                    seznamSCudly.ShowSelectedRow();
                }
                else
                {
                    if (seznamSCudly.CurrentRowNumber == -1 && RadkyTable.Rows.Count > 0) seznamSCudly.CurrentRowNumber = 0;
                }
            }
        }

        private void druhyRefreshKvuliSumamPodruhe()
        {
            if (seznamSCudly != null)
            {
                seznamSCudly.DruhyRefreshKvuliSumamPodruhe();
            }
        }

        #region IfrmDokla2 Members

        /// <summary>
        /// Binds the table to the grid, builds the columns if they are due and refreshes. A null
        /// table is bound as well, but zrobSloupce then skips the columns.
        /// </summary>
        public System.Data.DataTable RadkyTable
        {
            get { return radkyTable; }
            set
            {
                radkyTable = value;
                seznamSCudly.SetDataTable(radkyTable);
                zrobSloupce();

                RefreshTableSRadky();
            }
        }

        public System.Data.DataRow CurrentDataRow
        {
            get
            {
                // Requires a non-null RadkyTable. An empty table yields null without asking the
                // grid.
                if (this.RadkyTable.Rows.Count > 0)
                    return this.seznamSCudly.CurrentDataRow;
                else return null;
            }

        }
        public void SetCurrentDataRow(string _columns, string _value)
        {
            seznamSCudly.SelectRows(_columns, _value);
        }

        /// <summary>
        /// The first call adopts _zdroj itself through the setter. Later calls keep the existing
        /// table and binding, clear it and import copies of the rows. On that path
        /// RefreshTableSRadky is not run.
        /// </summary>
        public void UpdateTableSRadky(System.Data.DataTable _zdroj)
        {
            if (RadkyTable == null)
            {
                RadkyTable = _zdroj;
            }
            else
            {
                RadkyTable.Rows.Clear();
                foreach (DataRow dr in _zdroj.Rows) radkyTable.ImportRow(dr);
            }
        }

        public bool IsDetailHidden()
        {
            return avFramesSeznamDetail1.DetailIsHidden;
        }

        /// <summary>
        /// When true, columns are rebuilt on every binding, and the saved grid options are neither
        /// read nor saved.
        /// </summary>
        private bool znovuVytvoritSloupce = false;
        public bool ZnovuVytvoritSloupce
        {
            get { return znovuVytvoritSloupce; }
            set { znovuVytvoritSloupce = value; }
        }
        private bool sloupceUzBylyVytvoreny = false;
        /// <summary>
        /// Columns are built only once a table is bound and a column mapping exists. After that
        /// they are built again only in rebuild mode.
        /// </summary>
        private void zrobSloupce()
        {
            if ((znovuVytvoritSloupce || !sloupceUzBylyVytvoreny) && RadkyTable != null && seznamSCudly.GetColumnMapping() != null)
            {
                seznamSCudly.UpravSloupce();
                sloupceUzBylyVytvoreny = true;
            }
        }
        public bool IsMultiSelect
        {
            get { return seznamSCudly.IsMultiSelect; }
            set { seznamSCudly.IsMultiSelect = value; }
        }
        /// <summary>
        /// The only path that restores saved layout. If it runs before RadkyTable is set, the
        /// columns are built later by the RadkyTable setter.
        /// </summary>
        public void ColumnMapping(string[] dataSetNames, string[] publicNames)
        {
            seznamSCudly.ColumnMapping(dataSetNames, publicNames);
            zrobSloupce();
            ReadOptionFromXML();
        }
        /// <summary>
        /// Switches on rebuild mode permanently, which also turns off saving and loading of grid
        /// options.
        /// </summary>
        public void UpravSloupce()
        {
            znovuVytvoritSloupce = true;
            seznamSCudly.UpravSloupce();
            sloupceUzBylyVytvoreny = true;
        }

        /// <summary>
        /// schova sloupec = property value se nezmeni
        /// </summary>
        public string[] InvisibleColumns
        {
            get { return seznamSCudly.InvisibleColumns; }
            set { seznamSCudly.InvisibleColumns=value; }
        }
        public CYVETO.WinControls.Custom.AvisGridStyle[] ColorStyles {
            get { return seznamSCudly.ColorStyles; }
            set { seznamSCudly.ColorStyles = value; }
        }
        
        /// <summary>
        /// Unlike the two-argument overload, this does not restore the saved layout.
        /// </summary>
        public void ColumnMapping(string[] dataSetNames, string[] publicNames, string[] guidsProPravo)
        {
            seznamSCudly.ColumnMapping(dataSetNames, publicNames, guidsProPravo);
            zrobSloupce();
        }
        #endregion
        public void SetColumnNumericFormat(string nazevSloupce, int pocetDesetin)
        {
            seznamSCudly.SetColumnNumericFormat(nazevSloupce, pocetDesetin);
        }
        #endregion

        /// <summary>
        /// Reports unsaved row editing whenever the row control is not read-only. With skonciTo
        /// true, the user is asked, and a Yes makes the control read-only and reports false. The
        /// only call in this form passes false, so it never asks.
        /// </summary>
        private bool maRozepsano(bool skonciTo)
        {
            bool maRozepsanoDef = false;
            if (!radekControl.ReadOnly)
            {
                maRozepsanoDef = true;
                if (skonciTo != false && DialogResult.Yes == AvMessageBox.Show("Máte rozepsaný řádek. Přejete si pokračovat (pokud ano, současný řádek se neuloží).", "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    maRozepsanoDef = false;
                    nastavDetailEnabled(false);
                }
            }
            return maRozepsanoDef;
        }
    }
}
