/*
 * Combines a docked main button and a narrow arrow into one control whose caption and UID mirror
 * one item of an attached context menu. Setting AvContextMenu or DefaultMenuItem runs RefreshMenu,
 * which picks the item shown on the button and shows the arrow only when more than one item is
 * usable. Clicking the arrow opens the menu, and hovering an item moves it onto the button. A
 * button click raises the control's own Click and then fires the menu item whose UID the button
 * carried. OdstranSiObjekty tears everything down, is deferred while a click runs, and makes later
 * entry points return early.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using TransparentProxy = CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Tlačítko se šipkou, která otevírá kontextové menu
    /// s dalšími akcemi tlačítka.
    /// </summary>
    public class AvArrowButton : System.Windows.Forms.UserControl, IButtonPodForm, IButtonControl
    {



        #region Instanèní promìnné
        private CYVETO.WinControls.Basic.AvButton avButton1;
        private CYVETO.WinControls.Basic.AvArrow avArrow1;

        /// <summary>
        /// Attached menu; null until AvContextMenu is set, and null again after teardown.
        /// </summary>
        private CYVETO.WinControls.Basic.AvContextMenu cmenu=null;
        private CYVETO.WinControls.Basic.AvMenuItem defaultMenuItem;
        /// <summary>
        /// Ordering value whose setter repaints the parent.
        /// </summary>
        private byte poradi = 0;
        /// <summary>
        /// Set once teardown has really run; handlers, RefreshMenu and the IButtonControl methods
        /// test it first and then do nothing.
        /// </summary>
        private bool odstranSiObjektyVolano = false;
        /// <summary>
        /// True only while avButton1_Click runs, so a teardown requested by the click's own
        /// handlers is postponed rather than pulling the buttons away mid-click.
        /// </summary>
        private bool probihaClick = false;
        /// <summary>
        /// Remembers a teardown request made during a click, so avButton1_Click can finish it
        /// afterwards.
        /// </summary>
        private bool bylPozadavekNaOdstraneniObjektu = false;
        private bool jsemVidet = true;

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public AvArrowButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }

        /// <summary>
        ///
        /// Pro odstranìní instanèních promìnný
        ///
        /// </summary>

        public virtual void OdstranSiObjekty()
        {
            try
            {
                // The request is recorded before the click test, so a postponed teardown is not
                // lost.
                bylPozadavekNaOdstraneniObjektu = true;

                if (!probihaClick)
                {
                    // Raised before the child buttons are nulled, so guarded members such as
                    // PerformClick stop before they could reach a null avButton1.
                    odstranSiObjektyVolano = true;
                    defaultMenuItem = null; //nasleduje znièeni cmenu

                    // Each item loses this control's handlers before the menu is released, so a
                    // released item cannot call back into this control.
                    if (cmenu != null)
                    {
                        foreach (CYVETO.WinControls.Basic.AvMenuItem item in cmenu.MenuItems)
                        {
                            item.Click -= new System.EventHandler(this.menuSelect);
                            item.MouseEnter -= new EventHandler(this.menuSelect);

                        }
                        cmenu.OdstranSiObjekty();
                        cmenu.Dispose();
                        cmenu = null;

                    }

                    // The inherited ContextMenu property is emptied and released separately from
                    // cmenu.
                    if (this.ContextMenu != null)
                    {
                        this.ContextMenu.MenuItems.Clear();
                        this.ContextMenu.Dispose();
                        this.ContextMenu = null;

                    }


                    if (avButton1 != null)
                        avButton1.Click -= new System.EventHandler(this.avButton1_Click);

                    avButton1 = null;

                    if (avArrow1 != null)
                        avArrow1.Click -= new System.EventHandler(this.avArrow1_Click);

                    avArrow1 = null;

                    // Only a NullReferenceException from clearing the children is swallowed here;
                    // any other failure reaches the outer catch and is reported through
                    // UserErrorsDeveloperOnly.
                    try
                    {
                        this.Controls.Clear();
                    }catch(NullReferenceException) {} //tohle by nemìlo nikdy volat exception aniž bychom o tom nevìdìli
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
        }

        public AvContextMenu AvContextMenu
        {
            get
            {
                return cmenu;
            }
            set
            {
                cmenu = value;
                // A non-null menu with items refreshes the button at once; every item then gets
                // the MouseEnter hook, so hovering an item moves it onto the button.
                if (cmenu != null)
                {
                    if (cmenu.MenuItems.Count > 0) this.RefreshMenu();

                    foreach (CYVETO.WinControls.Basic.AvMenuItem itm in cmenu.MenuItems)
                        itm.MouseEnter += new EventHandler(this.menuSelect);


                }
            }
        }

        public AvMenuItem DefaultMenuItem
        {
            get
            {
              return defaultMenuItem;
            }

            set
            {
                // Changing the default re-picks the button's item immediately.
                defaultMenuItem = value;
                this.RefreshMenu();
            }
        }

        /// <summary>
        ///   obnoví viditelnost šipky
        ///   a pøipadnì aktualizuje Button Menu
        /// </summary>
        public void RefreshMenu()
        {
            if (odstranSiObjektyVolano) return;

            if (cmenu != null)
            {
                CYVETO.WinControls.Basic.AvMenuItem mi;
                bool itm_Visible;
                int VisibleCnt;

                // The default wins only if it is visible in the menu and enabled; otherwise the
                // first such item in menu order is used, and if none qualifies the button keeps
                // its previous UID and text.
                if ((defaultMenuItem != null) && defaultMenuItem.ViditelneVMenu && defaultMenuItem.Enabled) //default - pokud je viditelný a povolený
                {
                    avButton1.UID = defaultMenuItem.UID;
                    avButton1.Text = defaultMenuItem.Text;
                }
                else
                {
                    foreach (object itm in cmenu.MenuItems)
                    {
                        mi = ((CYVETO.WinControls.Basic.AvMenuItem)(itm));
                        itm_Visible = (mi.ViditelneVMenu && mi.Enabled);
                        if (itm_Visible) //pokud je položka viditelná, pak nastav hlavní button
                        {
                            avButton1.UID = mi.UID;
                            avButton1.Text = mi.Text;
                            break;
                        }
                    }
                }


                // Example: item A hidden, B and C visible and enabled gives a count of 2, so the
                // arrow shows; with only B usable the count is 1 and the arrow hides, as there is
                // nothing else to pick.
                VisibleCnt = 0;

                foreach (object itm in cmenu.MenuItems)
                {
                    mi = ((CYVETO.WinControls.Basic.AvMenuItem)(itm));
                    if (mi.ViditelneVMenu && mi.Enabled) VisibleCnt++;
                }
                avArrow1.Visible = (VisibleCnt > 1);
            }
        }

        private void menuSelect(object sender, System.EventArgs e)
        {
            if (odstranSiObjektyVolano) return;

            CYVETO.WinControls.Basic.AvMenuItem mi = (AvMenuItem)sender;
            string uid = mi.UID;

            napchejItemDoCudlu(mi);
        }

        private void napchejItemDoCudlu(CYVETO.WinControls.Basic.AvMenuItem it)
        {//vlozi item do cudliku

            // Unlike RefreshMenu, this tests Visible rather than ViditelneVMenu; an item failing
            // the test leaves the button unchanged.
            if (it.Visible && it.Enabled)
            {
                avButton1.UID = it.UID;
                avButton1.Text = it.Text;
            }

        }

        protected void nastavMenuPodleID()
        {
        }

        private void avButton1_Click(object sender, System.EventArgs e)
        {
            if (odstranSiObjektyVolano) return;

            try
            {
                //Pokud je click procesem, pak atributy nemìò
                probihaClick = true;
                // The UID is read before OnClick, so the item fired is the one shown when the
                // click began, even if Click handlers change the button.
                string uid = avButton1.UID;
                this.OnClick(e);


                // Only the first item with that UID that is visible in the menu gets PerformClick.
                if (cmenu != null)
                    foreach (AvMenuItem itm in cmenu.MenuItems)
                        if ((itm.UID == uid) && itm.ViditelneVMenu)
                        {
                            itm.PerformClick();
                            break;
                        }

            }
            finally
            {
                // Reset in finally, so an exception from a handler cannot leave teardown postponed
                // for good.
                probihaClick = false;
            }

            // Finishes a teardown that was requested while the click was running.
            if (bylPozadavekNaOdstraneniObjektu  && !odstranSiObjektyVolano)
                this.OdstranSiObjekty();

        }

        #region Windows.Forms Designer generated code
        /// <summary>
        ///
        /// Inicializace promìnných..
        ///
        /// </summary>
        private void InitializeComponent()
        {
            this.avButton1 = new CYVETO.WinControls.Basic.AvButton();
            this.avArrow1 = new CYVETO.WinControls.Basic.AvArrow();
            this.SuspendLayout();
            //
            // avButton1
            //
            this.avButton1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.avButton1.Name = "avButton1";
            this.avButton1.Size = new System.Drawing.Size(74, 23);
            this.avButton1.TabIndex = 0;
            this.avButton1.Text = "Čudlík";
            this.avButton1.Click += new System.EventHandler(this.avButton1_Click);
            //
            // avArrow1
            //
            this.avArrow1.Dock = System.Windows.Forms.DockStyle.Right;
            this.avArrow1.Location = new System.Drawing.Point(74, 0);
            this.avArrow1.Name = "avArrow1";
            this.avArrow1.Size = new System.Drawing.Size(16, 23);
            this.avArrow1.TabIndex = 1;
            this.avArrow1.TabStop = false;
            this.avArrow1.Click += new EventHandler(this.avArrow1_Click);

            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.avButton1,
                                                                          this.avArrow1});
            this.Name = "AvArrowButton";
            this.Size = new System.Drawing.Size(90, 23);
            this.ResumeLayout(false);

        }
        #endregion


        private void avArrow1_Click(object sender, EventArgs e)
        {
            if (odstranSiObjektyVolano) return;

            // Opens the menu at the control's left edge, just below the arrow.
            if (cmenu != null) cmenu.Show(this, new Point(0, avArrow1.Bottom));
        }


        #region ukládaní default menu ITEM do user config

        public void SaveOptionToXML(string iuid)
        {
            string lcuid = iuid;
            // Example: iuid "X" gives the key AvArrowButton\X\UID, which holds the UID currently
            // on the button.
            string xpth = @"AvArrowButton\" + lcuid;
            TransparentProxy.AvClientUserConfigSingl.SetProperty(xpth + @"\UID", avButton1.UID);
        }

        public void ReadOptionFromXML(string iuid)
        {
            string lcuid = iuid;

            string xpth = @"AvArrowButton\" + lcuid;

            string v = (string)TransparentProxy.AvClientUserConfigSingl.GetProperty(xpth + @"\UID", null);
            // Nothing is restored without a stored value or an attached menu; every matching item
            // is offered to napchejItemDoCudlu, so with duplicate UIDs the last usable one ends on
            // the button.
            if (v != null && cmenu != null)
            {

                foreach (AvMenuItem itm in cmenu.MenuItems)
                    if (itm.UID == v)
                        napchejItemDoCudlu(itm);
            }
        }


        #endregion


        public Byte Poradi
        {
            get { return poradi; }
            set
            {
                poradi = value;
                if (this.Parent != null) this.Parent.Refresh();
            }
        }

        public bool JsemVidet
        {
            get
            {
                return jsemVidet;
            }
            set
            {
                jsemVidet = value;
            }
        }

        #region IButtonControl Members

        public void NotifyDefault(bool val)
        {
            if (odstranSiObjektyVolano) return;

            // Null-checked here, while PerformClick relies on the teardown flag alone.
            if (avButton1 != null) avButton1.NotifyDefault(val);
        }

        public void PerformClick()
        {
            if (odstranSiObjektyVolano) return;

            avButton1.PerformClick();
        }

        /// <summary>
        /// Forwards to the inner button and is not guarded by the teardown flag, so it needs
        /// avButton1 to be present.
        /// </summary>
        public DialogResult DialogResult
        {
            get
            {
                return avButton1.DialogResult;
            }
            set
            {
                avButton1.DialogResult = value;
            }
        }

        #endregion


    }
}
