/*
 * Hosts a CYVETOTreeView inside a Grid and feeds it from a data source. Requery and RefreshRow
 * load a whole DataTable or a single row through ObjektProLoad and pass it to the tree. The tree's
 * RowChange event is routed into OnSynchronize, which stores the row and forwards it to
 * ObjektProSynchronizaci and SynchronizeEvent. Each load runs inside try/finally, bracketed by
 * invokeProbihaNacitaniDat(true/false) and a CekaciOkno NahodOkno/ShodOkno pair, so the loading
 * flag and its events are reset even when loading throws. Most other members pass straight through
 * to the inner tree, and VzdyRozbaleno and ExpandAfterFirstRequery decide whether nodes are
 * expanded after a load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Basic;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;

namespace CYVETO.XAMLControls.Custom
{
    [MDAName("CYVETOCustom:CYVETOTreeViewProAgendu")]
    public class CYVETOTreeViewProAgendu : CYVETOUserControl, ITreeViewSeVsemaVlastnostma, ISeznamSCudly, ISeznamProMenu, IDataGridProAgendu, CYVETO.Prizpusobeni.ITreeViewProAgendu
    {
        #region fields

        /// <summary>
        /// Protected so subclasses can add rows and elements around innerTree; the constructor
        /// makes innerTree its only child.
        /// </summary>
        protected Grid zakladniGrid;
        protected CYVETOTreeView innerTree;

        /// <summary>
        /// The last UID and row seen by OnSynchronize, kept so that FirstSynchronize can replay
        /// them.
        /// </summary>
        private String lastUID;
        private DataRow lastDataRow;

        private Dictionary<String, System.ComponentModel.SortDescription> razeni;
        #endregion

        #region public accesors

        public Dictionary<String, System.ComponentModel.SortDescription> Razeni
        {
            get { return razeni; }
            set { razeni = value; }
        }

        #endregion

        #region constructors

        public CYVETOTreeViewProAgendu()
            : base()
        {
            lastUID = null;
            lastDataRow = null;

            this.razeni = new Dictionary<String, System.ComponentModel.SortDescription>();
            // Default key column name for SetDataTable. The parent and text column names stay null
            // until they are set.
            idIdentifier = "id";
            vzdyRozbaleno = false;
            nevyhazujCekaciOkno = false;
            probehloFirstSynchronize = false;
            expandAfterFirstRequery_done = false;

            innerTree = new CYVETOTreeView();

            zakladniGrid = new Grid();
            zakladniGrid.Children.Add(innerTree);


            this.AddChild(zakladniGrid);

            // Routes the tree's RowChange notifications into OnSynchronize, which both records
            // them and forwards them.
            this.innerTree.RowChange += new CYVETOTreeView.EventHandlerUID(OnSynchronize);
        } //function
        #endregion

        #region ITreeViewProAgendu Members
                
        /// <summary>
        /// Sorting is held by the inner tree; this property only passes it through.
        /// </summary>
        public Dictionary<string, bool> Sorting
        {
            get
            {
                return innerTree.Sorting;
            }
            set
            {
                innerTree.Sorting = value;
            }
        }

        public ITreeView CYVETOTreeView
        {
            get { return this.innerTree; }
        }


        private AvISynchronize objektProSynchronizaci;

        public AvISynchronize ObjektProSynchronizaci
        {
            get
            {
                return objektProSynchronizaci;
            }
            set
            {
                objektProSynchronizaci = value;
            }
        }


        /// <summary>
        /// Supplies data for full loads through LoadTable() and for single-row loads through
        /// LoadTable(uid).
        /// </summary>
        private IDataSource objektProLoad;

        public IDataSource ObjektProLoad
        {
            get
            {
                return objektProLoad;
            }
            set
            {
                objektProLoad = value;
            }
        }



        private String idIdentifier;

        public String IDIdentifier
        {
            get
            {
                return idIdentifier;
            }
            set
            {
                idIdentifier = value;
            }
        }


        private String idText;

        public String IDText
        {
            get { return idText; }
            set { idText = value; }
        } //property


        private String idParentIdentifier;

        public String IDParentIdentifier
        {
            get
            {
                return idParentIdentifier;
            }
            set
            {
                idParentIdentifier = value;
            }
        }


        [DefaultValue(false)]
        public bool ExpandAfterFirstRequery
        {
            get;
            set;
        }

        private bool vzdyRozbaleno;

        public bool VzdyRozbaleno
        {
            get
            {
                return vzdyRozbaleno;
            }
            set
            {
                vzdyRozbaleno = value;
            }
        }


        /// <summary>
        /// Records the pair first, then notifies ObjektProSynchronizaci, then SynchronizeEvent
        /// handlers; either is skipped when it is not set. Passing null for both, as RefreshRow
        /// does when the tree becomes empty, forwards a null row to listeners.
        /// </summary>
        public void OnSynchronize(string UID, DataRow dr)
        {

            this.lastUID = UID;
            this.lastDataRow = dr;


            if (ObjektProSynchronizaci != null)
            {
                ObjektProSynchronizaci.Synchronize(UID, dr);
            }

            if (SynchronizeEvent != null)
                SynchronizeEvent(UID, dr);
        } //function




        public DataRow CurrentDataRow
        {
            get { return innerTree.CurrentDataRow; }
        }

        public int CurrentRowNumber
        {
            get 
            {
                // Not a real row index: it is 0 whenever a current row exists and -1 otherwise.
                int cislo = -1;
                if (this.CurrentDataRow != null)
                {
                    cislo = 0; //aby vypada jak v DataGrid
                }
                return cislo;
            }
            set
            {
                throw new NotImplementedException();
            }
        }


        public DataTable GetDataTable()
        {
            return this.innerTree.GetDataTable();
        }

            /// <summary>
            /// Builds a new table with the schema of the first selected node's table and imports
            /// every selected node's row into it. With no selection it returns an empty table
            /// without columns. Each selected node is cast to CYVETOTreeNode.
            /// </summary>
            public System.Data.DataTable GetSelectedRows()
            {
                DataTable dt = new DataTable();
                if (innerTree.CYVETOSelectedNodes.Count > 0)
                {
                    dt = ((CYVETOTreeNode)innerTree.CYVETOSelectedNodes.First()).NodeDataRow.Table.Clone();
                    foreach (CYVETO.Prizpusobeni.ITreeViewNode node in innerTree.CYVETOSelectedNodes)
                    {
                        dt.ImportRow(((CYVETOTreeNode)node).NodeDataRow);
                    }
                }
                return dt;
            }
        

        public void SelectRow(string id)
        {
            innerTree.SelectRow(id);
        }

        /// <summary>
        /// addSelected is passed on unchanged to the inner tree.
        /// </summary>
        public void CYVETOSelectMultipleRows(List<string> ids, bool addSelected = false)
        {
            innerTree.CYVETOSelectMultipleRows(ids, addSelected);
        }

        public void ExpandNode(string nodeID)
        {
            innerTree.ExpandNode(nodeID);
        }


        public bool IsMultiSelect
        {
            get { return innerTree.CYVETOIsMultiSelect; }
            set { innerTree.CYVETOIsMultiSelect = value; }
        }

        private Boolean nevyhazujCekaciOkno;

        public bool NevyhazujCekaciOkno
        {
            get
            {
                return nevyhazujCekaciOkno;
            }
            set
            {
                nevyhazujCekaciOkno = value;
            }
        } //property




        public void RefreshDataset()
        {
            RefreshDataset(false);
        } //function

        /// <summary>
        /// Null when nothing is selected or when the selected node is not a CYVETOTreeNode.
        /// </summary>
        public CYVETOTreeNode CYVETOSelectedNode
        {
            get
            {
                return innerTree.CYVETOSelectedNode as CYVETOTreeNode;
            }
        }

        /// <summary>
        /// Obnovuje data v agendě.
        /// </summary>
        public void RefreshDataset(Boolean vzdyBezVlakna)
        {
            // Starts as null, so the finally block passes null to ShodOkno if nahodCekaciOkno
            // never returned.
            string cekaciOknoGuid = null;
            try
            {
                invokeProbihaNacitaniDat(true);
                cekaciOknoGuid = nahodCekaciOkno();

                requery();
                // Unlike Requery, this also runs the tree's OnSelectionChanges after loading.
                this.innerTree.OnSelectionChanges();

            }
            finally
            {
                invokeProbihaNacitaniDat(false);
                CYVETOAplication.CekaciOkno.ShodOkno(cekaciOknoGuid);
            }
        } //function


        /// <summary>
        /// Builds the loading text and returns the value from NahodOkno, which callers later pass
        /// to ShodOkno. For developer users the SQL object name is appended, and that requires
        /// objektProLoad to be set.
        /// </summary>
        private String nahodCekaciOkno()
        {
            string str = "Probíhá načítání dat agendy...";
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Developer)
                str = str + " (" + objektProLoad.SQLObjectName.ToString() + ")";
            return CYVETOAplication.CekaciOkno.NahodOkno(str);
        }

        private void invokeProbihaNacitaniDat(bool probiha)
        {
            // The field is set before the events fire, so handlers that read ProbihaNacitaniDat
            // already see the new state. ProbihaNacitaniDatEvent fires before
            // AfterProbihaNacitaniDatEvent; both receive this control's UID and a null third
            // argument.
            probihaNacitaniDat = probiha;
            if (ProbihaNacitaniDatEvent != null)
                ProbihaNacitaniDatEvent(this.UID, probiha, null);

            if (AfterProbihaNacitaniDatEvent != null)
                AfterProbihaNacitaniDatEvent(this.UID, probiha, null);
        }

        public void FilterData()
        {
            throw new NotImplementedException();
        }

        public void FilterData(bool vzdyBezVlakna)
        {
            throw new NotImplementedException();
        }

        public bool ShowFiltrMenu
        {
            get
            {
                throw new NotImplementedException();
            }
        }



        /// <summary>
        /// Performs the first synchronization with the last selected row. Subsequent calls do nothing.
        /// </summary>
        public void FirstSynchronize()
        {
            // The replay is skipped while the stored row is Detached, and the flag stays false in
            // that case, so a later call can try again. A null row is still replayed.
            if (probehloFirstSynchronize == false)
                if (lastDataRow == null || lastDataRow.RowState != DataRowState.Detached)
                {
                    this.nevyvolavejSynchroEventy = false;
                    this.OnSynchronize(lastUID, lastDataRow);
                    probehloFirstSynchronize = true;
                }
        }


        private Boolean probehloFirstSynchronize;


        private Boolean nevyvolavejSynchroEventy;

        public bool NevyvolavejSynchroEventy
        {
            get
            {
                return nevyvolavejSynchroEventy;
            }
            set
            {
                nevyvolavejSynchroEventy = value;
            }
        }



        private bool probihaNacitaniDat;

        public bool ProbihaNacitaniDat
        {
            get { return probihaNacitaniDat; }
        }

        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent;

        /// <summary>
        /// Requery jednoho řádka s datami v datovém zdroji objektu. Metoda je obdobou metody Refresh u formu datové vazby na více řádků.
        /// </summary>
        /// <param name="uid">Id řádku pro obnovení.</param>
        public void RefreshRow(String uid, bool vzdyBezVlakna = false)
        {
            // Null or empty ids never reach the data source. The message box appears only when
            // JsemNaProseku returns true; otherwise the call just returns.
            if (string.IsNullOrEmpty(uid))
            {
                if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku())
                    CYVETO.WinControls.Basic.AvMessageBox.Show("Do metody CYVETOTreeViewProAgendu.RefreshRow nelze poslat null.");

                return;
            }
            
            // Loading is signalled before the try block; the row is fetched inside it, after the
            // wait window is shown, so the finally clears the flag even if LoadTable throws.
            invokeProbihaNacitaniDat(true);

            DataTable dt = null;

            string a = null;
            try
            {
                //vytvoření okna s textem načítání
                if (nevyhazujCekaciOkno == false)
                {
                    // Reached only when NevyhazujCekaciOkno is false; otherwise a stays null and
                    // ShodOkno receives null.
                    string str = "Právě se načítají data.";
                    if (AvTrace.UserType == AvTrace.UserTypeEnum.Developer)
                        str = str + " (" + objektProLoad.SQLObjectName.ToString() + ")";
                    a = CYVETOAplication.CekaciOkno.NahodOkno(str);
                }

                // Without ObjektProLoad, dt stays null and the row is refreshed with null below.
                if (this.objektProLoad != null)
                    dt = this.objektProLoad.LoadTable(uid);

                //nastavení nového datarowu
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];

                    // When the source returns several rows, the row whose column named "id" equals
                    // uid as a string is taken: rows with id 5 and 7 for uid "7" yield the second
                    // row. With no match, dr becomes null. This lookup uses the literal "id"
                    // column, not IDIdentifier.
                    if (dt.Rows.Count > 1)
                    {
                        dr = dt.Select().FirstOrDefault(r => r["id"].ToString() == uid);
                    }

                    this.innerTree.RefreshRow(uid, dr);
                    // A successful single-row refresh follows the same expansion rules as a full
                    // requery.
                    this.expandAfterFirstRequery();

                }
                else
                {
                    // An empty or missing result is still passed to the tree, as a null row for
                    // this uid.
                    DataRow drnull = null;
                    this.innerTree.RefreshRow(uid, drnull);
                }

                // When the tree's table has no rows left, listeners receive a null UID and row.
                if (this.innerTree.GetDataTable().Rows.Count == 0)
                    this.OnSynchronize(null, null);
            }
            finally
            {
                //zrušení okna s textem načítání
                invokeProbihaNacitaniDat(false);
                CYVETOAplication.CekaciOkno.ShodOkno(a);
            }
        }    //function



        /// <summary>
        /// Same bracketing as RefreshDataset, but OnSelectionChanges is not called.
        /// </summary>
        public void Requery()
        {
            string waitingWindow = null;
            try
            {
                invokeProbihaNacitaniDat(true);
                waitingWindow = nahodCekaciOkno();

                requery();

            }
            finally
            {
                invokeProbihaNacitaniDat(false);
                CYVETOAplication.CekaciOkno.ShodOkno(waitingWindow);
            }
        }//function



        /// <summary>
        /// Dereferences objektProLoad without a check, so ObjektProLoad must be set before any full
        /// load. The tree receives the current IDIdentifier, IDParentIdentifier and IDText values
        /// as column names.
        /// </summary>
        private void requery()
        {
            DataTable dt;

            dt = this.objektProLoad.LoadTable();

            innerTree.SetDataTable(dt, idIdentifier, idParentIdentifier, idText);

            innerTree.RequeryFromDataSet();


            expandAfterFirstRequery();
        }

        /// <summary>
        /// Set once the one-time expansion has run, even when the tree had no items to expand.
        /// </summary>
        private bool expandAfterFirstRequery_done;

        private void expandAfterFirstRequery()
        {
            // VzdyRozbaleno expands after every load; ExpandAfterFirstRequery alone expands only
            // on the first. For example, with ExpandAfterFirstRequery true and VzdyRozbaleno
            // false, the tree expands after the first requery and never again, including after
            // RefreshRow.
            if (this.vzdyRozbaleno || (this.ExpandAfterFirstRequery && !this.expandAfterFirstRequery_done))
            {
                this.expandAfterFirstRequery_done = true;
                if ((innerTree != null) && (innerTree.Items != null) && (innerTree.Items.Count > 0))
                    innerTree.CYVETOExpandAll();
            }

        }



        /// <summary>
        /// Runs Requery synchronously on the calling thread.
        /// </summary>
        public void RequeryVeVlakne()
        {
            Requery();
        }

        public event SynchronizeDelegate SynchronizeEvent;


        private String uid;

        public String UID
        {
            get
            {
                return uid;
            }
            set
            {
                this.uid = value;
            }
        }

        public bool IgnorujChybejiciNody
        {
            get
            {
                return innerTree.IgnorujChybejiciNody;
            }
            set
            {
                innerTree.IgnorujChybejiciNody = value;
            }
        }


        public string Picture
        {
            get
            {
                return innerTree.Picture;
            }
            set
            {
                this.innerTree.Picture = value;
            }
        }

        public string ImageIndexField
        {
            get
            {
                return innerTree.ImageIndexField;
            }
            set
            {
                this.innerTree.ImageIndexField = value;
            }
        }

        public string SelectedImageIndexField
        {
            get
            {
                return innerTree.SelectedImageIndexField;
            }
            set
            {
                this.innerTree.SelectedImageIndexField = value;
            }
        }

        [Obsolete]
        public void AddImage(string imageFileName)
        {
            // The key is the current image count: with three images already loaded, the new one
            // gets the key "3".
            this.innerTree.AddImage(innerTree.ImageList.Count.ToString(), imageFileName);
        }


        public void AddImage(string key, string imageFileName)
        {
            this.innerTree.AddImage(key,imageFileName);
        }


        public ItemCollection GetTreeRoots()
        {
            return innerTree.Items;
        }

        public void ChangeNodeIcon(CYVETOTreeNode node, string iconKey)
        {
            innerTree.ChangeNodeIcon(node, iconKey);
        }


        /// <summary>
        /// Always true, since this control raises ProbihaNacitaniDatEvent around each load.
        /// </summary>
        public bool PodporujeProbihaNacitaniDatEvent
        {
            get { return true; }
        }

        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent;

        #endregion //ITreeViewProAgendu Members
    } //class
} //namespace
