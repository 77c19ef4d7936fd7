/*
 * A base WinForms control for lists of agendas, plus a process-wide table mapping UIDs to labels.
 * vytvorCMenuProAgendy builds three context menus. They share the general view entries but differ
 * in their first three hidden entries. Most menu handlers are empty virtual hooks for descendants
 * to override; the three "Zobrazení modulů" choices instead raise ZmenaTypuZobrazeni with a view
 * name as the sender. Each event raiser catches subscriber exceptions and reports them to
 * CYVETOErrors with the current session's ID and login name. Static image-list caches and change
 * flags are shared by all instances and reset together. VratDefiniciAgendy looks up one agenda
 * definition by GUID in the session's cached XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;
using System.Drawing;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.Client;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Base control for agenda-list views: it supplies the context menus, the events and the shared
    /// static caches, while subclasses supply behaviour by overriding the empty virtual handlers.
    /// </summary>
    public class AvSeznamDefinovanychAgend : UserControl
    {
        /// <summary>
        /// Signature of OnSelect; agenda_OnSelect matches it and forwards the uid and the extra
        /// object unchanged.
        /// </summary>
        public delegate void EventDoubleClick(string uid, object e);

        #region popisovac typu zobrazeni
        /// <summary>
        /// Only Zalozky and ListView affect the menus: they decide which submenu item starts
        /// checked in cMenuProVetsinuModulu, and passing Strom leaves all three of its submenu
        /// items unchecked.
        /// </summary>
        protected enum TypZobrazeniEnum
        {
            Zalozky = 0,
            ListView = 1,
            Strom = 2
        }
        #endregion

        /// <summary>
        /// Offers Otevřít plus copying to the Po spuštění tab and to the user tab; null until
        /// vytvorCMenuProAgendy has run.
        /// </summary>
        protected AvContextMenu cMenuProVetsinuModulu;
        /// <summary>
        /// Offers Otevřít, copy to the user tab and Odebrat, but no copy to Po spuštění; null until
        /// vytvorCMenuProAgendy has run.
        /// </summary>
        protected AvContextMenu cMenuProPospusteni;
        /// <summary>
        /// Offers Otevřít, copy to Po spuštění and Odebrat, but no copy to the user tab; null until
        /// vytvorCMenuProAgendy has run.
        /// </summary>
        protected AvContextMenu cMenuProUzivatelskou;

        public bool KesujSiImageListy = false;

        #region pomocné metody pro menu
        /// <summary>
        /// Rebuilds all three menus on every call and replaces whatever the fields held before.
        /// Only the first menu honours typZobrazeni; the other two always start with Záložky
        /// checked. The four 16-pixel bitmaps are loaded once per call and the same instances are
        /// assigned to items in several menus.
        /// </summary>
        protected void vytvorCMenuProAgendy(TypZobrazeniEnum typZobrazeni)
        {

            Bitmap bitmapa;
            Bitmap naMenuPospusist;
            Bitmap naMenuUzivatelskou;
            Bitmap naMenuOdebrat;

            // Each icon path is the application directory joined with a backslash-prefixed
            // relative path under Images\menu.
            bitmapa = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\Images\\menu\\otevrit_agendu.ico", 16);
            naMenuPospusist = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\Images\\menu\\po_spusteni.ico", 16);
            naMenuUzivatelskou = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\Images\\menu\\uzivatelska_zalozka.ico", 16);
            naMenuOdebrat = CYVETO.CYVETOFramework.IcoManager.NavalBitmapuZIkony(CYVETO.CYVETOFramework.Enviroment.GetAppPath() + "\\Images\\menu\\konec.ico", 16);

            // Submenu for how modules are displayed; its three handlers raise ZmenaTypuZobrazeni
            // with "Tabs", "ListView" or "TreeView".
            AvMenuItem[] rozhledMenuItem = new AvMenuItem[3];

            #region 0  -- > Záložky
            rozhledMenuItem[0] = new AvMenuItem("Záložky", new EventHandler(nastavModulyZalozky));
            // Checked only when the caller asked for the tab view; the Ikony entry below follows
            // the same rule for ListView.
            if (typZobrazeni == TypZobrazeniEnum.Zalozky) rozhledMenuItem[0].Checked = true;
            // The general entries all carry UID "vseobecny" and start visible, whereas the
            // item-specific entries in slots 0–2 get no UID and start hidden.
            rozhledMenuItem[0].UID = "vseobecny";
            rozhledMenuItem[0].Visible = true;
            #endregion
            #region 1 -- > Ikony
            rozhledMenuItem[1] = new AvMenuItem("Ikony", new EventHandler(nastavModulyIkony));
            if (typZobrazeni == TypZobrazeniEnum.ListView) rozhledMenuItem[1].Checked = true;
            rozhledMenuItem[1].UID = "vseobecny";
            rozhledMenuItem[1].Visible = true;
            #endregion
            #region 2 -- > Strom
            rozhledMenuItem[2] = new AvMenuItem("Strom", new EventHandler(nastavModulyStrom));
            rozhledMenuItem[2].UID = "vseobecny";
            rozhledMenuItem[2].Visible = true;
            #endregion

            // Nine slots: 0–2 are actions on one agenda, 3–7 pick the list's icon or detail style,
            // and 8 is the parent of the display submenu.
            AvMenuItem[] contextMenu = new AvMenuItem[9];

            #region 0 -- > Otevřít ...
            contextMenu[0] = new AvMenuItem("Otevřít", new EventHandler(otevrit));
            contextMenu[0].Icon = bitmapa;
            // Starts hidden, unlike the general entries from slot 3 on.
            contextMenu[0].Visible = false;
            #endregion
            #region 1 -- > Kopírovat do Po spuštění
            contextMenu[1] = new AvMenuItem("Zkopírovat do záložky Po spuštění", new EventHandler(zkopDoPoSpusteni));
            contextMenu[1].Icon = naMenuPospusist;
            contextMenu[1].Visible = false;
            #endregion
            #region 2 -- > Kopírovat do Uživatelského okna
            contextMenu[2] = new AvMenuItem("Zkopírovat do Uživatelské záložky", new EventHandler(zkopDoUzivatelZal));
            contextMenu[2].Icon = naMenuUzivatelskou;
            contextMenu[2].Visible = false;
            #endregion
            #region 3 -- > Malá ikona
            contextMenu[3] = new AvMenuItem("Malé ikony", new EventHandler(nastavMaleIkony));
            contextMenu[3].UID = "vseobecny";
            contextMenu[3].Visible = true;
            #endregion
            #region 4 -- > Velká ikona
            contextMenu[4] = new AvMenuItem("Velké ikony", new EventHandler(nastavVelkeIkony));
            contextMenu[4].UID = "vseobecny";
            contextMenu[4].Visible = true;
            #endregion
            #region 5 -- > LargeIcon
            contextMenu[5] = new AvMenuItem("Ikony", new EventHandler(nastavLargeIcon));
            contextMenu[5].UID = "vseobecny";
            contextMenu[5].Visible = true;
            #endregion
            #region 6 -- > List
            contextMenu[6] = new AvMenuItem("Seznam", new EventHandler(nastavList));
            contextMenu[6].UID = "vseobecny";
            contextMenu[6].Visible = true;
            #endregion
            #region 7 -- > Details
            contextMenu[7] = new AvMenuItem("Podrobnosti", new EventHandler(nastavDetails));
            contextMenu[7].UID = "vseobecny";
            contextMenu[7].Visible = true;
            #endregion
            #region 8 -- > Zobrazeni modulu
            contextMenu[8] = new AvMenuItem("Zobrazení modulů", new EventHandler(menuClick));
            contextMenu[8].UID = "vseobecny";
            contextMenu[8].Visible = true;
            // Hangs the three display-mode items under this entry as its children.
            contextMenu[8].MenuItems.AddRange(rozhledMenuItem);
            #endregion

            // The first menu wraps this array; the arrays that follow are built from scratch, so
            // no item instance is shared with it.
            cMenuProVetsinuModulu = new AvContextMenu(contextMenu);

            // Fresh submenu items for the second menu; reusing the earlier array would put the
            // same item objects into two menus.
            rozhledMenuItem = new AvMenuItem[3];

            #region 0  -- > Záložky
            rozhledMenuItem[0] = new AvMenuItem("Záložky", new EventHandler(nastavModulyZalozky));
            // Checked unconditionally here, whatever typZobrazeni was passed.
            rozhledMenuItem[0].Checked = true;
            rozhledMenuItem[0].UID = "vseobecny";
            rozhledMenuItem[0].Visible = true;
            #endregion
            #region 1 -- > Ikony
            rozhledMenuItem[1] = new AvMenuItem("Ikony", new EventHandler(nastavModulyIkony));
            rozhledMenuItem[1].UID = "vseobecny";
            rozhledMenuItem[1].Visible = true;
            #endregion
            #region 2  -- > Strom
            rozhledMenuItem[2] = new AvMenuItem("Strom", new EventHandler(nastavModulyStrom));
            rozhledMenuItem[2].UID = "vseobecny";
            rozhledMenuItem[2].Visible = true;
            #endregion

            contextMenu = new AvMenuItem[9];

            #region 0 -- > Otevřít ...
            contextMenu[0] = new AvMenuItem("Otevřít", new EventHandler(otevrit));
            contextMenu[0].Icon = bitmapa;
            contextMenu[0].Visible = false;
            #endregion
            #region 1 -- > Kopírovat do Uživatelského okna
            // Slot 1 in this menu copies to the user tab, and no entry copies to Po spuštění.
            contextMenu[1] = new AvMenuItem("Zkopírovat do Uživatelské záložky", new EventHandler(zkopDoUzivatelZal));
            contextMenu[1].Icon = naMenuUzivatelskou;
            contextMenu[1].Visible = false;
            #endregion
            #region 2 -- > Odebrat ze zalozky
            // Uses the konec.ico bitmap; its handler odebrat does nothing unless a subclass
            // overrides it.
            contextMenu[2] = new AvMenuItem("Odebrat", new EventHandler(odebrat));
            contextMenu[2].Icon = naMenuOdebrat;
            contextMenu[2].Visible = false;
            #endregion
            #region 3 -- > Malá ikona
            contextMenu[3] = new AvMenuItem("Malé ikony", new EventHandler(nastavMaleIkony));
            contextMenu[3].UID = "vseobecny";
            contextMenu[3].Visible = true;
            #endregion
            #region 4 -- > Velká ikona
            contextMenu[4] = new AvMenuItem("Velké ikony", new EventHandler(nastavVelkeIkony));
            contextMenu[4].UID = "vseobecny";
            contextMenu[4].Visible = true;
            #endregion
            #region 5 -- > LargeIcon
            contextMenu[5] = new AvMenuItem("Ikony", new EventHandler(nastavLargeIcon));
            contextMenu[5].UID = "vseobecny";
            contextMenu[5].Visible = true;
            #endregion
            #region 6 -- > List
            contextMenu[6] = new AvMenuItem("Seznam", new EventHandler(nastavList));
            contextMenu[6].UID = "vseobecny";
            contextMenu[6].Visible = true;
            #endregion
            #region 7 -- > Details
            contextMenu[7] = new AvMenuItem("Podrobnosti", new EventHandler(nastavDetails));
            contextMenu[7].UID = "vseobecny";
            contextMenu[7].Visible = true;
            #endregion
            #region 8 -- > Zobrazeni modulu
            contextMenu[8] = new AvMenuItem("Zobrazení modulů", new EventHandler(menuClick));
            contextMenu[8].UID = "vseobecny";
            contextMenu[8].Visible = true;
            contextMenu[8].MenuItems.AddRange(rozhledMenuItem);
            #endregion

            // Second menu: Otevřít, copy to the user tab, Odebrat, then the shared view entries.
            cMenuProPospusteni = new AvContextMenu(contextMenu);

            rozhledMenuItem = new AvMenuItem[3];

            #region 0 -- > Záložky
            rozhledMenuItem[0] = new AvMenuItem("Záložky", new EventHandler(nastavModulyZalozky));
            rozhledMenuItem[0].Checked = true;
            rozhledMenuItem[0].UID = "vseobecny";
            rozhledMenuItem[0].Visible = true;
            #endregion
            #region 1 -- > Ikony
            rozhledMenuItem[1] = new AvMenuItem("Ikony", new EventHandler(nastavModulyIkony));
            rozhledMenuItem[1].UID = "vseobecny";
            rozhledMenuItem[1].Visible = true;
            #endregion
            #region 2  -- > Strom
            rozhledMenuItem[2] = new AvMenuItem("Strom", new EventHandler(nastavModulyStrom));
            rozhledMenuItem[2].UID = "vseobecny";
            rozhledMenuItem[2].Visible = true;
            #endregion

            // Third menu: same layout as the second, but slot 1 copies to Po spuštění instead of
            // the user tab.
            contextMenu = new AvMenuItem[9];

            #region 0 -- > Otevřít ...
            contextMenu[0] = new AvMenuItem("Otevřít", new EventHandler(otevrit));
            contextMenu[0].Icon = bitmapa;
            contextMenu[0].Visible = false;
            #endregion
            #region 1 -- > Kopírovat do Po spuštění
            contextMenu[1] = new AvMenuItem("Zkopírovat do záložky Po spuštění", new EventHandler(zkopDoPoSpusteni));
            contextMenu[1].Icon = naMenuPospusist;
            contextMenu[1].Visible = false;
            #endregion
            #region 2 -- > Odebrat ze zalozky
            contextMenu[2] = new AvMenuItem("Odebrat", new EventHandler(odebrat));
            contextMenu[2].Icon = naMenuOdebrat;
            contextMenu[2].Visible = false;
            #endregion
            #region 3 -- > Malá ikona
            contextMenu[3] = new AvMenuItem("Malé ikony", new EventHandler(nastavMaleIkony));
            contextMenu[3].UID = "vseobecny";
            contextMenu[3].Visible = true;
            #endregion
            #region 4 -- > Velká ikona
            contextMenu[4] = new AvMenuItem("Velké ikony", new EventHandler(nastavVelkeIkony));
            contextMenu[4].UID = "vseobecny";
            contextMenu[4].Visible = true;
            #endregion
            #region 5 -- > LargeIcon
            contextMenu[5] = new AvMenuItem("Ikony", new EventHandler(nastavLargeIcon));
            contextMenu[5].UID = "vseobecny";
            contextMenu[5].Visible = true;
            #endregion
            #region 6 -- > List
            contextMenu[6] = new AvMenuItem("Seznam", new EventHandler(nastavList));
            contextMenu[6].UID = "vseobecny";
            contextMenu[6].Visible = true;
            #endregion
            #region 7 -- > Details
            contextMenu[7] = new AvMenuItem("Podrobnosti", new EventHandler(nastavDetails));
            contextMenu[7].UID = "vseobecny";
            contextMenu[7].Visible = true;
            #endregion
            #region 8 -- > Zobrazeni modulu
            contextMenu[8] = new AvMenuItem("Zobrazení modulů", new EventHandler(menuClick));
            contextMenu[8].UID = "vseobecny";
            contextMenu[8].Visible = true;
            contextMenu[8].MenuItems.AddRange(rozhledMenuItem);
            #endregion

            // Third menu assembled; all three fields are now set.
            cMenuProUzivatelskou = new AvContextMenu(contextMenu);

        }
        #endregion

        #region Eventy pro menu

        #region menuClick
        /// <summary>
        /// Click handler of the "Zobrazení modulů" parent entry; it does nothing here, and its
        /// children carry the real actions.
        /// </summary>
        protected virtual void menuClick(object sender, EventArgs e)
        {

        }
        #endregion

        #region nastavModulyZalozky
        /// <summary>
        /// Passes the view name as the event's sender rather than this control, so subscribers must
        /// read the chosen view from sender.
        /// </summary>
        protected virtual void nastavModulyZalozky(object sender, EventArgs e)
        {
            vyvolejZmenaTypuZobrazeni("Tabs");
        }
        #endregion
        #region nastavModulyIkony
        /// <summary>
        /// Raises ZmenaTypuZobrazeni with "ListView" as sender.
        /// </summary>
        protected virtual void nastavModulyIkony(object sender, EventArgs e)
        {
            vyvolejZmenaTypuZobrazeni("ListView");
        }
        #endregion
        #region nastavModulyStrom
        /// <summary>
        /// Raises ZmenaTypuZobrazeni with "TreeView" as sender.
        /// </summary>
        protected virtual void nastavModulyStrom(object sender, EventArgs e)
        {
            vyvolejZmenaTypuZobrazeni("TreeView");
        }
        #endregion

        #region nastavMaleIkony
        /// <summary>
        /// The handlers from here to odebrat are empty in the base class, so their menu entries
        /// have no effect until a subclass overrides them.
        /// </summary>
        protected virtual void nastavMaleIkony(object sender, EventArgs e)
        {
        }
        #endregion
        #region nastavVelkeIkony
        protected virtual void nastavVelkeIkony(object sender, EventArgs e)
        {
        }
        #endregion
        #region otevrit
        protected virtual void otevrit(object sender, EventArgs e)
        {
        }
        #endregion
        #region zkopDoPoSpusteni
        protected virtual void zkopDoPoSpusteni(object sender, EventArgs e)
        {
        }
        #endregion
        #region zkopDoUzivatelZal
        protected virtual void zkopDoUzivatelZal(object sender, EventArgs e)
        {
        }
        #endregion
        #region nastavLargeIcon
        protected virtual void nastavLargeIcon(object sender, EventArgs e)
        {
        }
        #endregion
        #region nastavList
        protected virtual void nastavList(object sender, EventArgs e)
        {
        }
        #endregion
        #region nastavDetails
        protected virtual void nastavDetails(object sender, EventArgs e)
        {
        }
        #endregion

        #region odebrat
        protected virtual void odebrat(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Returns null in the base class; subclasses may override it to expose a single item.
        /// </summary>
        public virtual AvSeznamAgend.Item OnlyOneItem
        {
            get { return null; }
        }

        /// <summary>
        /// Removes the marked agenda from a list, but only for tabUID "UZ" or "SU"; any other tab,
        /// or no marked agenda, does nothing. An ID ending in "_NODEL" is kept and a tab-specific
        /// info box is shown instead. Example: marked ID "x_NODEL" with "SU" shows the Po spuštění
        /// message, while ID "x" calls RemoveItem("x").
        /// </summary>
        protected void deleteFromZalozka(AvSeznamAgend seznam, string tabUID)
        {
            if (tabUID == "UZ" || tabUID == "SU")
                if (seznam.OznacenaAgenda != null)
                {
                    // The final else binds to this EndsWith test, not to the null check, so
                    // removal happens only for a marked agenda without the suffix.
                    if (seznam.OznacenaAgenda.ID.EndsWith("_NODEL"))
                    {
                        if (tabUID == "UZ") AvMessageBox.Show("Tohoto zástupce nelze z Uživatelské záložky odstranit.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else AvMessageBox.Show("Tohoto zástupce nelze ze záložky Po spuštění odstranit.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else seznam.RemoveItem(seznam.OznacenaAgenda.ID);
                }
        }
        #endregion

        #region VymazCacheProVsechnyImageListy()
        /// <summary>
        /// Resets all four static fields. Because they are static, this clears the cached image
        /// lists and both change flags for every instance and subclass at once, and afterwards both
        /// cache fields are null.
        /// </summary>
        public static void VymazCacheProVsechnyImageListy()
        {
            try
            {
                zmeniloSePospusteni = false;
                zmenilaSeUzivatelska = false;
                imgListForTreeView = null;
                htImgLists = null;
            }
            catch (Exception err)
            {
                CYVETOErrors.UserErrors(err, Session.Current.ID, Session.Current.LoginName);
            }
        }
        #endregion

        #region Protected static
        /// <summary>
        /// Static, so one tree image list, one hashtable of image lists and one pair of flags are
        /// shared by every instance of this control and its subclasses.
        /// </summary>
        protected static ImageList imgListForTreeView = null;
        protected static Hashtable htImgLists = null;
        /// <summary>
        /// Flags for changes to the Po spuštění tab and the user tab; both start false and
        /// VymazCacheProVsechnyImageListy sets them back to false.
        /// </summary>
        protected static bool zmeniloSePospusteni = false;
        protected static bool zmenilaSeUzivatelska = false;
        #endregion

        /// <summary>
        /// Empty hook for subclasses to set up their view.
        /// </summary>
        public virtual void InicializujZobrazeni()
        {
        }
        /// <summary>
        /// Empty hook for subclasses to set up the selected tab.
        /// </summary>
        public virtual void InicializujZvolenouZalozku()
        {

        }

        #region Events
        #region Události for AvSeznamDefinovanychAgend
        #region Delegate events modifikator
        /// <summary>
        /// Carries the module UID, the agenda UID and a description when the marked agenda changes.
        /// </summary>
        public delegate void ZmenaOznaceniAgendyDelegat(object sender, string UIDModulu, string UIDAgendy, string Description);
        public event ZmenaOznaceniAgendyDelegat ZmenaOznaceniAgendy;
        /// <summary>
        /// Calls the subscribers only when there are any. An exception from a subscriber is logged
        /// instead of reaching the caller, but subscribers later in the invocation list do not run
        /// after it.
        /// </summary>
        protected void vyvolejZmenaOznaceniAgendy(object sender, string UIDModulu, string UIDAgendy, string Description)
        {
            try
            {
                if (ZmenaOznaceniAgendy != null)
                    ZmenaOznaceniAgendy(sender, UIDModulu, UIDAgendy, Description);
            }
            catch (Exception err)
            {
                CYVETOErrors.UserErrors(err, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Same shape as ZmenaOznaceniAgendyDelegat, used when the module tab changes.
        /// </summary>
        public delegate void ZmenaZalozkyModuluDelegat(object sender, string UIDModulu, string UIDAgendy, string Description);
        public event ZmenaZalozkyModuluDelegat ZmenaZalozkyModulu;
        /// <summary>
        /// Raiser with the same null check and exception logging as vyvolejZmenaOznaceniAgendy.
        /// </summary>
        protected void vyvolejZmenaZalozkyModulu(object sender, string UIDModulu, string UIDAgendy, string Description)
        {
            try
            {
                if (ZmenaZalozkyModulu != null)
                    ZmenaZalozkyModulu(sender, UIDModulu, UIDAgendy, Description);
            }
            catch (Exception err)
            {
                CYVETOErrors.UserErrors(err, Session.Current.ID, Session.Current.LoginName);
            }
        }

        // Type of view modification
        public event EventHandler ZmenaTypuZobrazeni;
        /// <summary>
        /// Sends the view name string as sender with an empty EventArgs; within this class the
        /// names used are "Tabs", "ListView" and "TreeView".
        /// </summary>
        protected void vyvolejZmenaTypuZobrazeni(string typ)
        {
            try
            {
                if (ZmenaTypuZobrazeni != null)
                    ZmenaTypuZobrazeni(typ, new EventArgs());
            }
            catch (Exception err)
            {
                CYVETOErrors.UserErrors(err, Session.Current.ID, Session.Current.LoginName);
            }
        }

        /// <summary>
        /// Raised through agenda_OnSelect with the uid and object it receives.
        /// </summary>
        public event EventDoubleClick OnSelect;
        /// <summary>
        /// Has the EventDoubleClick signature, so it can act as a handler that re-raises a child's
        /// selection as this control's OnSelect, with exceptions logged.
        /// </summary>
        protected void agenda_OnSelect(string uid, object e)
        {
            try
            {
                if (OnSelect != null)
                    OnSelect(uid, e);
            }
            catch (Exception err)
            {
                CYVETOErrors.UserErrors(err, Session.Current.ID, Session.Current.LoginName);
            }
        }
        #endregion
        #endregion
        #endregion

        #region Save Options for this Agend
        // virtual method for descendants to store their view options
        public virtual void SaveOptionToXML(int heightForm, int widthForm, int left, int top, string viewStyle, int treeHeight, int treeWidth)
        {

        }
        #endregion

        #region Method VratDefiniciAgendy in class, static metod
        /// <summary>
        /// Vrati definici agendy v cachi.
        /// </summary>
        /// <param name="uid">UID agendy</param>
        /// <returns></returns>
        public static IDefiniceAgendy VratDefiniciAgendy(string uid)
        {
            // Stays null if no AGENDA element matches, so the caller gets null for an unknown uid.
            AvSeznamAgend.Item ag = null;
            // Agenda definitions are read from the XML document cached for the current session's
            // ID.
            XmlDocument document = CYVETO.Client.Agendy.GetAgendyXMLFileZCache(CYVETO.CYVETOFramework.Session.Current.ID);

            // Iterating DocumentElement walks its child nodes; the type and name checks skip
            // comments, whitespace and any element not named MODUL.
            foreach (XmlNode node in document.DocumentElement)
            {
                if (node.NodeType == XmlNodeType.Element && node.Name == "MODUL")
                {
                    XmlElement elModul = (XmlElement)node;
                    foreach (XmlNode nodeAgd in elModul)
                        if (nodeAgd.NodeType == XmlNodeType.Element && nodeAgd.Name == "AGENDA")
                        {
                            XmlElement el = (XmlElement)nodeAgd;
                            // Exact, case-sensitive string comparison. The loop does not stop on a
                            // match, so if several AGENDA elements share a Guid, the last one in
                            // document order wins.
                            if (el.GetAttribute("Guid").ToString() == uid)
                            {
                                ag = new AvSeznamAgend.Item();
                                // XmlElement.GetAttribute returns an empty string for a missing
                                // attribute, so absent fields become "" rather than null.
                                ag.ID = el.GetAttribute("Guid").ToString();
                                // Every '&' is removed from the label, so "&Faktury" becomes
                                // "Faktury".
                                ag.Label = el.GetAttribute("Label").ToString().Replace("&", "");
                                ag.Description = el.GetAttribute("Description").ToString();
                                ag.Picture = el.GetAttribute("ICOFile").ToString();
                                ag.AssemblyName = el.GetAttribute("AssemblyName").ToString();
                                ag.ClassName = el.GetAttribute("ClassName").ToString();
                            }
                        }
                }
            }
            return ag;
        }
        #endregion

    }

    #region Metoda pro nastavovaní popisků agend v záložkách
    /// <summary>
    /// Statická tabulka popisků k UID.
    /// </summary>
    public class AvDefinicePopiskuKModulumAgendam
    {

        #region Privátní tabulka popisků
        /// <summary>
        /// The single static table shared by the whole process, with UIDs as keys and labels as
        /// values. The constructor does nothing because every member is static.
        /// </summary>
        private static Hashtable tabulkaPopisku = new Hashtable();

        public AvDefinicePopiskuKModulumAgendam()
        {
        }
        #endregion


        #region Method, getter PocetPopisku()
        /// <summary>
        /// Vrací počet položek v tabulce popisků.
        /// </summary>
        /// <returns></returns>
        public static int PocetPopisku
        {
            // Number of UID–label pairs currently stored.
            get { return tabulkaPopisku.Count; }
        }
        #endregion

        #region Method, static string[] VratVsechnyUID()
        /// <summary>
        /// Vrací všechny uid.
        /// </summary>
        /// <returns></returns>
        public static string[] VratVsechnyUID()
        {
            // Filled in the hashtable's key order, which is unspecified; for an unchanged table,
            // the labels from VratVsechnyPopisky come in the same order, so the two arrays pair up
            // by index.
            String[] uidy = new string[tabulkaPopisku.Count];

            int i = 0;
            foreach (object key in tabulkaPopisku.Keys)
            {
                uidy[i] = key.ToString();
                i++;
            }
            return uidy;
        }
        #endregion

        #region Method, static string[] VratVsechnyPopisky()
        /// <summary>
        /// Vrací všechny popisy z tabulky.
        /// </summary>
        /// <returns></returns>
        public static string[] VratVsechnyPopisky()
        {
            // Array sized to the current count and filled in the same enumeration order as the
            // keys.
            String[] popisky = new string[tabulkaPopisku.Count];

            int i = 0;
            foreach (object value in tabulkaPopisku.Values)
            {
                popisky[i] = value.ToString();
                i++;
            }
            return popisky;
        }
        #endregion

        #region Method, static bool ObsahujePopisek()
        /// <summary>
        /// Zda tabulka obsahuje daný popisek.
        /// _
        /// true - obsahuje
        /// false - neobsahuje
        /// </summary>
        /// <param name="popisek"></param>
        /// <returns></returns>
        public static bool ObsahujePopisek(string popisek)
        {
            // Searches the values one by one, comparing string contents, so it costs time in
            // proportion to the table's size.
            return tabulkaPopisku.ContainsValue(popisek);
        }
        #endregion


        #region Method, static bool ObsahujeUID()
        /// <summary>
        /// Zda tabulka obsahuje dané UID.
        /// _
        /// true - obsahuje
        /// false - neobsahuje
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static bool ObsahujeUID(string uid)
        {
            // A null uid makes Hashtable.ContainsKey throw ArgumentNullException.
            return tabulkaPopisku.ContainsKey(uid);
        }

        #endregion

        #region Method, static string VratPopisek()
        /// <summary>
        /// Vrací popisek podle UID.
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static string VratPopisek(string uid)
        {
            // Returns "" for an unknown UID, which looks the same as a stored empty label; use
            // ObsahujeUID to tell the two apart.
            string pop = "";

            if (tabulkaPopisku.ContainsKey(uid))
                pop = tabulkaPopisku[uid].ToString();

            return pop;
        }
        #endregion


        #region Method, static bool NastavPopisek()
        /// <summary>
        /// Nastaví popisek k UID. Pokud již popisek existuje, přepíše jej.
        /// _
        /// Vrací:
        ///   true - daný popisek již existoval
        ///   false - daný popisek neexistoval
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="popisek"></param>
        /// <returns></returns>
        public static bool NastavPopisek(string uid, string popisek)
        {
            // Both branches leave popisek stored under uid; the result only says whether the UID
            // was already present. Example: NastavPopisek("A","x") on an empty table adds the pair
            // and returns false, then NastavPopisek("A","y") replaces the label and returns true.
            bool ret = tabulkaPopisku.ContainsKey(uid);

            if (ret)
                tabulkaPopisku[uid] = popisek;
            else
                tabulkaPopisku.Add(uid, popisek);

            return ret;
        }
        #endregion


        #region Method, static bool OdeberPopisek()
        /// <summary>
        /// Odebere popisek ke konkrétnímu UID.
        /// </summary>
        /// <param name="uid"></param>
        /// <returns></returns>
        public static bool OdeberPopisek(string uid)
        {

            // True only when an entry was actually removed; an unknown UID leaves the table
            // unchanged and returns false.
            bool ret = tabulkaPopisku.ContainsKey(uid);

            if (ret)
                tabulkaPopisku.Remove(uid);

            return ret;
        }
        #endregion


        #region Method, static bool OdeberVsechnyPopisky()
        /// <summary>
        /// Odebere všechny popisky.
        /// _
        /// Vrací:
        ///   true - tabulka obsahovala popisky
        ///   false - tabulka byla prázdná
        /// </summary>
        /// <returns></returns>
        public static bool OdeberVsechnyPopisky()
        {
            // The count is read before Clear so the result can report whether anything was
            // removed.
            bool ret = tabulkaPopisku.Count > 0;

            tabulkaPopisku.Clear();

            return ret;
        }
        #endregion
    }
    #endregion
}
