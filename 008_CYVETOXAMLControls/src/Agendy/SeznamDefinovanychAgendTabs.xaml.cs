/*
 * Shows each module as a tab, each with its own PanelAgend of agendas. NastavElementDoAgendy
 * builds one tab per module element, stores the module Guid in the tab's Name and preselects the
 * tab that was chosen last. Adding, removing and opening agendas go through the selected tab's
 * panel, and the Name finds the target tab. filtrujAgendy hides non-matching agendas, and any tab
 * left with none visible. The view-mode handlers apply the new view to every tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Xml;

using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Agendy
{
    public class SeznamDefinovanychAgendTabs : SeznamDefinovanychAgend
    {
        CYVETOTabControl tabContr;

        public SeznamDefinovanychAgendTabs()
            : base()
        { }

        protected override void Init()
        {
            tabContr = new CYVETOTabControl();
            // Each change of tab is remembered as the last selected module.
            tabContr.SelectionChanged += new SelectionChangedEventHandler(tabContr_SelectionChanged);
        }

        protected override void NastavElementDoAgendy(XmlElement element)
        {
            CYVETOTabPage tabPage = new CYVETOTabPage();
            // Header from the Name attribute with every & removed.
            tabPage.Header = element.GetAttribute("Name").ToString().Replace("&", "");
            // The tab Name carries the module Guid, used to find target tabs and to remember the
            // selection.
            tabPage.Name = element.GetAttribute("Guid").ToString();
            if (tabPage.Name.Equals(UzivatelskeNastaveni.PosledniVybranaZalozka))
                tabPage.IsSelected = true;
            PanelAgend.TypZobrazeni typZobrazeni = UzivatelskeNastaveni.TypZobrazeni;

            PanelAgend panelAgend = new PanelAgend(true);
            CYVETOContextMenu cMenu = GetContextMenu(element);
            panelAgend.NactiAgendy(element, cMenu);
            panelAgend.Zobrazeni = typZobrazeni;
            panelAgend.Ikony = UzivatelskeNastaveni.VelikostIkony;
            // A double-click on an agenda in any tab opens it.
            panelAgend.AgendaDoubleClickEvent += panelAg_AgendaDoubleClickEvent;

            tabPage.Content = panelAgend;
            tabContr.Items.Add(tabPage);
        }

        protected override void PridejAgenduDoZalozky(string modulGuid)
        {
            // The source is the selected agenda on the selected tab.
            CYVETOTabPage selectedCYVETOPanelAgend = tabContr.SelectedItem as CYVETOTabPage;
            PanelAgend panelAgend = (PanelAgend)selectedCYVETOPanelAgend.Content;

            List<CYVETOTabPage> panelAgendy = tabContr.Items.OfType<CYVETOTabPage>().ToList();
            CYVETOTabPage m = null;
            // Target tab by module Guid; when none matches, nothing is added, but the save below
            // still runs.
            m = panelAgendy.FirstOrDefault(t => t.Name == modulGuid);

            if (m != null)
            {
                UzivatelskeNastaveni.PridejAgenduDoZalozky(modulGuid, panelAgend.SelectedAgenda.Guid, panelAgend.SelectedAgenda.Text);
                ((PanelAgend)m.Content).PridejAgendu(panelAgend.SelectedAgenda, GetContextMenuAgendyExZalozky(m.Name));
            }
            SaveOptionToXML();
        }

        protected override void OdeberAgenduZeZalozky()
        {
            CYVETOTabPage selectedCYVETOPanelAgend = tabContr.SelectedItem as CYVETOTabPage;
            PanelAgend panelAgend = (PanelAgend)selectedCYVETOPanelAgend.Content;

            // Removes the selected agenda from the selected tab's module.
            RemoveAgendaFrom(panelAgend, panelAgend.SelectedAgenda, selectedCYVETOPanelAgend.Name);

            SaveOptionToXML();
        }

        /// <summary>
        /// Case-insensitive substring filter done with ToLower and IndexOf: "fak" matches
        /// "Faktury", because "faktury".IndexOf("fak") is 0; a null or empty text makes everything
        /// visible again.
        /// </summary>
        protected override void filtrujAgendy(string _retezec)
        {
            CYVETOTabPage tabPage = null;
            
            foreach (var pag in tabContr.Items)
            {
                if (pag is CYVETOTabPage &&
                    ((CYVETOTabPage)pag).Content != null && 
                    ((CYVETOTabPage)pag).Content is PanelAgend)
                {
                    bool nasel = false;
                    PanelAgend pa = (PanelAgend)((CYVETOTabPage)pag).Content;
                    foreach (AgendaIkonaPopis a in pa.Agendy)
                    {
                        if (!String.IsNullOrEmpty(_retezec) &&
                        a.Text.ToLower().IndexOf(_retezec.ToLower()) == -1)
                        {
                            a.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            a.Visibility = Visibility.Visible;
                            nasel = true;
                        }
                    }

                    // A tab with no visible agenda is collapsed, and so is a tab that has no
                    // agendas at all.
                    if (!nasel)
                    {
                        ((CYVETOTabPage)pag).Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        ((CYVETOTabPage)pag).Visibility = Visibility.Visible;
                        // After the loop this holds the last tab that has a visible agenda.
                        tabPage = (CYVETOTabPage)pag;
                    }
                }
            }
            
            // If no tab matches, the current selection is left as it is.
            if (tabPage != null)
            {
                if (tabContr.Items.CurrentItem == null)
                {
                    tabContr.Items.MoveCurrentTo(tabPage);
                    tabPage.IsSelected = true;
                }
                // A current tab hidden by the filter is replaced: with tabs A (current, no match),
                // B and C matching, C becomes selected.
                if (tabContr.Items.CurrentItem != null &&
                    tabContr.Items.CurrentItem is CYVETOTabPage &&
                    ((CYVETOTabPage)tabContr.Items.CurrentItem).Visibility == Visibility.Collapsed)
                {
                    tabContr.Items.MoveCurrentTo(tabPage);
                    tabPage.IsSelected = true;
                }
            }
        }

        

        protected override void OtevritAgendu()
        {
            // Opens the selected agenda on the selected tab; settings are saved before the form
            // closes.
            CYVETOTabPage selectedCYVETOPanelAgend = tabContr.SelectedItem as CYVETOTabPage;
            PanelAgend panelAgend = (PanelAgend)selectedCYVETOPanelAgend.Content;
            SaveOptionToXML();
            TempUtils.ZapojAgenduDoFormu(panelAgend.SelectedAgenda.Guid);
            CloseForm();
        }

        protected override void Finish()
        {
            hlavniGrid.Children.Add(tabContr);
        }

        private void panelAg_AgendaDoubleClickEvent(string guid)
        {
            SaveOptionToXML();
            TempUtils.ZapojAgenduDoFormu(guid);
            CloseForm();
        }

        private void tabContr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Stores the selected tab's module Guid.
            UzivatelskeNastaveni.PosledniVybranaZalozka = (tabContr.SelectedItem as CYVETOTabPage).Name;
        }

        protected override void ItemSeznam_Click(object sender, EventArgs e)
        {
            // Every tab's content is cast to PanelAgend, so each tab must hold a panel directly.
            foreach (CYVETOTabPage tabPage in tabContr.Items)
                (tabPage.Content as PanelAgend).Zobrazeni = PanelAgend.TypZobrazeni.Seznam;

            OznacPolozkyVContextMenu();
        }

        protected override void ItemPodrobnosti_Click(object sender, EventArgs e)
        {
            foreach (CYVETOTabPage tabPage in tabContr.Items)
                (tabPage.Content as PanelAgend).Zobrazeni = PanelAgend.TypZobrazeni.Podrobnosti;

            OznacPolozkyVContextMenu();
        }

        protected override void ItemIkony_Click(object sender, EventArgs e)
        {
            foreach (CYVETOTabPage tabPage in tabContr.Items)
                (tabPage.Content as PanelAgend).Zobrazeni = PanelAgend.TypZobrazeni.Ikony;

            OznacPolozkyVContextMenu();
        }

        protected override void ItemMaleIkony_Click(object sender, EventArgs e)
        {
            foreach (CYVETOTabPage tabPage in tabContr.Items)
                (tabPage.Content as PanelAgend).Ikony = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Male;

            OznacPolozkyVContextMenu();
        }

        protected override void ItemVelkeIkony_Click(object sender, EventArgs e)
        {
            foreach (CYVETOTabPage tabPage in tabContr.Items)
                (tabPage.Content as PanelAgend).Ikony = CYVETO.Prizpusobeni.CYVETOAplication.CYVETOVelikostIkonSpustenychAgendEnum.Velike;

            OznacPolozkyVContextMenu();
        }

        /// <summary>
        /// Reads a PanelAgend out of a tab whose content is a CYVETOScrollViewer.
        /// </summary>
        private PanelAgend castPanelAgend(CYVETOTabPage panelAgend)
        {
            return (panelAgend.Content as CYVETOScrollViewer).Content as PanelAgend;
        }
    }
}
