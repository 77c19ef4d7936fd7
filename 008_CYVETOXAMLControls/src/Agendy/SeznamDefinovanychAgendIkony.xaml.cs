/*
 * Shows modules as a narrow list of small icons on the left and the agendas of the chosen module
 * on the right, with a draggable column splitter between them. Init builds the three-column grid
 * and both PanelAgend instances. Each NastavElementDoAgendy call adds one module icon and records
 * the module's XML element under its Guid in listBoxElements, which every later lookup depends on.
 * Finish uses that dictionary to restore the last selected module and only then puts the grid into
 * hlavniGrid. Adding, removing and opening agendas all start from panelAgend.SelectedAgenda and
 * end with SaveOptionToXML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Basic;


namespace CYVETO.XAMLControls.Agendy
{
    public class SeznamDefinovanychAgendIkony : SeznamDefinovanychAgend
    {
        /// <summary>
        /// Width in pixels of the splitter, which alone fills the Auto-sized middle column.
        /// </summary>
        private const int SPLITTERWIDTH = 3;

        CYVETOGrid grid;

        ContentControl contentControlModuly;
        CYVETODockPanel dockPanelModuly;

        ContentControl contentControlAgendy;
        CYVETODockPanel dockPanelAgendy;
        CYVETOGridSplitter splitter;

        /// <summary>
        /// Module Guid to module XML element, filled in NastavElementDoAgendy; the click handlers,
        /// add, remove and Finish index into it, so a Guid that was never set throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<string, XmlElement> listBoxElements;

        /// <summary>
        /// panelAgend shows the agendas of the chosen module in the right column; panelModulu lists
        /// the modules in the left column.
        /// </summary>
        PanelAgend panelAgend;
        PanelAgend panelModulu;

        public SeznamDefinovanychAgendIkony()
            : base()
        { }

        protected override void Init()
        {
            grid = new CYVETOGrid();
            ThemeUtils.SetStyle(grid, "SeznamAgendBackground");
            grid.ShowGridLines = false;
            grid.SnapsToDevicePixels = true;
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(100, GridUnitType.Star) });
            // The left column starts at the stored width, which panelModulu_SizeChanged updates
            // whenever the user drags the splitter.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(UzivatelskeNastaveni.SirkaSeznamu, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // The star column takes whatever width remains after the list and the splitter.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            //-------------------LISTBOX MODULU-----------------
            contentControlModuly = new ContentControl();
            ThemeUtils.SetStyle(contentControlModuly, "BorderBasic");
            dockPanelModuly = new CYVETODockPanel();
            contentControlModuly.Content = dockPanelModuly;
            Grid.SetRow(contentControlModuly, 0);
            Grid.SetColumn(contentControlModuly, 0);
            grid.Children.Add(contentControlModuly);

            listBoxElements = new Dictionary<string, XmlElement>();
            panelModulu = new PanelAgend(false);
            panelModulu.Zobrazeni = PanelAgend.TypZobrazeni.Seznam;
            // A single click on a module reloads the right panel with that module's agendas.
            panelModulu.AgendaClickEvent += panelModulu_AgendaClickEvent;
            panelModulu.Ikony = CYVETOVelikostIkonSpustenychAgendEnum.Male;
            // Resizes of the module list are caught here so that the new column width can be
            // saved.
            panelModulu.SizeChanged += new SizeChangedEventHandler(panelModulu_SizeChanged);
            dockPanelModuly.Children.Add(panelModulu);
            //-------------------LISTBOX MODULU-----------------

            //-------------------SPLITTER-----------------------
            splitter = new CYVETOGridSplitter();
            ThemeUtils.SetStyle(splitter, "SeznamAgendSplitter");
            splitter.Width = SPLITTERWIDTH;
            splitter.Margin = new Thickness(0);
            splitter.HorizontalAlignment = HorizontalAlignment.Center;
            splitter.VerticalAlignment = VerticalAlignment.Stretch;
            splitter.ResizeDirection = GridResizeDirection.Columns;
            // With HorizontalAlignment.Center, BasedOnAlignment makes the splitter resize the
            // columns on both sides of it, columns 0 and 2.
            splitter.ResizeBehavior = GridResizeBehavior.BasedOnAlignment;
            // Only a preview line moves while dragging; the columns change when the drag ends.
            splitter.ShowsPreview = true;
            Grid.SetRow(splitter, 0);
            Grid.SetColumn(splitter, 1);
            grid.Children.Add(splitter);
            //-------------------SPLITTER-----------------------

            //-------------------PANEL AGEND--------------------
            contentControlAgendy = new ContentControl();
            ThemeUtils.SetStyle(contentControlAgendy, "BorderBasic");
            dockPanelAgendy = new CYVETODockPanel();
            contentControlAgendy.Content = dockPanelAgendy;
            Grid.SetRow(contentControlAgendy, 0);
            Grid.SetColumn(contentControlAgendy, 2);
            grid.Children.Add(contentControlAgendy);

            panelAgend = new PanelAgend(true);
            // The agenda panel takes its view type and icon size from user settings, while the
            // module list is fixed to a small-icon list.
            panelAgend.Zobrazeni = UzivatelskeNastaveni.TypZobrazeni;
            panelAgend.Ikony = UzivatelskeNastaveni.VelikostIkony;
            // A double-click on an agenda opens it directly.
            panelAgend.AgendaDoubleClickEvent += new PanelAgend.AgendaDoubleClick(panelAg_AgendaDoubleClickEvent);
            dockPanelAgendy.Children.Add(panelAgend);
        }

        void panelModulu_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A zero previous width marks the first layout pass, and an equal width means only the
            // height changed; neither is saved.
            if (e.PreviousSize.Width != 0 &&
                e.PreviousSize.Width != e.NewSize.Width)
            {
                // Stored width has a floor of 100 px: a new width of 80 is stored as 100, a width
                // of 250 as 250.
                UzivatelskeNastaveni.SirkaSeznamu = e.NewSize.Width < 100 ? 100 : e.NewSize.Width;
            }
        }

        /// <summary>
        /// Filtering has no effect in this view.
        /// </summary>
        protected override void filtrujAgendy(string _retezec)
        {
        }

        protected override void NastavElementDoAgendy(XmlElement element)
        {
            string guid = element.GetAttribute("Guid").ToString();
            // With a duplicate Guid the first element stays in the dictionary, yet another icon is
            // still added below, so both icons load the same element.
            if (!listBoxElements.ContainsKey(guid))
                listBoxElements.Add(guid, element);

            // Module icon with its label on the right, shrunk to the small size.
            AgendaIkonaPopis ikonaPopis = panelModulu.CreateAgendaIkonaPopis(element, AgendaIkonaPopis.TypPozicePopisku.Right, true);
            ikonaPopis.Ikony = AgendaIkonaPopis.VelikostIkon.Mala;
            panelModulu.MyWrapPanel.Children.Add(ikonaPopis);
        }

        protected override void PridejAgenduDoZalozky(string modulGuid)
        {
            // Records the agenda in user settings, then appends a clone to the target module's
            // element so that reloading that module shows it; appending the node itself would move
            // it out of its current parent.
            UzivatelskeNastaveni.PridejAgenduDoZalozky(modulGuid, panelAgend.SelectedAgenda.Guid, panelAgend.SelectedAgenda.Text);
            listBoxElements[modulGuid].AppendChild(panelAgend.SelectedAgenda.XmlElement.Clone());
            SaveOptionToXML();
        }

        protected override void OdeberAgenduZeZalozky()
        {
            // The element is removed from the module selected in panelModulu; RemoveChild throws
            // ArgumentException if it is not a child of that element.
            listBoxElements[panelModulu.SelectedAgenda.Guid].RemoveChild(panelAgend.SelectedAgenda.XmlElement);
            RemoveAgendaFrom(panelAgend, panelAgend.SelectedAgenda, panelModulu.SelectedAgenda.Guid);
            SaveOptionToXML();
        }

        protected override void OtevritAgendu()
        {
            // Settings are saved before CloseForm closes the window.
            SaveOptionToXML();
            TempUtils.ZapojAgenduDoFormu(panelAgend.SelectedAgenda.Guid);
            CloseForm();
        }

        protected override void Finish()
        {
            // Nothing is restored when no modules were added.
            if (panelModulu.MyWrapPanel.Children.Count != 0)
            {
                // Dictionary keys are unique, so SingleOrDefault cannot throw here; with no
                // matching key it returns a default pair whose Value is null.
                var vybranyModul = listBoxElements.SingleOrDefault(p => p.Key == UzivatelskeNastaveni.PosledniVybranaZalozka);
                if (vybranyModul.Value != null)
                {
                    // The restored module is marked selected in the list, and its agendas are
                    // loaded on the right.
                    panelModulu.SelectedAgenda = panelModulu.MyWrapPanel.Children.OfType<AgendaIkonaPopis>().SingleOrDefault(a => a.Guid == UzivatelskeNastaveni.PosledniVybranaZalozka);
                    panelAgend.NactiAgendy(vybranyModul.Value, GetContextMenu(vybranyModul.Value));
                    panelAgend.Ikony = UzivatelskeNastaveni.VelikostIkony;
                }
            }
            // The grid joins the visible tree only after the selection has been restored.
            hlavniGrid.Children.Add(grid);
        }

        /// <summary>
        /// The ListBoxItem's Name serves as the module Guid for the lookup and is remembered as the
        /// last selected module.
        /// </summary>
        private void modul_Selected(object sender, RoutedEventArgs e)
        {
            ListBoxItem listBoxItem = sender as ListBoxItem;
            panelAgend.MyWrapPanel.Children.Clear();
            panelAgend.PodrobnostiList.Clear();
            panelAgend.NactiAgendy(listBoxElements[listBoxItem.Name], GetContextMenu(listBoxElements[listBoxItem.Name]));
            UzivatelskeNastaveni.PosledniVybranaZalozka = listBoxItem.Name;
        }

        private void panelModulu_AgendaClickEvent(string guid, bool ctrl)
        {
            // Both the icons and the details list are cleared, otherwise the previous module's
            // agendas would remain beside the new ones.
            panelAgend.MyWrapPanel.Children.Clear();
            panelAgend.PodrobnostiList.Clear();
            panelAgend.NactiAgendy(listBoxElements[guid], GetContextMenu(listBoxElements[guid]));
            panelAgend.Ikony = UzivatelskeNastaveni.VelikostIkony;
        }

        /// <summary>
        /// Does the same as OtevritAgendu, but takes the Guid from the event instead of the
        /// selection.
        /// </summary>
        private void panelAg_AgendaDoubleClickEvent(string guid)
        {
            SaveOptionToXML();
            TempUtils.ZapojAgenduDoFormu(guid);
            CloseForm();
        }

        /// <summary>
        /// The view-mode handlers change only panelAgend; the module list keeps the list view and
        /// small icons set in Init.
        /// </summary>
        protected override void ItemSeznam_Click(object sender, EventArgs e)
        {
            panelAgend.Zobrazeni = PanelAgend.TypZobrazeni.Seznam;
            OznacPolozkyVContextMenu();
        }

        protected override void ItemPodrobnosti_Click(object sender, EventArgs e)
        {
            panelAgend.Zobrazeni = PanelAgend.TypZobrazeni.Podrobnosti;
            OznacPolozkyVContextMenu();
        }

        protected override void ItemIkony_Click(object sender, EventArgs e)
        {
            panelAgend.Zobrazeni = PanelAgend.TypZobrazeni.Ikony;
            OznacPolozkyVContextMenu();
        }

        protected override void ItemMaleIkony_Click(object sender, EventArgs e)
        {
            panelAgend.Ikony = CYVETOVelikostIkonSpustenychAgendEnum.Male;

            OznacPolozkyVContextMenu();
        }

        protected override void ItemVelkeIkony_Click(object sender, EventArgs e)
        {
            panelAgend.Ikony = CYVETOVelikostIkonSpustenychAgendEnum.Velike;
            OznacPolozkyVContextMenu();
        }
    }
}
