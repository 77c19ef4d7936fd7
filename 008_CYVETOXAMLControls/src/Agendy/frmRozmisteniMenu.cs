/*
 * Lets the user choose, for each command of the given menu, whether it shows in the popup menu,
 * the toolbar or the side buttons. The constructor turns each menu item into a DataTable row with
 * three bool columns taken from the item's Group flags, shows the table in an editable grid and
 * adds a context menu for bulk checking and clearing. Bulk commands go through Menu_Clicked to
 * OznacSmaz, which rewrites the table and binds it to the grid again. The OK handler writes each
 * row's values back into the item Group flags, matching rows to items by index, and then closes
 * the form.
 */
using System;
using System.Data;
using System.Windows.Controls;

using CYVETO.XAMLControls.Basic;
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;


namespace CYVETO.XAMLControls.Agendy
{
    public class frmRozmisteniMenu : CYVETOBaseEditForm
    {
        /// <summary>
        /// Its items' Group flags are read to fill the table and written again on OK.
        /// </summary>
        CYVETO.CYVETOFramework.AvSeznamMenu menu;
        /// <summary>
        /// Holds one row per menu item, in the order of menu.Items; OznacSmaz edits this instance,
        /// while the OK handler reads whatever rwGrid.GetDataTable() returns.
        /// </summary>
        System.Data.DataTable dataTable;
        SSWRWGrid2 rwGrid;

        /// <summary>
        /// One separator per submenu; each sits between the Vše item and the per-column items.
        /// </summary>
        CYVETO.XAMLControls.Basic.CYVETOSeparator menuSeparatorOznac;
        CYVETO.XAMLControls.Basic.CYVETOSeparator menuSeparatorSmaz;
        
        /// <summary>
        /// The Označ items set columns to true and the Smaž items set them to false. Labels repeat
        /// between the two submenus, so Menu_Clicked tells them apart only by reference.
        /// </summary>
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuOznac;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuSmaz;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuVseSmaz;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuVseOznac;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuPopupSmaz;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuPopupOznac;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuToolBarSmaz;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuToolBarOznac;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuButtonSmaz;
        CYVETO.XAMLControls.Basic.CYVETOMenuItem menuButtonOznac;

        public frmRozmisteniMenu(CYVETO.CYVETOFramework.AvSeznamMenu menu)
        {
            this.menu = menu;

            // lišta dole
            btnUloz.ItemUlozAPridej.Visible = false;
            btnUloz.ItemUloz.Visible = false;
            btnUloz.ItemOK.Visible = true;
            // Group flags change only in this handler, so the edits are applied only when OK is
            // chosen.
            btnUloz.itemOK.Click += new EventHandler(itemOK_Click);
            btnUloz.RefreshMenu();

            // datová tabulka
            dataTable = new DataTable();
            dataTable.Columns.Add("Nadpis");
            dataTable.Columns.Add("PopMenu", typeof(bool));
            dataTable.Columns.Add("Toolbar", typeof(bool));
            dataTable.Columns.Add("VedleSeznamu", typeof(bool));
            // ID keeps the raw Label but is never read back; the OK handler matches rows to items
            // by position.
            dataTable.Columns.Add("ID", typeof(string));

            // Adding rows in array order is what lets row i stand for menu.Items[i] later.
            for (int i = 0; i < menu.Items.Length; i++)
            {
                CYVETO.CYVETOFramework.AvSeznamMenu.Item item = menu.Items[i];

                DataRow dataRow = dataTable.NewRow();
                dataRow["ID"] = item.Label;
                // The display text drops every '&' and appends the description: Label "&Nový" with
                // Description "založí" gives "Nový  ( založí )".
                dataRow["Nadpis"] = item.Label.Replace("&", "") + "  ( " + item.Description+" )";
                // Each column is true when its bit is set: a Group of PopupMenu|Toolbar gives
                // PopMenu true, Toolbar true and VedleSeznamu false.
                dataRow["PopMenu"] = ((item.Group & CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.PopupMenu) > 0);
                dataRow["Toolbar"] = ((item.Group & CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.Toolbar) > 0);
                dataRow["VedleSeznamu"] = ((item.Group & CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.SideButtons) > 0);
                dataTable.Rows.Add(dataRow);
            }

            // seznam
            rwGrid = new SSWRWGrid2();
            rwGrid.AddMetaDataInfo("PopMenu", "Popup menu", false, null);
            rwGrid.AddMetaDataInfo("Toolbar", "Toolbar menu", false, null);
            rwGrid.AddMetaDataInfo("VedleSeznamu", "Tlačítka vedle seznamu", false, null);
            rwGrid.AddMetaDataInfo("Nadpis", "Nadpis", true, null);

            rwGrid.SetDataTable(dataTable);

            // zobrazit na formu
            this.Content = rwGrid;

            menuSeparatorOznac = new CYVETO.XAMLControls.Basic.CYVETOSeparator();
            menuSeparatorSmaz = new CYVETO.XAMLControls.Basic.CYVETOSeparator();
            
            menuVseSmaz = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Vše");
            menuVseSmaz.Click += new EventHandler(Menu_Clicked);

            menuPopupSmaz = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Popup menu");
            menuPopupSmaz.Click += new EventHandler(Menu_Clicked);

            menuToolBarSmaz = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Toolbar menu");
            menuToolBarSmaz.Click += new EventHandler(Menu_Clicked);

            menuButtonSmaz = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Tlačítka vedle seznamu");
            menuButtonSmaz.Click += new EventHandler(Menu_Clicked);

            menuVseOznac = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Vše");
            menuVseOznac.Click += new EventHandler(Menu_Clicked);

            menuPopupOznac = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Popup menu");
            menuPopupOznac.Click += new EventHandler(Menu_Clicked);

            menuToolBarOznac = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Toolbar menu");
            menuToolBarOznac.Click += new EventHandler(Menu_Clicked);

            menuButtonOznac = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Tlačítka vedle seznamu");
            menuButtonOznac.Click += new EventHandler(Menu_Clicked);

            menuOznac = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Označ");
            menuOznac.Items.Add(menuVseOznac );
            menuOznac.Items.Add(menuSeparatorOznac);
            menuOznac.Items.Add(menuPopupOznac);
            menuOznac.Items.Add(menuToolBarOznac);
            menuOznac.Items.Add(menuButtonOznac);


            menuSmaz = new CYVETO.XAMLControls.Basic.CYVETOMenuItem("Smaž");
            menuSmaz.Items.Add(menuVseSmaz);
            menuSmaz.Items.Add(menuSeparatorSmaz);
            menuSmaz.Items.Add(menuPopupSmaz);
            menuSmaz.Items.Add(menuToolBarSmaz);
            menuSmaz.Items.Add(menuButtonSmaz);

          
            
            // The Označ and Smaž submenus are reached only by right-clicking the grid.
            rwGrid.ContextMenu = new ContextMenu();
            rwGrid.ContextMenu.Items.Add(menuOznac);
            rwGrid.ContextMenu.Items.Add(menuSmaz);

        }

