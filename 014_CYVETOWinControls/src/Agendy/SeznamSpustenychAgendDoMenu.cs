/*
 * Presents the list of running agendas as an "Agendy" menu in the MDI container's main menu
 * instead of a visible panel, so every layout and visibility member returns a fixed value.
 * ZapojSeDoObehu must run first, because it creates mnuSeznamAgend, which the other methods walk.
 * Each agenda or form is stored in tableOfItems under a UID, and a menu item carries the same UID,
 * so a click or lookup maps the item back to its object. Form entries use the "!!!form!!!" prefix
 * and are short-lived: the popup handler adds them, and they are stripped again before selection
 * queries, ordering and clicks. An item counts as selected while its Icon is non-null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using System.ComponentModel;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Interfaces;

namespace CYVETO.WinControls.Agendy
{
    /// <summary>
    /// Control slouží k agregaci seznamu spuštěných agend do hlavního menu parenta
    /// </summary>
    [DefaultEvent("OnSelectEvent")]
    public class SeznamSpustenychAgendDoMenu : ISeznamSpustenychAgend
    {
        #region Constructors

        /// <summary>
        /// With this constructor zobrazovatFormulareZavisleNaAgende stays false, so the popup lists
        /// agendas only and adds no dependent forms.
        /// </summary>
        public SeznamSpustenychAgendDoMenu()
        {
        }

        public SeznamSpustenychAgendDoMenu(bool zobrazovatFormulareZavisleNaAgende)
        {
            this.zobrazovatFormulareZavisleNaAgende = zobrazovatFormulareZavisleNaAgende;
        }

        #endregion

        #region Properties

        #region ISeznamSpustenychAgend Members

        /// <summary>
        /// Dock always reads Bottom, and the setter discards the value.
        /// </summary>
        public DockStyle Dock
        {
            get { return DockStyle.Bottom; }
            set {}
        }

        /// <summary>
        /// Polozky jsou v menu, v okne seznam zadne misto nezabira.
        /// </summary>
        public int Width
        {
            get { return 0; }
        }

        public int Height
        {
            get { return 0; }
        }

        public string Name { get; set; }

        public int TabIndex { get; set; }

        /// <summary>
        /// The getter always returns false and the setter discards the value, so CelaSchovana also
        /// always reads false.
        /// </summary>
        public bool JeSchovan
        {
            get { return false;  }
            set {}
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
            // Only the exact, case-sensitive string "true" gives true; null or any other text
            // gives false. JsouZobrazenyVelkeIkony discards assignments, so the result is not
            // kept.
            JsouZobrazenyVelkeIkony = velkeIkony == "true";
        }

        public bool JsemCtrlUmistVMDICtrl
        {
            get { return false; }
        }

        public bool JsouZobrazenyVelkeIkony
        {
            get { return false; }
            set { }
        }

        #endregion

        #region ISeznamAgend Members

        public IDefiniceAgendy[] SelectedItems
        {
            get
            {
                // Form entries are removed first, so the result holds only IDefiniceAgendy objects
                // and the cast below cannot meet a Form.
                odstranFormyZMenu();

                ArrayList al = new ArrayList();
                // Selected-only mode with a null parentID collects, in menu order, the UIDs of
                // items whose Icon is set, and leaves the icons untouched.
                projedRekurzivneAVratIDcka(mnuSeznamAgend, ref al, true, false, null);
                IDefiniceAgendy[] p = new IDefiniceAgendy[al.Count];
                int i = 0;
                foreach (string id in al)
                {
                    p[i] = (IDefiniceAgendy)tableOfItems[id];
                    i++;
                }
                return p;
            }
        }

        public bool JeSkryvatelny
        {
            get { return false; }
        }

        public bool JeUmistitelnyNahoreDoleVpravoVlevo
        {
            get { return false; }
        }

        public bool MaVelkemMaleIkony
        {
            get { return false; }
        }

        #endregion

        public bool ZobrazovatFormulareZavisleNaAgende
        {
            get { return zobrazovatFormulareZavisleNaAgende; }
            set { zobrazovatFormulareZavisleNaAgende = value; }
        }

        #endregion

        #region Variables

        /// <summary>
        /// Root menu item; it stays null until ZapojSeDoObehu creates it.
        /// </summary>
        protected AvMenuItem mnuSeznamAgend = null;
        private bool zobrazovatFormulareZavisleNaAgende = false;
        private IMainMdiContainer mainMdiContainer = null;
        /// <summary>
        /// Maps a UID to an IDefiniceAgendy, or for "!!!form!!!" keys to a Form; the menu items
        /// carry the same keys.
        /// </summary>
        private Hashtable tableOfItems = new Hashtable();

        #endregion

        #region Events

        public event OtevriSeznamAgendDelegate OnOtevriSeznamAgend;
        public event AgendaClickDelegate OnSelectEvent;
        public event System.EventHandler ZavriAgendu;
        public event System.EventHandler DockChanged;

        #endregion

        #region envents handling

        /// <summary>
        /// Rebuilds the form entries each time the menu opens. Stale forms are dropped first; then
        /// each dependent form the container reports is added under its parent agenda ID (the
        /// hashtable's value, turned into a string).
        /// </summary>
        private void mnuSeznamAgend_Popup(object sender, EventArgs e)
        {
            odstranFormyZMenu();

            if (zobrazovatFormulareZavisleNaAgende)
            {
                Hashtable ht = mainMdiContainer.VratZavisleFormyAgend();

                if (ht != null && ht.Count > 0)
                {
                    foreach (DictionaryEntry de in ht)
                        this.AddItem((Form)de.Key, de.Value.ToString());
                }
            }
        }

        /// <summary>
        /// Only the direct children of the root are checked. The i-- step is needed because
        /// RemoveItem shifts later items down: with forms at index 2 and 3, removing index 2 moves
        /// the second form to 2, and i-- followed by i++ checks index 2 again, so it is not
        /// skipped.
        /// </summary>
        private void odstranFormyZMenu()
        {
            try
            {
                for (int i = 0; i < mnuSeznamAgend.MenuItems.Count; i++)
                {
                    if (((AvMenuItem)mnuSeznamAgend.MenuItems[i]).UID.StartsWith("!!!form!!!"))
                    {
                        this.RemoveItem(((AvMenuItem)mnuSeznamAgend.MenuItems[i]).UID);
                        i--;
                    }
                }
            }
            catch { }
        }

        #endregion

        #region IAgenda Members

        public event System.EventHandler ProbehloZobrazeniSkryti;

        #endregion

        #region ISeznamAgend Members

        public void AddItem(IDefiniceAgendy agenda)
        {
            if (agenda == null)
                throw new Exception("Je vyzadovan parametr agenda!");

            // The parent comes from the agenda itself, so a null IDNadrizenaAgenda makes it a
            // top-level item.
            this.addItem(agenda, null, agenda.IDNadrizenaAgenda);
        } //addItem

        public void AddItem(Form form, string idNadrizenaAgenda)
        {
            if (form == null)
                throw new Exception("Je vyzadovan parametr form!");

            this.addItem(null, form, idNadrizenaAgenda);
        }

        private void addItem(IDefiniceAgendy agenda, Form form, string idNadrizenaAgenda)
        {
            // When the table is empty, the first item to be added first puts a separator after the
            // fixed "Seznam agend" entry. RemoveItem drops the item with UID "aTedToPekneOddelime"
            // once the table empties again.
            if (tableOfItems.Count == 0)
            {
                AvToolStripSeparator tsp = new AvToolStripSeparator();
                mnuSeznamAgend.MenuItems.Add(tsp);
            }

            string guid = "";
            // The GUID keeps form keys distinct even when two forms have the same Text.
            if (form != null)
                guid = System.Guid.NewGuid().ToString();

            try
            {
                // Hashtable.Add throws on a duplicate key, so adding an agenda ID twice raises
                // ExModulUzBezi before any menu item is built.
                if (agenda != null)
                    tableOfItems.Add(agenda.ID, agenda);
                else
                    tableOfItems.Add("!!!form!!!" + "_" + form.Text + "_" + guid, form);
            }
            catch
            {
                throw new ExModulUzBezi();
            }

            AvMenuItem mi = new AvMenuItem();
            mi.Icon = null;
            // IconTmp keeps the 16-pixel picture, while Icon stays null so the item starts
            // unselected; SelectItem later copies IconTmp into Icon.
            if (agenda != null) mi.IconTmp = IcoManager.NavalBitmapuZIkony(agenda.Picture, 16);
            if (agenda != null)
                mi.UID = agenda.ID;
            else
                mi.UID = "!!!form!!!" + "_" + form.Text + "_" + guid;
            // projedRekurzivneAVratIDcka compares ParentUID to find the existing children of a
            // parent.
            mi.ParentUID = idNadrizenaAgenda;

            mi.Click += new EventHandler(menuItem_Select);

            int pozice;
            ArrayList pholeAgendy;

            // Child agendas are indented by four spaces and child forms by eight.
            if (idNadrizenaAgenda != null)
            {
                //item je agenda
                if (agenda != null)
                    mi.Text = "    " + agenda.Label;
                else
                    mi.Text = "        " + form.Text;

                pozice = 1; //dalsi za tsp
                // Worked example: with the parent at index 3, a child goes at 4; if the parent
                // already has two child agendas, pozice grows to 6, so new agendas follow their
                // siblings.
                pozice += mnuSeznamAgend.Owner.Items.IndexOf(this.projedRekurzivneANajdi(mnuSeznamAgend, idNadrizenaAgenda)); //rodic

                //ted dame za synama rodice
                if (agenda != null)
                {
                    pholeAgendy = new ArrayList();
                    // Only agendas are placed after their existing sibling agendas. A form keeps
                    // pozice equal to the parent's index plus one, so it sits directly after the
                    // parent.
                    projedRekurzivneAVratIDcka(mnuSeznamAgend, ref pholeAgendy, false, false, idNadrizenaAgenda);
                    pozice += pholeAgendy.Count;
                }

                this.mnuSeznamAgend.Add(pozice, mi);
            }
            else
            {
                //je to rodic

                if (agenda != null)
                    mi.Text = agenda.Label;
                else
                    mi.Text = form.Text;
                // Top-level items are appended at the end of the root menu.
                this.mnuSeznamAgend.MenuItems.Add(mi);
            }
        } //this.addItem

        private void menuItem_Select(object sender, EventArgs e)
        {
            // Clicks are routed by UID. The "Seznam agend" entry raises OnOtevriSeznamAgend, a
            // form entry activates its form, and an agenda raises OnSelectEvent with its ID and
            // definition.
            if (((AvMenuItem)sender).UID != "aTedToPekneOddelime")
            {
                if (((AvMenuItem)sender).UID == "chciOtevritSeznamAgend")
                {
                    if (OnOtevriSeznamAgend != null) OnOtevriSeznamAgend();
                }
                else
                {
                    if (((AvMenuItem)sender).UID.StartsWith("!!!form!!!"))
                    {
                        //to je nejaka agenda jako formular pres AddAgendaForm v mainformu
                        ((Form)tableOfItems[((AvMenuItem)sender).UID]).Activate();
                        this.odstranFormyZMenu();
                    }
                    else
                    {
                        // Form entries are removed before the selection handler runs, so the
                        // handler sees only agendas in the menu.
                        this.odstranFormyZMenu();

                        IDefiniceAgendy da = (IDefiniceAgendy)tableOfItems[((AvMenuItem)sender).UID];
                        if (this.OnSelectEvent != null) this.OnSelectEvent(da.ID, da);
                    }
                }
            }
        } //menuItem_Select

        /// <summary>
        /// Removing the key from the Hashtable does nothing when the key is absent. When the last
        /// entry goes, the separator is removed as well.
        /// </summary>
        public void RemoveItem(string uid)
        {
            this.mnuSeznamAgend.MenuItems.Remove(this.projedRekurzivneANajdi(mnuSeznamAgend, uid));
            tableOfItems.Remove(uid);

            //shodit separator?
            if (tableOfItems.Count == 0)
                this.mnuSeznamAgend.MenuItems.Remove(projedRekurzivneANajdi(mnuSeznamAgend, "aTedToPekneOddelime"));
        }

        /// <summary>
        /// Searches depth first and returns the matching item, or null if none matches. The "Seznam
        /// agend" entry and anything under it are skipped.
        /// </summary>
        private AvMenuItem projedRekurzivneANajdi(AvMenuItem mi, string uid)
        {
            AvMenuItem nalezenaPolozka = null;
            foreach (AvMenuItem mie in mi.MenuItems)
            {
                if (mie.UID != "chciOtevritSeznamAgend")
                {
                    if (mie.UID == uid)
                    {
                        nalezenaPolozka = mie;
                        break;
                    }

                    if (nalezenaPolozka == null && mie.MenuItems != null && mie.MenuItems.Count > 0)
                        nalezenaPolozka = projedRekurzivneANajdi(mie, uid);
                }
            }

            return nalezenaPolozka;
        }

        /// <summary>
        /// Appends UIDs to alIDs in depth-first menu order and skips the fixed entry and the
        /// separator UID. With no parentID it collects every item, or only items with an Icon when
        /// jenVybrane is set, and odoznacOznacene clears the Icon of each collected item. With a
        /// parentID it collects only items whose ParentUID matches, and both flags are ignored.
        /// </summary>
        private void projedRekurzivneAVratIDcka(AvMenuItem mi, ref ArrayList alIDs, bool jenVybrane, bool odoznacOznacene, string parentID)
        {
            foreach (AvMenuItem mie in mi.MenuItems)
            {
                if (mie.UID != "chciOtevritSeznamAgend" && mie.UID != "aTedToPekneOddelime")
                {
                    if (parentID == null || parentID == "")
                    {
                        if (!jenVybrane || mie.Icon != null) //icon je viditelna jen kdyz ta agenda je aktivni
                        {
                            alIDs.Add(mie.UID);
                            if (odoznacOznacene) mie.Icon = null;
                        }
                    }
                    else
                    {
                        //chceme jen ty, co maji IDNadrizene == parentID
                        if (mie.ParentUID == parentID)
                            alIDs.Add(mie.UID);
                    }

                    if (mie.MenuItems != null && mie.MenuItems.Count > 0)
                        projedRekurzivneAVratIDcka(mie, ref alIDs, jenVybrane, odoznacOznacene, parentID);
                }
            }
        }

        public void SelectItem(string uid, bool odznacOstatni)
        {
            ArrayList al = new ArrayList();
            // With odznacOstatni true, this pass clears the Icon of every item that is currently
            // selected; with false it changes nothing, and the list is discarded.
            projedRekurzivneAVratIDcka(mnuSeznamAgend, ref al, true, odznacOstatni, null);

            // The uid must exist in the menu, because mi is dereferenced without a null check.
            AvMenuItem mi = projedRekurzivneANajdi(mnuSeznamAgend, uid);
            mi.Icon = mi.IconTmp;
        }

        public void UnSelectItem(string uid)
        {
            AvMenuItem mi = projedRekurzivneANajdi(mnuSeznamAgend, uid);
            mi.Icon = null;
        }

        public string[] VratIDSerazenychAgend()
        {
            // Form entries are removed first, so the result lists only agendas, in the order the
            // menu currently shows.
            odstranFormyZMenu();

            ArrayList al = new ArrayList();
            projedRekurzivneAVratIDcka(mnuSeznamAgend, ref al, false, false, null);
            string[] spole = new string[al.Count];
            int i = 0;
            foreach (string id in al)
            {
                spole[i] = id;
                i++;
            }
            return spole;
        }

        public void NastavNacitaniProAgendu(string uid, bool probihaNacitaniDat)
        {
            AvMenuItem mi;

            mi = projedRekurzivneANajdi(mnuSeznamAgend, uid);
            // While data is loading, the item carries a status text; null clears it.
            if (probihaNacitaniDat)
                mi.ProbihaAkce = "probíhá načítání dat";
            else
                mi.ProbihaAkce = null;
        }

        /// <summary>
        /// Must be called before any other member that uses mnuSeznamAgend. It builds the root with
        /// the fixed "Seznam agend" entry as its first child, and the separator and agendas follow
        /// it.
        /// </summary>
        public void ZapojSeDoObehu(IMainMdiContainer mdi)
        {
            mainMdiContainer = mdi;

            mnuSeznamAgend = new AvMenuItem();
            mnuSeznamAgend.Text = "Agendy";
            mnuSeznamAgend.UID = "mnuSeznamAgend";
            mnuSeznamAgend.Popup += new EventHandler(mnuSeznamAgend_Popup);

            AvMenuItem amn = new AvMenuItem();
            // The icon is loaded from the Images folder under the application path at a size of
            // 16.
            amn.Icon = IcoManager.NavalBitmapuZIkony(Enviroment.GetAppPath() + @"\Images\openHnus.ico", 16);
            amn.Text = "Seznam agend";
            amn.UID = "chciOtevritSeznamAgend";
            amn.Click += new EventHandler(menuItem_Select);

            mnuSeznamAgend.MenuItems.Add(amn);

            // The container places the root into its main menu.
            mainMdiContainer.PrihodItemDoMenu(mnuSeznamAgend);
        }

        public void NastavDefault()
        {
        }

        public void SkryjSe()
        {
        }

        /// <summary>
        /// Always reads true and the setter discards the value, as the list has no window of its
        /// own to hide.
        /// </summary>
        public bool Visible
        {
            get { return true; }
            set { }
        }

        public void ZobrazSe()
        {
        }

        public void AgendaJeHotova(string uid)
        {
        }

        #endregion
    }
}
