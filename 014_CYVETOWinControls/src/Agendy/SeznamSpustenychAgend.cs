/*
 * Shows running agendas as a dockable strip of item controls inside avPanel1. The items are laid
 * out as an indented tree, and the strip can collapse to a narrow label. AddItem records each
 * IDefiniceAgendy in tableOfItems and adds a matching SpustenaAgendaBase control; RemoveItem
 * undoes both. Each change then runs SrovnejSe, which orders items depth-first, indents them by
 * parent depth and resizes the control through nastavSiVelikost. Two flags share the collapse
 * state: jeSchovan enables timer-driven collapsing, and hidden records whether the strip is
 * collapsed now. SkryjSe and ZobrazSe switch between these states, using FullWidth to restore the
 * expanded size.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using System.Windows.Threading;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.Client;

namespace CYVETO.WinControls.Agendy
{
	/// <summary>
	/// Summary description for SeznamSpustenychAgend.
	/// </summary>
    [DefaultEvent("OnSelectEvent")]
    public class SeznamSpustenychAgend : System.Windows.Forms.UserControl, ISeznamSpustenychAgend
    {

        #region Events
        /// <summary>
        /// Raised by otevriSezAgend_SelectEvent when the opening button inside the panel is
        /// clicked.
        /// </summary>
        private OtevriSeznamAgendDelegate onOtevriSeznamAgend;
        public event OtevriSeznamAgendDelegate OnOtevriSeznamAgend
        {
            add { onOtevriSeznamAgend += value; }
            remove { onOtevriSeznamAgend -= value; }
        }

        #endregion

        /// <summary>
        /// Created lazily by initAndStartTimer; it polls the mouse position while jeSchovan is set
        /// and is stopped on every collapse.
        /// </summary>
        private DispatcherTimer timerProHide;
        #region vsechno kolem animace posouvani

        /// <summary>
        /// Strip shown only while collapsed; its Dock follows the control's Dock, and hovering,
        /// left-clicking or double-clicking it expands the control again.
        /// </summary>
        private AvLabel lblHidden;
        /// <summary>
        /// Screen-space corners of the area the pointer must stay inside, recomputed on every timer
        /// tick.
        /// </summary>
        private Point pnt1;
        private Point pnt2;
        /// <summary>
        /// Pointer position in the same coordinates as pnt1/pnt2, compared against them in
        /// timerProHide_Tick.
        /// </summary>
        private Point pntM;
        /// <summary>
        /// Expanded size along the docked axis: width for Left/Right, height for Top/Bottom. It is
        /// kept up to date even while collapsed, so ZobrazSe can restore it.
        /// </summary>
        private int FullWidth;
        /// <summary>
        /// Image rotated in SeznamSpustenychAgend_DockChanged so that it runs along the collapsed
        /// strip.
        /// </summary>
        private PictureBox pictureAgendy;
        private PictureBox pictureKostky;

        #endregion

        #region variables

        /// <summary>
        /// Fixed button placed in avPanel1 ahead of all agenda items; its ID and IDNadrizenaAgenda
        /// are null, so the layout treats it as a root item.
        /// </summary>
        private SpustenaAgendaBase otevriSezAgend;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Subscribers receive the uid and its IDefiniceAgendy from OnSelect.
        /// </summary>
        private AgendaClickDelegate selectEvent;
        /// <summary>
        /// Hosts the agenda item controls together with the collapse label and both pictures.
        /// </summary>
        private panelSpusteneAgendy avPanel1;
        /// <summary>
        /// Base item width, taken from the designer width (104) in the constructor; all sizes in
        /// SrovnejSe and nastavSiVelikost are derived from it.
        /// </summary>
        private int standartWidth;

        #region cccp

        //pro automatickou velikost se scrolbarem

        private int heightWithScrollBar = 0;
        /// <summary>
        /// Recorded by the new Width and Height setters and read by zmenSiVelikostKvuliScrollbaru.
        /// A value of 0 means that dimension has not been recorded yet, so it is left alone.
        /// </summary>
        private int widthWithScrollBar = 0;
        private int heightWithoutScrollBar = 0;
        private int widthWithoutScrollBar = 0;

        /// <summary>
        /// Read directly by SrovnejSe and AddItem; changing it through the property also updates
        /// every item and re-runs the layout.
        /// </summary>
        private bool jsouZobrazenyVelkeIkony = true;
        #endregion

        /// <summary>
        /// Maps agenda ID to its IDefiniceAgendy. The opening button is never added here, so it is
        /// excluded from OnSelect lookups and SelectedItems.
        /// </summary>
        private Hashtable tableOfItems = new Hashtable();
        #endregion

        /// <summary>
        /// Collapse-mode flag toggled by context menu item 1; while set, ZobrazSe restarts the
        /// timer and the timer collapses the strip when the pointer leaves.
        /// </summary>
        private bool jeSchovan = true;
        /// <summary>
        /// True only between SkryjSe and ZobrazSe; size setters in nastavSiVelikost skip the
        /// visible size while it is set.
        /// </summary>
        private bool hidden = false;

        /// <summary>
        /// Detaches and stops the timer before disposing the designer components, so no tick can
        /// reach a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (timerProHide != null)
                {
                    timerProHide.Tick -= timerProHide_Tick;
                    timerProHide.Stop();
                    timerProHide = null;
                }
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region konstruktory
        /// <summary>
        /// InitializeComponent must run before myInitializeComponent, because the latter uses
        /// components and avPanel1. standartWidth and FullWidth are read afterwards, so they get
        /// the designer width.
        /// </summary>
        public SeznamSpustenychAgend()
        {
            InitializeComponent();
            myInitializeComponent();

            if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office
                || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac)
                BackColor = Color.AliceBlue;

            pictureAgendy.Image = IcoManager.LoadBitmapFromResource("Images", "AgendyBP.bmp");
            
            // Keeps pictureKostky placed at the far end of the label whenever the label changes
            // size.
            lblHidden.Resize += lblHidden_Resize;

            avPanel1.AutoScroll = true;

            // Both start at the designer width; nastavSiVelikost later replaces FullWidth with the
            // computed expanded size.
            FullWidth = this.Width;
            standartWidth = this.Width;

            this.DockChanged += SeznamSpustenychAgend_DockChanged;
            // Requires MainMdiContainer.hlavniOknoAplikace to exist when the control is
            // constructed; resizing the main window re-evaluates the scrollbar-dependent size.
            MainMdiContainer.hlavniOknoAplikace.SizeChanged += HlavniOknoAplikace_SizeChanged;
            
            // The order of these items is relied on by ContextMenu_Popup, which addresses them by
            // index 0 to 7; reordering them here would tick the wrong entries.
            CYVETO.WinControls.Basic.AvContextMenu cm = new CYVETO.WinControls.Basic.AvContextMenu(
                new CYVETO.WinControls.Basic.AvMenuItem("S&krýt", new EventHandler(skryjSe)),
                new CYVETO.WinControls.Basic.AvMenuItem("&Skrývat", new EventHandler(skryvat)),
                new CYVETO.WinControls.Basic.AvMenuItem("&Vlevo", new EventHandler(vlevo)),
                new CYVETO.WinControls.Basic.AvMenuItem("V&pravo", new EventHandler(vpravo)),
                new CYVETO.WinControls.Basic.AvMenuItem("&Nahoře", new EventHandler(nahore)),
                new CYVETO.WinControls.Basic.AvMenuItem("&Dole", new EventHandler(dole)),
                new CYVETO.WinControls.Basic.AvMenuItem("V&elké ikony", new EventHandler(bigIcons)),
                new CYVETO.WinControls.Basic.AvMenuItem("&Malé ikony", new EventHandler(smallIcons))
                );
            avPanel1.ContextMenuStrip = cm;
            ((CYVETO.WinControls.Basic.AvContextMenu)avPanel1.ContextMenuStrip).Popup += ContextMenu_Popup;

            // Lays out the opening button before any agenda is added.
            SrovnejSe();
        }

        void HlavniOknoAplikace_SizeChanged(object sender, EventArgs e)
        {
            zmenSiVelikostKvuliScrollbaru();
        }

        #endregion

        /// <summary>
        /// Turns off jeSchovan and applies a fixed starting size. It then recomputes the docked
        /// dimension with zero indentation before handing itself to the container. Setting Size
        /// goes through the base property, so only the dimension written by nastavSiVelikost
        /// updates the recorded scrollbar sizes.
        /// </summary>
        public void ZapojSeDoObehu(IMainMdiContainer mdi)
        {
            this.JeSchovan = false;
            this.Size = new Size(104, 253);
            nastavSiVelikost(0);
            mdi.UmistiDoCtrlProSpusteneAgendy(this);
        }

        #region ISeznamSpustenychAgend Members

        /// <summary>
        /// These capability flags are constant; each reports true.
        /// </summary>
        public bool JsemCtrlUmistVMDICtrl
        {
            get { return true; }
        }

        public bool JeSkryvatelny
        {
            get { return true; }
        }

        public bool JeUmistitelnyNahoreDoleVpravoVlevo
        {
            get { return true; }
        }

        public bool MaVelkemMaleIkony
        {
            get { return true; }
        }

        #endregion

        #region obsluha context menu
        /// <summary>
        /// Refreshes check marks each time the menu opens. Index 1 mirrors jeSchovan, indices 2 to
        /// 5 mark the current Dock, and 6 and 7 mark the icon size. Any Dock other than Bottom,
        /// Right or Top, including Fill or None, ticks index 2.
        /// </summary>
        private void ContextMenu_Popup(object sender, EventArgs e)
        {
            CYVETO.WinControls.Basic.AvContextMenu cm = (CYVETO.WinControls.Basic.AvContextMenu)avPanel1.ContextMenuStrip;

            ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[1]).Checked = jeSchovan;
            ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[2]).Checked = false;
            ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[3]).Checked = false;
            ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[4]).Checked = false;
            ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[5]).Checked = false;

            switch (this.Dock)
            {
                case DockStyle.Bottom: ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[5]).Checked = true; break;
                case DockStyle.Right: ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[3]).Checked = true; break;
                case DockStyle.Top: ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[4]).Checked = true; break;
                default: ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[2]).Checked = true; break;
            }

            ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[6]).Checked = JsouZobrazenyVelkeIkony;
            ((CYVETO.WinControls.Basic.AvMenuItem)cm.MenuItems[7]).Checked = !JsouZobrazenyVelkeIkony;
        }
        #endregion

        #region handlovani toho co nam muze nekdo prihodit

        /// <summary>
        /// Collapses at once from the menu; it does nothing if already collapsed.
        /// </summary>
        private void skryjSe(object sender, EventArgs e)
        {
            if (!hidden)
            {
                Utils.Utils.AvApplicationDoEvents();
                this.SkryjSe();
            }
        }


        /// <summary>
        /// Flips jeSchovan. Turning it on starts polling only if the strip is expanded, and turning
        /// it off expands the strip immediately.
        /// </summary>
        private void skryvat(object sender, EventArgs e)
        {
            Utils.Utils.AvApplicationDoEvents();
            jeSchovan = !jeSchovan;
            if (jeSchovan)
            {
                if (!hidden) initAndStartTimer();
            }
            else
                this.ZobrazSe();
        }

        /// <summary>
        /// Reuses one timer across calls; the 500 ms interval sets how long the pointer may be
        /// outside before the next check collapses the strip.
        /// </summary>
        private void initAndStartTimer()
        {
            if (timerProHide == null)
            {
                this.timerProHide = new DispatcherTimer();
                this.timerProHide.Interval = new TimeSpan(0, 0, 0, 0, 500);
                this.timerProHide.Tick += timerProHide_Tick;
            }
            timerProHide.Start();
        }

        /// <summary>
        /// In Dotyk display mode the Left, Right and Bottom positions are refused, leaving Top as
        /// the only reachable dock from the menu.
        /// </summary>
        private void vlevo(object sender, EventArgs e)
        {
            Utils.Utils.AvApplicationDoEvents();
            if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                this.Dock = DockStyle.Left;
        }

        private void vpravo(object sender, EventArgs e)
        {
            Utils.Utils.AvApplicationDoEvents();
            if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                this.Dock = DockStyle.Right;
        }

        private void nahore(object sender, EventArgs e)
        {
            Utils.Utils.AvApplicationDoEvents();
            this.Dock = DockStyle.Top;
        }

        private void dole(object sender, EventArgs e)
        {
            Utils.Utils.AvApplicationDoEvents();
            if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                this.Dock = DockStyle.Bottom;
        }


        /// <summary>
        /// Small icons are always allowed; the setter itself also forces small icons in Dotyk mode.
        /// </summary>
        private void smallIcons(object sender, EventArgs e)
        {
            Utils.Utils.AvApplicationDoEvents();
            this.JsouZobrazenyVelkeIkony = false;
        }

        private void bigIcons(object sender, EventArgs e)
        {
            Utils.Utils.AvApplicationDoEvents();
            if (CYVETOAplication.Instance.CYVETOZobrazeni != CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                this.JsouZobrazenyVelkeIkony = true;
        }

        /// <summary>
        /// Runs on every Dock change, including changes made by NastavDefault and the menu
        /// handlers. It passes the new Dock to each item and to the panel for their gradients,
        /// swaps the corner image and reorients the collapsed strip.
        /// </summary>
        private void SeznamSpustenychAgend_DockChanged(object sender, EventArgs e)
        {
            foreach (Control c in avPanel1.Controls)
            {
                if (c is SpustenaAgendaBase)
                    ((SpustenaAgendaBase)c).NastavSmerGradientu(this.Dock);
            }

            this.avPanel1.NastavSmerGradientu(this.Dock);
            lblHidden.Dock = this.Dock;
            switch (this.Dock)
            {
                case DockStyle.Bottom:
                case DockStyle.Right:
                    pictureKostky.Image = IcoManager.LoadBitmapFromResource("Images", "kostky4Right.gif");
                    break;
                case DockStyle.Top:
                    pictureKostky.Image = IcoManager.LoadBitmapFromResource("Images", "kostky4TopRight.gif");
                    break;
                default:
                    pictureKostky.Image = IcoManager.LoadBitmapFromResource("Images", "kostky.gif");
                    break;
            }

            // Rotation happens only when the picture's orientation does not match the new dock.
            // For example, the designer size 23x181 switched to Top becomes 181x23 after the 270°
            // turn. A later switch to Bottom sees width > height and leaves it alone.
            int i;
            if (this.Dock != DockStyle.Top && this.Dock != DockStyle.Bottom)
            {
                if (pictureAgendy.Width > pictureAgendy.Height)
                {
                    pictureAgendy.Image.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    i = pictureAgendy.Width;
                    pictureAgendy.Width = pictureAgendy.Height;
                    pictureAgendy.Height = i;
                }
                lblHidden.Width = 24;
                // If already collapsed, the control shrinks across the new axis straight away: 24
                // px for Mac/Office styles and 27 px otherwise. These match the label width plus
                // the extra 3 px used by SkryjSe.
                if (hidden)
                {
                    if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                        || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                        this.Width = 24;
                    else
                        this.Width = 27;
                }
            }
            else
            {
                if (pictureAgendy.Height > pictureAgendy.Width)
                {
                    pictureAgendy.Image.RotateFlip(RotateFlipType.Rotate270FlipNone);
                    i = pictureAgendy.Width;
                    pictureAgendy.Width = pictureAgendy.Height;
                    pictureAgendy.Height = i;
                }
                lblHidden.Height = 24;
                if (hidden)
                {
                    if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                        || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                        this.Height = 24;
                    else
                        this.Height = 27;
                }
            }

            // Layout switches between vertical stacking and horizontal rows, so it must be redone
            // after the Dock changes.
            this.SrovnejSe();
            this.avPanel1.Refresh();
        }

        #endregion

        /// <summary>
        /// Chooses the button class from the same visual style and display mode tests that AddItem
        /// uses, so the button and the items share one look. The button's click goes to
        /// otevriSezAgend_SelectEvent rather than OnSelect.
        /// </summary>
        private void myInitializeComponent()
        {
            if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office
                ||Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac)
            {
                if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                    otevriSezAgend = new OtevriSezAgendFlatTabStyle(this.components);
                else
                    otevriSezAgend = new OtevriSezAgendXPStyle(this.components);
            }
            else
                otevriSezAgend = new OtevriSezAgend(this.components);


            // 
            // otevriSezAgend
            //
            otevriSezAgend.ID = null;
            otevriSezAgend.IDNadrizenaAgenda = null;
            otevriSezAgend.LargeIcon = true;
            otevriSezAgend.Location = new System.Drawing.Point(32, 8);
            otevriSezAgend.Name = "otevriSezAgend";
            otevriSezAgend.Selected = false;
            otevriSezAgend.Size = new System.Drawing.Size(71, 81);
            otevriSezAgend.TabIndex = 2;


            otevriSezAgend.SelectEvent += otevriSezAgend_SelectEvent;

            avPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { otevriSezAgend });
        }

        /// <summary>
        /// Acts only while jeSchovan is set. It builds a screen rectangle for the current dock side
        /// from fixed offsets and shifts it by the parent form's position when that form is in
        /// Normal state. The strip collapses when the pointer is on or beyond any edge, because the
        /// comparisons include equality.
        /// </summary>
        private void timerProHide_Tick(object sender, EventArgs e)
        {
            // zistime, ci mame zavrieť panel (automaticky schovávané)
            if (jeSchovan)
            {
                switch (this.Dock)
                {
                    case DockStyle.Right:
                        pnt1 = this.PointToScreen(new Point(this.Left, this.Top + 4 + 41));
                        pnt2 = this.PointToScreen(new Point(this.Left + this.Width, this.Top + this.Height + 4 + 41));
                        break;
                    case DockStyle.Top:
                        pnt1 = this.PointToScreen(new Point(this.Left - 4, this.Top + 4 + 43));
                        pnt2 = this.PointToScreen(new Point(this.Left + this.Width + 4, this.Top + this.Height + 2 + 41));
                        break;
                    case DockStyle.Bottom:
                        pnt1 = this.PointToScreen(new Point(this.Left - 4, this.Top + 4 + 43));
                        pnt2 = this.PointToScreen(new Point(this.Left + this.Width + 4, this.Top + this.Height + 4 + 40));
                        break;
                    default:
                        pnt1 = this.PointToScreen(new Point(this.Left - 2, this.Top + 4 + 41));
                        pnt2 = this.PointToScreen(new Point(this.Left + this.Width - 2, this.Top + this.Height + 4 + 41));
                        break;
                }
                if (this.ParentForm != null && this.ParentForm.WindowState == FormWindowState.Normal)
                {
                    pnt1.X += this.ParentForm.Left;
                    pnt1.Y += this.ParentForm.Top + 3;
                    pnt2.X += this.ParentForm.Left;
                    pnt2.Y += this.ParentForm.Top + 3;
                }
                pntM = this.PointToScreen(new Point(MousePosition.X, MousePosition.Y));
                if (pntM.X <= pnt1.X || pntM.Y <= pnt1.Y || pntM.X >= pnt2.X || pntM.Y >= pnt2.Y)
                    this.SkryjSe();
            }
        }
        /// <summary>
        /// True until the first collapse, when lblHidden_Resize is called directly so pictureKostky
        /// is positioned even if the label has not been resized yet.
        /// </summary>
        bool panna = true;
        /// <summary>
        /// Keeps pictureKostky at the far end of the label with a 1 px inset and hides it when the
        /// remaining length cannot hold pictureAgendy. For example, with height 324, 324 - 24 = 300
        /// ≥ 181, so it stays visible while collapsed at top 0 + 324 - 24 - 1 = 299.
        /// </summary>
        private void lblHidden_Resize(object sender, System.EventArgs e)
        {
            if (this.Dock != DockStyle.Top && this.Dock != DockStyle.Bottom)
            {
                if (lblHidden.Height - pictureKostky.Height < pictureAgendy.Height)
                    pictureKostky.Hide();
                else
                {
                    if (hidden)
                        pictureKostky.Show();
                }
                pictureKostky.Top = lblHidden.Top + lblHidden.Height - pictureKostky.Height - 1;
                pictureKostky.Left = lblHidden.Left;
            }
            else
            {
                if (lblHidden.Width - pictureKostky.Width < pictureAgendy.Width)
                    pictureKostky.Hide();
                else
                {
                    if (hidden)
                        pictureKostky.Show();
                }
                pictureKostky.Left = lblHidden.Left + lblHidden.Width - pictureKostky.Width - 1;
                pictureKostky.Top = lblHidden.Top;
            }
        }

        #region metody, ppetize,event,delegad (interface)


        /// <summary>
        /// Touch (Dotyk) mode forces Top with small icons; otherwise the stored dock and big icons
        /// are used. Collapse mode is always cleared, and a collapsed strip is expanded.
        /// </summary>
        public void NastavDefault()
        {
            if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
            {
                this.Dock = DockStyle.Top;
                this.JsouZobrazenyVelkeIkony = false;
            }
            else
            {
                this.Dock = SeznamSpustenychAgend.ZjistiUmisteniSeznamuSpustenychAgendZPrizpusobeni();
                this.JsouZobrazenyVelkeIkony = true;
            }
            this.JeSchovan = false;
            if(hidden)
                ZobrazSe();
        }

        /// <summary>
        /// metoda která zjistí dock z přizpůsobení
        /// </summary>
        public static DockStyle ZjistiUmisteniSeznamuSpustenychAgendZPrizpusobeni()
        {
            // Left is the fallback whenever the stored value's text is not the name of a DockStyle
            // member. For example, "Right" parses to DockStyle.Right, while an unknown name keeps
            // Left.
            DockStyle toReturn = DockStyle.Left;

            if (Enum.IsDefined(typeof(DockStyle), HlavniTrida.Instance.SeznamSpustenychAgendUmisteniDefault.ToString()))
                toReturn = (DockStyle)Enum.Parse(typeof(DockStyle), HlavniTrida.Instance.SeznamSpustenychAgendUmisteniDefault.ToString());

            return toReturn;
        }


        /// <summary>
        /// Returns the stored icon-size setting unchanged; unlike the dock setting, it needs no
        /// conversion.
        /// </summary>
        public static CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum ZjistiVelikostIkonSeznamuSpustenychAgendZPrizpusobeni()
        {
            return HlavniTrida.Instance.SeznamSpustenychAgendMaleIkonyDefault;
        }

        #endregion

        #region advancedProperties

        /// <summary>
        /// Setting the same value does nothing. A real change pushes LargeIcon to every item,
        /// including the opening button, then re-runs the layout.
        /// </summary>
        public bool JsouZobrazenyVelkeIkony
        {
            get { return jsouZobrazenyVelkeIkony; }

            set
            {
                // Touch (Dotyk) mode overrides any request for big icons.
                if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                    value = false;
                if (jsouZobrazenyVelkeIkony != value)
                {
                    jsouZobrazenyVelkeIkony = value;

                    for (int i = 0; i < avPanel1.Controls.Count; i++)
                        if (avPanel1.Controls[i] is SpustenaAgendaBase) ((SpustenaAgendaBase)avPanel1.Controls[i]).LargeIcon = jsouZobrazenyVelkeIkony;

                    SrovnejSe();
                }
            }
        }


        #endregion



        #region whereEmadreHidesmyEtc_Events

        public event AgendaClickDelegate OnSelectEvent
        {
            add { selectEvent += value; }
            remove { selectEvent -= value; }
        }



        /// <summary>
        /// přidá novou do seznamu
        /// </summary>
        /// <param name="agenda">Definice agendy</param>
        public void AddItem(IDefiniceAgendy agenda)
        {
            // Hashtable.Add throws on a duplicate or null ID; either case is reported as
            // ExModulUzBezi. The table is written before the control is built, so a rejected
            // agenda leaves the panel unchanged.
            try
            {
                tableOfItems.Add(agenda.ID, agenda);
            }
            catch (Exception)
            {
                throw new ExModulUzBezi();
            }

            SpustenaAgendaBase item =null;
            if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office
                || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac)
            {
                if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                    item = new SpustenaAgendaFlatTabStyle(agenda);
                else
                    item = new SpustenaAgendaXPStyle(agenda);
            }
            else
                item = new SpustenaAgenda(agenda);

            // The new item takes the current icon size and gradient direction so it matches the
            // existing items before layout.
            item.LargeIcon = jsouZobrazenyVelkeIkony;
            item.SelectEvent += OnSelect;
            item.ZavriMe += item_ZavriMe;
            item.NastavSmerGradientu(this.Dock);
            avPanel1.Controls.Add(item);
            SrovnejSe();
            // Layout runs first because the scrollbar check depends on whether the newly placed
            // items overflow the panel.
            zmenSiVelikostKvuliScrollbaru();
        }
        /// <summary>
        /// když se dotáhne, co bylo apod
        /// </summary>
        public void AgendaJeHotova(string uid)
        {
            foreach (Control c in avPanel1.Controls)
            {
                if (c is SpustenaAgendaBase)
                {
                    SpustenaAgendaBase spustena = (SpustenaAgendaBase)c;
                    if (spustena.ID == uid)
                    {
                        spustena.NastavProbihaSestaveniAgendy(false);

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// zapne/vypne strip vystihujici probihajici nacitani
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="probihaNacitaniDat"></param>
        public void NastavNacitaniProAgendu(string uid, bool probihaNacitaniDat)
        {
            try
            {
                foreach (Control c in avPanel1.Controls)
                {
                    if (c is SpustenaAgendaBase)
                    {
                        SpustenaAgendaBase spustena = (SpustenaAgendaBase)c;
                        if (spustena.ID == uid)
                        {
                            spustena.NastavProbihaNacitaniDat(probihaNacitaniDat);

                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CYVETOErrors.UserErrors(e);
            }
        }

        #region Events
        private EventHandler zavriAgenduEvent;

        public event EventHandler ZavriAgendu
        {
            add { zavriAgenduEvent += value; }
            remove { zavriAgenduEvent -= value; }
        }
        #endregion

        /// <summary>
        /// Zavolá mi agenda, že si umřela
        /// </summary>
        private void item_ZavriMe(object sender, EventArgs e)
        {
            if (zavriAgenduEvent != null)
                zavriAgenduEvent(sender.ToString(), new System.EventArgs());
        }
        /// <summary>
        /// odebere z panelu spusteneAgendy
        /// </summary>
        /// <param name="uid">UID Agendy</param>
        public void RemoveItem(string uid)
        {
            foreach (Control c in avPanel1.Controls)
            {
                if (c is SpustenaAgendaBase)
                {
                    SpustenaAgendaBase spustena = (SpustenaAgendaBase)c;
                    if (spustena.ID == uid)
                    {
                        avPanel1.Controls.Remove(spustena);
                        spustena.Dispose();
                        break;
                    }
                }
            }

            tableOfItems.Remove(uid);
            SrovnejSe();
            zmenSiVelikostKvuliScrollbaru();
        }


        /// <summary>
        /// Writes through base.Height/base.Width so the recorded pair is not overwritten, which
        /// would happen through the new setters. For example, after Width = 138 was recorded, a
        /// visible vertical scrollbar gives 155 and none gives 138.
        /// </summary>
        private void zmenSiVelikostKvuliScrollbaru()
        {
            if (heightWithScrollBar > 0 && heightWithoutScrollBar > 0)
            {
                if (avPanel1.HorizontalScroll.Visible)
                    base.Height = heightWithScrollBar;
                else
                    base.Height = heightWithoutScrollBar;
            }
            if (widthWithScrollBar > 0 && widthWithoutScrollBar > 0)
            {
                if (avPanel1.VerticalScroll.Visible)
                    base.Width = widthWithScrollBar;
                else
                    base.Width = widthWithoutScrollBar;
            }
        }


        /// <summary>
        /// nastavi velikost i s roletkou
        /// </summary>
        public new int Height
        {
            get { return base.Height; }
            set
            {
                // Each write records both variants, adding 17 px for the scrollbar. Every size
                // written through this property becomes the new reference for
                // zmenSiVelikostKvuliScrollbaru.
                base.Height = value;
                heightWithoutScrollBar = base.Height;
                heightWithScrollBar = base.Height + 17; //z design ma default roletka vysku 17 pixelu
            }
        }
        /// <summary>
        /// nastavi sirku i s roleta
        /// </summary>
        public new int Width
        {
            get { return base.Width; }
            set
            {
                base.Width = value;
                widthWithoutScrollBar = base.Width;
                widthWithScrollBar = base.Width + 17; //z design ma default roletka vysku 17 pixelu
            }
        }

        /// <summary>
        /// Vybere požadovanou agendu
        /// </summary>
        /// <param name="uid">UID Agendy</param>
        /// <param name="odznacOstatni">Znacueš všechny ostatní</param>        
        public void SelectItem(string uid, bool odznacOstatni)
        {
            foreach (Control c in avPanel1.Controls)
            {
                if (c is SpustenaAgendaBase)
                {
                    SpustenaAgendaBase spustena = (SpustenaAgendaBase)c;
                    if (odznacOstatni)
                        spustena.Selected = false;

                    if (spustena.ID == uid)
                        spustena.Selected = true;
                }
            }
        }

        /// <summary>
        /// Odznaèí požadovanou agendu
        /// </summary>
        /// <param name="uid">UID Agendy</param>
        public void UnSelectItem(string uid)
        {
            foreach (Control c in avPanel1.Controls)
            {
                if (c is SpustenaAgendaBase)
                {
                    SpustenaAgendaBase spustena = (SpustenaAgendaBase)c;
                    if (spustena.ID == uid)
                        spustena.Selected = false;
                }
            }
        }

        /// <summary>
        /// Gives an item's indentation depth from its parent ID: 0 for null or empty, otherwise 1
        /// plus the parent's own depth. For example, a child of a root scores 1 and a grandchild
        /// scores 2; SrovnejSe multiplies these by 15 px.
        /// </summary>
        private int vratUrovenPodAgendy(string uid)
        {
            int ret = 0;
            if (uid != null && uid.Length > 0)
            {
                ret = 1;
                foreach (Control cx in avPanel1.Controls)
                {
                    if (cx is SpustenaAgendaBase)
                    {
                        SpustenaAgendaBase item = (SpustenaAgendaBase)cx;
                        if (item.ID == uid)
                            ret += this.vratUrovenPodAgendy(item.IDNadrizenaAgenda);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Depth-first collection: each child goes into the next free slot and its own children
        /// follow it before its siblings. The null check stops the opening button's null ID from
        /// collecting every root a second time.
        /// </summary>
        private void vratPodAgendy(string uid, ref Control[] ret)
        {
            if (uid != null)
            {
                for (int i = 0; i < avPanel1.Controls.Count; i++)
                {
                    if (avPanel1.Controls[i] is SpustenaAgendaBase)
                    {
                        SpustenaAgendaBase item = (SpustenaAgendaBase)avPanel1.Controls[i];

                        if (item.IDNadrizenaAgenda == uid)
                        {
                            for (int k = 0; k < ret.Length; k++)
                                if (ret[k] == null)
                                {
                                    ret[k] = item;
                                    vratPodAgendy(item.ID, ref ret);
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// vrati serazene Idcka agend
        /// </summary>
        public string[] VratIDSerazenychAgend()
        {
            Control[] c = vratSerazeneAgendy();
            int cis = 0;
            foreach (Control ctrlCyklus in c)
            {
                if (ctrlCyklus is SpustenaAgendaBase)
                    cis++;
            }
            string[] ret = new string[cis];
            cis = 0;
            foreach (Control ctrlCyklusDalsi in c)
            {
                if (ctrlCyklusDalsi is SpustenaAgendaBase)
                {
                    ret[cis] = ((SpustenaAgendaBase)ctrlCyklusDalsi).ID;
                    cis++;
                }
            }

            return ret;
        }

        /// <summary>
        /// vrati seradene agendy bez obsahu
        /// </summary>   
        private Control[] vratSerazeneAgendy()
        {
            Control[] cc = new Control[avPanel1.Controls.Count];

            for (int i = 0; i < avPanel1.Controls.Count; i++)
            {
                if ((avPanel1.Controls[i] is SpustenaAgendaBase))
                {
                    SpustenaAgendaBase spusten = (SpustenaAgendaBase)avPanel1.Controls[i];
                    if (spusten.IDNadrizenaAgenda == null)
                    {
                        for (int j = 0; j < cc.Length; j++)
                            if (cc[j] == null)
                            {
                                cc[j] = spusten;
                                break;
                            }

                        vratPodAgendy(spusten.ID, ref cc);
                    }
                }
            }

            return cc;
        }
        // pokud se na to zapomene, dojde k vizualne neprijemne situaci pokud je nastavena prava nebo leva strana pro huste stromy.
        private void SrovnejSe()
        {
            int kolikPixelu = 15;
            if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.Dotyk)
                kolikPixelu = 0;

            // In vertical docks items stack downward from AutoScrollPosition.Y, which is zero or
            // negative when scrolled, so positions stay consistent with the scroll offset. Each
            // item is indented by depth; for example, a Mac/Office child of a root gets x = 1 + 15
            // = 16.
            if (this.Dock != DockStyle.Top && this.Dock != DockStyle.Bottom)
            {
                int nalezeno = avPanel1.AutoScrollPosition.Y;
                int vetsi = 0;

                Control[] c = vratSerazeneAgendy();
                foreach (Control ctrlCyklus in c)
                {
                    if (ctrlCyklus is UserControl)
                    {
                        UserControl cc = (UserControl)ctrlCyklus;
                        int pred = 0;
                        if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                            || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                            pred = 1;

                        if (cc is SpustenaAgendaBase)
                        {
                            pred += kolikPixelu * this.vratUrovenPodAgendy(((SpustenaAgendaBase)cc).IDNadrizenaAgenda);
                            vetsi = Math.Max(pred, vetsi);

                            ((SpustenaAgendaBase)cc).RefreshniSiVelikost();
                        }

                        cc.Width = standartWidth;
                        cc.Location = new Point(pred, nalezeno);

                        nalezeno = cc.Top + cc.Height;
                    }
                }

                // The deepest indentation widens the control so the most indented item still fits.
                nastavSiVelikost(vetsi);
            }
            else
            {
                // In horizontal docks items run left to right, and depth shifts them down instead
                // of right. Big icons set each item's height to standartWidth - 14, which is 90
                // for the default 104.
                int pred = 0;
                int vetsi = 0;

                Control[] c = vratSerazeneAgendy();
                foreach (Control ctrlCyklus in c)
                {
                    if (ctrlCyklus is UserControl)
                    {
                        UserControl cc = (UserControl)ctrlCyklus;
                        int nalezeno = 0;

                        if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                            || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                            nalezeno = 1;

                        if (cc is SpustenaAgendaBase)
                        {
                            nalezeno += kolikPixelu * this.vratUrovenPodAgendy(((SpustenaAgendaBase)cc).IDNadrizenaAgenda);
                            vetsi = Math.Max(nalezeno, vetsi);

                            ((SpustenaAgendaBase)cc).RefreshniSiVelikost();
                        }

                        if (jsouZobrazenyVelkeIkony) cc.Height = standartWidth - 14;
                        if (cc is SpustenaAgendaBase)
                            cc.Width = ((SpustenaAgendaBase)cc).VratPreferovanouSirku(standartWidth);

                        cc.Location = new Point(pred, nalezeno);

                        pred = cc.Left + cc.Width;
                    }
                }

                // Small icons need 54 px less height.
                if (jsouZobrazenyVelkeIkony) nastavSiVelikost(vetsi);
                else nastavSiVelikost(vetsi - 54);
            }

            this.Refresh();
        }

        /// <summary>
        /// The expanded size is stored in FullWidth every time, while the visible size is written
        /// only when expanded. For example, a vertical non-Mac strip with indentation 30 gets 104 +
        /// 30 + 4 = 138. A horizontal Mac/Office one with indentation 0 gets 104 - 13 = 91.
        /// </summary>
        private void nastavSiVelikost(int odsazeni)
        {
            if (this.Dock != DockStyle.Top && this.Dock != DockStyle.Bottom)
            {
                if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                    || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                {
                    if (!hidden)
                        this.Width = standartWidth + odsazeni + 1;
                    this.FullWidth = standartWidth + odsazeni + 1;
                }
                else
                {
                    if (!hidden)
                        this.Width = standartWidth + odsazeni + 4;
                    this.FullWidth = standartWidth + odsazeni + 4;
                }
            }
            else
            {
                if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                    || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                {
                    if (!hidden)
                        this.Height = standartWidth + odsazeni - 13;
                    this.FullWidth = standartWidth + odsazeni - 13;
                }
                else
                {
                    if (!hidden)
                        this.Height = standartWidth + odsazeni - 10;
                    this.FullWidth = standartWidth + odsazeni - 10;
                }
            }
        }

        /// <summary>
        /// Volá se kdyz nekdo klikne
        /// </summary>
        /// <param name="uid">uid agendy nad kterou se kliklo</param>
        public void OnSelect(string uid)
        {
            IDefiniceAgendy agenda = (IDefiniceAgendy)tableOfItems[uid];

            if (selectEvent != null) selectEvent(uid, agenda);
        }

        #endregion

        #region HideShowProperties

        /// <summary>
        /// vrati pole aktualne vybranych UIDcek 
        /// </summary>
        public IDefiniceAgendy[] SelectedItems
        {
            // Buffers matches in an array sized to the table, then copies only the filled part.
            // The result follows panel order and contains only selected items that are registered
            // in the table.
            get
            {
                IDefiniceAgendy[] items = new IDefiniceAgendy[tableOfItems.Count];
                int iterator = 0;

                foreach (Control c in avPanel1.Controls)
                {
                    if (c is SpustenaAgendaBase)
                    {
                        SpustenaAgendaBase spustena = (SpustenaAgendaBase)c;
                        if (spustena.Selected && tableOfItems.ContainsKey(spustena.ID))
                        {
                            items[iterator] = (IDefiniceAgendy)tableOfItems[spustena.ID];
                            iterator++;
                        }
                    }
                }

                IDefiniceAgendy[] ret = new IDefiniceAgendy[iterator];

                int i;
                for (i = 0; i < iterator; i++) ret[i] = items[i];

                return ret;
            }
        }

        #region misc

        public bool JeSchovan
        {
            get { return jeSchovan; }
            set { jeSchovan = value; }
        }

        /// <summary>
        /// Ulozeny stav schovani (stejny jako JeSchovan).
        /// </summary>
        public bool CelaSchovana
        {
            get { return JeSchovan; }
            set { JeSchovan = value; }
        }

        /// <summary>
        /// Velikost ikon z ulozeneho nastaveni: "true" = velke ikony.
        /// </summary>
        public void ZmenitVelikost(string velkeIkony)
        {
            JsouZobrazenyVelkeIkony = velkeIkony == "true";
        }
        private EventHandler myHideEvent;
        public event EventHandler ProbehloZobrazeniSkryti
        {
            add { myHideEvent += value; }
            remove { myHideEvent -= value; }
        }
        /// <summary>
        /// Stops polling and turns off AutoScroll so the narrow strip shows no scrollbars. It
        /// shrinks to the label width, adding 3 px outside Mac/Office styles, then shows the label
        /// and pictures above the items. FullWidth is left untouched for ZobrazSe.
        /// </summary>
        public void SkryjSe()
        {
            Utils.Utils.AvApplicationDoEvents();
            if (!hidden)
            {
                if (timerProHide != null)
                    timerProHide.Stop();
                avPanel1.AutoScroll = false;
                if (this.Dock != DockStyle.Top && this.Dock != DockStyle.Bottom)
                {
                    if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                        || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                        this.Width = lblHidden.Width;
                    else
                        this.Width = lblHidden.Width + 3;
                }
                else
                {
                    if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Mac
                        || Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Office)
                        this.Height = lblHidden.Height;
                    else
                        this.Height = lblHidden.Height + 3;
                }

                // The same event is raised by ZobrazSe; in both cases it fires before hidden
                // changes.
                if (myHideEvent != null)
                    myHideEvent(this, new EventArgs());
                lblHidden.Show();

                if (panna)
                {
                    lblHidden_Resize(null, null);
                    panna = false;
                }


                pictureKostky.Show();
                pictureAgendy.Show();

                lblHidden.BringToFront();
                pictureKostky.BringToFront();
                pictureAgendy.BringToFront();

                // Set last, after all visuals are in place, so the guard at the top blocks
                // re-entry only once collapsing has finished.
                hidden = true;
            }
        }
        /// <summary>
        /// Hides the collapse visuals, restores FullWidth along the docked axis and focuses the
        /// first item. It then turns AutoScroll back on and clears hidden. If jeSchovan is set,
        /// polling restarts so the strip can collapse again.
        /// </summary>
        public void ZobrazSe()
        {
            if (hidden)
            {
                pictureKostky.Hide();
                pictureAgendy.Hide();
                lblHidden.Hide();
                if (this.Dock != DockStyle.Top && this.Dock != DockStyle.Bottom)
                    this.Width = FullWidth;
                else this.Height = FullWidth;
                if (myHideEvent != null)
                    myHideEvent(this, new EventArgs());
                this.Refresh();
                focusNaPrvniAgendu();
                avPanel1.AutoScroll = true;

                hidden = false;

                if (jeSchovan)
                    initAndStartTimer();
            }
        }

        /// <summary>
        /// The first SpustenaAgendaBase in the panel is the opening button, because
        /// myInitializeComponent adds it before any agenda.
        /// </summary>
        private void focusNaPrvniAgendu()
        {
            foreach (Control c in avPanel1.Controls)
            {
                if (c is SpustenaAgendaBase)
                {
                    SpustenaAgendaBase spusAgenda = (SpustenaAgendaBase)c;
                    spusAgenda.SetFocusNaCudl();
                    break;
                }
            }
        }
        #endregion

        #region toto je takovy hack

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SeznamSpustenychAgend));
            this.lblHidden = new CYVETO.WinControls.Basic.AvLabel();
            this.pictureAgendy = new System.Windows.Forms.PictureBox();
            this.pictureKostky = new System.Windows.Forms.PictureBox();
            this.avPanel1 = new CYVETO.WinControls.Agendy.panelSpusteneAgendy();
            this.avPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHidden
            // 
            this.lblHidden.AutoSize = false;
            this.lblHidden.BackColor = System.Drawing.Color.White;
            this.lblHidden.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHidden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblHidden.ForeColor = System.Drawing.SystemColors.Info;
            this.lblHidden.Name = "lblHidden";
            this.lblHidden.Size = new System.Drawing.Size(24, 324);
            this.lblHidden.TabIndex = 0;
            this.lblHidden.Text = ".";
            this.lblHidden.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblHidden.Visible = false;
            this.lblHidden.MouseHover += new System.EventHandler(this.lblHidden_MouseHover);
            this.lblHidden.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblHidden_MouseUp);
            this.lblHidden.DoubleClick += new System.EventHandler(this.lblHidden_MouseHover);
            // 
            // pictureAgendy
            // 
            this.pictureAgendy.Location = new System.Drawing.Point(0, 0);
            this.pictureAgendy.Name = "pictureAgendy";
            this.pictureAgendy.Size = new System.Drawing.Size(23, 181);
            this.pictureAgendy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.pictureAgendy.TabIndex = 1;
            this.pictureAgendy.TabStop = false;
            this.pictureAgendy.Visible = false;
            this.pictureAgendy.MouseHover += new System.EventHandler(this.lblHidden_MouseHover);
            this.pictureAgendy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblHidden_MouseUp);
            this.pictureAgendy.DoubleClick += new System.EventHandler(this.lblHidden_MouseHover);
            // 
            // pictureKostky
            // 
            this.pictureKostky.Location = new System.Drawing.Point(0, 0);
            this.pictureKostky.Name = "pictureKostky";
            this.pictureKostky.Size = new System.Drawing.Size(24, 24);
            this.pictureKostky.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureKostky.TabIndex = 1;
            this.pictureKostky.TabStop = false;
            this.pictureKostky.Visible = false;
            // 
            // avPanel1
            // 
            this.avPanel1.BackColor = System.Drawing.SystemColors.Window;
            this.avPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pictureAgendy,
            this.pictureKostky,
            this.lblHidden});
            this.avPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avPanel1.Name = "avPanel1";
            this.avPanel1.Size = new System.Drawing.Size(104, 328);
            this.avPanel1.TabIndex = 0;
            // 
            // SeznamSpustenychAgend
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.avPanel1});
            this.Name = "SeznamSpustenychAgend";
            this.Size = new System.Drawing.Size(104, 328);
            this.avPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #endregion

        #region veci k verzi s animaci
        /// <summary>
        /// Only the left button expands; hover and double-click on the label and pictureAgendy
        /// reach ZobrazSe through the hover handler.
        /// </summary>
        private void lblHidden_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.ZobrazSe();
        }
        private void lblHidden_MouseHover(object sender, EventArgs e)
        {
            this.ZobrazSe();
        }
        #endregion

        #region TJ  veci kolem oteviraciho tlacitka
        /// <summary>
        /// zajistí volání události otevření seznamu agend
        /// </summary>
        private void otevriSezAgend_SelectEvent(string uid)
        {
            // Without a subscriber the click does nothing, not even collapsing; the uid argument
            // is ignored.
            if (onOtevriSeznamAgend != null)
            {
                onOtevriSeznamAgend();
                if (jeSchovan) SkryjSe();
            }
        }
        #endregion

        #region ISeznamSpustenychAgend Members

        /// <summary>
        /// Explicit interface members forward to the control's own Visible and DockChanged.
        /// </summary>
        bool ISeznamSpustenychAgend.Visible 
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        event EventHandler ISeznamSpustenychAgend.DockChanged
        {
            add
            {
                this.DockChanged += value;
            }
            remove
            {
                this.DockChanged -= value;
            }
        }

        #endregion
    }
}