        void itemOK_Click(object sender, EventArgs e)
        {
            CYVETO.CYVETOFramework.AvSeznamMenu.Item item;

            // Row i is applied to menu.Items[i], so the table's row count and order must match the
            // items array.
            DataTable dataTable = rwGrid.GetDataTable();

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = dataTable.Rows[i];

                // The constructor sets all three columns on every row it creates.
                bool ColPopMenu = Convert.ToBoolean(dataRow["PopMenu"]);
                bool ColToolbar = Convert.ToBoolean(dataRow["Toolbar"]);
                bool ColVedleSeznamu = Convert.ToBoolean(dataRow["VedleSeznamu"]);

                item = menu.Items[i];

                //popmenu
                if (ColPopMenu) item.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.PopupMenu;
                else item.Group &= ~CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.PopupMenu;

                //toolbar
                if (ColToolbar) item.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.Toolbar;
                else item.Group &= ~CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.Toolbar;

                //sidebuttons
                if (ColVedleSeznamu) item.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.SideButtons;
                else item.Group &= ~CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.SideButtons;
            }

                        
            // From here on rwGrid is null, so OznacSmaz cannot run after OK.
            rwGrid.ContextMenu = null;
            rwGrid = null;

            this.CloseWithDialogResult(CYVETODialogResult.OK);
        }

        /// <summary>
        /// Each check compares the sender by reference; the eight items are distinct, so at most
        /// one branch runs per click.
        /// </summary>
        private void Menu_Clicked(object sender, EventArgs e)
        {
            CYVETOMenuItem Menu = (CYVETOMenuItem)sender;

            //vše
            if (Menu == menuVseOznac) {
                // When vse is true the column name is ignored, so an empty string is passed.
                OznacSmaz(true, "", true);
            }

            //vše
            if (Menu == menuVseSmaz) {
                OznacSmaz(false, "", true);
            }   

            if (Menu == menuPopupOznac)
            {
                OznacSmaz(true, "PopMenu", false);
            }

            if (Menu == menuPopupSmaz)
            {
                OznacSmaz(false, "PopMenu", false);
            }

            if (Menu == menuToolBarOznac)
            {
                OznacSmaz(true, "Toolbar", false);
            }

            if (Menu == menuToolBarSmaz)
            {
                OznacSmaz(false, "Toolbar", false);
            }

            if (Menu == menuButtonOznac)
            {
                OznacSmaz(true, "VedleSeznamu", false);
            }

            if (Menu == menuButtonSmaz)
            {
                OznacSmaz(false, "VedleSeznamu", false);
            }

   
        }

        /// <summary>
        /// Writes Oznac into one column (Sloupec) of every row, or into all three bool columns when
        /// vse is true. It edits the dataTable field and then binds it to the grid again. With no
        /// rows it only rebinds.
        /// </summary>
        private void OznacSmaz(bool Oznac, string Sloupec, bool vse)
        {

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                DataRow dataRow = dataTable.Rows[i];

                if (!vse)
                {
                    dataRow[Sloupec] = Oznac;
                }
                else
                {
                    dataRow["PopMenu"] = Oznac;
                    dataRow["Toolbar"] = Oznac;
                    dataRow["VedleSeznamu"] = Oznac;
                }


            }

            // Rebinding makes the grid show the values changed above.
            rwGrid.SetDataTable(dataTable);
        }
    }
}
