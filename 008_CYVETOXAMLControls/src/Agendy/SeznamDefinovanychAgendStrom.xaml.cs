/*
 * Shows modules and their agendas as a two-level tree. Each NastavElementDoAgendy call builds one
 * module node plus a child node for each AGENDA element the session's rights permit, and all of
 * these children share a single context menu. Node IDs hold Guids, so adding, removing and opening
 * an agenda work on the selected node and its parent module. The set of expanded modules is
 * rewritten into user settings on every expand or collapse, and createTreeViewItem reads it back
 * when it creates a node.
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
using CYVETO.CYVETOFramework;
using CYVETO.Client;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Agendy
{
    public class SeznamDefinovanychAgendStrom : SeznamDefinovanychAgend
    {
        /// <summary>
        /// Module nodes form the top level and agenda nodes sit beneath them; nastavExpandedModuls
        /// and PridejAgenduDoZalozky search only the top level.
        /// </summary>
        CYVETOTreeView treeView;
        /// <summary>
        /// Styled wrapper around the tree; Finish places it in hlavniGrid.
        /// </summary>
        ContentControl contentControl;

        public SeznamDefinovanychAgendStrom()
            : base()
        { }

        protected override void Init()
        {
            contentControl = new ContentControl();
            ThemeUtils.SetStyle(contentControl, "BorderBasic");
            treeView = new CYVETOTreeView();
            treeView.BorderThickness = new System.Windows.Thickness(0);
            contentControl.Content = treeView;

        }

        protected override void NastavElementDoAgendy(XmlElement element)
        {
            // Module node, labelled from its Name attribute.
            CYVETOTreeNode treeViewItem = createTreeViewItem(element, true);
            
            ThemeUtils.SetStyle(treeViewItem, "TreeViewItemSelected");
            // One context menu is created per module and shared by all of that module's agenda
            // nodes.
            CYVETOContextMenu cMenu = GetContextMenu(element);
            foreach (XmlNode subInsert in element)
            {
                // Text and comment nodes are skipped, and so are elements not named AGENDA.
                if (subInsert.NodeType == XmlNodeType.Element)
                {
                    if (subInsert.Name == "AGENDA")
                    {
                        XmlElement subel = (XmlElement)subInsert;

                        // Agendas that the current session has no rights to are left out of the
                        // tree.
                        if (Session.Current.Rights.IsAccessDeny(subel.GetAttribute("Guid").ToString()))
                        {
                            continue;
                        }

                        CYVETOTreeNode agendaItem = createTreeViewItem(subel, false);
                        ThemeUtils.SetStyle(agendaItem, "TreeViewItemSelected");
                        agendaItem.ContextMenu = cMenu;
                        // A right-click first selects the node, so the context-menu commands act
                        // on SelectedItem.
                        agendaItem.MouseRightButtonUp += agendaItem_MouseRightButtonUp;
                        agendaItem.CYVETOMouseDoubleClick += new CYVETOMouseDoubleClickEventHandler(agendaItem_CYVETOMouseDoubleClick);
                        treeViewItem.Items.Add(agendaItem);
                    }
                }
            }
            treeView.Items.Add(treeViewItem);
        }

        protected override void PridejAgenduDoZalozky(string modulGuid)
        {
            // The selection must be an agenda node, and its parent is the source module.
            CYVETOTreeNode selectedTreeViewItem = (CYVETOTreeNode)treeView.SelectedItem;
            CYVETOTreeNode myModule = selectedTreeViewItem.Parent as CYVETOTreeNode;
            // Target module node found among top-level nodes by its ID.
            CYVETOTreeNode cilovyModul = treeView.Items.OfType<CYVETOTreeNode>().SingleOrDefault(m => m.ID == modulGuid);

            // An agenda is added to the target only if no agenda with the same ID is already
            // there.
            CYVETOTreeNode containsSelectedTreeViewItem = cilovyModul.Items.OfType<CYVETOTreeNode>().SingleOrDefault(a => a.ID == selectedTreeViewItem.ID);
            string selectedTreeViewItemID = selectedTreeViewItem.ID;
            if (containsSelectedTreeViewItem == null)
            {
                // The new node is built from the cached agendas XML rather than from the source
                // node; its context menu is built with the source module's ID.
                XmlDocument agendyXml = CYVETO.Client.Agendy.GetAgendyXMLFileZCache(Session.Current.ID);
                XmlElement agendaXml = CYVETOSeznamDefinovanychAgend.VratElementAgendyZXML(Session.Current.ID, selectedTreeViewItemID, agendyXml);

                containsSelectedTreeViewItem = createTreeViewItem(agendaXml, false);
                containsSelectedTreeViewItem.MouseRightButtonUp += agendaItem_MouseRightButtonUp;
                containsSelectedTreeViewItem.ContextMenu = GetContextMenuAgendyExZalozky(myModule.ID);
                cilovyModul.Items.Add(containsSelectedTreeViewItem);
                UzivatelskeNastaveni.PridejAgenduDoZalozky(modulGuid, selectedTreeViewItemID, selectedTreeViewItem.Text);
                SaveOptionToXML();
            }
            else
            {
                // If the agenda is already present, only the user setting is recorded, and nothing
                // is saved.
                UzivatelskeNastaveni.PridejAgenduDoZalozky(modulGuid, selectedTreeViewItemID, selectedTreeViewItem.Text);
            }
        }

        protected override void filtrujAgendy(string _retezec)
        { }

        /// <summary>
        /// Removes the node from the tree and the matching agenda from the XML, identified by
        /// module ID and agenda ID.
        /// </summary>
        protected override void OdeberAgenduZeZalozky()
        {
            CYVETOTreeNode selectedItem = treeView.SelectedItem as CYVETOTreeNode;
            CYVETOTreeNode parentItem = selectedItem.Parent as CYVETOTreeNode;
            parentItem.Items.Remove(selectedItem);

            RemoveAgendaFromXml(parentItem.ID, selectedItem.ID);
            SaveOptionToXML();
        }

        protected override void OtevritAgendu()
        {
            SaveOptionToXML();
            // The tree takes no input while the agenda is attached and the form is closed.
            treeView.IsEnabled = false;
            CYVETOTreeNode selectedItem = treeView.SelectedItem as CYVETOTreeNode;
            TempUtils.ZapojAgenduDoFormu(selectedItem.ID);
            CloseForm();
            treeView.IsEnabled = true;
        }
        
        /// <summary>
        /// The modul flag chooses the label attribute, Name for modules and Label for agendas;
        /// every &amp; is stripped from the label.
        /// </summary>
        private CYVETOTreeNode createTreeViewItem(XmlElement xmlElement, bool modul)
        {
            string guid = xmlElement.GetAttribute("Guid").ToString();
            string tagName = modul ? "Name" : "Label";
            string label = xmlElement.GetAttribute(tagName).ToString().Replace("&", "");
            string icoFile = xmlElement.GetAttribute("ICOFile").ToString();
            ImageSource source = null;
            if (icoFile != null)
            {
                string aPath = Enviroment.GetAppPath();
                // Icon loaded at 16 px from the application path plus the ICOFile attribute.
                source = ImageUtils.ToBitmapSource(IcoManager.NavalBitmapuZIkony(aPath + icoFile, 16));
            }
            
            var treeViewItem = new CYVETOTreeNode(treeView, guid, null, source ,label);
            // Modules that were expanded last time are reopened.
            if (UzivatelskeNastaveni.ExpandedsModuls.Contains(guid))
                treeViewItem.IsExpanded = true;

            // Handlers are attached after IsExpanded has been restored, so restoring does not
            // trigger nastavExpandedModuls.
            treeViewItem.Expanded += item_Expanded;
            treeViewItem.Collapsed += item_Collapsed;

            return treeViewItem;
        }

        void agendaItem_CYVETOMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OtevritAgendu();
        }

        void agendaItem_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (sender is CYVETOTreeNode)
            {
                CYVETOTreeNode stvi = sender as CYVETOTreeNode;
                stvi.IsSelected = true;
            }
        }
        
        protected override void Finish()
        {
            hlavniGrid.Children.Add(contentControl);
        }

        /// <summary>
        /// Only the module-view item goes into the context menu.
        /// </summary>
        protected override void NastavPolozkyContextMenuZobrazeni()
        {
            AddItemToContextMenu(ItemZobrazeniModulu);
        }

        private void item_Expanded(object sender, RoutedEventArgs e)
        {
            nastavExpandedModuls();
        }

        private void item_Collapsed(object sender, RoutedEventArgs e)
        {
            nastavExpandedModuls();
        }

        /// <summary>
        /// Rebuilds the list from scratch from the top-level nodes, so it always matches the
        /// current tree; the foreach cast expects every item to be a CYVETOTreeNode.
        /// </summary>
        private void nastavExpandedModuls()
        {
            UzivatelskeNastaveni.ExpandedsModuls.Clear();

            foreach (CYVETOTreeNode m in treeView.Items)
                if (m.IsExpanded)
                    UzivatelskeNastaveni.ExpandedsModuls.Add(m.ID); 
        
        }
    
    }
}
