/*
 * Builds a split button out of a DockPanel holding two buttons: a wide one that runs the currently
 * chosen menu item and a narrow arrow that opens a context menu of items. RefreshMenu decides
 * which item the wide button stands for. That is the default item if it is usable, otherwise the
 * first usable item in menu order, and the arrow stays visible only while more than one item is
 * usable. Focusing a menu item also copies it onto the wide button, and clicking the wide button
 * looks the item up by UID and calls its PerformClick. BtnSpecialForFrmUlozAPridejAOK fills the
 * menu with a fixed set of items identified by UID strings and exposes each one so callers can
 * switch it on.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Children are added wide-button first; with DockPanel defaults the first child docks left and
    /// the last child fills what remains, so the arrow takes the space the wide button's explicit
    /// width leaves.
    /// </summary>
    public class CYVETOSplitButton : DockPanel
    {
        /// <summary>
        /// Its UID holds the UID of the menu item it currently runs, and its Text mirrors that
        /// item's text; btnHlavni_Click relies on the UID to find the item again.
        /// </summary>
        private CYVETOButton btnHlavni;
        private CYVETOButton btnSipka;
        /// <summary>
        /// Every entry must be a CYVETOMenuItem, because RefreshMenu, btnHlavni_Click and
        /// SetCYVETOOkno cast each item.
        /// </summary>
        private CYVETOContextMenu cmenu;
        bool probihaClick = false;
        private CYVETOMenuItem defaultMenuItem;
        private bool bylPozadavekNaOdstraneniObjektu = false;
        /// <summary>
        /// While true, RefreshMenu, menuSelect and both click handlers return without doing
        /// anything.
        /// </summary>
        private bool odstranSiObjektyVolano = false;

        public CYVETOSplitButton()
        {
            btnHlavni = new CYVETOButton();
            // IsDefault marks the wide button as the window's default button, so Enter raises its
            // Click and therefore runs the selected item.
            btnHlavni.IsDefault = true;
            btnSipka = new CYVETOButton();
            XAMLControls.Utils.ThemeUtils.SetStyle(btnSipka, "CYVETOButtonDropdownTemplate");

            btnHlavni.Click += btnHlavni_Click;
            btnSipka.Click += btnSipka_Click;
            Children.Add(btnHlavni);
            Children.Add(btnSipka);

            // The wide button's width is recalculated only when the panel's size changes, not when
            // items change.
            SizeChanged += CYVETOSplitButton_SizeChanged;
            // An empty menu exists from the start so the handlers have something to work with
            // before AvContextMenu is assigned; its items get no GotFocus handler until the setter
            // runs.
            cmenu = new CYVETOContextMenu();
        }

        private void CYVETOSplitButton_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Leaves 20 units for the arrow, with 20 as a floor: a Width of 120 gives 100, while a
            // Width of 30 gives 20 instead of 10. Width is the set width, not ActualWidth.
            btnHlavni.Width = Math.Max(20, Width - 20);
        }

        public string Text
        {
            get => btnHlavni.Text;
            set => btnHlavni.Text = value;
        }

        public CYVETOContextMenu AvContextMenu
        {
            get => cmenu;
            set
            {
                // Null is accepted; RefreshMenu and the arrow click then skip their work because
                // they test cmenu for null.
                cmenu = value;
                if (cmenu != null)
                {
                    // For an empty menu RefreshMenu is skipped, so the wide button's text and the
                    // arrow's visibility keep their earlier state.
                    if (cmenu.Items.Count > 0)
                        RefreshMenu();
                    // Every item must be a CYVETOMenuItem, or the cast in the loop throws.
                    foreach (CYVETOMenuItem it in cmenu.Items)
                        it.GotFocus += it_GotFocus;
                }
            }
        }

        /// <summary>
        /// Makes whichever item gains focus the wide button's action, even if it is never clicked.
        /// </summary>
        private void it_GotFocus(object sender, RoutedEventArgs e)
        {
            menuSelect(sender, e);
        }

        public CYVETOMenuItem DefaultMenuItem
        {
            get => defaultMenuItem;
            set
            {
                // Refreshes at once. RefreshMenu reads the default's UID and Text directly, so the
                // default need not be in the menu, but btnHlavni_Click can only fire it if an item
                // with the same UID is in the menu.
                defaultMenuItem = value;
                RefreshMenu();
            }
        }

        public void RefreshMenu()
        {
            if (!odstranSiObjektyVolano)
            {
                if (cmenu != null)
                {
                    CYVETOMenuItem it;
                    // The default wins only while both ViditelneVMenu and IsEnabled hold;
                    // otherwise the fallback search below runs.
                    if (defaultMenuItem != null && defaultMenuItem.ViditelneVMenu && defaultMenuItem.IsEnabled)
                    {
                        btnHlavni.UID = defaultMenuItem.UID;
                        btnHlavni.Text = defaultMenuItem.Text;
                    }
                    else
                    {
                        // Picks the first item in menu order that passes the same test. If none
                        // passes, the wide button keeps its previous UID and Text.
                        foreach (object o in cmenu.Items)
                        {
                            it = (CYVETOMenuItem)o;
                            var najdenyItemPlatny = it.ViditelneVMenu && it.IsEnabled;
                            if (najdenyItemPlatny)
                            {
                                btnHlavni.UID = it.UID;
                                btnHlavni.Text = it.Text;
                                break;
                            }
                        }
                    }

                    // nastaveni, jestli je psika viditelna
                    int viditelneItemy = 0;
                    // Counts the usable items with the same test used to choose the wide button's
                    // item.
                    foreach (object o in cmenu.Items)
                    {
                        it = (CYVETOMenuItem)o;
                        if (it.ViditelneVMenu && it.IsEnabled)
                            viditelneItemy++;
                    }

                    // The arrow is hidden when at most one item is usable, since the wide button
                    // already covers that item. For example, 3 items with 1 usable hide it, and 2
                    // usable show it.
                    btnSipka.Visible = viditelneItemy > 1;
                }
            }
        }

        // nastavim submenu stejne jako je umisteno parent okno
        public void SetCYVETOOkno(CYVETOWindow _okno)
        {
            // Only items in the menu at the time of the call get the window; items added later
            // keep whatever they had.
            foreach (CYVETOMenuItem it in cmenu.Items)
                it.CYVETOOkno = _okno;

        }

        /// <summary>
        /// Poznamenam si aktualni item.
        /// </summary>
        private void menuSelect(object sender, EventArgs e)
        {
            if (!odstranSiObjektyVolano)
            {
                CYVETOMenuItem it = (CYVETOMenuItem)sender;
                var UID = it.UID;
                napchejItemDoCudlu(it);
            }
        }

        private void napchejItemDoCudlu(CYVETOMenuItem it)
        {
            // This path tests Visible, whereas RefreshMenu and btnHlavni_Click test
            // ViditelneVMenu; a focused item failing this test leaves the wide button unchanged.
            if (it.Visible && it.IsEnabled)
            {
                btnHlavni.UID = it.UID;
                btnHlavni.Text = it.Text;
            }
        }

        private void btnHlavni_Click(object sender, EventArgs e)
        {
            if (!odstranSiObjektyVolano)
            {
                try
                {
                    // probihaClick is true only while the lookup and PerformClick run, and the
                    // finally block resets it even if the item's handler throws.
                    probihaClick = true;
                    var searchedUID = btnHlavni.UID;
                    // The first item in menu order whose UID matches and that is ViditelneVMenu is
                    // fired. Duplicate UIDs therefore resolve to the earlier item, and with no
                    // match the click does nothing.
                    foreach (CYVETOMenuItem it in cmenu.Items)
                        if (it.UID == searchedUID && it.ViditelneVMenu)
                        {
                            it.PerformClick();
                            break;
                        }
                }
                finally
                {
                    probihaClick = false;
                }
            }
        }

        private void btnSipka_Click(object sender, EventArgs e)
        {
            if (!odstranSiObjektyVolano)
            {
                if (cmenu != null)
                {
                    // The menu is placed relative to the arrow, shifted left by the wide button's
                    // width so both buttons line up over it, and down by the arrow's height so it
                    // opens below. For example, a wide button 80 wide gives HorizontalOffset -80.
                    cmenu.PlacementTarget = sender as UIElement;
                    cmenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Relative;
                    cmenu.HorizontalOffset = btnHlavni.Width * -1;
                    cmenu.VerticalOffset = btnSipka.ActualHeight;
                    cmenu.IsOpen = true;
                }
            }
        }
    }

    [Sys.XamlPrizpusobeni.MDAName("CYVETOCustom:BtnSpecialForFrmUlozAPridejAOK")]
    public class BtnSpecialForFrmUlozAPridejAOK : CYVETOSplitButton
    {
        private CYVETOMenuItem[] menuItems;
        internal CYVETOMenuItem itemVyparuj;
        internal CYVETOMenuItem itemPodepsat;
        internal CYVETOMenuItem itemOK;
        internal CYVETOMenuItem itemSpustit;
        internal CYVETOMenuItem itemUlozitASpustit;
        internal CYVETOMenuItem itemTisk;
        internal CYVETOMenuItem itemUlozitATisk;
        internal CYVETOMenuItem itemOpravitIntervaly;
        internal CYVETOMenuItem itemImportovat;
        internal CYVETOMenuItem itemUlozitADalsi;
        internal CYVETOMenuItem itemUloziAPridatRadek;
        internal CYVETOMenuItem itemUloziAPridatDoklad;
        internal CYVETOMenuItem itemUloziAPridatPredDoklad;
        internal CYVETOMenuItem itemZmenitPrioritu;
        internal CYVETOMenuItem itemObnovit;
        internal CYVETOMenuItem itemOpravitPodpis;
        internal CYVETOMenuItem itemUlozitASchvalit;
        internal CYVETOMenuItem itemVychoziNastaveni;
        internal CYVETOMenuItem itemNactiData;
        internal CYVETOMenuItem itemExportDat;
        internal CYVETOMenuItem itemZobrazitData;
        internal CYVETOMenuItem itemUlozitVytvoritSpis;
        internal CYVETOMenuItem itemUloz;
        internal CYVETOMenuItem itemUlozAPridej;
        internal CYVETOMenuItem itemUlozAPridejKopii;

        /// <summary>
        /// Each item gets its display text and a UID that btnHlavni_Click and RefreshMenu use to
        /// tie the wide button to that item.
        /// </summary>
        public BtnSpecialForFrmUlozAPridejAOK()
        {
            // Only the first two items created here start with Visible true; every other item
            // starts with Visible false and is switched on by callers through the getters below.
            itemUloz = new CYVETOMenuItem("&Uložit");
            itemUloz.UID = "ULOZ";
            itemUloz.Visible = true;

            itemUlozAPridej = new CYVETOMenuItem("U&ložit a přidat");
            itemUlozAPridej.UID = "ULOZ_A_PRIDEJ";
            itemUlozAPridej.Visible = true;

            itemVyparuj = new CYVETOMenuItem("Vypáruj");
            itemVyparuj.UID = "VYPARUJ";
            itemVyparuj.Visible = false;

            itemOK = new CYVETOMenuItem("OK");
            itemOK.UID = "OK_MENU";
            itemOK.Visible = false;

            itemSpustit = new CYVETOMenuItem("&Spustit");
            itemSpustit.UID = "SPUSTIT";
            itemSpustit.Visible = false;

            itemUlozitASpustit = new CYVETOMenuItem("U&ložit a Spustit");
            itemUlozitASpustit.UID = "ULOZ_A_SPUSTIT";
            itemUlozitASpustit.Visible = false;

            itemTisk = new CYVETOMenuItem("Tisknout");
            itemTisk.UID = "TISK";
            itemTisk.Visible = false;

            itemOpravitIntervaly = new CYVETOMenuItem("Opravit intervaly");
            itemOpravitIntervaly.UID = "OPRAVIT_INTERVALY";
            itemOpravitIntervaly.Visible = false;

            itemImportovat = new CYVETOMenuItem("Importovat");
            itemImportovat.UID = "IMPORTOVAT";
            itemImportovat.Visible = false;

            itemPodepsat = new CYVETOMenuItem("Podepsat");
            itemPodepsat.UID = "PODEPSAT";
            itemPodepsat.Visible = false;

            itemUlozitADalsi = new CYVETOMenuItem("Uložit a další");
            itemUlozitADalsi.UID = "ULOZIT_A_DALSI";
            itemUlozitADalsi.Visible = false;

            itemUloziAPridatRadek = new CYVETOMenuItem("Uložit a přidat řádek");
            itemUloziAPridatRadek.UID = "ULOZIT_A_PRIDAT_RADEK";
            itemUloziAPridatRadek.Visible = false;

            itemUloziAPridatDoklad = new CYVETOMenuItem("U&ložit a přidat doklad");
            itemUloziAPridatDoklad.UID = "ULOZIT_A_PRIDAT_DOKLAD";
            itemUloziAPridatDoklad.Visible = false;

            itemUloziAPridatPredDoklad = new CYVETOMenuItem("U&ložit a přidat předdoklad");
            // The getter returns the field assigned on the line above, so this configures the same
            // object.
            ItemUloziAPridatPredDoklad.UID = "ULOZIT_A_PRIDAT_PREDDOKLAD";
            ItemUloziAPridatPredDoklad.Visible = false;

            itemZmenitPrioritu = new CYVETOMenuItem("Změň prioritu");
            itemZmenitPrioritu.UID = "ZMEN_PRIORITU";
            itemZmenitPrioritu.Visible = false;

            itemObnovit = new CYVETOMenuItem("Obnovit");
            itemObnovit.UID = "OBNOVIT";
            itemObnovit.Visible = false;

            itemOpravitPodpis = new CYVETOMenuItem("Opravit podpis");
            itemOpravitPodpis.UID = "OPRAVIT_PODPIS";
            itemOpravitPodpis.Visible = false;

            itemUlozitATisk = new CYVETOMenuItem("Uložit a tisk");
            itemUlozitATisk.UID = "ULOZIT_A_TISK";
            itemUlozitATisk.Visible = false;

            itemUlozitASchvalit = new CYVETOMenuItem("Uložit a schválit");
            itemUlozitASchvalit.UID = "ULOZIT_A_SCHVALIT";
            itemUlozitASchvalit.Visible = false;

            itemVychoziNastaveni = new CYVETOMenuItem("Výchozí nastavení");
            itemVychoziNastaveni.UID = "VYCHOZI_NASTAVENI";
            itemVychoziNastaveni.Visible = false;
            itemNactiData = new CYVETOMenuItem("Načti data");
            itemNactiData.UID = "NACTI_DATA";
            itemNactiData.Visible = false;

            itemExportDat = new CYVETOMenuItem("Export dat");
            itemExportDat.UID = "EXPORT_DAT";
            itemExportDat.Visible = false;

            itemZobrazitData = new CYVETOMenuItem("Zobrazit data");
            itemZobrazitData.UID = "ZOBRAZIT_DATA";
            itemZobrazitData.Visible = false;

            itemUlozAPridejKopii = new CYVETOMenuItem("Uložit a přidat kopírováním");
            itemUlozAPridejKopii.UID = "ULOZ_A_PRIDEJ_KOPII";
            itemUlozAPridejKopii.Visible = false;

            itemUlozitVytvoritSpis = new CYVETOMenuItem("Uložit a vytvořit spis");
            itemUlozitVytvoritSpis.UID = "ULOZ_A_VYTVOR_SPIS";
            itemUlozitVytvoritSpis.Visible = false;

            // Array order is menu order and so fallback priority: Spustit comes first, then Uloz,
            // so it becomes the main action whenever it is visible and enabled.
            menuItems = new CYVETOMenuItem[] { itemSpustit, itemUloz, itemUlozAPridej, itemUlozAPridejKopii, itemUlozitASpustit, itemVyparuj, itemOK, itemTisk, itemOpravitIntervaly, itemImportovat, itemPodepsat, itemUlozitADalsi, itemUloziAPridatRadek, itemUloziAPridatDoklad, itemUloziAPridatPredDoklad, itemZmenitPrioritu, itemOpravitPodpis, itemUlozitATisk, itemUlozitASchvalit, itemVychoziNastaveni, itemNactiData, itemExportDat, itemZobrazitData, itemUlozitVytvoritSpis, itemObnovit };

            // The menu's item order is copied from menuItems, so menuItems decides the fallback
            // order in RefreshMenu and the UID search order in btnHlavni_Click.
            CYVETOContextMenu m = new CYVETOContextMenu();
            for (int i = 0; i < menuItems.Length; i++)
                m.Items.Add(menuItems[i]);

            // Assigning through the property rather than the field hooks GotFocus on every item
            // and runs RefreshMenu, since the menu is not empty.
            AvContextMenu = m;
        }

        /// <summary>
        /// Pass-through to IsEnabled, which disables both buttons together as children of this
        /// panel.
        /// </summary>
        public bool CYVETOEnable
        {
            get
            {
                return this.IsEnabled;
            }
            set
            {
                this.IsEnabled = value;
            }
        }

        /// <summary>
        /// Returns the array instance itself; replacing an element changes only the array, not the
        /// items already in the menu.
        /// </summary>
        public CYVETOMenuItem[] MenuItems
        {
            get
            {
                return menuItems;
            }
        }

        public CYVETOMenuItem ItemVyparuj
        {
            get
            {
                return itemVyparuj;
            }
        }

        public CYVETOMenuItem ItemPodepsat
        {
            get
            {
                return itemPodepsat;
            }
        }

        public CYVETOMenuItem ItemOK
        {
            get
            {
                return itemOK;
            }
        }

        public CYVETOMenuItem ItemSpustit
        {
            get
            {
                return itemSpustit;
            }
        }

        public CYVETOMenuItem ItemUlozitASpustit
        {
            get
            {
                return itemUlozitASpustit;
            }
        }

        public CYVETOMenuItem ItemTisk
        {
            get
            {
                return itemTisk;
            }
        }

        public CYVETOMenuItem ItemUlozitATisk
        {
            get
            {
                return itemUlozitATisk;
            }
        }

        public CYVETOMenuItem ItemOpravitIntervaly
        {
            get
            {
                return itemOpravitIntervaly;
            }
        }

        public CYVETOMenuItem ItemImportovat
        {
            get
            {
                return itemImportovat;
            }
        }

        public CYVETOMenuItem ItemUlozitADalsi
        {
            get
            {
                return itemUlozitADalsi;
            }
        }

        public CYVETOMenuItem ItemUloziAPridatRadek
        {
            get
            {
                return itemUloziAPridatRadek;
            }
        }

        public CYVETOMenuItem ItemUloziAPridatDoklad
        {
            get
            {
                return itemUloziAPridatDoklad;
            }
        }

        public CYVETOMenuItem ItemUloziAPridatPredDoklad
        {
            get
            {
                return itemUloziAPridatPredDoklad;
            }
        }

        public CYVETOMenuItem ItemZmenitPrioritu
        {
            get
            {
                return itemZmenitPrioritu;
            }
        }

        public CYVETOMenuItem ItemObnovit
        {
            get
            {
                return itemObnovit;
            }
        }

        public CYVETOMenuItem ItemOpravitPodpis
        {
            get
            {
                return itemOpravitPodpis;
            }
        }

        public CYVETOMenuItem ItemUlozitASchvalit
        {
            get
            {
                return itemUlozitASchvalit;
            }
        }

        public CYVETOMenuItem ItemVychoziNastaveni
        {
            get
            {
                return itemVychoziNastaveni;
            }
        }

        public CYVETOMenuItem ItemNactiData
        {
            get
            {
                return itemNactiData;
            }
        }

        public CYVETOMenuItem ItemExportDat
        {
            get
            {
                return itemExportDat;
            }
        }

        public CYVETOMenuItem ItemZobrazitData
        {
            get
            {
                return itemZobrazitData;
            }
        }

        public CYVETOMenuItem ItemUlozitVytvoritSpis
        {
            get
            {
                return itemUlozitVytvoritSpis;
            }
        }

        public CYVETOMenuItem ItemUloz
        {
            get
            {
                return itemUloz;
            }
        }

        public CYVETOMenuItem ItemUlozAPridej
        {
            get
            {
                return itemUlozAPridej;
            }
        }

        public CYVETOMenuItem ItemUlozAPridejKopii
        {
            get
            {
                return itemUlozAPridejKopii;
            }
        }
    }
}
