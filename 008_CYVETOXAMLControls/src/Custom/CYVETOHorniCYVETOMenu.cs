using System;
using System.Collections.Generic;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.Agendy;
using CYVETO.CYVETOFramework;
using System.Windows;
using System.Windows.Controls;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Hlavní menu pro celou CYVETO aplikaci, udržuje informace o dynamických položkách agendového menu, nastavuje podbarvení dynamicky dle agendy
    /// </summary>
    public class CYVETOHorniCYVETOMenu : CYVETOUserControl, ISSWHorniMenu
    {
        /// <summary>
        /// Dostupné položky agend
        /// </summary>
        public Dictionary<string, AvSeznamMenu> AgendaMenu
        {
            get { return agendaMenu; }
        }
        private Dictionary<string, AvSeznamMenu> agendaMenu; //V této hashtable bude přechovávat data o Menu agend
        /// <summary>
        /// Hlavní položka menu
        /// </summary>
        public CYVETOMenu Menu;

        private CYVETOToolBarTray toolbarTray;//Lišta obsahující akce agendy, které jsou vystaveny v horním menu
        string idPrefix = "mnuImplementaceAgendy_";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CYVETOHorniCYVETOMenu()
        {
            CYVETOStackPanel panel = new CYVETOStackPanel();

            Menu = new CYVETOMenu();
            Utils.ThemeUtils.SetStyle(Menu, "CYVETOMenuBackground");
            
            toolbarTray = new CYVETOToolBarTray();

            panel.Children.Add(Menu);
            panel.Children.Add(toolbarTray);

            this.Content = panel;

            agendaMenu = new Dictionary<string, AvSeznamMenu>();
        }

        #region ISSWHorniMenu Members

        /// <summary>
        /// Plni hlavni menu, které je vsem uživatelům viditelné a pro všechny aplikace stejné
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="keyTip"></param>
        public void PridejHlavniMenu(CYVETOMenuItem menuItem, string keyTip)
        {
            Menu.Items.Add(menuItem);
        }

        /// <summary>
        /// Přidá položky do položky hlavního menu se zadaným názvem
        /// </summary>
        /// <param name="menuItem"></param>
        /// <param name="arrayEventHandler"></param>
        /// <param name="arrayEventRouted"></param>
        /// <param name="uid"></param>
        public void PridejPolozku(CYVETOMenuItem[] menuItem, EventHandler[] arrayEventHandler, RoutedEventHandler[] arrayEventRouted, string uid)
        {
            int index;
            // Every top-level item is cast to ItemsControl, so an item of another kind throws.
            // Only the first item with a matching Name gets the new children.
            foreach (var m in Menu.Items)
            {
                if (((ItemsControl)m).Name == uid)
                {
                    for (index = 0; index < menuItem.Length; index++)
                    {
                        ((ItemsControl)m).Items.Add(menuItem[index]);
                        // arrayEventHandler is indexed in step with menuItem and must have at
                        // least as many entries. arrayEventRouted is not used.
                        menuItem[index].Click += arrayEventHandler[index];
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Returns true only when the key is registered; the menu item and toolbar are looked up
        /// separately and each is shown only if found.
        /// </summary>
        private bool zapojAgendaMenu(string _id)
        {
            bool zapojeno = false;
            if (agendaMenu.ContainsKey(_id))
            {
                CYVETOMenuItem menu = getMenuPodleID(_id);
                if (menu != null) menu.Visibility = System.Windows.Visibility.Visible;

                CYVETOToolBar toolbar = getToolbarPodleID(_id);
                if (toolbar != null) toolbar.Visibility = System.Windows.Visibility.Visible;

                zapojeno = true;
            }

            return zapojeno;
        }

        /// <summary>
        /// Připojení menu dynamické agendy k hlavičce
        /// </summary>
        /// <param name="menu">Menu agendy</param>
        /// <param name="ctrl">Agendový control</param>
        public void ZapojAgendaMenu(AvSeznamMenu menu, bool ctrl)
        {
            // With a null menu the key stays empty, and the new-key branch below then dereferences
            // menu.Agenda and throws.
            string _menuID = "";

            if (menu != null)
            {
                _menuID = idPrefix + menu.ID;
                // Dashes and slashes become underscores, so an agenda ID "A-1/2" gives
                // "mnuImplementaceAgendy_A_1_2". UvolniAgendaMenu, PrepniNaAgendu and
                // SetEnableOnMenuItem do the same.
                _menuID = _menuID.Replace("-", "_").Replace("/", "_");
            }

            // Shows a menu and toolbar already registered under this key; for a new key it does
            // nothing and the branch below builds them.
            zapojAgendaMenu(_menuID);

            if (!agendaMenu.ContainsKey(_menuID))
            {
                agendaMenu.Add(_menuID, menu);

                CYVETOMenuItem men = new CYVETOMenuItem() { Name = _menuID, Text = menu.Agenda.Label };
                // The item was just created, so it is empty before the loop fills it.
                men.Items.Clear(); //vyčistit, zapojení se totiž provádí neustále

                for (int i = 0; i < menu.Items.Length; i++)
                {
                    CYVETOMenuItem item = new CYVETOMenuItem(menu.Items[i]);
                    item.BaseMenuID = _menuID;
                    // Each item records its agenda key in BaseMenuID, which agendaButton_Click
                    // uses to look up the AvSeznamMenu.
                    item.Click += new EventHandler(agendaButton_Click);
                    
                    men.Items.Add(item);

                    // A separator follows each item whose Group is at or above ItemLocation.Menu
                    // in the enum order.
                    if (menu.Items[i].Group >= AvSeznamMenu.Item.ItemLocation.Menu)
                    {
                        CYVETOSeparator sep = new CYVETOSeparator();
                        men.Items.Add(sep);
                    }
                    
                }

                // Inserted at position 2, so the first two top-level items stay ahead of every
                // agenda menu; this throws if Menu holds fewer than two items.
                Menu.Items.Insert(2, men);                                
                
                //CYVETOToolBar podle těchto nastavní
                CYVETOToolBar toolbar = NaplnToolBar(menu, _menuID);

                // An agenda with no toolbar actions gets no toolbar in the tray, so
                // getToolbarPodleID returns null for it later.
                if (toolbar != null && toolbar.Items.Count > 0) toolbarTray.ToolBars.Add(toolbar);
            }
            else
            {
                //CYVETOToolBar podle těchto nastavní
                CYVETOToolBar toolbar = NaplnToolBar(menu, _menuID);
             
                // Count is never negative, so this branch always clears the tray: toolbars of
                // every other agenda are dropped, and an empty toolbar leaves the tray empty.
                if (toolbar.Items.Count >= 0)
                {
                    toolbarTray.ToolBars.Clear();
                    if (toolbar.Items.Count > 0) toolbarTray.ToolBars.Add(toolbar);
                }
            }
            }

        /// <summary>
        /// Always builds a new toolbar named by the agenda key, with one button for each item whose
        /// locations include ToolBar, in the order of menu.Items.
        /// </summary>
        private CYVETOToolBar NaplnToolBar(AvSeznamMenu menu, string menuID)
        {
            CYVETOToolBar toolbar = new CYVETOToolBar() {Name = menuID};
            toolbar.Items.Clear(); //vyčistím toolbar od předchozích akcí

            for (int i = 0; i < menu.Items.Length; i++)
            {
                //přidá akci, pokud jí lze nalézt místu, které nám zajímá, tj. toolbar

                if (menu.Items[i].ObsahujeItemLocation(AvSeznamMenu.Item.ItemLocation.ToolBar))
                {
                    CYVETOButton butt = new CYVETOButton(menu.Items[i]) {BaseMenuID = menuID};
                    butt.Click += new EventHandler(agendaButton_Click);
                    toolbar.Items.Add(butt);
                }
            }
            return toolbar;
        }

        /// <summary>
        /// Odebere položku z dynamického menu
        /// </summary>
        /// <param name="_id">id agendy</param>
        public void UvolniAgendaMenu(string _id)
        {
            // Dashes and slashes are replaced as in ZapojAgendaMenu, so the key matches the one
            // stored there.
            string _menuID = (idPrefix + _id).Replace("-", "_").Replace("/", "_");

            // The registration is removed even when no menu item or toolbar is found, so a later
            // ZapojAgendaMenu builds both again.
            if (agendaMenu.ContainsKey(_menuID)) agendaMenu.Remove(_menuID);

            //Nevadí, že je close, agendu je třeba znovu otevřít, tak se zavolá znovu ZapojAgendaMenu
            CYVETOMenuItem item = getMenuPodleID(_menuID);
            if (item != null) Menu.Items.Remove(item);

            CYVETOToolBar toolbar = getToolbarPodleID(_menuID);
            if (toolbar != null) toolbarTray.ToolBars.Remove(toolbar);
        }

        /// <summary>
        /// Přepne na akutální agendu
        /// </summary>
        /// <param name="_id"></param>
        public void PrepniNaAgendu(string _id, bool _vypniPredchozi)
        {
            if (_vypniPredchozi) SkryjAgendaMenu();

            string _menuID = "";
            // Menu is set in the constructor, so the key is normally built here; if Menu were
            // null, zapojAgendaMenu would get an empty key and show nothing.
            if (Menu != null) _menuID = (idPrefix + _id).Replace("-", "_").Replace("/", "_");

            zapojAgendaMenu(_menuID);
        }

        /// <summary>
        /// Skryje agendové menu
        /// </summary>
        public void SkryjAgendaMenu()
        {
            // Items are only collapsed, never removed, so PrepniNaAgendu or ZapojAgendaMenu can
            // show them again.
            foreach (string id in agendaMenu.Keys)
            {
                CYVETOMenuItem item = getMenuPodleID(id);
                if (item != null) item.Visibility = System.Windows.Visibility.Collapsed;      
                
                CYVETOToolBar toolbar = getToolbarPodleID(id);
                if (toolbar != null) toolbar.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private CYVETOMenuItem getMenuPodleID(string _id)
        {
            CYVETOMenuItem menu = null;
            // The foreach casts every top-level item to CYVETOMenuItem and throws if Menu holds
            // any other kind.
            foreach (CYVETOMenuItem item in Menu.Items) if (item.Name == _id) { menu = item; break; }

            return menu;
        }

        private CYVETOToolBar getToolbarPodleID(string _id)
        {
            CYVETOToolBar toolbar = null;
            foreach (CYVETOToolBar item in toolbarTray.ToolBars) if (item.Name == _id) { toolbar = item; break; }

            return toolbar;
        }

        void agendaButton_Click(object sender, EventArgs e)
        {
            string ID = "";
           
            if (sender is CYVETOMenuItem)
            {
                ID = ((CYVETOMenuItem)sender).BaseMenuID;
                // AgendaMenu[ID] throws KeyNotFoundException if the agenda was already released
                // while a button of it is still clicked.
                HorniNavigacniPanel.PerformAgendaMenuClick(AgendaMenu[ID], (CYVETOMenuItem)sender);
            }

            if (sender is CYVETOButton)
            {
                ID = ((CYVETOButton)sender).BaseMenuID;
                HorniNavigacniPanel.PerformAgendaMenuClick(AgendaMenu[ID], (CYVETOButton)sender);
            }
        }

        #endregion

        /// <summary>
        /// Enables or disables by UID only the items and buttons of this agenda that match
        /// _menItem.ID; separators are skipped by the type checks.
        /// </summary>
        public void SetEnableOnMenuItem(PraAgenda _agenda, AvItem _menItem, bool _enable)
        {
            string _menuID = (idPrefix + _agenda.ID).Replace("-", "_").Replace("/", "_");

            if (agendaMenu.ContainsKey(_menuID))
            {
                CYVETOMenuItem item = getMenuPodleID(_menuID);
                if (item != null)
                {
                    foreach (var mItem in item.Items)
                    {
                        if (mItem is CYVETOMenuItem && ((CYVETOMenuItem)mItem).UID == _menItem.ID)
                        {
                            ((CYVETOMenuItem)mItem).IsEnabled = _enable;
                        }
                    }
                }

                CYVETOToolBar toolbar = getToolbarPodleID(_menuID);
                if (toolbar != null)
                {
                    foreach (var mItem in toolbar.Items )
                    {
                        if (mItem is CYVETOButton && ((CYVETOButton)mItem).UID == _menItem.ID)
                        {
                            ((CYVETOButton)mItem).IsEnabled = _enable;
                        }
                    }
                }                        
            }
        }
    }
}
