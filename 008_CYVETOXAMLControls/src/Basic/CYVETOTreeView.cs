/*
 * Builds a WPF tree from a DataTable and keeps it in step with that table and with the user's
 * selection. SetDataTable only stores the table and the names of the ID, parent and text columns.
 * RequeryFromDataSet rebuilds every node from those, and RefreshRow updates or removes a single
 * row and its node. Selection is held in two places, the vybraneUzly list and LastSelectedNode,
 * and each selecting method updates both and swaps the node's picture through nastavObrazek.
 * OnSelectionChanges then reports the last node through RowChange. Images must be registered
 * before nodes are built, because a node's image is assigned when the node is created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Strom WPF nad tabulkou: kazdy radek je uzel (CYVETOTreeNode) se sloupcem ID, ID rodice a textu;
    /// radky bez rodice jsou koreny. Vyber uzlu (i vicenasobny) hlasi udalost RowChange s ID a radkem.
    /// </summary>
    public class CYVETOTreeView : TreeView, ITreeView
    {
        public delegate void EventHandlerUID(string UID, DataRow dr);

        /// <summary>
        /// Zmena vybraneho uzlu: ID a radek posledniho vybraneho uzlu (null, kdyz neni vybran zadny).
        /// </summary>
        public event EventHandlerUID RowChange;

        /// <summary>
        /// The table is held by reference, so RefreshRow edits the caller's own rows.
        /// </summary>
        private DataTable source;
        /// <summary>
        /// Set by SetDataTable; vytvorUzel reads all three, and RefreshRow reads the text column
        /// again when a row changes.
        /// </summary>
        private string idIdentifier, idParentIdentifier, idText;
        private string picture;
        /// <summary>
        /// The nodes currently selected, kept free of duplicates by
        /// ProcessMultipleSelectNodeCollection.
        /// </summary>
        private readonly List<ITreeViewNode> vybraneUzly = new List<ITreeViewNode>();

        public CYVETOTreeView()
        {
            // Created here so Picture, AddImage and the Sorting check in RequeryFromDataSet work
            // before any other setup.
            ImageList = new Dictionary<string, ImageSource>();
            Sorting = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Obrazky uzlu podle klice (hodnota sloupce ImageIndexField).
        /// </summary>
        public Dictionary<string, ImageSource> ImageList { get; private set; }

        /// <summary>
        /// Razeni radku pri sestaveni stromu: sloupec a true pro vzestupne, false pro sestupne.
        /// </summary>
        public Dictionary<string, bool> Sorting { get; set; }

        /// <summary>
        /// Radek, jehoz rodic ve stromu neni, se vynecha; bez tohoto priznaku se to uzivateli ohlasi.
        /// </summary>
        public bool IgnorujChybejiciNody { get; set; }

        public string ImageIndexField { get; set; }

        public string SelectedImageIndexField { get; set; }

        public bool CYVETOIsMultiSelect { get; set; }

        /// <summary>
        /// Naposledy vybrany uzel.
        /// </summary>
        public CYVETOTreeNode LastSelectedNode { get; set; }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see later selection changes.
        /// </summary>
        public List<ITreeViewNode> CYVETOSelectedNodes
        {
            get { return vybraneUzly; }
        }

        public ITreeViewNode CYVETOSelectedNode
        {
            // A node the user has since deselected still sits in LastSelectedNode, but this getter
            // then yields null.
            get { return LastSelectedNode != null && LastSelectedNode.IsSelected ? LastSelectedNode : null; }
        }

        public string CurrentNodeID
        {
            get { return CYVETOSelectedNode == null ? null : LastSelectedNode.ID; }
            // Selecting by ID also raises RowChange; an ID not in the tree changes nothing.
            set { SelectRow(value); }
        }

        public DataRow CurrentDataRow
        {
            get { return CYVETOSelectedNode == null ? null : LastSelectedNode.NodeDataRow; }
        }

        /// <summary>
        /// Vychozi obrazek uzlu (soubor ikony; cesta bez disku je vuci slozce aplikace), pod klicem "0".
        /// </summary>
        public string Picture
        {
            get { return picture; }
            set
            {
                picture = value;
                // Clearing removes every image, including those added by AddImage, so Picture must
                // be set before any AddImage call.
                ImageList.Clear();
                if (picture != null)
                    AddImage("0", picture);
            }
        }

        public void AddImage(string key, string imageFileName)
        {
            // A name containing ":\" is used as an absolute path; any other name is appended to
            // GetAppPath() with no separator inserted, e.g. "Images\a.ico" becomes the app path
            // followed by that text. Reusing a key replaces its image.
            string path = imageFileName.IndexOf(":\\") > -1 ? imageFileName : CYVETO.CYVETOFramework.Enviroment.GetAppPath() + imageFileName;
            ImageList[key] = BitmapFrame.Create(new Uri(path, UriKind.RelativeOrAbsolute));
        }

        public void ChangeNodeIcon(CYVETOTreeNode node, string iconKey)
        {
            ImageSource obrazek;
            // An unknown or null key leaves the icon unchanged; nastavObrazek may replace it again
            // on the next selection change.
            if (node != null && iconKey != null && ImageList.TryGetValue(iconKey, out obrazek))
                node.ImageSource = obrazek;
        }

        /// <summary>
        /// Only stores the settings; the tree stays as it is until RequeryFromDataSet runs.
        /// </summary>
        public void SetDataTable(DataTable sourceTable, string idColumn, string parentIDColumn, string textColumn)
        {
            idIdentifier = idColumn;
            idParentIdentifier = parentIDColumn;
            idText = textColumn;
            source = sourceTable;
        }

        public DataTable GetDataTable()
        {
            return source;
        }

        /// <summary>
        /// Sestavi strom znovu z tabulky. Uzly vznikaji nejdriv vsechny, takze dite muze byt v tabulce
        /// pred rodicem.
        /// </summary>
        public void RequeryFromDataSet()
        {
            // Selection is cleared before Items so that vybraneUzly holds no nodes from the old
            // tree; RowChange is not raised.
            UnselectAllSelectedNodes();
            LastSelectedNode = null;
            Items.Clear();
            if (source == null)
                return;

            DataView view = new DataView(source);
            // Example: {"Nazev": true, "Poradi": false} gives "[Nazev] ASC, [Poradi] DESC". The
            // dictionary's order sets the sort priority, and the sorted order becomes the order of
            // siblings.
            if (Sorting != null && Sorting.Count > 0)
                view.Sort = string.Join(", ", Sorting.Select(s => "[" + s.Key + "]" + (s.Value ? " ASC" : " DESC")));

            // First pass: every node is created and indexed by ID. A duplicate ID in the table
            // makes Dictionary.Add throw.
            Dictionary<string, CYVETOTreeNode> uzly = new Dictionary<string, CYVETOTreeNode>();
            foreach (DataRowView drv in view)
            {
                CYVETOTreeNode tn = vytvorUzel(drv.Row);
                uzly.Add(tn.ID, tn);
            }
            foreach (DataRowView drv in view)
            {
                // Second pass: each node is attached under its parent. A node whose parent is
                // missing goes only to chybiRodic and is not placed in the tree.
                CYVETOTreeNode tn = uzly[drv.Row[idIdentifier].ToString()];
                CYVETOTreeNode rodic;
                if (string.IsNullOrEmpty(tn.ParentId))
                    Items.Add(tn);
                else if (uzly.TryGetValue(tn.ParentId, out rodic))
                    rodic.Items.Add(tn);
                else
                    chybiRodic(tn.ParentId);
            }
        }

        /// <summary>
        /// Zmeni radek zdrojove tabulky (shoda podle sloupce "id") a jeho uzel; null radek uzel smaze.
        /// </summary>
        public void RefreshRow(string uid, DataRow newRow)
        {
            // Nothing happens without an ID or a table.
            if (string.IsNullOrEmpty(uid) || source == null)
                return;
            // Linear scan of the table, compared as strings.
            DataRow stary = source.Rows.Cast<DataRow>().FirstOrDefault(r => r["id"].ToString() == uid);
            CYVETOTreeNode uzel = FindNode(uid) as CYVETOTreeNode;
            if (newRow == null)
            {
                if (stary != null)
                    source.Rows.Remove(stary);
                if (uzel != null)
                {
                    odeberZeStromu(uzel);
                    // Remove returns true only for a selected node; LastSelectedNode is cleared
                    // only in that case. RowChange is not raised.
                    if (vybraneUzly.Remove(uzel) && LastSelectedNode == uzel)
                        LastSelectedNode = null;
                }
                return;
            }
            // Values are copied by column index, so newRow must have at least as many columns in
            // the same order. Editing in place keeps the DataRow that the node already refers to.
            if (stary != null)
                for (int j = 0; j < source.Columns.Count; j++)
                    stary[j] = newRow[j];
            else
            {
                // ImportRow appends a copy at the end, which is why the last row is taken as the
                // new one.
                source.ImportRow(newRow);
                stary = source.Rows[source.Rows.Count - 1];
            }

            if (uzel == null)
            {
                // A new node is placed under its parent if that parent is already in the tree;
                // otherwise it becomes a root and, unlike in RequeryFromDataSet, nothing is
                // reported.
                uzel = vytvorUzel(stary);
                CYVETOTreeNode rodic = string.IsNullOrEmpty(uzel.ParentId) ? null : FindNode(uzel.ParentId) as CYVETOTreeNode;
                if (rodic != null)
                    rodic.Items.Add(uzel);
                else
                    Items.Add(uzel);
            }
            else
            {
                // An existing node gets its text, row and image refreshed but stays where it is in
                // the tree.
                uzel.Text = stary[idText].ToString();
                uzel.NodeDataRow = stary;
                nastavObrazek(uzel, uzel.IsSelected);
            }
        }

        /// <summary>
        /// Uzel s danym ID kdekoli ve stromu; null, kdyz tam neni.
        /// </summary>
        public ITreeViewNode FindNode(string id)
        {
            // Walks the whole tree depth-first on every call and returns the first match.
            foreach (CYVETOTreeNode uzel in vsechnyUzly(Items))
                if (uzel.ID == id)
                    return uzel;
            return null;
        }

        public void SelectRow(string id)
        {
            CYVETOTreeNode uzel = FindNode(id) as CYVETOTreeNode;
            // An unknown ID keeps the current selection and raises no event.
            if (uzel == null)
                return;
            UnselectAllSelectedNodes();
            vyberUzel(uzel);
            OnSelectionChanges();
        }

        /// <summary>
        /// Vybere uzly s danymi ID; addSelected ponecha i dosud vybrane.
        /// </summary>
        public void CYVETOSelectMultipleRows(List<string> ids, bool addSelected)
        {
            // IDs that are not found are skipped; RowChange is still raised exactly once, even if
            // nothing was found.
            if (!addSelected)
                UnselectAllSelectedNodes();
            foreach (string id in ids)
            {
                CYVETOTreeNode uzel = FindNode(id) as CYVETOTreeNode;
                if (uzel != null)
                    vyberUzel(uzel);
            }
            OnSelectionChanges();
        }

        public void ExpandNode(string nodeID)
        {
            CYVETOTreeNode uzel = FindNode(nodeID) as CYVETOTreeNode;
            if (uzel != null)
            {
                // Ancestors are expanded first so that the node itself becomes visible.
                rozbalRodice(uzel);
                uzel.CYVETOExpand();
            }
        }

        public void UnselectAllSelectedNodes()
        {
            // Iterates over a copy, so changes to vybraneUzly during the loop cannot break the
            // enumeration.
            foreach (CYVETOTreeNode uzel in vybraneUzly.ToList())
            {
                uzel.IsSelected = false;
                nastavObrazek(uzel, false);
            }
            vybraneUzly.Clear();
        }

        /// <summary>
        /// Pri jednoduchem vyberu zrusi vyber predchoziho uzlu.
        /// </summary>
        public void UnselectLastNode(CYVETOTreeNode current)
        {
            // Only the previous node is deselected; LastSelectedNode keeps pointing at it until
            // another node is selected.
            if (LastSelectedNode != null && LastSelectedNode != current)
            {
                LastSelectedNode.IsSelected = false;
                ProcessMultipleSelectNodeCollection(LastSelectedNode);
            }
        }

        /// <summary>
        /// Zaradi uzel do vybranych nebo ho z nich vyradi podle jeho IsSelected.
        /// </summary>
        public void ProcessMultipleSelectNodeCollection(CYVETOTreeNode node)
        {
            if (node.IsSelected)
            {
                // The Contains check keeps the list free of duplicates when a node is reported as
                // selected more than once.
                if (!vybraneUzly.Contains(node))
                    vybraneUzly.Add(node);
            }
            else
                vybraneUzly.Remove(node);
            nastavObrazek(node, node.IsSelected);
        }

        public void OnSelectionChanges()
        {
            // Both values are null when the last node is no longer selected.
            if (RowChange != null)
                RowChange(CurrentNodeID, CurrentDataRow);
        }

        #region ITreeView

        public ITreeViewNode[] CYVETONodes
        {
            // Returns only the root nodes, not their descendants.
            get { return Items.OfType<ITreeViewNode>().ToArray(); }
        }

        public void CYVETOExpandBranch()
        {
            if (CYVETOSelectedNode != null)
                CYVETOSelectedNode.CYVETOExpandBranch();
        }

        public void CYVETOExpandTree()
        {
            if (CYVETOSelectedNode != null)
                CYVETOSelectedNode.CYVETOExpandTree();
        }

        public void CYVETOExpandAll()
        {
            // Applies only to root nodes; how deep each call reaches depends on CYVETOTreeNode.
            foreach (CYVETOTreeNode uzel in Items.OfType<CYVETOTreeNode>())
                uzel.CYVETOExpandAll();
        }

        public void CYVETOCollapseTree()
        {
            if (CYVETOSelectedNode != null)
                CYVETOSelectedNode.CYVETOCollapseTree();
        }

        public void CYVETOCollapseAll()
        {
            foreach (CYVETOTreeNode uzel in Items.OfType<CYVETOTreeNode>())
                uzel.CYVETOCollapse();
        }

        #endregion

        private CYVETOTreeNode vytvorUzel(DataRow dr)
        {
            // The ID, parent and text columns must exist in the row, or the indexer throws; a
            // DBNull value becomes an empty string through ToString.
            CYVETOTreeNode tn = new CYVETOTreeNode(this, dr[idIdentifier].ToString(), dr[idParentIdentifier].ToString(), null, dr[idText].ToString());
            tn.NodeDataRow = dr;
            nastavObrazek(tn, false);
            return tn;
        }

        /// <summary>
        /// Obrazek uzlu podle sloupce ImageIndexField (vybrany uzel SelectedImageIndexField), jinak vychozi "0".
        /// </summary>
        private void nastavObrazek(CYVETOTreeNode tn, bool vybrany)
        {
            // Example: for a selected node with SelectedImageIndexField "ObrSel" and the value "2"
            // in that column, image "2" is used; if "2" is missing, "0" is used; if neither
            // exists, the image stays as it was.
            string sloupec = vybrany && !string.IsNullOrEmpty(SelectedImageIndexField) ? SelectedImageIndexField : ImageIndexField;
            string klic = "0";
            if (!string.IsNullOrEmpty(sloupec) && tn.NodeDataRow != null && tn.NodeDataRow.Table.Columns.Contains(sloupec))
                klic = tn.NodeDataRow[sloupec].ToString();
            ImageSource obrazek;
            if (ImageList.TryGetValue(klic, out obrazek) || ImageList.TryGetValue("0", out obrazek))
                tn.ImageSource = obrazek;
        }

        private void vyberUzel(CYVETOTreeNode uzel)
        {
            // Ancestors are expanded before BringIntoView so that the node can be scrolled into
            // view.
            rozbalRodice(uzel);
            uzel.IsSelected = true;
            ProcessMultipleSelectNodeCollection(uzel);
            LastSelectedNode = uzel;
            uzel.BringIntoView();
        }

        private void rozbalRodice(CYVETOTreeNode uzel)
        {
            // Climbs through Parent until it reaches an element that is not a node, which is the
            // tree itself at the root.
            for (CYVETOTreeNode rodic = uzel.Parent as CYVETOTreeNode; rodic != null; rodic = rodic.Parent as CYVETOTreeNode)
                rodic.IsExpanded = true;
        }

        private void odeberZeStromu(CYVETOTreeNode uzel)
        {
            // A root node has no parent node, so it is removed from the tree's own Items.
            CYVETOTreeNode rodic = uzel.Parent as CYVETOTreeNode;
            if (rodic != null)
                rodic.Items.Remove(uzel);
            else
                Items.Remove(uzel);
        }

        private void chybiRodic(string parentId)
        {
            // Called once for each orphaned row, so several missing parents mean several message
            // boxes.
            if (!IgnorujChybejiciNody)
                CYVETOMessageBox.Show("Nebyl nalezen kořen s ID:" + parentId);
        }

        /// <summary>
        /// Lazy recursive depth-first enumeration, so FindNode stops at the first match without
        /// visiting the rest.
        /// </summary>
        private static IEnumerable<CYVETOTreeNode> vsechnyUzly(ItemCollection items)
        {
            foreach (CYVETOTreeNode uzel in items.OfType<CYVETOTreeNode>())
            {
                yield return uzel;
                foreach (CYVETOTreeNode potomek in vsechnyUzly(uzel.Items))
                    yield return potomek;
            }
        }
    }
}
