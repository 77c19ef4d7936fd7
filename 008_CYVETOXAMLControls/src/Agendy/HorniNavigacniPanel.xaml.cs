/*
 * Hosts the application's top menu bar as a WPF user control: it builds the fixed root menus
 * (file, view, window, help), connects their items to the main frame and the current agenda, and
 * passes agenda-specific menu operations through to the hosted menu object. The constructor
 * creates that menu object once and places it in menuPanel. Every later call goes through the
 * `menu` field and then copies the panel height back to this control. Enabling is driven by item
 * names: SetMenu maps an application state to lists of names, and a recursive walk applies them to
 * the whole menu tree. The window menu is rebuilt from the open agendas' dependent forms each time
 * it opens, and each of its items finds its window by an index kept in UID. The theme items
 * replace the application-wide resource dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using CYVETO.WinControls.Utils;
using System.Collections;
using CYVETO.XAMLControls.Utils;
using System.Windows.Input;
using CYVETO.XAMLControls.Custom;
using System.Windows.Media;
using Form=System.Windows.Forms.Form;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Basic;
using CYVETO.Client;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.WinControls.Custom;

namespace CYVETO.XAMLControls.Agendy
{
    /// <summary>
    /// Interaction logic for HorniNavigacniPanel.xaml
    /// </summary>
    public partial class HorniNavigacniPanel : UserControl
    {
        /// <summary>
        /// Created in the constructor as CYVETOHorniCYVETOMenu; SetEnableOnMenuItems casts it back
        /// to that class, so it must keep holding that concrete type.
        /// </summary>
        private ISSWHorniMenu menu;
        /// <summary>
        /// Root "Okno" item, kept in a field because mnuOkno_Click clears and refills its children
        /// every time the menu is refreshed.
        /// </summary>
        private CYVETOMenuItem mnuOkno;
        /// <summary>
        /// Replaced with a new list on every window-menu refresh; the UID of each WinForms window
        /// item is an index into this list, so the list must not change between building the items
        /// and clicking one.
        /// </summary>
        private List<Form> dependencyWindowsForm;
        /// <summary>
        /// Same role as dependencyWindowsForm but for XAML windows; its indices also start at 0,
        /// and the click handler chosen at build time decides which list an index refers to.
        /// </summary>
        private List<CYVETOWindow> dependencyXaml;

        /// <summary>
        /// Each name is both the caption of a theme item and the switch key in itemVzhledX_Click,
        /// so every name here needs a matching case there; a name with no case clears all
        /// application resources and adds none back.
        /// </summary>
        private List<string> vzhledy = new List<string>() {"OldSchool", "GlassResourceDictionary", "LiveExplorerResourceDictionary", 
                                                            "MediaResourceDictionary", "Office2007BlackResourceDictionary", "Office2007BlueResourceDictionary", 
                                                            "Office2007SilverResourceDictionary", "Windows7ResourceDictionary"};

        /// <summary>
        /// Konstruktor inicializuje menu a sestaví jeho základní položky.
        /// </summary>
        public HorniNavigacniPanel(bool ribbonMenu)
        {
            // Must run first, because menuPanel is created by the XAML and used on the next lines.
            InitializeComponent();

            menu = new CYVETOHorniCYVETOMenu();

            // Removes whatever the XAML placed in the panel, so the menu control is its only
            // child.
            menuPanel.Children.Clear();
            // The field is typed as the ISSWHorniMenu interface, so it is cast to UIElement to be
            // hosted; the concrete object is a control.
            menuPanel.Children.Add((UIElement)menu);

            // Order matters: the root menus and their sub items must exist before the height is
            // taken from the panel.
            this.sestavZakladniMenu();
            this.resizePodleMenu();
        }

        /// <summary>
        /// metoda vytvořena pro nastavování povolení konkrétních položek menu
        /// z ostatních modulů
        /// </summary>
        /// <param name="_menItem">Item, povolení kterého se bude nastavovat</param>
        /// <param name="_enable">povolit nebo zakázat</param>
        public void SetEnableOnMenuItem(PraAgenda _agenda, AvItem _menItem, bool _enable)
        {
            // Pure delegation; the hosted menu decides how the agenda and item identify the entry.
            menu.SetEnableOnMenuItem(_agenda, _menItem, _enable);
        }

        /// <summary>
        /// povolí/zakáže submenu
        /// </summary>
        /// <param name="menuItems"></param>
        /// <param name="isEnable"></param>
        /// <param name="ostatniOpakIsEnable">Pokud je true, pak ostatní položky ( s výjimkou menu itemů v listu) budou mít opačný isEunable</param>
        public void SetEnableOnMenuItems(List<string> menuItems, bool isEnable, bool ostatniOpakIsEnable)
        {
            // Cast to the concrete class to reach its Menu property and the root item collection,
            // which the interface does not expose here.
            CYVETOHorniCYVETOMenu ssMenu = (CYVETOHorniCYVETOMenu)menu;

            // Each root item is passed to the recursive overload, so root menus themselves are
            // also matched and, with ostatniOpakIsEnable, switched to the opposite state.
            foreach (CYVETOMenuItem item in ssMenu.Menu.Items)
                setEnableOnMenuItems(menuItems, isEnable, ostatniOpakIsEnable, item);
        }

        /// <summary>
        /// Depth-first walk of one subtree. Example: names {"menuPrihlasit"}, isEnable false,
        /// ostatniOpakIsEnable true gives menuPrihlasit disabled and every other reachable item,
        /// including root menus, enabled. With ostatniOpakIsEnable false, only the listed items
        /// change.
        /// </summary>
        private void setEnableOnMenuItems(List<string> menuItems, bool isEnable, bool ostatniOpakIsEnable, CYVETOMenuItem aktualItem)
        {
            // Matching is by Name only. Items created without a Name (theme items, placement
            // items, window items) never match, so they change only through the opposite branch.
            if (menuItems.Contains(aktualItem.Name))
                aktualItem.IsEnabled = isEnable;
            else if(ostatniOpakIsEnable)
                aktualItem.IsEnabled = !isEnable;

            // Items may hold objects of other types; only CYVETOMenuItem children are walked, and
            // anything else keeps its state.
            foreach (object item in aktualItem.Items)
            {
                if (item is CYVETOMenuItem)
                    setEnableOnMenuItems(menuItems, isEnable, ostatniOpakIsEnable, (CYVETOMenuItem)item); 
            }
        }
        
        #region Nastavovani menuItems

        /// <summary>
        /// zjednoduší povolování položek menu, při přihlašování a odhlašování
        /// a na konec upravy, zavření detailu, apod.
        /// Pokud se nepovedlo, tak si to lze ručně povolit ve všech souvisících formech.
        /// </summary>
        /// <param name="setType"></param>
        public void SetMenu(SetMenuType setType)
        {
            // Each case names items by the Name strings assigned in sestavMenuSoubor and
            // sestavMenuVzhledAgendy; a typo in either place leaves that item untouched without
            // any error.
            switch (setType)
            {
                case SetMenuType.PoPrihlaseni:
                    {
                        // After login the listed items are disabled and, because the third
                        // argument is true, every other item in the tree is enabled.
                        SetEnableOnMenuItems(
                            new List<string>() { "menuZavritAgendu", "menuPrihlasit"}
                                                                                                    , false, true);
                        break;
                    }
                case SetMenuType.PoOdhlaseni:
                    {
                        // After logout the listed items are disabled and everything else is
                        // enabled, so login, exit and the help items stay usable.
                        SetEnableOnMenuItems(
                            new List<string>() { "menuOtevritAgendu", "menuZavritAgendu",
                                "menuOdhlasit","menuVzhledy","menuSestavy","menuSkrytDetail",
                            "menuZobrazitDetail","menuUmisteniDetailu","menuRozmisteniMenu","menuZmenaHesla"
                                                }, false, true);
                        break;
                    }
                case SetMenuType.ProSeznamAgend:
                    {
                        // The third argument is false, so only these agenda-related items are
                        // disabled and the rest keep their current state.
                        SetEnableOnMenuItems(new List<string>() { "menuZavritAgendu", "menuSkrytDetail",
                        "menuZobrazitDetail","menuUmisteniDetailu","menuRozmisteniMenu"}, false, false);
                        break;
                    }
                case SetMenuType.PoSpusteniAgendy:
                    {
                        // The mirror of ProSeznamAgend: the same names are enabled once an agenda
                        // is running, and nothing else is touched.
                        SetEnableOnMenuItems(new List<string>() { "menuZavritAgendu", "menuSkrytDetail",
                        "menuZobrazitDetail","menuUmisteniDetailu","menuRozmisteniMenu"}, true, false);
                        break;
                    }
                case SetMenuType.DetailZobrazen:
                    {
                        // Two calls with disjoint lists and no opposite flag, so their order does
                        // not matter: hide and placement are enabled, show is disabled.
                        SetEnableOnMenuItems(new List<string>() { "menuSkrytDetail",
                        "menuUmisteniDetailu"}, true, false);
                        SetEnableOnMenuItems(new List<string>() { 
                        "menuZobrazitDetail"}, false, false);
                        break;
                    }
                case SetMenuType.DetailSchovan:
                    {
                        // Inverse of DetailZobrazen: hide and placement are disabled, and show is
                        // enabled.
                        SetEnableOnMenuItems(new List<string>() { "menuSkrytDetail",
                        "menuUmisteniDetailu"}, false, false);
                        SetEnableOnMenuItems(new List<string>() { 
                        "menuZobrazitDetail"}, true, false);
                        break;
                    }
            }
        }

        
        #endregion
        /// <summary>
        /// Change height according to the menu panel
        /// </summary>
        private void resizePodleMenu()
        {
            // Copies the panel's Height property, not its rendered ActualHeight; it is called
            // after every change to the menu so that this control follows the panel.
            this.Height = menuPanel.Height;
        }

        /// <summary>
        /// Add all root items
        /// </summary>
        private void sestavZakladniMenu()
        {
            // The Name set on each root item is the key that later PridejPolozku calls pass as the
            // parent, so mnuSoubor, mnuVzhledAgendy and mnuHelp must stay in step with those
            // calls.
            CYVETOMenuItem mnuSoubor = new CYVETOMenuItem("Soubor");
            mnuSoubor.Name = "mnuSoubor";
            menu.PridejHlavniMenu(mnuSoubor, "S");

            CYVETOMenuItem mnuVzhledAgendy = new CYVETOMenuItem("Vzhled agendy");
            mnuVzhledAgendy.Name = "mnuVzhledAgendy";
            menu.PridejHlavniMenu(mnuVzhledAgendy, "V");

            CYVETOMenuItem mnuImplementaceAgendy = new CYVETOMenuItem("ImplementaceAgendy");
            // Added but collapsed, so the root item exists in the menu without being shown.
            mnuImplementaceAgendy.Visibility = Visibility.Collapsed;
            mnuImplementaceAgendy.Name = "mnuImplementaceAgendy";
            menu.PridejHlavniMenu(mnuImplementaceAgendy, "A");

            mnuOkno = new CYVETOMenuItem("Okno");
            mnuOkno.Name = "menuOkno";
            // Both Click and SubmenuOpened rebuild the window list, so it reflects the currently
            // open agendas whichever way the menu is opened.
            mnuOkno.Click += new EventHandler(mnuOkno_Click);
            mnuOkno.SubmenuOpened += new RoutedEventHandler(mnuOkno_SubmenuOpened);
            menu.PridejHlavniMenu(mnuOkno, "O");

            CYVETOMenuItem mnuOznamHelp = new CYVETOMenuItem("Nápověda");
            mnuOznamHelp.Name = "mnuHelp";
            menu.PridejHlavniMenu(mnuOznamHelp, "H");

            // Sub items are added only after all root items exist, because PridejPolozku receives
            // the parent by its Name.
            sestavMenuSoubor();     // Adding sub items to menu
            sestavMenuVzhledAgendy(); // Adding sub items to menu
            sestavMenuNapoveda();   // Adding sub items to menu

            // Needs MainFrame.RefToME and its CYVETOParentContainer to exist already, since this
            // runs from the constructor.
            this.nastavMainWindowCommands();
        }

        private void nastavMainWindowCommands()
        {
            // Handles ApplicationCommands.Help on the main container; the F1 KeyBinding added in
            // sestavMenuNapoveda raises this command. CanExecute is always true, so the command is
            // never disabled.
            MainFrame.RefToME.CYVETOParentContainer.CommandBindings.Add(new CommandBinding(
                ApplicationCommands.Help, (sender, e) =>
                {
                    this.itemZobrazitNapovedu_Click(sender, e);
                },
                (sender, e) =>
                {
                    e.CanExecute = true;
                })
                );

            // Every key press reaching the main container is passed on to the application's
            // shortcut handling for the current agenda.
            MainFrame.RefToME.CYVETOParentContainer.KeyDown += HorniNavigacniPanel_KeyDown;            
        }

        void HorniNavigacniPanel_KeyDown(object sender, KeyEventArgs e)
        {            
            // The second argument is passed as null.
            CYVETOAplication.Instance.GetMainAppFormObject().OsetriShortCutKlavesyZMenuNaAgendu(e, null);
        }

        private void mnuOkno_SubmenuOpened(object sender, System.Windows.RoutedEventArgs e)
        {
            // Sender and arguments are not used by mnuOkno_Click, so passing nulls rebuilds the
            // list the same way a click does.
            this.mnuOkno_Click(null, null);
        }

        /// <summary>
        /// Aktualizace obsahu nabídky Okna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuOkno_Click(object sender, EventArgs e)
        {
            // Rebuilds the window menu from scratch: both index lists and the existing items are
            // replaced first. With no open agendas the menu stays empty.
            PraAgenda agenda = null;
            Hashtable agendyTable = MainFrame.RefToME.seznamOtevrenychAgend;

            dependencyWindowsForm = new List<Form>();
            dependencyXaml = new List<CYVETOWindow>();
            mnuOkno.Items.Clear();

            if (agendyTable.Count != 0)
            {
                // Every value in the open-agendas table is cast to PanelSeznamDetail.
                foreach (PanelSeznamDetail ps in agendyTable.Values)
                {                    
                    agenda = ps.Agenda;
                    List<System.Windows.Controls.Control> grid = agenda.GetDependencyXaml();
                    if (grid != null)
                    {
                        foreach (object item in grid)
                        {
                            // Only CYVETOBaseEditForm controls contribute an entry, and the window
                            // stored is their Thisform, not the control itself.
                            if (!(item is XAMLControls.BasicForms.CYVETOBaseEditForm))
                                continue;
                            dependencyXaml.Add((item as CYVETOBaseEditForm).Thisform);
                        }
                    }

                    // WinForms dependencies are collected separately because they are activated
                    // through a different list and handler.
                    System.Windows.Forms.Control[] gridWin = agenda.GetDependency();
                    if (gridWin != null)
                    {
                        foreach (var item in gridWin)
                        {
                            // Null entries are skipped. AvFormBasedOnUserControl is tested before
                            // Form, so its Thisform is listed; controls that are neither type are
                            // ignored.
                            if(item != null)
                            {
                                if (item is AvFormBasedOnUserControl)
                                    dependencyWindowsForm.Add((item as AvFormBasedOnUserControl).Thisform);
                                else if (item is Form)
                                    dependencyWindowsForm.Add((Form)item);
                            }
                        }
                    }
                }
                // XAML windows are listed first, then WinForms windows, and the counter restarts
                // for the second list. Example: 2 XAML and 1 WinForms window give UIDs "0" and "1"
                // (XAML) followed by "0" (WinForms).
                int i = 0;
                foreach (CYVETOWindow item in dependencyXaml)
                {
                    setItemToMenuOkno(i.ToString(), item.Title, true);
                    i++;
                }
                i = 0;

                foreach (Form win in dependencyWindowsForm)
                {
                    setItemToMenuOkno(i.ToString(), win.Text, false);
                    i++;
                }
            }
        }

        /// <summary>
        /// The index is stored as a string in UID, and isXaml picks which click handler, and
        /// therefore which list, will resolve it.
        /// </summary>
        private void setItemToMenuOkno(string id, string title, bool isXaml)
        {
            CYVETOMenuItem mnuItem = new CYVETOMenuItem(title);
            mnuItem.UID = id;
            if(isXaml)
                mnuItem.Click += new EventHandler(itemMenuOkno_ClickXaml);
            else
                mnuItem.Click += new EventHandler(itemMenuOkno_ClickWinForm);
            mnuOkno.Items.Add(mnuItem);
        }

        private void itemMenuOkno_ClickWinForm(object sender, EventArgs e)
        {
            CYVETOMenuItem mItem = sender as CYVETOMenuItem;
            // Parses the UID back into an index; this is correct only while dependencyWindowsForm
            // is the list built together with these items.
            dependencyWindowsForm[int.Parse(mItem.UID)].Activate();
        }

        private void itemMenuOkno_ClickXaml(object sender, EventArgs e)
        {
            CYVETOMenuItem mItem = sender as CYVETOMenuItem;
            // Makes sure the static CYVETOBaseEditForm.JeVidet flag is true before the window is
            // brought forward.
            if(!CYVETOBaseEditForm.JeVidet)
                CYVETOBaseEditForm.JeVidet = true;

            // Same index scheme as the WinForms handler, resolved against dependencyXaml.
            dependencyXaml[int.Parse(mItem.UID)].Activate();
        }

        /// <summary>
        /// Add sub items to menu Vzhled
        /// </summary>
        private void sestavMenuVzhledAgendy()
        {
            // The Names given here are the ones SetMenu uses to enable or disable these items.
            CYVETOMenuItem mnuSkrytDetail = new CYVETOMenuItem("Skrýt detail");
            mnuSkrytDetail.Name = "menuSkrytDetail";

            CYVETOMenuItem mnuZobrazDetail = new CYVETOMenuItem("Zobrazit detail");
            mnuZobrazDetail.Name = "menuZobrazitDetail";

            CYVETOMenuItem pUmisteniDetailu = new CYVETOMenuItem("Umístění detailu");
            pUmisteniDetailu.Name = "menuUmisteniDetailu";

            // The placement children get their Click handlers directly and no Name. SetMenu
            // controls them only through their parent, menuUmisteniDetailu.
            CYVETOMenuItem mnuDetailDole = new CYVETOMenuItem("Detail dole");
            mnuDetailDole.Click += new EventHandler(itemDetailDole_Click);
            pUmisteniDetailu.Items.Add(mnuDetailDole);

            CYVETOMenuItem mnuDetailNahore = new CYVETOMenuItem("Detail nahoře");
            mnuDetailNahore.Click += new EventHandler(itemDetailNahore_Click);
            pUmisteniDetailu.Items.Add(mnuDetailNahore);

            CYVETOMenuItem mnuDetailVpravo = new CYVETOMenuItem("Detail vpravo");
            mnuDetailVpravo.Click += new EventHandler(itemDetailVpravo_Click);
            pUmisteniDetailu.Items.Add(mnuDetailVpravo);

            CYVETOMenuItem mnuDetailVlevo = new CYVETOMenuItem("Detail vlevo");
            mnuDetailVlevo.Click += new EventHandler(itemDetailVlevo_Click);
            pUmisteniDetailu.Items.Add(mnuDetailVlevo);

            CYVETOMenuItem mnuRozmisteniMenu = new CYVETOMenuItem("Rozmístění menu...");
            mnuRozmisteniMenu.Name = "menuRozmisteniMenu";

            // PridejPolozku takes parallel arrays (item, EventHandler, RoutedEventHandler) plus
            // the parent's Name, so the three arrays must keep the same length and order. The null
            // slots belong to the placement item, which only opens its submenu.
            menu.PridejPolozku(new CYVETOMenuItem[] { mnuSkrytDetail, mnuZobrazDetail, pUmisteniDetailu, mnuRozmisteniMenu },
                                new EventHandler[] { new EventHandler(itemSkrytDetail_Click), 
                                                     new EventHandler(itemZobrazDetail_Click),
                                    null,
                                 new EventHandler(itemRozmisteniMenu_Click) }, new RoutedEventHandler[] { new RoutedEventHandler(itemSkrytDetail_Click), 
                                                     new RoutedEventHandler(itemZobrazDetail_Click),
                                    null,
                                 new RoutedEventHandler(itemRozmisteniMenu_Click) }, "mnuVzhledAgendy");
        }

        /// <summary>
        /// The handlers take EventArgs, so the same method fits both EventHandler and
        /// RoutedEventHandler (RoutedEventArgs derives from EventArgs); that is how they fill both
        /// arrays passed to PridejPolozku.
        /// </summary>
        public void itemSkrytDetail_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.ShowHideDetail(false);
        }

        public void itemZobrazDetail_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.ShowHideDetail(true);
        }

        /// <summary>
        /// Each placement handler passes one DetailLocation value to the main frame, which performs
        /// the layout change.
        /// </summary>
        public void itemDetailDole_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.SetDetailPosition(PanelSeznamDetail.DetailLocation.Bottom);
        }

        public void itemDetailNahore_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.SetDetailPosition(PanelSeznamDetail.DetailLocation.Top);
        }

        public void itemDetailVpravo_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.SetDetailPosition(PanelSeznamDetail.DetailLocation.Right);
        }

        public void itemDetailVlevo_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.SetDetailPosition(PanelSeznamDetail.DetailLocation.Left);
        }

        public void itemRozmisteniMenu_Click(object sender, EventArgs e)
        {
            // Does nothing when no agenda is current.
            if (CYVETO.Client.Agendy.AktualniAgenda != null)
            {
                // The agenda's own menu object is handed to the dialog, so any edits are made on
                // that same object.
                AvSeznamMenu tmpMenu = CYVETO.Client.Agendy.AktualniAgenda.AvMenu;

                //Instance the Agenda menu position setting form
                frmRozmisteniMenu _frm = new frmRozmisteniMenu(tmpMenu);
                // The dialog caption includes the current agenda's Label.
                _frm.NadpisNadForm = "Rozmístění menu - agenda '" +
                        CYVETO.Client.Agendy.AktualniAgenda.Label + "'";
                _frm.ShowAsDialog();

                //Update the tab menu settings

                if (_frm.CYVETODialogResult == CYVETODialogResult.OK)
                {
                    // The result is applied only when the dialog returns OK, and only to an agenda
                    // present in the open-agendas table under its ID.
                    Hashtable agendyTable = MainFrame.RefToME.seznamOtevrenychAgend;

                    if (agendyTable.Contains(CYVETO.Client.Agendy.AktualniAgenda.ID))
                    {
                        PanelSeznamDetail ps = (PanelSeznamDetail)agendyTable[CYVETO.Client.Agendy.AktualniAgenda.ID];

                        // The edited menu is stored on the agenda's panel and then plugged into
                        // the top menu again, with ctrlKeyPressed false.
                        ps.MenuAgendy = tmpMenu;
                        this.ZapojAgendaMenu(tmpMenu, false);
                    }

                }
            }
        }

        /// <summary>
        /// Add sub items to menu Soubor
        /// </summary>
        private void sestavMenuSoubor()
        {
            #region Menu Items definition

            // These Names are the keys SetMenu uses for its login, logout and agenda states.
            CYVETOMenuItem pOtevritAgendu = new CYVETOMenuItem("Otevřít agendu");
            pOtevritAgendu.Name = "menuOtevritAgendu";

            CYVETOMenuItem mnuSestavy = new CYVETOMenuItem("Sestavy");
            mnuSestavy.Name = "menuSestavy";

            CYVETOMenuItem pZavritAgendu = new CYVETOMenuItem("Zavřít agendu");
            pZavritAgendu.Name = "menuZavritAgendu";

            CYVETOMenuItem mnuPrihlasit = new CYVETOMenuItem("Přihlásit");
            mnuPrihlasit.Name = "menuPrihlasit";

            CYVETOMenuItem mnuOdhlasit = new CYVETOMenuItem("Odhlásit");
            mnuOdhlasit.Name = "menuOdhlasit";

            CYVETOMenuItem mnuKonec = new CYVETOMenuItem("Konec");
            // A top border line separates Konec from the items above it.
            mnuKonec.BorderBrush = System.Windows.Media.Brushes.LightGray;
            mnuKonec.BorderThickness = new Thickness(0, 1, 0, 0);
            mnuKonec.Name = "menuKonec";

            CYVETOMenuItem mnuZmenaHesla = new CYVETOMenuItem("Změnit heslo");
            mnuZmenaHesla.Name = "menuZmenaHesla";

            CYVETOMenuItem mnuVzhledy = new CYVETOMenuItem("Vzhledy");
            mnuVzhledy.Name = "menuVzhledy";

            // One child per entry in vzhledy, with the name as caption and no Name, all sharing
            // itemVzhledX_Click.
            foreach (string item in vzhledy)
            {
                CYVETOMenuItem pVzhled = new CYVETOMenuItem(item);
                pVzhled.Click += new EventHandler(itemVzhledX_Click);
                mnuVzhledy.Items.Add(pVzhled);
            }

            // The Vzhledy submenu is included only when Enviroment.JsemNaProseku() returns true,
            // and its null handler slots go with it. Without it, SetMenu simply finds no
            // menuVzhledy item.
            if (Enviroment.JsemNaProseku())
            {
                menu.PridejPolozku(
                new CYVETOMenuItem[] { pOtevritAgendu, mnuSestavy, pZavritAgendu, mnuVzhledy, mnuPrihlasit, mnuOdhlasit, 
                    mnuZmenaHesla, mnuKonec },

                new EventHandler[]{ new EventHandler(itemSeznamAgend_Click), new EventHandler(itemSestavy_Click),
                                      new EventHandler(itemZavritAgendu_Click),
                                      null,
                                      new EventHandler(itemPrihlasit_Click), 
                                      new EventHandler(itemOdhlasit_Click),
                                      new EventHandler(itemZmenaHesla_Click), new EventHandler(itemKonec_Click) },

                new RoutedEventHandler[]{ new RoutedEventHandler(itemSeznamAgend_Click), new RoutedEventHandler(itemSestavy_Click),
                                      new RoutedEventHandler(itemZavritAgendu_Click),
                                      null,
                                      new RoutedEventHandler(itemPrihlasit_Click), 
                                      new RoutedEventHandler(itemOdhlasit_Click),
                                      new RoutedEventHandler(itemZmenaHesla_Click), 
                                      new RoutedEventHandler(itemKonec_Click) }, "mnuSoubor");
            }
            else
            {
                // The same as the branch above minus mnuVzhledy; the three arrays still line up
                // item by item.
                menu.PridejPolozku(
                new CYVETOMenuItem[] { pOtevritAgendu, mnuSestavy, pZavritAgendu, mnuPrihlasit, mnuOdhlasit, 
                    mnuZmenaHesla, mnuKonec },

                new EventHandler[]{ new EventHandler(itemSeznamAgend_Click), new EventHandler(itemSestavy_Click),
                                      new EventHandler(itemZavritAgendu_Click),                                      
                                      new EventHandler(itemPrihlasit_Click), 
                                      new EventHandler(itemOdhlasit_Click),
                                      new EventHandler(itemZmenaHesla_Click), new EventHandler(itemKonec_Click) },

                new RoutedEventHandler[]{ new RoutedEventHandler(itemSeznamAgend_Click), new RoutedEventHandler(itemSestavy_Click),
                                      new RoutedEventHandler(itemZavritAgendu_Click),                                                                              
                                      new RoutedEventHandler(itemPrihlasit_Click), 
                                      new RoutedEventHandler(itemOdhlasit_Click),
                                      new RoutedEventHandler(itemZmenaHesla_Click), 
                                      new RoutedEventHandler(itemKonec_Click) }, "mnuSoubor");
            }
            
            #endregion
        }

        /// <summary>
        /// Add sub items to menu Nápověda
        /// </summary>
        private void sestavMenuNapoveda()
        {
            #region Menu Items definition

            CYVETOMenuItem mnuOAplikaci = new CYVETOMenuItem("O aplikaci");
            mnuOAplikaci.Name = "menuOAplikaci";

            CYVETOMenuItem mnuUzivatelskaSchranka = new CYVETOMenuItem("Uživatelská schránka");
            mnuUzivatelskaSchranka.Name = "menuUzivatelskaSchranka";

            CYVETOMenuItem mnuZobrazitNapovedu = new CYVETOMenuItem("Zobrazit nápovědu");
            mnuZobrazitNapovedu.Name = "menuZobrazitNapovedu";
            // InputGestureText only shows "F1" beside the caption; the KeyBinding raises
            // ApplicationCommands.Help, which the binding added in nastavMainWindowCommands sends
            // to itemZobrazitNapovedu_Click.
            mnuZobrazitNapovedu.InputGestureText = "F1";
            mnuZobrazitNapovedu.InputBindings.Add(new KeyBinding(ApplicationCommands.Help, new KeyGesture(Key.F1)));

            // Attached under the root item named "mnuHelp", so the Name set on mnuOznamHelp must
            // match.
            menu.PridejPolozku(
                new CYVETOMenuItem[] { mnuOAplikaci, mnuUzivatelskaSchranka, mnuZobrazitNapovedu },
                new EventHandler[]{ 
                                      new EventHandler(itemOAplikaci_Click),
                                      new EventHandler(itemUzivatelskaSchranka_Click),
                                      new EventHandler(itemZobrazitNapovedu_Click) },
                new RoutedEventHandler[]{ 
                                      new RoutedEventHandler(itemOAplikaci_Click),
                                      new RoutedEventHandler(itemUzivatelskaSchranka_Click),
                                      new RoutedEventHandler(itemZobrazitNapovedu_Click) }, "mnuHelp");

            #endregion
        }

        /// <summary>
        /// Event pro nastavování vzhledů
        /// </summary>
        private void itemVzhledX_Click(object sender, EventArgs e)
        {
            // Clears all application resources and merged dictionaries before the new theme is
            // assembled, so nothing from the previous theme is left behind.
            Application.Current.Resources.Clear();
            Application.Current.Resources.MergedDictionaries.Clear();
            Xceed.Wpf.Themes.ThemeResourceDictionary vzhled = null;
            // The three shared dictionaries are loaded again on every click. BlackPanelsXAML is
            // only a default and may be replaced in the switch below.
            var baseXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/Base.xaml").ResDictonary;
            var BlackPanelsXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/XCeedBlackPanels.xaml").ResDictonary;
            var additionalXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/Additional.xaml").ResDictonary;

            CYVETOMenuItem item = (CYVETOMenuItem)sender;
            // Unchecks every sibling theme item and then checks the clicked one, so exactly one
            // theme shows as checked.
            foreach (var _item in ((CYVETOMenuItem)item.Parent).Items)
            {
                if (_item is CYVETOMenuItem)
                    ((CYVETOMenuItem)_item).IsChecked = false;
            }

            item.IsChecked = true;

            // Switches on the caption, which is why the names in vzhledy must match these case
            // labels.
            switch (item.Text)
            {
                // OldSchool uses no Xceed theme: the base and OldSchool dictionaries are added
                // here. Because vzhled stays null, the block after the switch is skipped and the
                // panels and additional dictionaries are not added.
                case "OldSchool":
                    vzhled = null;
                    Application.Current.Resources.MergedDictionaries.Add(baseXAML);
                    Application.Current.Resources.MergedDictionaries.Add(new Temata.ThemeItem("OldSchool", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/OldSchool.xaml").ResDictonary);
                    break;
                case "GlassResourceDictionary":
                    vzhled = nastavGlassResourceDictionary();
                    // Glass, Office2007 Blue and Silver, and Windows7 use the OfficeSilver panel
                    // dictionary; LiveExplorer and Office2007 Black reload the black one; Media
                    // keeps the black one loaded above.
                    BlackPanelsXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/XCeedOfficeSilver.xaml").ResDictonary;
                    break;
                case "LiveExplorerResourceDictionary":
                    vzhled = nastavLiveExplorerResourceDictionary();
                    BlackPanelsXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/XCeedBlackPanels.xaml").ResDictonary;
                    break;
                case "MediaResourceDictionary":
                    vzhled = nastavMediaResourceDictionary();
                    break;
                case "Office2007BlackResourceDictionary":
                    vzhled = nastavOffice2007BlackResourceDictionary();
                    BlackPanelsXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/XCeedBlackPanels.xaml").ResDictonary;
                    break;
                case "Office2007BlueResourceDictionary":
                    vzhled = nastavOffice2007BlueResourceDictionary();
                    BlackPanelsXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/XCeedOfficeSilver.xaml").ResDictonary;
                    break;
                case "Office2007SilverResourceDictionary":
                    vzhled = nastavOffice2007SilverResourceDictionary();
                    BlackPanelsXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/XCeedOfficeSilver.xaml").ResDictonary;
                    break;
                case "Windows7ResourceDictionary":
                    vzhled = nastavWindows7ResourceDictionary();
                    BlackPanelsXAML = new Temata.ThemeItem("Base", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/XCeedOfficeSilver.xaml").ResDictonary;
                    break;
            }
            // For Xceed themes the merge order is theme, base, panels, then additional. WPF looks
            // merged dictionaries up from the last one added, so the later dictionaries override
            // keys from the theme.
            if (vzhled != null)
            {
                vzhled.LicenseKey = "<XCEED_LICENSE_KEY>";
                Application.Current.Resources.MergedDictionaries.Add(vzhled);                
                Application.Current.Resources.MergedDictionaries.Add(baseXAML);
                Application.Current.Resources.MergedDictionaries.Add(BlackPanelsXAML);
                Application.Current.Resources.MergedDictionaries.Add(additionalXAML);
            }
            
        }

        /// <summary>
        /// Each factory returns a new theme dictionary instance on every theme click.
        /// </summary>
        private Xceed.Wpf.Themes.ThemeResourceDictionary nastavGlassResourceDictionary()
        {
            return new Xceed.Wpf.Themes.Glass.GlassResourceDictionary();
        }

        private Xceed.Wpf.Themes.ThemeResourceDictionary nastavLiveExplorerResourceDictionary()
        {
            return new Xceed.Wpf.Themes.LiveExplorer.LiveExplorerResourceDictionary();
        }

        private Xceed.Wpf.Themes.ThemeResourceDictionary nastavMediaResourceDictionary()
        {
            return new Xceed.Wpf.Themes.Media.MediaResourceDictionary();
        }

        private Xceed.Wpf.Themes.ThemeResourceDictionary nastavOffice2007BlackResourceDictionary()
        {
            return new Xceed.Wpf.Themes.Office2007.Office2007BlackResourceDictionary();
        }

        private Xceed.Wpf.Themes.ThemeResourceDictionary nastavOffice2007BlueResourceDictionary()
        {
            return new Xceed.Wpf.Themes.Office2007.Office2007BlueResourceDictionary();
        }

        private Xceed.Wpf.Themes.ThemeResourceDictionary nastavOffice2007SilverResourceDictionary()
        {
            return new Xceed.Wpf.Themes.Office2007.Office2007SilverResourceDictionary();
        }

        private Xceed.Wpf.Themes.ThemeResourceDictionary nastavWindows7ResourceDictionary()
        {
            return new Xceed.Wpf.Themes.Windows7.Windows7ResourceDictionary();
        }

        #region Eventy navigace v menu

        /// <summary>
        /// Event Konec
        /// </summary>
        public void itemKonec_Click(object sender, EventArgs e)
        {
            // Shutdown returns to this handler, so the check below still runs; for the
            // UniverzalniEnd interface type the process is also ended with Environment.Exit(0).
            Application.Current.Shutdown();

            if (CYVETOAplication.Instance.CYVETORozhrani == CYVETOAplication.CYVETOTypRozhrani.UniverzalniEnd)
                    Environment.Exit(0);
        }

        /// <summary>
        /// Event Zavřít agendu
        /// </summary>
        public void itemZavritAgendu_Click(object sender, EventArgs e)
        {
            //Close active agenda
            //Zkontrouu zda lze zavřít zde
            PraAgenda agenda = CYVETO.Client.Agendy.AktualniAgenda;
            // Nothing happens without a current agenda. An agenda that does not allow closing by
            // the user gets an information message instead.
            if (agenda != null)
            {
                if (agenda.UzivatelMuzeZavritAgendu)
                {
                    MainFrame.RefToME.ZavriAgenduSeVsimVsudy(agenda.ID);
                }
                else
                    CYVETOAplication.MessageBox.Show("Tato agenda nemůže být zavřena uživatelem.",
                            "Info", CYVETOMessageBoxButtons.Ok, CYVETOMessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Obsluha pro otevření Sestavy.cyveto jako agendu v navigaci
        /// </summary>
        public void itemSestavy_Click(object sender, EventArgs e)
        {
            // Opens the reports agenda through TempUtils using the "SESTAVY" key.
            TempUtils.ZapojAgenduDoFormu("SESTAVY");
        }

        /// <summary>
        /// Obsluha kliknutí na Přihlásit do systému
        /// </summary>
        public void itemPrihlasit_Click(object sender, EventArgs e)
        {
            CYVETONavigation.MainFrame.SetLoginWindow();
        }

        /// <summary>
        /// Obsluha odhlášení uživatele
        /// </summary>
        public void itemOdhlasit_Click(object sender, EventArgs e)
        {
            CYVETONavigation.MainFrame.Logout();            
        }

        /// <summary>
        /// Obsluha příkazu pro změnu hesla
        /// </summary>
        public void itemZmenaHesla_Click(object sender, EventArgs e)
        {
            // Throws instead of showing a message when a password change is not allowed, so the
            // exception leaves the click handler.
            if (!CYVETO.LanbeVan.RegistrZamestnancu.cPassword.CanPasswordChange(Session.Current.LoginName.Value.ToString(), Session.Current.ID))
                throw new Exception("Nelze změnit heslo. Zkontrolujte prosím nastavení parametru 'Povolit změnu hesla'.");
            
            CYVETO.LanbeVan.RegistrZamestnancu.frmChangePassword frmZmenaHesla = new CYVETO.LanbeVan.RegistrZamestnancu.frmChangePassword();
            // The dialog is loaded with the current user's id as a string before it is shown.
            frmZmenaHesla.NactiPassword(CYVETO.CYVETOFramework.Session.Current.CUzivatel_id.ToString());
            frmZmenaHesla.ShowAsDialog();
        }

        /// <summary>
        /// Zobrazí obrazovku s listem všech agend
        /// </summary>
        public void itemSeznamAgend_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.UkazSeznamAgend();
        }

        #endregion Eventy navigace v menu

        /// <summary>
        /// Zapojuje menu agendy do horního menu
        /// </summary>
        /// <param name="menu">Menu agendy</param>
        public void ZapojAgendaMenu(AvSeznamMenu menu, bool ctrlKeyPressed)
        {
            // The parameter hides the field, hence this.menu. A null agenda menu skips plugging
            // in, but the height is still resynced.
            if (menu != null)
                this.menu.ZapojAgendaMenu(menu, ctrlKeyPressed);
            this.resizePodleMenu();
        }

        /// <summary>
        /// Prepne menu na jinou agendu, ktera je uz v menu
        /// </summary>
        /// <param name="_id">ID agendy</param>
        public void PrepniNaAgendu(String _id, bool _vypniPredchozi)
        {
            // Each of these three methods passes the call on to the hosted menu and then resyncs
            // the height, because showing, switching or removing an agenda's menu can change the
            // panel size.
            if (menu != null)
                menu.PrepniNaAgendu(_id, _vypniPredchozi);
            this.resizePodleMenu();
        }

        /// <summary>
        /// Uvolni menu agendy, tato agenda bude odstranena z menu
        /// </summary>
        /// <param name="_id">Id agendy</param>
        public void UvolniAgendaMenu(String _id)
        {
            if (menu != null)
                menu.UvolniAgendaMenu(_id);
            this.resizePodleMenu();
        }

        public void SkryjAgendaMenu()
        {
            if (menu != null)
                menu.SkryjAgendaMenu();
            this.resizePodleMenu();
        }


        /// <summary>
        /// Executes custom menu ItemClick event
        /// </summary>
        /// <param name="_agendaMenu">Agendy menu - pass PraAgenda.AvMenu here</param>
        /// <param name="_itema">Menu item</param>
        public static void PerformAgendaMenuClick(AvSeznamMenu _agendaMenu, MenuItem _itema)
        {
            // The menu item's Tag holds the action id and must be non-null. The list-level Click
            // runs first, then the matching item's own ItemClick.
            string idAkce = _itema.Tag.ToString();
            _agendaMenu.Click(idAkce);
            _agendaMenu.UIDToItem(idAkce).ItemClick(idAkce);
        }
        /// <summary>
        /// The same sequence for a button; its Tag carries the action id.
        /// </summary>
        public static void PerformAgendaMenuClick(AvSeznamMenu _agendaMenu, CYVETOButton _itema)
        {
            string idAkce = _itema.Tag.ToString();
            _agendaMenu.Click(idAkce);
            _agendaMenu.UIDToItem(idAkce).ItemClick(idAkce);
        }
        /// <summary>
        /// Executes custom menu ItemClick event
        /// </summary>
        /// <param name="_agendaMenu">Pass PraAgenda.AvMenu here</param>
        /// <param name="idAkce">Item ID</param>
        public static void PerformAgendaMenuClick(AvSeznamMenu _agendaMenu, String idAkce)
        {
            // The same sequence when the caller already has the action id.
            _agendaMenu.Click(idAkce);
            _agendaMenu.UIDToItem(idAkce).ItemClick(idAkce);
        }

        private void btnSeznam_Click(object sender, EventArgs e)
        {
            // Shows the agenda list, like the Otevřít agendu item.
            MainFrame.RefToME.UkazSeznamAgend();
        }

        #region Themes checks

        private void radioClassic_Checked(object sender, RoutedEventArgs e)
        {
            // Unlike the theme menu, these handlers replace the whole Application.Resources
            // dictionary instead of its merged dictionaries.
            Application.Current.Resources = new Temata.ThemeItem("Normalní", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/Classic.xaml").ResDictonary;
        }

        private void radioExtreme_Checked(object sender, RoutedEventArgs e)
        {
            Application.Current.Resources = new Temata.ThemeItem("Extremní", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/Extreme.xaml").ResDictonary;
        }

        private void radioExpressionDark_Checked(object sender, RoutedEventArgs e)
        {
            Application.Current.Resources = new Temata.ThemeItem("MS ExpressionDark", "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/ExpressionDark.xaml").ResDictonary;
        }

        #endregion

        /// <summary>
        /// pouze vyvolá o Aplikaci
        /// </summary>
        private void itemOAplikaci_Click(object sender, EventArgs e)
        {
            // Show is non-modal, so the main frame is disabled until the window's Closed event
            // re-enables it through window_Closed.
            MainFrame.RefToME.Enabled = false;
            WindowAboutApp window = new WindowAboutApp();
            window.Closed += new EventHandler(window_Closed);
            window.Show();
        }

        private void window_Closed(object sender, EventArgs e)
        {
            // Shared by the about window and the user mailbox window.
            MainFrame.RefToME.Enabled = true;
        }

        /// <summary>
        /// pouze vyvolá uživatelskou schránku
        /// </summary>
        private void itemUzivatelskaSchranka_Click(object sender, EventArgs e)
        {
            MainFrame.RefToME.Enabled = false;
            WindowUzivatelskaSchranka window = new WindowUzivatelskaSchranka();
            window.Closed += new EventHandler(window_Closed);
            window.Show();
        }

        /// <summary>
        /// obsluha pro zobrazení Helpu - místní i přidané 
        /// </summary>
        private void itemZobrazitNapovedu_Click(object sender, EventArgs e)
        {   
            // By default the general help file OvladaniAplikace.chm is taken from the Helpy folder
            // under Enviroment.AdresarKterySeNemaze; an agenda-specific file replaces it below.
            var ctecSouboru = new ReadServerFiles();
            String adresar = Enviroment.AdresarKterySeNemaze + "\\" + "Helpy";
            String nazevHelpAgendy = "OvladaniAplikace.chm";
            //Přiřadím právě aktualní agendu
            PraAgenda agenda = null;
            Hashtable agendyTable = MainFrame.RefToME.seznamOtevrenychAgend;

            if (agendyTable.Count != 0)
            {
                // The agenda is looked up by MainFrame.RefToME.LastGuid among the open agendas; if
                // it is not found, agenda stays null and the general file is used.
                if (agendyTable.ContainsKey(MainFrame.RefToME.LastGuid))
                {
                    agenda = ((PanelSeznamDetail)agendyTable[MainFrame.RefToME.LastGuid]).Agenda;
                    if (agenda != null)
                    {
                        // The help file name is AssemblyName without its first two characters plus
                        // ".chm" (for example "XYAgenda" becomes "Agenda.chm"); a non-null
                        // CYVETOHelpFile overrides it.
                        nazevHelpAgendy = agenda.AssemblyName.Remove(0, 2) + ".chm";
                        if (agenda.CYVETOHelpFile != null)
                            nazevHelpAgendy = agenda.CYVETOHelpFile;
                    }
                }
            }

            // If the file is missing locally the user is asked; No ends the handler, and Yes
            // continues to ReturnLocation, which supplies the path given to ShowHelp.
            if (!System.IO.File.Exists((System.AppDomain.CurrentDomain.BaseDirectory + "\\") + adresar + "\\" + nazevHelpAgendy))
                if (CYVETOMessageBox.Show("Soubor nápovědy nebyl nalezen.\nPřejete si stáhnout soubor nápovědy z aplikačního serveru ?",
                    "Nápověda", MessageBoxButton.YesNo, MessageBoxImage.Question) == System.Windows.MessageBoxResult.No)
                    return;
            try
            {
                // Opens directly at a topic only for these three application identifiers and only
                // when an agenda was found; the topic is CYVETOTopicID plus ".htm", so topic 42
                // becomes "42.htm".
                if (((CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.AvisCYVETOAgendy) || 
                    (CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.ProceduryAgendySeznam) ||
                    (CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance.ApplicationIdentifier == CYVETOAplication.ApplicationIdentifierEnum.PraCorradop))
                    && (agenda != null))
                {
                    String topicID = String.Format("{0}.htm", agenda.CYVETOTopicID);
                    System.Windows.Forms.Help.ShowHelp(null, ctecSouboru.ReturnLocation(nazevHelpAgendy, adresar, adresar), System.Windows.Forms.HelpNavigator.Topic, topicID);
                }
                else
                {
                    System.Windows.Forms.Help.ShowHelp(null, ctecSouboru.ReturnLocation(nazevHelpAgendy, adresar, adresar));
                }
            }
            catch
            {
                // Any failure falls back to the general help file, and if that also fails an
                // information message is shown.
                try
                {
                    System.Windows.Forms.Help.ShowHelp(null, ctecSouboru.ReturnLocation("OvladaniAplikace.chm", adresar, adresar));
                }
                catch
                {
                    CYVETOMessageBox.Show("Nápověda k vybranému modulu nebyla nalezena.", "Nápověda", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            // Processes pending application events after the help window is requested.
            WinControls.Utils.Utils.AvApplicationDoEvents();
        }

        /// <summary>
        /// Stavy aplikace, podle kterých se nastavuje povolení položek menu
        /// </summary>
        public enum SetMenuType
        {
            /// <summary>
            /// SetMenu has one case per value; a value without a case would leave the menu
            /// unchanged.
            /// </summary>
            PoOdhlaseni,
            PoPrihlaseni,
            ProSeznamAgend,
            PoSpusteniAgendy,
            DetailSchovan,
            DetailZobrazen
        }
    }
}
