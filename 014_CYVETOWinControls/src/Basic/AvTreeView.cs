/*
 * A WinForms tree built from a flat DataTable, in which each row names its own ID, its parent's ID
 * and its text through configurable column names. The table comes from SetDataTable or from a
 * stored procedure in NactiTree. RequeryFromDataSet then turns the rows into AvTreeNode objects,
 * each carrying its ID and source DataRow, and links them by parent ID. Selecting a node raises
 * RowChange with the row's ID and the DataRow. RefreshRow patches the source table and a single
 * node instead of rebuilding the whole tree. Column names must be set before any build or refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces;
using CYVETO.WinControls.Utils;
using CYVETO.Prizpusobeni;

namespace CYVETO.WinControls.Basic
{
    [DefaultEvent("RowChange")]
    public class AvTreeView : TreeView, IOdstranSiObjekty, ITreeView
    {
        private static System.Drawing.Color puvodniNeOznacenaBackColor;
        /// <summary>
        /// Receives the ID read from the IDIdentifier column (null when that column name is not
        /// set) and the selected node's DataRow (null when nothing is selected).
        /// </summary>
        public delegate void EventHandlerUID(string UID, DataRow dr);

        string procedure;
        string idIdentifier;
        string idText;
        string idParentIdentifier;

        DataRow currentDataRow;
        EventHandlerUID rowChange;

        DataTable source;

        string imageIndexField = null;
        string selectedImageIndexField = null;

        string picture;
        string selectedPicture;

        bool pannRequery = true;
        bool ignorujChybejiciNody = false;

        Dictionary<string, bool> sorting = new Dictionary<string, bool>();

        bool odstranSiObjektyVolano = false;

        string currentNodeID = "";

        public AvTreeView()
        {
            // Every selection change goes through rowChanged, which updates CurrentDataRow and
            // CurrentNodeID and raises RowChange.
            this.AfterSelect += new TreeViewEventHandler(rowChanged);
            HideSelection = false;
            Height = 350;

            // Owner-drawn text and the custom focus colours apply to every application except the
            // four identifiers listed here.
            if (CYVETOAplication.Instance.ApplicationIdentifier != CYVETOAplication.ApplicationIdentifierEnum.NautilusWorkFlowStudio &&
                CYVETOAplication.Instance.ApplicationIdentifier != CYVETOAplication.ApplicationIdentifierEnum.Nautilus &&
                CYVETOAplication.Instance.ApplicationIdentifier != CYVETOAplication.ApplicationIdentifierEnum.NautilusSkalaWebApp &&
                CYVETOAplication.Instance.ApplicationIdentifier != CYVETOAplication.ApplicationIdentifierEnum.NautilusSkalaApp)
            {
                DrawMode = TreeViewDrawMode.OwnerDrawText;
                this.DrawNode += new DrawTreeNodeEventHandler(treeView1_DrawNode);
            }
        }



        public Dictionary<string, bool> Sorting
        {
            get
            {
                return sorting;
            }
            set
            {
                sorting = value;
            }
        }

        /// <summary>
        /// A node that is focused but not selected is painted with the highlight colour; every
        /// other node gets black text and the original (unset) background back.
        /// </summary>
        private void treeView1_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // Barvy se nastavuji jen pri zmene: pod Mono nastaveni barvy uzlu prekresli strom znovu, i kdyz se
            // barva nemeni, a strom by se prekresloval porad dokola.
            if ((e.State & TreeNodeStates.Selected) == 0 && (e.State & TreeNodeStates.Focused) != 0)
            {
                if (e.Node.BackColor != System.Drawing.SystemColors.Highlight)
                    e.Node.BackColor = System.Drawing.SystemColors.Highlight;
                if (e.Node.ForeColor != System.Drawing.Color.White)
                    e.Node.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                if (e.Node.ForeColor != System.Drawing.Color.Black)
                    e.Node.ForeColor = System.Drawing.Color.Black;
                if (puvodniNeOznacenaBackColor != e.Node.BackColor)
                {
                    e.Node.BackColor = puvodniNeOznacenaBackColor;
                }
            }
            // DrawDefault hands the actual drawing back to the system, which uses the colours set
            // above.
            e.DrawDefault = true;
        }


        public void OdstranSiObjekty()
        {
            odstranSiObjektyVolano = true;
            // Every handler in the invocation list is removed one by one. After this, source is
            // null, so the tree cannot be rebuilt until a table is supplied again.
            if (rowChange != null)
            {
                foreach (EventHandlerUID metoda in rowChange.GetInvocationList())
                    RowChange -= metoda;
            }

            currentDataRow = null;
            source = null;
        }

        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }


        #region ExpandNode
        /// <summary>
        /// Roztáhne node, pokud najde ID
        /// </summary>
        /// <param name="nodeID"></param>
        public void ExpandNode(string nodeID)
        {
            AvTreeNode tn = (AvTreeNode)FindNode(nodeID);

            if (tn != null)
                tn.Expand();
        }
        #endregion

        #region FindNode
        public ITreeViewNode FindNode(string uid)
        {
            return FindNode(uid, this.Nodes);
        }

        /// <summary>
        /// Najde node, v kolekci nodů
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public AvTreeNode FindNode(string uid, TreeNodeCollection nodes)
        {
            AvTreeNode node = null;

            // Depth first, and a node's descendants are searched before the node itself. The
            // comparison ignores case, so "ab" finds "AB". Every node in the collection must be an
            // AvTreeNode, or the cast throws. The result is null when no ID matches.
            foreach (AvTreeNode n in nodes)
            {
                node = FindNode(uid, n.Nodes);
                if (node != null)
                    break;

                if (n.ID.ToUpper() == uid.ToUpper())
                {
                    node = n;
                    break;
                }

            }

            return node;
        }
        #endregion

        public string Procedure
        {
            get { return procedure; }
            set { procedure = value; }
        }

        public string IDIdentifier
        {
            get { return idIdentifier; }
            set { idIdentifier = value; }
        }

        public string IDText
        {
            get { return idText; }
            set { idText = value; }
        }

        public string IDParentIdentifier
        {
            get { return idParentIdentifier; }
            set { idParentIdentifier = value; }
        }

        public DataRow CurrentDataRow
        {
            get { return currentDataRow; }
        }

        public string CurrentNodeID
        {
            get { return currentNodeID; }
            set
            {
                // A null or unknown ID is ignored, and the current value and selection stay as
                // they were.
                AvTreeNode tn = value == null ? null : FindNode(value) as AvTreeNode;
                if (tn != null)
                {
                    currentNodeID = value;
                    // Selecting the node fires AfterSelect, so rowChanged runs and overwrites
                    // currentNodeID with the node's own ID, which can differ in case from the
                    // value passed in.
                    SelectedNode = tn;
                }
            }
        }

        private void rowChanged(object sender, TreeViewEventArgs e)
        {
            AvTreeNode n = (AvTreeNode)SelectedNode;

            string UID = null;
            // The state is cleared first so that a null selection leaves both the row and the ID
            // null when RowChange fires.
            currentDataRow = null;
            currentNodeID = null;

            if (n != null)
            {
                currentNodeID = n.ID;

                DataRow dr = n.NodeDataRow;

                if (IDIdentifier != null)
                    UID = dr[IDIdentifier].ToString();

                currentDataRow = dr;
            }

            if (rowChange != null)
                rowChange(UID, currentDataRow);

        }

        public event EventHandlerUID RowChange
        {
            // The same lock-free pattern as a field-like event: swap with CompareExchange and
            // retry until the field was not changed by another thread in between.
            add
            {
                EventHandlerUID handler;
                EventHandlerUID preSeth;

                handler = rowChange;
                do
                {
                    preSeth = handler;
                    EventHandlerUID newHandler = (EventHandlerUID)Delegate.Combine(preSeth, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandlerUID>(ref rowChange, newHandler, preSeth);
                }
                while (handler != preSeth);
            }
            remove
            {
                EventHandlerUID handler;
                EventHandlerUID preSeth;

                EventHandlerUID newHandler;
                handler = rowChange;
                do
                {
                    preSeth = handler;
                    newHandler = (EventHandlerUID)Delegate.Remove(preSeth, value);
                    handler = System.Threading.Interlocked.CompareExchange<EventHandlerUID>(ref rowChange, newHandler, preSeth);
                }
                while (handler != preSeth);
            }
        }

        /// <summary>
        /// Only stores the table and the column names; the tree is not built until
        /// RequeryFromDataSet is called.
        /// </summary>
        public void SetDataTable(DataTable SourceTable, string idColumn, string parentIDColumn, string textColumn)
        {
            IDIdentifier = idColumn;
            IDParentIdentifier = parentIDColumn;
            IDText = textColumn;

            source = SourceTable;
        }

        public void NactiTree(DBGuid _sId)
        {
            // Does nothing while no procedure name is set. Otherwise the loaded table replaces
            // source and the whole tree is rebuilt.
            if (!string.IsNullOrEmpty(procedure))
            {
                source =
                    CYVETODataCommunication.GetDataTableFromDataStoreVS2010(procedure, _sId);
                RequeryFromDataSet();
            }
        }

        public DataTable GetDataTable()
        {
            return source;
        }

        public string ImageIndexField
        {
            get { return imageIndexField; }
            set { imageIndexField = value; }
        }
        public string SelectedImageIndexField
        {
            get { return selectedImageIndexField; }
            set { selectedImageIndexField = value; }
        }

        public string Picture
        {
            get { return picture; }
            set
            {
                picture = value;

                string path = null;

                if (picture != null)
                {
                    // Under the Web interface the path is used unchanged. Otherwise a path
                    // containing ":\" is treated as absolute and anything else is prefixed with
                    // the application path; for example, "img\a.ico" becomes GetAppPath() +
                    // "img\a.ico".
                    if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.CYVETORozhrani == CYVETO.Prizpusobeni.CYVETOAplication.CYVETOTypRozhrani.Web)
                    {
                        path = picture;
                    }
                    else
                    {
                        path = picture.IndexOf(":\\") > -1 ? picture : CYVETO.CYVETOFramework.Enviroment.GetAppPath() + picture;
                    }
                }

                // A fresh ImageList replaces any existing one, even when the picture is null, so
                // the picture, if set, is always at index 0.
                ImageList = new ImageList();
                if (picture != null)
                    ImageList.Images.Add(IcoManager.NavalBitmapuZIkony(path, 32));
            }
        }

        public string SelectedPicture
        {
            get { return selectedPicture; }
            set
            {
                selectedPicture = value;
                // Appends to the current ImageList, so Picture has to be set first or ImageList
                // will be null. The path here always gets the application prefix.
                if (selectedPicture != null)
                    ImageList.Images.Add(IcoManager.NavalBitmapuZIkony(CYVETOFramework.Enviroment.GetAppPath() + selectedPicture, 32));
            }
        }
        /// <summary>
        /// Metoda slouží k přidání obrázku do Image listu. Pokud image list neexistuje, vytvoří se.
        /// </summary>
        /// <param name="imageFileName">přidá obrázek specifikovaný v parametru</param>
        public void AddImage(string imageFileName)
        {
            if (this.ImageList == null)
                this.ImageList = new ImageList();

            // The file name is passed on as given, and the image is appended at the end of the
            // list.
            this.ImageList.Images.Add(IcoManager.NavalBitmapuZIkony(imageFileName, 32));
        }
        /// <summary>
        /// Metoda maže image na příslušném indexu
        /// </summary>
        /// <param name="imageIndex">Index imge, kterou chceme odstranit</param>
        public void RemoveImageAt(int imageIndex)
        {
            if (this.ImageList != null)
                if (imageIndex < this.ImageList.Images.Count)
                    this.ImageList.Images.RemoveAt(imageIndex);
        }
        /// <summary>
        /// Metoda maže image list
        /// </summary>
        public void ClearImages()
        {
            if (this.ImageList != null)
                this.ImageList.Images.Clear();
        }

        /// <summary>
        /// Načítá data do stromu
        /// </summary>
        public void RequeryFromDataSet()
        {
            // Before the first real build of each instance, two temporary nodes are added,
            // expanded and cleared again. Later calls skip this step.
            if (pannRequery)
            {
                Nodes.Add("1");
                Nodes[0].Nodes.Add("2");
                ExpandAll();

                Nodes.Clear();
                pannRequery = false;
            }

            Nodes.Clear();

            Hashtable hashTN = new Hashtable();

            DBInt imageIndex = null, selectedImageIndex = null;

            // The first pass creates a node for every row and keys it by ID. Hashtable.Add throws
            // on a duplicate ID. A second pass is needed because a parent row may come after its
            // child in the table.
            foreach (DataRow dr in source.Rows)
            {
                AvTreeNode tn = new AvTreeNode(dr[IDIdentifier].ToString());
                tn.Text = dr[IDText].ToString();

                if (ImageList != null)
                {
                    // The image index comes from the row's column when one is named, else from the
                    // control's ImageIndex. An index past the list falls back to the control's
                    // value; with 3 images, a row value of 5 is greater than 2, so ImageIndex is
                    // used.
                    imageIndex = imageIndexField == null ? this.ImageIndex.ToString() : dr[imageIndexField].ToString();
                    selectedImageIndex = selectedImageIndexField == null ? this.SelectedImageIndex.ToString() : dr[selectedImageIndexField].ToString();

                    if (imageIndex > ImageList.Images.Count - 1)
                        imageIndex = ImageIndex;

                    if (selectedImageIndex > ImageList.Images.Count - 1)
                        selectedImageIndex = SelectedImageIndex;

                    tn.ImageIndex = imageIndex.ToInt32();
                    tn.SelectedImageIndex = selectedImageIndex.ToInt32();
                }

                tn.NodeDataRow = dr;

                hashTN.Add(tn.ID, tn);
            }


            foreach (DataRow dr in source.Rows)
            {
                string parentIDString = dr[IDParentIdentifier].ToString();

                // Lookups in this hashtable are case-sensitive, unlike FindNode.
                AvTreeNode tn = (AvTreeNode)hashTN[dr[IDIdentifier].ToString()];

                // An empty parent ID, which is also what a DBNull cell converts to, makes the row
                // a root node.
                if (parentIDString == null || parentIDString.Length == 0)
                {
                    Nodes.Add(tn);
                }
                else
                {
                    AvTreeNode parentNode = (AvTreeNode)hashTN[dr[IDParentIdentifier].ToString()];
                    if (parentNode == null)
                    {
                        // The exception is thrown and caught only so it can be reported. Either
                        // way, the node without a parent is left out of the tree.
                        try
                        {
                            throw new Exception("Nebyl nalezen kořen s ID:" + dr[IDParentIdentifier].ToString());
                        }
                        catch (Exception ex)
                        {
                            if (!IgnorujChybejiciNody)
                            {
                                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
                            }
                        }
                    }
                    else
                    {
                        parentNode.Nodes.Add(tn);
                    }
                }
            }
        }

        /// <summary>
        /// Ignoruje chybějící nody
        /// </summary>
        public bool IgnorujChybejiciNody
        {
            get
            {
                return ignorujChybejiciNody;
            }
            set
            {
                ignorujChybejiciNody = value;
            }
        }
        #region Refresh rows

        private void refreshRow(string uid, DataRow newRow)
        {
            bool newRowFlag = true;
            DataTable sourceDt = GetDataTable();

            for (int i = 0; i < sourceDt.Rows.Count; i++)
            {
                // Rows are matched on a column literally named "id", not on IDIdentifier.
                if (sourceDt.Rows[i]["id"].ToString() == uid)
                {
                    newRowFlag = false;

                    // A null new row deletes the matching source row.
                    if (newRow == null)
                    {
                        sourceDt.Rows.Remove(sourceDt.Rows[i]);
                        break;
                    }

                    // stary radek
                    for (int j = 0; j < sourceDt.Columns.Count; j++)
                        sourceDt.Rows[i][j] = newRow[j];

                    break;
                }
            }

            // novy radek
            if (newRowFlag)
                sourceDt.ImportRow(newRow);
        }

        public void RefreshRow(string uid, DataTable newTable)
        {
            // An empty ID only shows a message, and only when JsemNaProseku returns true.
            if (uid == null || uid == "")
            {
                if (Enviroment.JsemNaProseku())
                    AvMessageBox.Show("Do metody AvTreeView.RefreshRow nelze poslat null.");
            }
            else if (newTable != null && newTable.Rows.Count > 0)
                RefreshRow(uid, newTable.Rows[0]);
            else
            {
                DataRow _newRow = null;
                RefreshRow(uid, _newRow);
            }
        }
        /// <summary>
        /// Aktualizuje řádek ve stromě, popřípadě načítá strom znovu.
        /// </summary>
        /// <param name="uid">primární klíč řádku</param>
        /// <param name="newRow">zdrojový řádek</param>
        public void RefreshRow(string uid, DataRow newRow)
        {
            if (uid != null && uid != "")
            {
                DataRow foundRow = null;
                DBInt imageIndex = null, selectedImageIndex = null;
                // The source table is updated first, and then the tree is brought in line with it.
                refreshRow(uid, newRow);

                for (int i = 0; i < source.Rows.Count; i++)
                {
                    if (source.Rows[i][IDIdentifier].ToString() == uid)
                    {
                        foundRow = source.Rows[i];
                        AvTreeNode tn = FindNode(uid) as AvTreeNode;
                        // An existing node only gets its text refreshed; its images and
                        // NodeDataRow stay as they were.
                        if (tn != null)
                        {
                            tn.Text = foundRow[IDText].ToString();
                        }
                        else
                        {
                            string parentIDString = foundRow[IDParentIdentifier].ToString();

                            tn = new AvTreeNode(foundRow[IDIdentifier].ToString());
                            tn.Text = foundRow[IDText].ToString();

                            if (ImageList != null)
                            {
                                imageIndex = imageIndexField == null ? this.ImageIndex.ToString() : foundRow[imageIndexField].ToString();
                                selectedImageIndex = selectedImageIndexField == null ? this.SelectedImageIndex.ToString() : foundRow[selectedImageIndexField].ToString();

                                if (imageIndex > ImageList.Images.Count - 1)
                                    imageIndex = ImageIndex;

                                if (selectedImageIndex > ImageList.Images.Count - 1)
                                    selectedImageIndex = SelectedImageIndex;

                                tn.ImageIndex = imageIndex.ToInt32();
                                tn.SelectedImageIndex = selectedImageIndex.ToInt32();
                            }

                            tn.NodeDataRow = foundRow;

                            if (parentIDString == null || parentIDString.Length == 0)
                            {
                                Nodes.Add(tn);
                            }
                            else
                            {
                                // When the parent ID is not in the tree, FindNode returns null,
                                // and the resulting NullReferenceException puts the new node at
                                // the root.
                                try
                                {
                                    ((AvTreeNode)FindNode(parentIDString)).Nodes.Add(tn);
                                }
                                catch (NullReferenceException)
                                {
                                    Nodes.Add(tn);
                                }
                            }
                            if (tn != null)
                            {
                                // Selecting the new node fires AfterSelect, so RowChange is raised
                                // for it.
                                this.SelectedNode = tn;
                            }
                        }
                    }
                }
                // No matching row after the update means the entry was deleted, so its node is
                // removed if present.
                if (foundRow == null)
                {
                    if (FindNode(uid) != null)
                    {
                        (FindNode(uid) as AvTreeNode).Remove();
                    }
                }
                // RowChange is raised again when the refreshed node is the current one or was
                // deleted, so listeners see the new row or the new selection.
                if (uid == CurrentNodeID || foundRow == null)
                    rowChanged(null, null);

            }
            else
            {
                if (Enviroment.JsemNaProseku())
                    AvMessageBox.Show("Do metody AvTreeView.RefreshRow nelze poslat null.");
            }
        }

        #endregion refresh rows

        #region ITreeView interface

        public ITreeViewNode CYVETOSelectedNode
        {
            get
            {
                return SelectedNode as ITreeViewNode;
            }
        }

        public void CYVETOExpandBranch()
        {
            // Expects a selected AvTreeNode; with no selection, the call on node throws.
            AvTreeNode node = SelectedNode as AvTreeNode;
            node.CYVETOExpandBranch();
        }

        public void CYVETOExpandTree()
        {
            AvTreeNode node = SelectedNode as AvTreeNode;
            node.CYVETOExpandTree();
        }

        public void CYVETOExpandAll()
        {
            ExpandAll();
        }

        public void CYVETOCollapseTree()
        {
            AvTreeNode node = SelectedNode as AvTreeNode;
            node.CYVETOCollapseTree();
        }

        public void CYVETOCollapseAll()
        {
            CollapseAll();
        }

        public ITreeViewNode[] CYVETONodes
        {
            get
            {
                // Only top-level nodes are copied. Each must implement ITreeViewNode, or CopyTo
                // throws.
                ITreeViewNode[] nodes = new ITreeViewNode[Nodes.Count];
                Nodes.CopyTo(nodes, 0);
                return nodes;
            }
        }

        #endregion
    }


    public class AvTreeNode : TreeNode, ITreeViewNode
    {
        DataRow nodeDataRow;

        string id;

        public AvTreeNode(string uid)
        {
            ID = uid;
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public DataRow NodeDataRow
        {
            get { return nodeDataRow; }
            set { nodeDataRow = value; }
        }

        #region ITreeViewNode Members

        public void CYVETOExpand()
        {
            Expand();
        }

        /// <summary>
        /// Expands this node and, recursively, all of its descendants.
        /// </summary>
        public void CYVETOExpandBranch()
        {
            // 1. level
            CYVETOExpand();

            // 2. level
            AvTreeNode item;
            foreach (ITreeViewNode node in CYVETONodes)
            {
                item = (AvTreeNode)node;
                item.CYVETOExpandBranch();
            }
        }

        public void CYVETOExpandTree()
        {
            // Climbs to the root of this node's tree and expands that root with all its
            // descendants.
            AvTreeNode Node = this;
            while (Node.Parent != null)
            {
                Node = Node.Parent as AvTreeNode;
            }

            Node.CYVETOExpandBranch();
        }

        public void CYVETOCollapse()
        {
            Collapse();
        }

        public void CYVETOCollapseTree()
        {
            // Climbs to the root and collapses only the root node itself.
            AvTreeNode Node = this;
            while (Node.Parent != null)
            {
                Node = Node.Parent as AvTreeNode;
            }

            Node.CYVETOCollapse();
        }

        public ITreeViewNode[] CYVETONodes
        {
            get
            {
                ITreeViewNode[] nodes = new ITreeViewNode[Nodes.Count];
                Nodes.CopyTo(nodes, 0);
                return nodes;
            }
        }

        string ITreeViewNode.Text
        {
            get { return Text; }
        }

        public string CYVETOFullPath()
        {
            return FullPath;
        }

        public void CYVETOSelect()
        {
            // The node has to be in a TreeView, since TreeView is null otherwise.
            TreeView.SelectedNode = this;
        }

        #endregion
    }
}
