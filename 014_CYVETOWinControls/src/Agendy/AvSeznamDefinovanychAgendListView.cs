/*
 * Shows a two-pane browser of modules and their agendas. The left list holds one entry per module
 * read from the cached agenda XML, and the right panel stacks one agenda list per module, each
 * tagged with its module GUID and docked to fill the same area. Selecting a module brings its list
 * to the front, so panelAgendy.Controls[0] is read as the list the user sees, and every command,
 * clipboard key and menu handler acts on that list. The constructor wires the menus and builds
 * everything in NactiXML, which then restores the saved start-up tab, user tab and last chosen
 * module through ReadOptionFromXML. SaveOptionToXML writes the same settings back and, when
 * caching is on, stores the built image lists in htImgLists so that a later NactiXML can reuse
 * them instead of loading every icon file again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using CYVETO.WinControls.Basic;

using CYVETO.Prizpusobeni;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

using CYVETO.Sys;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Only the agenda lists tagged "UZ" and "SU" receive agendas that are copied, pasted or
    /// restored from saved settings; the other modules' lists are filled only from the XML. Icon
    /// size is kept as a flag, where 1 means the 32-pixel images and 2 means the 16-pixel images,
    /// both in this control and on each AvSeznamAgend through JsouTamVelky.
    /// </summary>
    public class AvSeznamDefinovanychAgendListView : AvSeznamDefinovanychAgend
    {
        #region Nested
        #endregion

        #region field

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Overlay label docked to fill the control. It is shown while panelAgendy is hidden during
        /// a slow change of icon size or view, and it starts hidden.
        /// </summary>
        Label lblPrepocitavani;

        AvSplitter splitter1;
        /// <summary>
        /// Module list on the left. The Tag of each item holds the module GUID, which is compared
        /// as a string against the Tag of each list in panelAgendy.
        /// </summary>
        AvListView lstvModuly;
        /// <summary>
        /// Holds one AvSeznamAgend per module, all docked to fill. BringToFront moves a control to
        /// index 0 of its parent's Controls, so index 0 is the list currently shown.
        /// </summary>
        AvPanel panelAgendy;

        /// <summary>
        /// GUID of the module whose list InicializujZvolenouZalozku last brought to the front; it
        /// is only written here.
        /// </summary>
        string currModulGUID = null;

        /// <summary>
        /// Small and large module icons. addModul adds each loaded bitmap to both lists, so the
        /// same index names the same icon in either size, and nastavImageList puts one of the two
        /// lists into both image slots of lstvModuly.
        /// </summary>
        ImageList SmallImageList;
        ImageList LargeImageList;

        /// <summary>
        /// The list being built by NactiXML at each step. SaveOptionToXML, nastavList and
        /// nastavLargeIcon declare locals with the same name, which hide this field.
        /// </summary>
        AvSeznamAgend myListView;

        /// <summary>
        /// 0 until NactiXML picks a size, then 1 for large or 2 for small. The small and large menu
        /// handlers return early when the flag already matches, and SaveOptionToXML writes it as
        /// the first field of ModulListSettings.
        /// </summary>
        byte jsouTamVelky = 0;
        /// <summary>
        /// Number of agendas from the XML that were added to any module list. It is reset at the
        /// start of NactiXML, and agendas restored into the SU or UZ lists by ReadOptionFromXML are
        /// not counted. OnlyOneItem answers only when the count is exactly 1.
        /// </summary>
        int pocetViditelnychAgend = 0;
        #endregion

        #region constructor
        /// <summary>
        /// The order matters. The lstvModuly menu must exist before NactiXML, because NactiXML
        /// ticks its items by index. SelectedIndexChanged is hooked before NactiXML, so when
        /// ReadOptionFromXML selects the last chosen module, that module's list is already brought
        /// to the front.
        /// </summary>
        public AvSeznamDefinovanychAgendListView()
        {
            AvTrace.WriteToTrace("Begin Konstruktor seznam agend TreeView", this, Session.Current.ID.ToString());
            // Required for Windows Form Designer support
            InitializeComponent();

            splitter1.CaraVykreslovani = AvSplitter.CaraVykreslovaniEnum.RucnePrednastavene;

            vytvorCMenuProAgendy(TypZobrazeniEnum.ListView);

            vytvorMenuProLstModuly();

            lstvModuly.SelectedIndexChanged += new EventHandler(lstvModuly_SelectedIndexChanged);

            // Keeps the chosen module highlighted after focus moves into the agenda list on the
            // right.
            lstvModuly.HideSelection = false;

            lstvModuly.Scrollable = true;

            // Builds the module list and all agenda lists, then applies the saved settings.
            NactiXML();

            // The handler is attached to the control itself, so Ctrl+C, Ctrl+V and Delete reach it
            // only when this control gets the key event.
            this.KeyDown += new KeyEventHandler(KeyDownNaPage);

            // Called with null arguments to put the view in step after loading. If no module is
            // selected, for example when no last tab was saved, only the menu visibility is set,
            // taken from the list at index 0, which is the first module added. The call expects at
            // least one list in panelAgendy.
            lstvModuly_SelectedIndexChanged(null, null);
            AvTrace.WriteToTrace("End Konstruktor seznam agend TreeView", this, Session.Current.ID.ToString());
        }
        #endregion

        #region method
        /// <summary>
        /// Disposes the designer container only on an explicit dispose. The child controls are
        /// released by the base class.
        /// </summary>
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrepocitavani = new System.Windows.Forms.Label();
            this.lstvModuly = new CYVETO.WinControls.Basic.AvListView();
            this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
            this.panelAgendy = new CYVETO.WinControls.Basic.AvPanel();
            this.SuspendLayout();
            // 
            // lblPrepocitavani
            // 
            this.lblPrepocitavani.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPrepocitavani.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.lblPrepocitavani.ForeColor = System.Drawing.Color.Navy;
            this.lblPrepocitavani.Location = new System.Drawing.Point(118, 66);
            this.lblPrepocitavani.Name = "lblPrepocitavani";
            this.lblPrepocitavani.Size = new System.Drawing.Size(345, 27);
            this.lblPrepocitavani.TabIndex = 0;
            this.lblPrepocitavani.Text = "Probíhá nastavení typu zobrazení...";
            this.lblPrepocitavani.Dock = DockStyle.Fill;
            this.lblPrepocitavani.TextAlign = ContentAlignment.MiddleCenter;
            this.lblPrepocitavani.Visible = false;
            // 
            // lstvModuly
            // 
            this.lstvModuly.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstvModuly.Location = new System.Drawing.Point(0, 0);
            this.lstvModuly.Name = "lstvModuly";
            this.lstvModuly.Size = new System.Drawing.Size(128, 432);
            this.lstvModuly.MultiSelect = false;
            this.lstvModuly.TabIndex = 3;
            this.lstvModuly.View = View.List;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(128, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 432);
            this.splitter1.TabIndex = 0;
            this.splitter1.TabStop = false;
            // 
            // panelAgendy
            // 
            this.panelAgendy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAgendy.Location = new System.Drawing.Point(131, 0);
            this.panelAgendy.Name = "panelAgendy";
            this.panelAgendy.Size = new System.Drawing.Size(437, 432);
            this.panelAgendy.TabIndex = 4;
            // 
            // AvSeznamDefinovanychAgendListView
            // 
            this.Controls.Add(this.lblPrepocitavani);
            this.Controls.Add(this.panelAgendy);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.lstvModuly);
            this.Name = "AvSeznamDefinovanychAgendListView";
            this.Size = new System.Drawing.Size(568, 432);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Switches the agenda-dependent items of the front list's menu. Items with UID "vseobecny"
        /// are shown only when no agenda is selected, and all other items only when one is. Nothing
        /// happens unless panelAgendy holds more than one list.
        /// </summary>
        private void nastavVisibleMenu(bool visible)
        {
            if (panelAgendy.Controls != null && panelAgendy.Controls.Count > 1)
            {
                AvSeznamAgend tmpAvSeznam = ((AvSeznamAgend)panelAgendy.Controls[0]);
                try
                {
                    if (tmpAvSeznam.ContextMenuStrip != null)
                    {
                        // Each item is cast to AvMenuItem. A failed cast or any other error ends
                        // the loop and goes to the catch, leaving earlier items already switched.
                        foreach (AvMenuItem tmpAvMenuItem in tmpAvSeznam.ContextMenuStrip.Items)
                        {
                            if (tmpAvMenuItem.UID == "vseobecny") tmpAvMenuItem.Visible = !visible;
                            else tmpAvMenuItem.Visible = visible;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // For the OverovaciAgenda user type the error is not reported; the list loses
                    // its context menu instead.
                    if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                    else tmpAvSeznam.ContextMenuStrip = null;
                }
            }
        }
        
        /// <summary>
        /// Raised by an agenda list when one item is selected, or when the selection is cleared, in
        /// which case agenda is null. The tag of the front list is passed as the tab, together with
        /// the agenda ID and Description, or empty strings when nothing is selected.
        /// </summary>
        void myListView_OnOnlySelect(object sender, EventArgs e, AvSeznamAgend.Item agenda)
        {
            bool visible = true;
            if (agenda == null) visible = false;

            nastavVisibleMenu(visible);

            if (agenda == null)
                vyvolejZmenaOznaceniAgendy(this, panelAgendy.Controls[0].Tag.ToString(), "", "");
            else
                vyvolejZmenaOznaceniAgendy(this, panelAgendy.Controls[0].Tag.ToString(), agenda.ID, agenda.Description);
        }

        /// <summary>
        /// Runs when the module selection changes and once from the constructor. It brings the
        /// matching list forward first, so that the menu visibility is taken from the list that is
        /// now shown.
        /// </summary>
        void lstvModuly_SelectedIndexChanged(object sender, EventArgs e)
        {
            InicializujZvolenouZalozku();
            nastavVisibleMenu(((AvSeznamAgend)panelAgendy.Controls[0]).OznacenaAgenda != null);
        }

        /// <summary>
        /// Does nothing when no module is selected. Otherwise it brings the list whose Tag equals
        /// the selected module's Tag to the front and raises the tab-change event for it, passing
        /// the selected agenda or empty strings.
        /// </summary>
        public override void InicializujZvolenouZalozku()
        {
            if (lstvModuly.SelectedItems != null && lstvModuly.SelectedItems.Count > 0)
            {
                AvSeznamAgend tmpAvSeznam;
                                        
                foreach (Control control1 in panelAgendy.Controls)
                {
                    tmpAvSeznam = (AvSeznamAgend)control1;
                    if (control1.Tag.ToString() == lstvModuly.SelectedItems[0].Tag.ToString())
                    {
                        // After this call the list is Controls[0], which the code after the loop
                        // reads.
                        tmpAvSeznam.BringToFront();
                        // Only the front list is a tab stop, so the Tab key does not move focus
                        // into the hidden lists behind it.
                        tmpAvSeznam.TabStop = true;
                        currModulGUID = control1.Tag.ToString();
                    }
                    else tmpAvSeznam.TabStop = false;
                }


                // The list brought forward above. If no tag matched, this is whichever list was
                // already at index 0.
                tmpAvSeznam = ((AvSeznamAgend)panelAgendy.Controls[0]);
                string zalozka = tmpAvSeznam.Tag.ToString();
                if (tmpAvSeznam.OznacenaAgenda != null)
                    vyvolejZmenaZalozkyModulu(this, zalozka, tmpAvSeznam.OznacenaAgenda.ID, tmpAvSeznam.OznacenaAgenda.Description);
                else
                    vyvolejZmenaZalozkyModulu(this, zalozka, "", "");

            }
        }

        /// <summary>
        /// Builds the context menu of lstvModuly. The handlers depend on its order: index 0 is
        /// small icons, 1 large icons, 2 the LargeIcon view and 3 the List view, and each pair
        /// ticks one item and clears the other. Index 4 opens the submenu that chooses how modules
        /// are shown.
        /// </summary>
        private void vytvorMenuProLstModuly()
        {
            //podnabídka pro okno Moduly moje agendy
            AvMenuItem[] zobrazeniLstModuly = new AvMenuItem[3]{ 
                                                                    new AvMenuItem("Záložky", new EventHandler(nastavModulyZalozky)), 
                                                                    new AvMenuItem("Ikony", new EventHandler(nastavModulyIkony)), 
                                                                    new AvMenuItem("Strom", new EventHandler(nastavModulyStrom))};
            // "Ikony" is ticked from the start, matching this list-based form of the module
            // browser.
            zobrazeniLstModuly[1].Checked = true;

            //nabídka oblasti Moje Agendy
            AvMenuItem[] menuItems = new AvMenuItem[5] { 
                                                            new AvMenuItem("Malé ikony", new EventHandler(nastavMaleIkonyLstModuly)),
                                                            new AvMenuItem("Velké ikony", new EventHandler(nastavVelkeIkonyLstModuly)),
                                                            new AvMenuItem("Ikony", new EventHandler(nastavLargeIconLstModuly)),  
                                                            new AvMenuItem("Seznam", new EventHandler(nastavListLstModuly)),
                                                            new AvMenuItem("Zobrazení modulů", new EventHandler(menuClick)) };
            menuItems[4].MenuItems.AddRange(zobrazeniLstModuly);

            lstvModuly.ContextMenuStrip = new AvContextMenu(menuItems);
        }

        /// <summary>
        /// Switches the module icons to 16 pixels. It returns at once when jsouTamVelky is already
        /// 2, so the ticks stay unchanged.
        /// </summary>
        private void nastavMaleIkonyLstModuly(object sender, EventArgs e)
        {
            if (jsouTamVelky == 2) return;

            Utils.Utils.AvApplicationDoEvents();

            try
            {
                nastavImageList(false);
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[0]).Checked = true;
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[1]).Checked = false;
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Switches the module icons to 32 pixels. It returns at once when jsouTamVelky is already
        /// 1.
        /// </summary>
        private void nastavVelkeIkonyLstModuly(object sender, EventArgs e)
        {
            if (jsouTamVelky == 1) return;

            Utils.Utils.AvApplicationDoEvents();

            try
            {
                nastavImageList(true);
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[0]).Checked = false;
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[1]).Checked = true;
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Sets the List view on the module list and moves the tick from index 2 to index 3. There
        /// is no early return, so choosing it again only sets the same state.
        /// </summary>
        private void nastavListLstModuly(object sender, EventArgs e)
        {
            try
            {
                lstvModuly.View = View.List;
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[2]).Checked = false;
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[3]).Checked = true;
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Sets the LargeIcon view on the module list and moves the tick from index 3 to index 2.
        /// </summary>
        private void nastavLargeIconLstModuly(object sender, EventArgs e)
        {
            try
            {
                lstvModuly.View = View.LargeIcon;
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[2]).Checked = true;
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[3]).Checked = false;
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Removes the selected agenda from the front list through the inherited deleteFromZalozka,
        /// passing that list's tag. KeyDownNaPage also calls it for the Delete key.
        /// </summary>
        protected override void odebrat(object sender, EventArgs e)
        {
            AvSeznamAgend tmpAvSeznam = ((AvSeznamAgend)panelAgendy.Controls[0]);
            deleteFromZalozka(tmpAvSeznam, tmpAvSeznam.Tag.ToString());
        }

        /// <summary>
        /// Switches every agenda list to small icons, not just the front one. The early return
        /// checks only the front list, because all lists are switched together.
        /// </summary>
        protected override void nastavMaleIkony(object sender, EventArgs e)
        {
            AvSeznamAgend tmpAvSeznam = ((AvSeznamAgend)panelAgendy.Controls[0]);
            if (tmpAvSeznam.JsouTamVelky == 2) return;

            // The panel is hidden and the label shown before the loop, and the finally block
            // always undoes this. If one list fails partway, the lists before it keep the new
            // size.
            panelAgendy.Visible = false;
            lblPrepocitavani.Visible = true;
            Utils.Utils.AvApplicationDoEvents();

            try
            {
                AvSeznamAgend tmpAvSeznam2;
                foreach (Control control in panelAgendy.Controls)
                {
                    tmpAvSeznam2 = (AvSeznamAgend)control;
                    tmpAvSeznam2.NastavImageList(false);
                    ((AvMenuItem)tmpAvSeznam2.ContextMenuStrip.Items[3]).Checked = true;
                    ((AvMenuItem)tmpAvSeznam2.ContextMenuStrip.Items[4]).Checked = false;
                }
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                lblPrepocitavani.Visible = false;
                panelAgendy.Visible = true;
            }
        }

        /// <summary>
        /// Same as nastavMaleIkony but for 32-pixel icons. It returns early when the front list's
        /// flag is already 1.
        /// </summary>
        protected override void nastavVelkeIkony(object sender, EventArgs e)
        {
            AvSeznamAgend tmpAvSeznam = ((AvSeznamAgend)panelAgendy.Controls[0]);
            if (tmpAvSeznam.JsouTamVelky == 1) return;

            panelAgendy.Visible = false;
            lblPrepocitavani.Visible = true;
            Utils.Utils.AvApplicationDoEvents();

            try
            {
                AvSeznamAgend tmpAvSeznam2;
                foreach (Control control in panelAgendy.Controls)
                {
                    tmpAvSeznam2 = (AvSeznamAgend)control;
                    tmpAvSeznam2.NastavImageList(true);
                    ((AvMenuItem)tmpAvSeznam2.ContextMenuStrip.Items[3]).Checked = false;
                    ((AvMenuItem)tmpAvSeznam2.ContextMenuStrip.Items[4]).Checked = true;
                }
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                lblPrepocitavani.Visible = false;
                panelAgendy.Visible = true;
            }
        }

        /// <summary>
        /// Sets the List view on every agenda list. Indexes 5, 6 and 7 of each menu mark LargeIcon,
        /// List and Details, as used by nastavLargeIcon and nastavDetails. Unlike nastavDetails, it
        /// has no early return and no overlay.
        /// </summary>
        protected override void nastavList(object sender, EventArgs e)
        {
            try
            {
                AvSeznamAgend myListView;
                foreach (Control control in panelAgendy.Controls)
                {
                    myListView = (AvSeznamAgend)control;
                    myListView.ViewStyle = View.List;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[5]).Checked = false;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[6]).Checked = true;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[7]).Checked = false;
                }
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Sets the LargeIcon view on every agenda list and ticks index 5.
        /// </summary>
        protected override void nastavLargeIcon(object sender, EventArgs e)
        {
            try
            {
                AvSeznamAgend myListView;

                foreach (Control control in panelAgendy.Controls)
                {
                    myListView = (AvSeznamAgend)control;
                    myListView.ViewStyle = View.LargeIcon;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[5]).Checked = true;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[6]).Checked = false;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[7]).Checked = false;
                }
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Sets the Details view on every agenda list behind the overlay. It returns early when the
        /// front list already shows Details.
        /// </summary>
        protected override void nastavDetails(object sender, EventArgs e)
        {
            AvSeznamAgend tmpAvSeznam = ((AvSeznamAgend)panelAgendy.Controls[0]);
            if (tmpAvSeznam.ViewStyle == View.Details) return;

            panelAgendy.Visible = false;
            lblPrepocitavani.Visible = true;
            Utils.Utils.AvApplicationDoEvents();

            try
            {
                AvSeznamAgend tmpAvSeznam2;
                foreach (Control control in panelAgendy.Controls)
                {
                    tmpAvSeznam2 = (AvSeznamAgend)control;
                    tmpAvSeznam2.ViewStyle = View.Details;
                    ((AvMenuItem)tmpAvSeznam2.ContextMenuStrip.Items[5]).Checked = false;
                    ((AvMenuItem)tmpAvSeznam2.ContextMenuStrip.Items[6]).Checked = false;
                    ((AvMenuItem)tmpAvSeznam2.ContextMenuStrip.Items[7]).Checked = true;
                }
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                lblPrepocitavani.Visible = false;
                panelAgendy.Visible = true;
            }
        }

        /// <summary>
        /// Sets SmallIcon on every list and clears all three view ticks, because none of them
        /// stands for small icons.
        /// </summary>
        private void nastavSmallIcon(object sender, EventArgs e)
        {
            try
            {
                AvSeznamAgend myListView;

                foreach (Control control in panelAgendy.Controls)
                {
                    myListView = (AvSeznamAgend)control;
                    myListView.ViewStyle = View.SmallIcon;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[5]).Checked = false;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[6]).Checked = false;
                    ((AvMenuItem)myListView.ContextMenuStrip.Items[7]).Checked = false;
                }
            }
            catch (Exception ex)
            {
                if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Opens the selected agenda of the front list through agenda_OnSelect. With no selection
        /// it hides the agenda-dependent menu items.
        /// </summary>
        protected override void otevrit(object sender, EventArgs e)
        {
            AvSeznamAgend tmpAvSeznam = ((AvSeznamAgend)panelAgendy.Controls[0]);

            if (tmpAvSeznam.OznacenaAgenda != null)
                agenda_OnSelect(tmpAvSeznam.OznacenaAgenda.ID, tmpAvSeznam.OznacenaAgenda);
            else
                nastavVisibleMenu(false);
        }

        /// <summary>
        /// Copies into the list tagged "SU".
        /// </summary>
        protected override void zkopDoPoSpusteni(System.Object sender, System.EventArgs e)
        {
            zkopDoXZal("SU");
        }

        /// <summary>
        /// Copies into the list tagged "UZ".
        /// </summary>
        protected override void zkopDoUzivatelZal(System.Object sender, System.EventArgs e)
        {
            zkopDoXZal("UZ");
        }

        /// <summary>
        /// Copies the selected agenda of the front list into every list whose tag equals zalozka.
        /// Nothing happens when no agenda is selected or when no list has that tag.
        /// </summary>
        private void zkopDoXZal(string zalozka)
        {
            AvSeznamAgend tmpAvSeznamAgend = ((AvSeznamAgend)panelAgendy.Controls[0]);
            
            if (tmpAvSeznamAgend.OznacenaAgenda != null)
            {
                // IDs ending in "_NODEL" may not be copied. SaveOptionToXML also leaves them out
                // when it stores the SU and UZ lists.
                if (!tmpAvSeznamAgend.OznacenaAgenda.ID.EndsWith("_NODEL"))
                {
                    AvSeznamAgend myAvSeznamAgend;
                    foreach (Control control3 in panelAgendy.Controls)
                        if (control3.Tag.ToString() == zalozka)
                        {
                            myAvSeznamAgend = (AvSeznamAgend)control3;

                            try
                            {
                                myAvSeznamAgend.AddItem(
                                tmpAvSeznamAgend.OznacenaAgenda.ID,
                                tmpAvSeznamAgend.OznacenaAgenda.Label,
                                tmpAvSeznamAgend.OznacenaAgenda.Description,
                                tmpAvSeznamAgend.OznacenaAgenda.Picture,
                                tmpAvSeznamAgend.OznacenaAgenda.AssemblyName,
                                tmpAvSeznamAgend.OznacenaAgenda.ClassName,
                                null,
                                true,
                                0);

                                // The image list is set again at the target list's current size,
                                // where 2 means small and anything else large, so that the new
                                // item's icon matches the rest.
                                if (myAvSeznamAgend.JsouTamVelky == 2) myAvSeznamAgend.NastavImageList(false);
                                else myAvSeznamAgend.NastavImageList(true);
                            }
                            catch (ExModulUzBezi)
                            {
                                // AddItem raises ExModulUzBezi when the target already holds the
                                // agenda. The message text depends on which tab was the target.
                                if (zalozka == "SU")
                                    AvMessageBox.Show("Záložka Po spuštění již obsahuje zástupce agendy :\n\r" + tmpAvSeznamAgend.OznacenaAgenda.Label + " (" + tmpAvSeznamAgend.OznacenaAgenda.Description + ")", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    AvMessageBox.Show("Uživatelská záložka již obsahuje zástupce agendy :\n\r" + tmpAvSeznamAgend.OznacenaAgenda.Label + " (" + tmpAvSeznamAgend.OznacenaAgenda.Description + ")", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                }
                else
                {
                    if (zalozka == "SU") AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do záložky Po spuštění.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do Uživatelské záložky.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }


        /// <summary>
        /// Puts only the agenda ID on the clipboard as text, and pasteFromClipBoard reads it back.
        /// A "_NODEL" agenda is refused with a message.
        /// </summary>
        private void copyToClipBoard()
        {
            AvSeznamAgend tmpAvSeznamAgend = ((AvSeznamAgend)panelAgendy.Controls[0]);
            if (tmpAvSeznamAgend.OznacenaAgenda != null)
            {
                if (!tmpAvSeznamAgend.OznacenaAgenda.ID.EndsWith("_NODEL"))
                    Clipboard.SetDataObject(tmpAvSeznamAgend.OznacenaAgenda.ID);
                else
                    AvMessageBox.Show("Tohoto zástupce agendy nelze kopírovat do Uživatelské záložky nebo záložky Po spuštění.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Pastes only into a front list tagged "UZ" or "SU". Any non-empty clipboard text is taken
        /// as an agenda GUID. If VratDefiniciAgendy returns null for it, reading definiceAgendy.ID
        /// throws, and the bare catch ends the paste with no message.
        /// </summary>
        private void pasteFromClipBoard()
        {
            AvSeznamAgend tmpAvSeznamAgend = ((AvSeznamAgend)panelAgendy.Controls[0]);
            string tag = tmpAvSeznamAgend.Tag.ToString();
            IDataObject iData = Clipboard.GetDataObject();
            string guid = "";
            if (iData.GetDataPresent(DataFormats.Text)) { guid = iData.GetData(DataFormats.Text).ToString(); }
            if ((tag == "UZ" || tag == "SU") && guid.Length > 0)
            {
                AvSeznamAgend.Item definiceAgendy = null;
                try
                {
                    definiceAgendy = (AvSeznamAgend.Item)VratDefiniciAgendy(guid);

                    tmpAvSeznamAgend.AddItem(definiceAgendy.ID, definiceAgendy.Label, definiceAgendy.Description, definiceAgendy.Picture, definiceAgendy.AssemblyName, definiceAgendy.ClassName, null, true, 0);

                    if (tmpAvSeznamAgend.JsouTamVelky == 2) tmpAvSeznamAgend.NastavImageList(false);
                    else tmpAvSeznamAgend.NastavImageList(true);
                }
                catch (ExModulUzBezi)
                {
                    // definiceAgendy is set here, because AddItem was reached only after the
                    // lookup succeeded.
                    AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + definiceAgendy.Label + " (" + definiceAgendy.Description + ")", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The three checks are independent. For copy and paste, Modifiers must equal Control
        /// alone, so Ctrl+Shift+C does nothing. Delete works with any modifier and removes the
        /// selected agenda from the front list.
        /// </summary>
        protected void KeyDownNaPage(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Modifiers.Equals(System.Windows.Forms.Keys.Control) && e.KeyCode.Equals(System.Windows.Forms.Keys.C))
            {
                copyToClipBoard();
            }
            if (e.Modifiers.Equals(System.Windows.Forms.Keys.Control) && e.KeyCode.Equals(System.Windows.Forms.Keys.V))
            {
                pasteFromClipBoard();
            }
            if (e.KeyCode.Equals(System.Windows.Forms.Keys.Delete))
            {
                odebrat(null, null);
            }
        }

        #region Function for save/read settings 
        /// <summary>
        /// Collects the key/value pairs under "SeznamAgend" and writes them in one SetProperty
        /// call. Any exception is reported, and then nothing is written, because the single write
        /// is the last step.
        /// </summary>
        public override void SaveOptionToXML(int heightForm, int widthForm, int left, int top, string viewStyle, int treeHeight, int treeWidth)
        {
            try
            {
                CYVETOFramework.TransparentProxy.PoleProSetProperty tPoleProSetProperty = new CYVETOFramework.TransparentProxy.PoleProSetProperty();
                string xpath = "SeznamAgend";
                string uzZalozka = "";
                string suZalozka = "";
                string posledniVybrana = "";

                AvSeznamAgend myListView = null;

                // When caching is on, the module icons go into htImgLists under "MODULY" and each
                // agenda list's large icons go in under its tag. NactiXML and ReadOptionFromXML
                // look for these keys on the next build. When caching is off, the cache is
                // dropped.
                if (KesujSiImageListy)
                {
                    if (htImgLists == null) htImgLists = new Hashtable();
                    else htImgLists.Clear();
                    htImgLists.Add("MODULY", LargeImageList);
                }
                else htImgLists = null;

                string[] sloupce;
                StringBuilder retezec;
                // The module, tab and selection keys are written only when at least one module
                // exists. With none, only FormSettings is saved.
                if (lstvModuly.Items.Count > 0)
                {
                    // The tag of the front list is stored, and ReadOptionFromXML selects that
                    // module again.
                    posledniVybrana = panelAgendy.Controls[0].Tag.ToString();

                    //zapisuji videt moduly na dany moment
                    foreach (Control control in panelAgendy.Controls)
                    {
                        myListView = (AvSeznamAgend)control;

                        if (KesujSiImageListy) htImgLists.Add(control.Tag.ToString(), myListView.LargeImageList);

                        if (control.Tag.ToString() == "UZ" || control.Tag.ToString() == "SU")
                        {
                            sloupce = myListView.GetItemsID();

                            retezec = new StringBuilder();

                            //vyradim agendy, ktere neukladam
                            for (int i = 0; i < sloupce.Length; i++)
                                if (!sloupce[i].EndsWith("_NODEL"))
                                    retezec.Append(sloupce[i] + (i + 1 == sloupce.Length ? "" : "|"));

                            if (retezec.Length > 0 && retezec[retezec.Length - 1] == '|') retezec.Length--;

                            switch (control.Tag.ToString())
                            {
                                case "UZ":
                                    uzZalozka = retezec.ToString();
                                    break;
                                case "SU":
                                    suZalozka = retezec.ToString();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    //ukladam nastaveni pro strom ktery je napravo od vlevo vedle  zalozek
                    tPoleProSetProperty.PridejDoPoleProSetProperty(xpath + @"\ModulListSettings", jsouTamVelky + "|" + lstvModuly.View + "|" + lstvModuly.Width);

                    //ulozeni nastaveni zalozek
                    tPoleProSetProperty.PridejDoPoleProSetProperty(xpath + @"\TabsSettings", myListView.JsouTamVelky + "|" + myListView.ViewStyle + "|" + myListView.SirkaSlPolozka + "|" + myListView.SirkaSlPodrobnosti);

                    //ukladam vybrane agendy
                    tPoleProSetProperty.PridejDoPoleProSetProperty(xpath + @"\StartUp", suZalozka);
                    tPoleProSetProperty.PridejDoPoleProSetProperty(xpath + @"\UzivatelskaZalozka", uzZalozka);
                    tPoleProSetProperty.PridejDoPoleProSetProperty(xpath + @"\PosledniVybranaZalozka", posledniVybrana);
                }

                //ukladam aktualni nastaveni okna na ovladacim panelu
                tPoleProSetProperty.PridejDoPoleProSetProperty(xpath + @"\FormSettings", heightForm + "|" + widthForm + "|" + left + "|" + top +
                                                                                         "|" + viewStyle + "|" + treeHeight + "|"  + treeWidth);

                //ukladam vse
                object[] poleProSet = tPoleProSetProperty.VratPoleProSetProperty();
                tPoleProSetProperty = null;
                // Element 0 holds the property paths and element 1 the values, in the order they
                // were added.
                CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty((string[])poleProSet[0], (string[])poleProSet[1]);
            }
            catch (Exception ex)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Returns seven strings. Index 0 is the agenda icon flag, 1 the agenda view, 2 and 3 the
        /// column widths, 4 the module icon flag, 5 the module view and 6 the module list width.
        /// </summary>
        public string[] ReadOptionFromXMLBeforeCreate()
        {
            string[] vysledek = new string[7];
            vysledek[0] = "0";
            // The ComputerLab display defaults to large icons (flag 1) for both the agenda and the
            // module lists; otherwise the defaults are 0 and 2.
            if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.ComputerLab) vysledek[0] = "1";
            vysledek[1] = "LargeIcon";
            vysledek[2] = "200";
            vysledek[3] = "300";

            vysledek[4] = "2";
            if (CYVETOAplication.Instance.CYVETOZobrazeni == CYVETOAplication.CYVETOTypZobrazeni.ComputerLab) vysledek[4] = "1";
            vysledek[5] = "List";
            vysledek[6] = "175";

            try
            {
                string xpath = "SeznamAgend";
                // The second argument is a default string built from the same values. A stored
                // "2|Details|220|310" yields "2", "Details", "220" and "310" at indexes 0 to 3.
                string[] velikost = (CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(xpath + @"\TabsSettings", vysledek[0] + "|" + vysledek[1] + "|200|300")).Split('|');
                string[] velikostListu = (CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(xpath + @"\ModulListSettings", vysledek[4] + "|" + vysledek[5] + "|175")).Split('|');

                // A value with the wrong number of fields is replaced by fixed defaults, and these
                // do not take the ComputerLab choice into account.
                if (velikost.Length != 4)
                {
                    vysledek[0] = "0";
                    vysledek[1] = "LargeIcon";
                    vysledek[2] = "200";
                    vysledek[3] = "300";
                }
                else
                {
                    vysledek[0] = velikost[0];
                    vysledek[1] = velikost[1];
                    vysledek[2] = velikost[2];
                    vysledek[3] = velikost[3];
                }

                if (velikostListu.Length != 3)
                {
                    vysledek[4] = "2";
                    vysledek[5] = "List";
                    vysledek[6] = "175";
                }
                else
                {
                    vysledek[4] = velikostListu[0];
                    vysledek[5] = velikostListu[1];
                    vysledek[6] = velikostListu[2];
                }

            }
            catch (Exception ex)
            {
                // On an exception the values set before it are returned, so the caller always gets
                // seven entries.
                CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            return vysledek;
        }

        /// <summary>
        /// Fills the SU and UZ lists from the saved "|"-separated ID strings, then selects the last
        /// chosen module. It must run after NactiXML has created the lists and the module items.
        /// </summary>
        public void ReadOptionFromXML()
        {
            try
            {
                string xpath = "SeznamAgend";

                //zalozky 
                string suZalozka = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(xpath + @"\StartUp", "");
                string uzZalozka = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(xpath + @"\UzivatelskaZalozka", "");
                string posledniVybrana = CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.GetProperty(xpath + @"\PosledniVybranaZalozka", "");

                bool velikeIkony = true;
                int i;
                int offSet = 0;
                AvSeznamAgend vybranaZalozka = null;

                if (suZalozka.Length > 0)
                {
                    foreach (object agenda in panelAgendy.Controls)
                    {
                        Control tmpControl = (Control)agenda;
                        if (tmpControl.Tag.ToString() == "SU")
                        {
                            vybranaZalozka = (AvSeznamAgend)tmpControl;
                            break;
                        }
                    }

                    if (vybranaZalozka != null)
                    {                      
                        ImageList _ImageList;
                        Image _image;
                        string[] agendy;
                        IDefiniceAgendy myItem;

                        try
                        {
                            // The cached icons are reused only when the SU tab has not changed
                            // since they were stored. Otherwise every icon is loaded again.
                            if (htImgLists != null && !zmeniloSePospusteni)
                            {

                                if (htImgLists.ContainsKey("SU"))
                                {
                                    _ImageList = (ImageList)htImgLists["SU"];
                                    vybranaZalozka.LargeImageList = _ImageList;

                                    if (vybranaZalozka.SmallImageList == null)
                                    {
                                        vybranaZalozka.SmallImageList = new ImageList();
                                        vybranaZalozka.SmallImageList.ImageSize = new Size(16, 16);
                                    }
                                    else vybranaZalozka.SmallImageList.Images.Clear();

                                    foreach (object obrazek in _ImageList.Images)
                                    {
                                        _image = (Image)obrazek;
                                        vybranaZalozka.SmallImageList.Images.Add(_image);
                                    }

                                    // With reused icons, no files are loaded. Each item takes the
                                    // image index i + offSet, so images of items the list already
                                    // holds are skipped. Example: with two items already present,
                                    // the first saved ID gets image 2.
                                    velikeIkony = false;
                                    offSet = vybranaZalozka.GetItemsCount();
                                }
                            }
                        }
                        catch
                        {
                            offSet = 0;
                            velikeIkony = true;
                        }

                        agendy = suZalozka.Split('|');
                        // i counts every saved entry, including those skipped below, so a skipped
                        // entry still uses up an image index.
                        for (i = 0; i < agendy.Length; i++)
                        {
                            myItem = AvSeznamDefinovanychAgend.VratDefiniciAgendy(agendy[i]);
                            // Entries whose definition is not found or whose access is denied are
                            // skipped without a message.
                            if (myItem == null || (Session.Current.Rights.IsAccessDeny(myItem.ID))) continue;
                            
                            AvSeznamAgend.Item myItem1 = (AvSeznamAgend.Item)myItem;

                            try
                            {
                                vybranaZalozka.AddItem(myItem1.ID, myItem1.Label, myItem1.Description, myItem1.Picture, myItem1.AssemblyName, myItem1.ClassName, null, velikeIkony, i + offSet);

                                if (vybranaZalozka.JsouTamVelky == 2) vybranaZalozka.NastavImageList(false);
                                else vybranaZalozka.NastavImageList(true);
                            }
                            catch (ExModulUzBezi)
                            {
                                AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + myItem1.Label + " (" + myItem1.Description + ")", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }

                    }
                }

          
                // Reset so that the UZ pass decides on cached icons on its own, independent of the
                // SU result.
                velikeIkony = true;
                if (uzZalozka.Length > 0)
                {
                    vybranaZalozka = null;

                    foreach (object agenda in panelAgendy.Controls)
                    {
                        Control tmpControl = (Control)agenda;
                        if (tmpControl.Tag.ToString() == "UZ")
                        {
                            vybranaZalozka = (AvSeznamAgend)tmpControl;
                            break;
                        }
                    }

                    if (vybranaZalozka != null)
                    {
                        offSet = 0;
                        try
                        {
                            // Same cache logic as the SU pass, controlled by zmenilaSeUzivatelska.
                            if (htImgLists != null && !zmenilaSeUzivatelska)
                            {

                                if (htImgLists.ContainsKey("UZ"))
                                {
                                    ImageList _ImageList = (ImageList)htImgLists["UZ"];
                                    vybranaZalozka.LargeImageList = _ImageList;

                                    if (vybranaZalozka.SmallImageList == null)
                                    {
                                        vybranaZalozka.SmallImageList = new ImageList();
                                        vybranaZalozka.SmallImageList.ImageSize = new Size(16, 16);
                                    }
                                    else vybranaZalozka.SmallImageList.Images.Clear();

                                    foreach (object obrazek in _ImageList.Images)
                                    {
                                        Image _image = (Image)obrazek;
                                        vybranaZalozka.SmallImageList.Images.Add(_image);
                                    }

                                    velikeIkony = false;
                                    offSet = vybranaZalozka.GetItemsCount();
                                }
                            }
                        }
                        catch
                        {
                            offSet = 0;
                            velikeIkony = true;
                        }


                        string[] agendy = uzZalozka.Split('|');
                        for (i = 0; i < agendy.Length; i++)
                        {
                            IDefiniceAgendy myItem = AvSeznamDefinovanychAgend.VratDefiniciAgendy(agendy[i]);
                            if (myItem == null || (Session.Current.Rights.IsAccessDeny(myItem.ID))) continue;

                            AvSeznamAgend.Item listViewItem1 = (AvSeznamAgend.Item)myItem;

                            try
                            {
                                if (listViewItem1 != null) vybranaZalozka.AddItem(listViewItem1.ID, listViewItem1.Label, listViewItem1.Description, listViewItem1.Picture, listViewItem1.AssemblyName, listViewItem1.ClassName, null, velikeIkony, i + offSet);

                                if (vybranaZalozka.JsouTamVelky == 2) vybranaZalozka.NastavImageList(false);
                                else vybranaZalozka.NastavImageList(true);
                            }
                            catch (ExModulUzBezi)
                            {
                                AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + listViewItem1.Label + " (" + listViewItem1.Description + ")", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                        }
                    }
                }

                // Selecting the item fires SelectedIndexChanged, and its handler brings the
                // module's list to the front.
                if (posledniVybrana.Length > 0)
                {
                    foreach (ListViewItem listItem in lstvModuly.Items)
                        if (listItem.Tag.ToString() == posledniVybrana)
                        {
                            listItem.Selected = true;
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
            }
            finally
            {
                // Both change flags are cleared even after an error, so the next build may reuse
                // the cache again.
                zmeniloSePospusteni = false;
                zmenilaSeUzivatelska = false;
            }
        }
        #endregion

        /// <summary>
        /// Puts one of the two module image lists into both image slots of lstvModuly, so the icon
        /// size stays the same whatever view is set. It also records the choice in jsouTamVelky.
        /// </summary>
        private void nastavImageList(bool velky)
        {
            if (velky)
            {
                jsouTamVelky = 1;
                lstvModuly.SmallImageList = LargeImageList;
                lstvModuly.LargeImageList = LargeImageList;
            }
            else
            {
                jsouTamVelky = 2;
                lstvModuly.SmallImageList = SmallImageList;
                lstvModuly.LargeImageList = SmallImageList;
            }
        }

        /// <summary>
        /// Adds the module item before the try block, so a failure to load its icon still leaves
        /// the item in the list, just without its icon.
        /// </summary>
        private void addModul(string jmeno, string GUID, string ICOFile, bool nactiIkony, int imgIndex)
        {
            ListViewItem tmpLvI = new ListViewItem(jmeno);
            tmpLvI.Tag = GUID;
            lstvModuly.Items.Add(tmpLvI);

            try
            {
                if (nactiIkony)
                {
                    // Each bitmap is loaded at 32 pixels. The 16-pixel list gets the same bitmap,
                    // scaled to its own ImageSize.
                    Bitmap bmp = IcoManager.NavalBitmapuZIkony(ICOFile, 32);

                    if (LargeImageList == null)
                    {
                        LargeImageList = new ImageList();
                        LargeImageList.ImageSize = new Size(32, 32);
                    }

                    if (SmallImageList == null)
                    {
                        SmallImageList = new ImageList();
                        SmallImageList.ImageSize = new Size(16, 16);
                    }

                    LargeImageList.Images.Add(bmp);
                    SmallImageList.Images.Add(bmp);

                    // Points at the bitmap just added, which sits at the same index in both lists.
                    tmpLvI.ImageIndex = LargeImageList.Images.Count - 1;
                }
                else tmpLvI.ImageIndex = imgIndex;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the module list and one agenda list per module from the cached agenda XML,
        /// applies the saved sizes and views, and finally calls ReadOptionFromXML.
        /// </summary>
        public void NactiXML()
        {
            pocetViditelnychAgend = 0;

            AvTrace.WriteToTrace("Begin NactiXML TreeView", this, Session.Current.ID.ToString());
            string[] nastaveniOkna = ReadOptionFromXMLBeforeCreate();
            //šířka sloupců pro knihu i seznam 
            int wSl = Convert.ToInt32(nastaveniOkna[2]);
            int wSP = Convert.ToInt32(nastaveniOkna[3]);

            XmlDocument agendyDoc = Client.Agendy.GetAgendyXMLFileZCache(Session.Current.ID);

            string id;

            bool velikeIkony = true;
            bool addIcon = true;
            // Without a cache, every icon is loaded from file.
            bool replaceIcon = htImgLists == null;
            int imgId = 0;


            try
            {
                // With a cached "MODULY" entry, the large list is taken over and the small one is
                // rebuilt from its images, so addModul is told not to load icons.
                if (!replaceIcon)
                {
                    if (htImgLists.ContainsKey("MODULY"))
                    {
                        ImageList _ImageList = (ImageList)htImgLists["MODULY"];
                        LargeImageList = _ImageList;

                        if (SmallImageList == null)
                        {
                            SmallImageList = new ImageList();
                            SmallImageList.ImageSize = new Size(16, 16);
                        }
                        else SmallImageList.Images.Clear();

                        foreach (object obrazek in _ImageList.Images)
                        {
                            Image _image = (Image)obrazek;
                            SmallImageList.Images.Add(_image);
                        }
                        addIcon = false;
                        velikeIkony = false;
                    }
                }
            }
            catch
            {
                // Any failure while reusing the cache falls back to loading every icon.
                replaceIcon = true;
                addIcon = true;
                velikeIkony = true;
            }

            // The application path is put directly in front of each ICOFile attribute and in front
            // of the default icon path.
            string adr = Enviroment.GetAppPath();

            XmlElement modul;
            foreach (XmlNode node in agendyDoc.DocumentElement)
            {
                // Only MODUL elements are used, and those whose Guid is "hidden" in any letter
                // case are left out. A MODUL without a Guid attribute would throw here.
                if (node.NodeType == XmlNodeType.Element && node.Name == "MODUL" && node.Attributes["Guid"].Value.ToLower() != "hidden")
                {
                    modul = (XmlElement)node;
                    id = modul.GetAttribute("Guid").ToString();

                    // Modules denied to the current session get neither a module item nor an
                    // agenda list.
                    if (Session.Current.Rights.IsAccessDeny(id))
                    {
                        continue;
                    }
                    if (modul.Attributes["ICOFile"] != null) addModul(modul.GetAttribute("Name").ToString().Replace("&", ""), id, adr + modul.GetAttribute("ICOFile").ToString(), velikeIkony, imgId);
                    else addModul(modul.GetAttribute("Name").ToString().Replace("&", ""), id, adr + @"\Images\univerzalni\modul.ico", velikeIkony, imgId);

                    // Counts the modules actually added, so with cached icons each module gets the
                    // image at its own position in the cached list.
                    imgId++;

                    myListView = new AvSeznamAgend();

                    myListView.Tag = id;
                    myListView.OnSelect += new AvSeznamAgend.EventDoubleClick(agenda_OnSelect);
                    myListView.OnOnlySelect += new AvSeznamAgend.OnOnlySelectDelagate(myListView_OnOnlySelect);

                    myListView.SirkaSlPolozka = wSl;
                    myListView.SirkaSlPodrobnosti = wSP;


                    //jak se mají kreslit ikony
                    addIcon = true;
                    try
                    {
                        if (!replaceIcon)
                        {
                            if (htImgLists.ContainsKey(id))
                            {
                                ImageList _ImageList = (ImageList)htImgLists[id];
                                myListView.LargeImageList = _ImageList;

                                if (myListView.SmallImageList == null)
                                {
                                    myListView.SmallImageList = new ImageList();
                                    myListView.SmallImageList.ImageSize = new Size(16, 16);
                                }
                                else myListView.SmallImageList.Images.Clear();

                                foreach (object obrazek in _ImageList.Images)
                                {
                                    Image _image = (Image)obrazek;
                                    myListView.SmallImageList.Images.Add(_image);
                                }
                                addIcon = false;
                            }
                        }
                    }
                    catch
                    {
                        addIcon = true;
                    }


                    try
                    {
                        //aby se vytvaril patřičný kontextovy menu
                        switch (id)
                        {
                            case "UZ":
                                myListView.ContextMenuStrip = cMenuProUzivatelskou;
                                break;
                            case "SU":
                                myListView.ContextMenuStrip = cMenuProPospusteni;
                                break;
                            default:
                                myListView.ContextMenuStrip = cMenuProVetsinuModulu;
                                break;
                        }


                        //když se neagduje typ zobrazeni načte defaulní nastaveni
                        switch (nastaveniOkna[1])
                        {
                            case "Details":
                                ((AvMenuItem)myListView.ContextMenuStrip.Items[5]).Checked = true;
                                myListView.ViewStyle = View.Details;
                                break;
                            case "LargeIcon":
                                ((AvMenuItem)myListView.ContextMenuStrip.Items[6]).Checked = true;
                                myListView.ViewStyle = View.LargeIcon;
                                break;
                            default:
                                ((AvMenuItem)myListView.ContextMenuStrip.Items[7]).Checked = true;
                                myListView.ViewStyle = View.List;
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // For the OverovaciAgenda user type the error is not reported; the list is
                        // left with no context menu.
                        if (AvTrace.UserType != AvTrace.UserTypeEnum.OverovaciAgenda) CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName);
                        else myListView.ContextMenuStrip = null;
                    }



                    // Controls.Add appends, so the first module added stays at index 0 until a
                    // selection brings another list forward.
                    panelAgendy.Controls.Add(myListView);
                    myListView.Dock = DockStyle.Fill;

                    // poradi gives each added agenda the next image index in this list, and denied
                    // agendas do not use one up.
                    int poradi = 0;
                    foreach (XmlNode uzel in modul)
                    {
                        if (uzel.NodeType == XmlNodeType.Element && uzel.Name == "AGENDA")
                        {
                            XmlElement polozka = (XmlElement)uzel;


                            // Agendas denied to the current session are skipped.
                            if (Session.Current.Rights.IsAccessDeny(polozka.GetAttribute("Guid").ToString())) continue;
                            try
                            {
                                myListView.AddItem(polozka.GetAttribute("Guid").ToString(),
                                    polozka.GetAttribute("Label").ToString().Replace("&", ""),
                                    polozka.GetAttribute("Description").ToString(),
                                    polozka.GetAttribute("ICOFile").ToString(),
                                    polozka.GetAttribute("AssemblyName").ToString(),
                                    polozka.GetAttribute("ClassName").ToString(),
                                    null,
                                    addIcon, poradi);
                                poradi++;

                                pocetViditelnychAgend++;
                            }
                            catch (ExModulUzBezi)
                            {
                                AvMessageBox.Show("Tato záložka již obsahuje zástupce agendy :\n\r" + polozka.GetAttribute("Label").ToString().Replace("&", "") + " (" + polozka.GetAttribute("Description").ToString() + ")", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }

                    //Zaškrtnu odpoveidajici položky contextoveho menu podle toho co se zobrazuje
                    if (nastaveniOkna[0] == "2")
                    {
                        ((AvMenuItem)myListView.ContextMenuStrip.Items[3]).Checked = true;
                        myListView.NastavImageList(false);

                    }
                    else
                    {
                        ((AvMenuItem)myListView.ContextMenuStrip.Items[4]).Checked = true;
                        myListView.NastavImageList(true);
                    }
                }
            }


            // Applies the module list's saved size flag; "2" means small.
            if (nastaveniOkna[4] == "2")
            {
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[0]).Checked = true;
                nastavImageList(false);
            }
            else
            {
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[1]).Checked = true;
                nastavImageList(true);
            }

            // Only "LargeIcon" is recognised; any other saved value gives the List view.
            if (nastaveniOkna[5] == "LargeIcon")
            {
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[2]).Checked = true;
                lstvModuly.View = View.LargeIcon;
            }
            else
            {
                ((AvMenuItem)lstvModuly.ContextMenuStrip.Items[3]).Checked = true;
                lstvModuly.View = View.List;
            }

            try
            {
                // A bad stored width is ignored, and the list keeps its designer width of 128.
                lstvModuly.Width = Convert.ToInt32(nastaveniOkna[6]);
            }
            catch { }

            AvTrace.WriteToTrace("Temer End NactiXML TreeView", this, Session.Current.ID.ToString());

            // Runs last, because it looks up the SU and UZ lists and the module items created
            // above.
            ReadOptionFromXML();
            AvTrace.WriteToTrace("End NactiXML TreeView", this, Session.Current.ID.ToString());
        }
        #endregion

        #region Proprties
        /// <summary>
        /// Returns null unless exactly one agenda from the XML was added. In that case it returns
        /// OnlyOneItem_2 of the first list in panelAgendy, in z-order, that holds any item.
        /// </summary>
        public override AvSeznamAgend.Item OnlyOneItem
        {
            get 
            {
                // The single visible agenda is read from the first module list that holds an item.
                if(pocetViditelnychAgend == 1)
                {
                    foreach (Control control in panelAgendy.Controls)
                        if (((AvSeznamAgend)control).GetItemsCount() > 0) return ((AvSeznamAgend)control).OnlyOneItem_2;
                }
                return null;
            }
        }
        #endregion
    }
}
