/*
 * Shows rows from a data source as a tree inside a WinForms user control, keeps detail views in
 * step with the selected node, and builds a right-click menu from an agenda menu definition.
 * Requery loads synchronously. RequeryVeVlakne first empties the tree with a filter that matches
 * no rows, then loads on a worker thread into tableProVlakno and posts refreshniVInvoke back to
 * the UI thread, where requery picks that table up. The per-worker guid in guidForThread, the
 * handle flags and zlikvidujThreadRequery decide whether a finished worker's result is shown,
 * deferred or dropped. Every start and end of a load goes through nastavProbihaNacitaniDat, which
 * counts wait-cursor requests and raises ProbihaNacitaniDatEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.Agendy
{
    public partial class AvTreeViewSCudly : System.Windows.Forms.UserControl, IOdstranSiObjekty, ICount, ITreeViewSeVsemaVlastnostma, ISeznamSCudly, ISeznamProMenu
                                             , IDataGridProAgendu, ITreeViewProAgendu, CYVETO.Sys.XamlPrizpusobeni.IOldContextMenuForXaml
    {
        /// <summary>
        /// Designer container; Dispose disposes it only when disposing is true.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Receives Synchronize(UID, row) from OnSynchronize before the SynchronizeEvent
        /// subscribers are called.
        /// </summary>
        private AvISynchronize objektProSynchronizaci;
        public AvTreeView TreeView;
        /// <summary>
        /// While true, treeView_BeforeSelect cancels every change of selection in the inner tree.
        /// </summary>
        private bool bLock = false;
        /// <summary>
        /// Source of the rows: GetTable loads the whole tree, LoadTable loads one row, and
        /// RequeryVeVlakne swaps its Where filter for a moment.
        /// </summary>
        private CYVETO.CYVETOFramework.IDataSource objektProLoad;
        private Dictionary<string, bool> sorting = new Dictionary<string, bool>();
        /// <summary>
        /// idText, idIdentifier and idParentIdentifier name the columns that requery passes to
        /// TreeView.SetDataTable for the node text, the node key and the parent key.
        /// </summary>
        private String idText;
        private String idIdentifier = "id";
        private String idParentIdentifier;
        /// <summary>
        /// Whether the control has a window handle; it decides whether the worker may call
        /// BeginInvoke or must leave the refresh to HandleCreated.
        /// </summary>
        private bool hasHandle = false;
        private ProbihaNacitaniDatDelegate probihaNacitaniDatHandler;
        /// <summary>
        /// While true, nastavProbihaNacitaniDat ignores every call, so a state set by
        /// NastavRucneProbihaNacitaniDat is not overwritten by automatic loads.
        /// </summary>
        private bool zapnutoRucne = false;
        /// <summary>
        /// Number of pending wait-cursor requests: nahodHodiny adds one and shodHodiny removes one.
        /// </summary>
        private int pocetHodin = 0;
        private Thread threadRequery = null;
        private bool probihaNacitaniDat = false;
        private bool nevyhazujCekaciOkno = false;
        /// <summary>
        /// Set by the worker when it finished while no handle existed; AvSeznamSCudly_HandleCreated
        /// then posts the refresh.
        /// </summary>
        private bool zavolejBeginInvoke = false;
        /// <summary>
        /// True from the start of RequeryVeVlakne until zlikvidujThreadRequery; only then may
        /// requery use tableProVlakno instead of loading itself.
        /// </summary>
        private bool veVlakne = false;
        /// <summary>
        /// Table filled by the worker thread. requery uses it once and clears it.
        /// </summary>
        private System.Data.DataTable tableProVlakno = null;
        /// <summary>
        /// Guid of the newest worker. A worker whose guid no longer matches drops its result
        /// silently, and OdstranSiObjekty sets it to null to reach that state.
        /// </summary>
        private string guidForThread = null;
        /// <summary>
        /// Once set, OnSynchronize does nothing.
        /// </summary>
        private bool odstranSiObjektyVolano = false;
        private AvFramesSeznamDetail mainFrame;
        /// <summary>
        /// Records that the one-time expansion wanted by ExpandAfterFirstRequery has been done.
        /// </summary>
        private bool expandAfterFirstRequery_done = false;
        /// <summary>
        /// Sent as the first argument of ProbihaNacitaniDatEvent.
        /// </summary>
        private string uid;

        private SynchronizeDelegate synchronizeHandler;
        private ProbihaNacitaniDatDelegate afterProbihaNacitaniDatHandler;
        /// <summary>
        /// lastUID and lastDataRow keep the arguments of the last OnSynchronize call, even a
        /// suppressed one, so FirstSynchronize can replay it.
        /// </summary>
        private string lastUID = null;
        private System.Data.DataRow lastDataRow = null;
        private bool probehloFirstSynchronize = false;
        /// <summary>
        /// While true, OnSynchronize only records its arguments and calls neither the
        /// synchronization object nor SynchronizeEvent.
        /// </summary>
        private bool nevyvolavejSynchroEventy = false;
        /// <summary>
        /// Menu item run by a double click on the tree.
        /// </summary>
        private CYVETO.CYVETOFramework.AvSeznamMenu.Item itemForDoubleClick = null;

        /// <summary>
        /// When true, expandAfterFirstRequery expands the first root node after every load, not
        /// just the first one.
        /// </summary>
        private bool vzdyRozbaleno = false;
        /// <summary>
        /// Creates the inner tree through InitializeComponent and tracks the handle state that the
        /// background load depends on.
        /// </summary>
        public AvTreeViewSCudly()
            : base()
        {
            InitializeComponent();
            // Reading Handle creates the handle if it does not exist yet. The HandleCreated
            // handler covers any later recreation of the handle.
            if (this.Handle != System.IntPtr.Zero)
                hasHandle = true;
            this.HandleCreated += new EventHandler(AvSeznamSCudly_HandleCreated);
            this.HandleDestroyed += new EventHandler(AvTreeViewSCudly_HandleDestroyed);
        }


    #region Menu

        public CYVETO.CYVETOFramework.AvSeznamMenu MenuAgendy { get { return menuAgendy; } set { menuAgendy = value; } }
        private CYVETO.CYVETOFramework.AvSeznamMenu menuAgendy;

        /// <summary>
        /// The argument must be an AvSeznamMenu; any other type throws InvalidCastException on the
        /// cast. Items are handled in their array order, which matters because
        /// doplnPolozkuContextMenu can only nest an item under a parent that was added before it.
        /// The finished menu replaces ContextMenuStrip.
        /// </summary>
        public void ZapojStareMENUZXaml(object _menu)
        {
            MenuAgendy = (CYVETO.CYVETOFramework.AvSeznamMenu)_menu;
            EventHandler menuClick = new EventHandler(MenuClick);
            GridContextMenu contextMenu = new GridContextMenu(MenuAgendy.Agenda);
            contextMenu.Popup += new System.EventHandler(MenuAgendy.OnPopup);
            for (int i = 0; i < MenuAgendy.Items.Length; i++)
            {
                // A "-" label marks a separator item. Every other item becomes an AvMenuItem whose
                // click goes to MenuClick.
                if (MenuAgendy.Items[i].Label == "-")
                {
                    doplnPolozkuContextMenu(MenuAgendy.Items[i], contextMenu, new CYVETO.WinControls.Basic.AvToolStripSeparator());
                }
                else
                {
                    AvMenuItem myItem = new AvMenuItem(MenuAgendy.Items[i], menuClick);
                    doplnPolozkuContextMenu(MenuAgendy.Items[i], contextMenu, myItem);
                }
                // Groups are compared by enum order, so every item at or after RecordMenuFirst,
                // and every separator, is followed by an extra separator. That separator is added
                // only once the top-level collection holds something.
                if (MenuAgendy.Items[i].Group >= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.RecordMenuFirst
                    || MenuAgendy.Items[i].Label == "-")
                {
                    AvToolStripSeparator separator = new AvToolStripSeparator();
                    if (contextMenu.MenuItems.Count > 0)
                    {
                        contextMenu.MenuItems.Add(separator);
                    }
                }
            }
            this.ContextMenuStrip = contextMenu;
        }

        // zmeneno, aby sel ToolStripSeparatoru pouzit i jako ToolStripItem, s RM nebylo mozne nastavit kolekci
        private void doplnPolozkuContextMenu(CYVETO.CYVETOFramework.AvSeznamMenu.Item menu, AvContextMenu myMenu, System.Windows.Forms.ToolStripItem myItem)
        {
            if (menu.NadrizeneMenu == null)
            {
                myMenu.MenuItems.Add(myItem);
            }
            else
            {
                AvMenuItem podrizenaPolozka = null;
                foreach (object vyskyt in myMenu.MenuItems)
                    if (vyskyt is AvMenuItem)
                    {
                        if (((AvMenuItem)vyskyt).UID == menu.NadrizeneMenu.ID)
                        {
                            podrizenaPolozka = (AvMenuItem)vyskyt;
                            break;
                        }
                    }
                if (podrizenaPolozka == null)
                {
                    myMenu.MenuItems.Add(myItem);
                }
                else
                {
                    podrizenaPolozka.MenuItems.Add(myItem);
                }
            }
        }

        /// <summary>
        /// Sends the click to the menu as a whole and then to the item found by the same UID.
        /// Errors are reported with the session ID and login instead of being thrown out of the
        /// event handler.
        /// </summary>
        private void MenuClick(object sender, EventArgs e)
        {
            try
            {
                if (sender is AvMenuItem)
                {
                    AvMenuItem myItem = (AvMenuItem)sender;
                    MenuAgendy.Click(myItem.UID);
                    MenuAgendy.UIDToItem(myItem.UID).ItemClick(myItem.UID);
                }

            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex, CYVETO.CYVETOFramework.Session.Current.ID, CYVETO.CYVETOFramework.Session.Current.LoginName);
            }
        }
        #endregion

        public Dictionary<string, bool> Sorting
        {
            get
            {
                return this.sorting;
            }
            set
            {
                this.sorting = value;
            }
        }
        /// <summary>
        /// Uvolni z pameti vsechny komponenty.
        /// </summary>
        /// <param name="disposing">true pokud explicitne uvolnujete pamet</param>
        protected override void Dispose(bool disposing)
        {
            // Runs for both values of disposing. A running load is aborted and its data-store
            // process is killed before the components go.
            zlikvidujThreadRequery(true);
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        public CYVETO.Prizpusobeni.ITreeView CYVETOTreeView
        {
            get
            {
                return TreeView;
            }
        }

        public AvISynchronize ObjektProSynchronizaci
        {
            get
            {
                return this.objektProSynchronizaci;
            }
            set
            {
                this.objektProSynchronizaci = value;
            }
        }
        /// <summary>
        /// The properties and image methods from here to ExpandNode forward to the inner tree and
        /// store nothing in this control.
        /// </summary>
        public bool IgnorujChybejiciNody
        {
            get
            {
                return TreeView.IgnorujChybejiciNody;
            }
            set
            {
                TreeView.IgnorujChybejiciNody = value;
            }
        }
        public CYVETO.CYVETOFramework.IDataSource ObjektProLoad
        {
            get
            {
                return this.objektProLoad;
            }
            set
            {
                this.objektProLoad = value;
            }
        }
        public string IDIdentifier
        {
            get
            {
                return this.idIdentifier;
            }
            set
            {
                this.idIdentifier = value;
            }
        }

        public string IDText
        {
            get
            {
                return this.idText;
            }
            set
            {
                this.idText = value;
            }
        }
        public string IDParentIdentifier
        {
            get
            {
                return this.idParentIdentifier;
            }

            set
            {
                this.idParentIdentifier = value;
            }
        }

        public bool BLock
        {
            get
            {
                return this.bLock;
            }
            set
            {
                this.bLock = value;
            }
        }

        public string Picture
        {
            get
            {
                return TreeView.Picture;
            }
            set
            {
                TreeView.Picture = value;
            }
        }
        public string SelectedPicture
        {
            get
            {
                return TreeView.SelectedPicture;
            }
            set
            {
                TreeView.SelectedPicture = value;
            }
        }
        public string ImageIndexField
        {
            get
            {
                return TreeView.ImageIndexField;
            }
            set
            {
                TreeView.ImageIndexField = value;
            }
        }
        public string SelectedImageIndexField
        {
            get
            {
                return TreeView.SelectedImageIndexField;

            }
            set
            {
                TreeView.SelectedImageIndexField = value;
            }
        }

        public void AddImage(string imageFileName)
        {
            TreeView.AddImage(imageFileName);
        }
        public void AddImage(string key, string imageFileName)
        {
            TreeView.AddImage(imageFileName);
        }
        public void RemoveImageAt(int imageIndex)
        {
            TreeView.RemoveImageAt(imageIndex);
        }
        public void ClearImages()
        {
            TreeView.ClearImages();
        }
        public void ExpandNode(string nodeID)
        {
            TreeView.ExpandNode(nodeID);
        }

        /// <summary>
        /// Clears the manual flag first so that this call is not ignored, then sets the flag to
        /// probiha. After a call with true, automatic loads leave the state alone until a call with
        /// false releases it.
        /// </summary>
        public void NastavRucneProbihaNacitaniDat(bool probiha, string text)
        {
            zapnutoRucne = false;
            nastavProbihaNacitaniDat(probiha, text);
            zapnutoRucne = probiha;
        }

        /// <summary>
        /// Adds and removes subscribers without a lock. The current delegate list is read, a new
        /// list is built, and the swap happens only if nobody changed the field meanwhile;
        /// otherwise the loop retries with the newer list. The same pattern is used for
        /// SynchronizeEvent and AfterProbihaNacitaniDatEvent.
        /// </summary>
        public event ProbihaNacitaniDatDelegate ProbihaNacitaniDatEvent
        {
            add
            {
                ProbihaNacitaniDatDelegate handler = this.probihaNacitaniDatHandler;
                ProbihaNacitaniDatDelegate newEvent;
                do
                {
                    newEvent = handler;
                    ProbihaNacitaniDatDelegate add = (ProbihaNacitaniDatDelegate)Delegate.Combine(newEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.probihaNacitaniDatHandler, add, newEvent);
                }
                while (handler != newEvent);

            }
            remove
            {
                ProbihaNacitaniDatDelegate handler = this.probihaNacitaniDatHandler;
                ProbihaNacitaniDatDelegate newEvent;
                do
                {
                    newEvent = handler;
                    ProbihaNacitaniDatDelegate remove = (ProbihaNacitaniDatDelegate)Delegate.Remove(newEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.probihaNacitaniDatHandler, remove, newEvent);
                }
                while (handler != newEvent);

            }
        }

        /// <summary>
        /// Calls with true and false must come in pairs because each one moves pocetHodin. For
        /// example, RefreshDataset sets true (count 1, wait cursor), Requery sets true (2) and
        /// false (1, cursor kept because loading is now false), and RefreshDataset sets false (0,
        /// default cursor). Errors from subscribers are reported, not thrown.
        /// </summary>
        private void nastavProbihaNacitaniDat(bool probiha, string text)
        {
            try
            {
                if (!zapnutoRucne)
                {
                    probihaNacitaniDat = probiha;
                    if (probiha) nahodHodiny();
                    else shodHodiny();
                    if (probihaNacitaniDatHandler != null) probihaNacitaniDatHandler(this.uid, probiha, text);
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }

        }

        // Runs nastavProbihaNacitaniDat on the UI thread when called from the worker thread. A
        // handle destroyed meanwhile makes BeginInvoke throw; the control is then going away.
        private void nastavProbihaNacitaniDatVInvoke(bool probiha, string text)
        {
            try
            {
                if (hasHandle && InvokeRequired) this.BeginInvoke(new BoolStringDelegate(nastavProbihaNacitaniDat), probiha, text);
                else nastavProbihaNacitaniDat(probiha, text);
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        private void nahodHodiny()
        {
            pocetHodin++;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        }

        /// <summary>
        /// The cursor goes back to default only when no request is left. With requests still
        /// pending, it shows AppStarting while a load is running.
        /// </summary>
        private void shodHodiny()
        {
            pocetHodin--;
            if (pocetHodin < 1) this.Cursor = System.Windows.Forms.Cursors.Default;
            else
            {
                if (probihaNacitaniDat) this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            }
        }

        public bool ProbihaNacitaniDat
        {
            get
            {
                return probihaNacitaniDat;
            }
        }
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
        }
        /// <summary>
        /// Uses the synchronous Requery when threaded loading is turned off or the user type is
        /// odMatky or proServicu. Otherwise the wait window is closed in finally as soon as the
        /// worker has started, while the loading state stays true until refreshniVInvoke ends it.
        /// objektProLoad must not be null here, because its Where is read without a check.
        /// </summary>
        public void RequeryVeVlakne()
        {
            if (!CYVETO.Sys.AvTrace.PovolitRequeryVeVlakne || CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.odMatky || CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.proServicu)
            {
                Requery();
                return;
            }

            string guid = null;
            if (!nevyhazujCekaciOkno)
            {
                string text = "Právě se načítají data.";
                // Beta testers also see the SQL object name in the wait text.
                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.proBetaTestery && objektProLoad.SQLObjectName != null)
                    text += " (" + objektProLoad.SQLObjectName.ToString() + ")";
                guid = CekaciOkno.NahodOkno(text);
            }

            try
            {
                veVlakne = true;
                // This true is balanced by the false in the finally of refreshniVInvoke, or by the
                // catch below if the worker never starts.
                nastavProbihaNacitaniDat(true, null);
                string filter = objektProLoad.Where;
                // Before the background load starts, the list is requeried on the UI thread with a
                // filter that matches no rows, so the tree is emptied at once. The real filter is
                // put back before the worker thread reads it, also when the synchronous Requery
                // throws.
                objektProLoad.Where = " 1=2 ";
                Utils.Utils.AvApplicationDoEvents();
                try
                {
                    Requery();
                }
                finally
                {
                    objektProLoad.Where = filter;
                }
                Utils.Utils.AvApplicationDoEvents();
                // The worker runs nactiTabluVeVlakne and writes its result into tableProVlakno.
                threadRequery = new System.Threading.Thread(new System.Threading.ThreadStart(this.nactiTabluVeVlakne));
                threadRequery.Start();
            }
            catch (Exception)
            {
                nastavProbihaNacitaniDat(false, null);
                throw;
            }
            finally
            {
                CekaciOkno.ShodOkno(guid);
            }
        }

        /// <summary>
        /// Runs on the worker thread. Its guid goes into guidForThread at once, and after the load
        /// it is compared again. If a newer worker or OdstranSiObjekty has changed the field
        /// meanwhile, the InvisibleException is caught by the last catch and, because the guids
        /// differ, ignored.
        /// </summary>
        private void nactiTabluVeVlakne()
        {
            string guid = Guid.NewGuid().ToString().ToLower();
			this.guidForThread = guid;
            bool usePermanentConnection = false;
            try
            {
                Utils.Utils.AvApplicationDoEvents();
                // The permanent connection is turned off for the load on this thread and put back
                // afterwards.
                usePermanentConnection = objektProLoad.PermanentConnection;
                objektProLoad.PermanentConnection = false;
                tableProVlakno = AvSeznamSCudly.GetTable(objektProLoad, null);
                objektProLoad.PermanentConnection = usePermanentConnection;

                if (guidForThread != guid) throw new CYVETO.CYVETOFramework.Exceptions.InvisibleException();
                // With a handle, the refresh is posted to the UI thread; without one, it is left
                // to the next HandleCreated through zavolejBeginInvoke.
                if (hasHandle) this.BeginInvoke(new EventHandler(refreshniVInvoke));
                else zavolejBeginInvoke = true;
            }
            catch (System.InvalidOperationException)
            {
                if (guidForThread == guid) nastavProbihaNacitaniDatVInvoke(false, null);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Sys.SharedFramework.ResetAbort();
                if (guidForThread == guid) nastavProbihaNacitaniDatVInvoke(false, null);
            }
            catch (Exception ex)
            {
                if (guidForThread == guid)
                {
                    nastavProbihaNacitaniDatVInvoke(false, null);
                    CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                }
            }
        }

        private void AvTreeViewSCudly_HandleDestroyed(object sender, EventArgs e)
        {
            hasHandle = false;
        }

        private void AvSeznamSCudly_HandleCreated(object sender, EventArgs e)
        {
            hasHandle = true;
            // This posts a refresh that a worker thread finished while the control had no handle,
            // once, so a later recreation of the handle does not post it again.
            if (zavolejBeginInvoke)
            {
                zavolejBeginInvoke = false;
                this.BeginInvoke(new EventHandler(refreshniVInvoke));
            }
        }

        /// <summary>
        /// Runs on the UI thread. RefreshDataset reaches requery while veVlakne is still true, so
        /// the worker's table is shown instead of a new load. The finally ends the state opened by
        /// RequeryVeVlakne: its count goes 1, then 2 and 3 inside, back to 2 and 1, and 0 here.
        /// </summary>
        private void refreshniVInvoke(Object sender, EventArgs e)
        {
            try
            {
                RefreshDataset();
            }
            catch (System.InvalidOperationException)
            {
                nastavProbihaNacitaniDat(false, null);
            }
            catch (System.Threading.ThreadAbortException)
            {
                Sys.SharedFramework.ResetAbort();
                nastavProbihaNacitaniDat(false, null);
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
            }
            finally
            {
                nastavProbihaNacitaniDat(false, null);
                // The worker posted this call as its last step, so it may still be alive. In that
                // case the thread reference is kept and only the shared fields are cleared.
                zlikvidujThreadRequery(false);
            }
        }

        /// <summary>
        /// Always clears veVlakne and tableProVlakno. With abort, it asks the data store to kill
        /// the select procedure named after the SQL object; for an object named X that is
        /// dsp_X_select, tagged as "[login] employee name" with the session ID. Then the thread is
        /// aborted. Without abort, only a thread that is no longer alive is dropped. Errors are
        /// reported to developers only.
        /// </summary>
        private void zlikvidujThreadRequery(bool abort)
        {
            try
            {
                veVlakne = false;
                tableProVlakno = null;
                if (threadRequery != null)
                {
                    if (abort || !threadRequery.IsAlive)
                    {
                        if (abort)
                        {
                            try
                            {
                                if (this.objektProLoad != null
                                    && this.objektProLoad.SQLObjectName != null
                                    && this.objektProLoad.SQLObjectName != "")
                                {
                                    string login = "";
                                    if (!CYVETO.CYVETOFramework.Session.Current.LoginName.IsNull)
                                        login += "[" + CYVETO.CYVETOFramework.Session.Current.LoginName.ToString() + "] ";
                                    if (!CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.IsNull)
                                        login += CYVETO.CYVETOFramework.Session.Current.JmenoZamestnance.ToString();
                                    CYVETO.CYVETOFramework.CYVETODataCommunication.KillProcessInDataStore
                                        ("dsp_" + this.objektProLoad.SQLObjectName + "_select",
                                        login,
                                        CYVETO.CYVETOFramework.Session.Current.ID,
                                        false,
                                        false);
                                }
                            }
                            catch (Exception ex)
                            {
                                CYVETO.CYVETOFramework.CYVETOErrors.UserErrors(ex);
                            }

                        }

                        Utils.Utils.AvApplicationDoEvents();
                        threadRequery.Abort();
                        threadRequery = null;
                    }
                }
            }
            catch (Exception ex)
            {
                CYVETO.CYVETOFramework.CYVETOErrors.UserErrorsDeveloperOnly(ex);
            }
        }

        /// <summary>
        /// guidForThread is cleared first, so a worker still running drops its result instead of
        /// posting a refresh. The flag then stops OnSynchronize, and the menu, tree, worker and
        /// tree handlers are released. Removing handlers with new delegate instances works because
        /// delegates compare equal by target and method.
        /// </summary>
        public void OdstranSiObjekty()
        {
            guidForThread = null;
            tableProVlakno = null;

            this.odstranSiObjektyVolano = true;
            mainFrame = null;
            if (this.MenuAgendy != null) this.MenuAgendy.Agenda = null;
            this.menuAgendy = null;

            TreeView.OdstranSiObjekty();
            zlikvidujThreadRequery(true);

            TreeView.RowChange -= new AvTreeView.EventHandlerUID(OnSynchronize);
            TreeView.BeforeSelect -= new TreeViewCancelEventHandler(treeView_BeforeSelect);
            TreeView.DoubleClick -= new EventHandler(TreeView_DoubleClick);
        }

        public bool OdstranSiObjektyVolano
        {
            get
            {
                return this.odstranSiObjektyVolano;
            }
        }
        /// <summary>
        /// Loads synchronously on the calling thread. AfterProbihaNacitaniDatEvent is raised only
        /// when the load succeeds; on failure the state is reset and the exception passes on to the
        /// caller.
        /// </summary>
        public void Requery()  //Je taky v AvSeznamSCudly
        {
            string guid = null;
            if (!nevyhazujCekaciOkno)
            {
                string text = "Právě se načítají data.";
                if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.proBetaTestery && objektProLoad.SQLObjectName != null)
                    text += " (" + objektProLoad.SQLObjectName.ToString() + ")";
                guid = CekaciOkno.NahodOkno(text);
            }
            try
            {
                nastavProbihaNacitaniDat(true, null);
                requery();
                expandAfterFirstRequery();
                nastavProbihaNacitaniDat(false, null);

                if (afterProbihaNacitaniDatHandler != null) afterProbihaNacitaniDatHandler("id", false, null);
            }
            catch (Exception)
            {
                nastavProbihaNacitaniDat(false, null);
                throw;
            }
            finally
            {
                CekaciOkno.ShodOkno(guid);
            }
        }

        /// <summary>
        /// Takes the worker's table only during a threaded load, and otherwise loads through
        /// GetTable. The table field is cleared either way, so a worker result is used once. The
        /// table is bound with the three column-name properties, and the nodes are then built from
        /// it.
        /// </summary>
        private void requery()  //Je taky v AvSeznamSCudly
        {
            try
            {
                CYVETO.Sys.AvTrace.WriteToTrace("Begin Requery()", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
                System.Data.DataTable dt;
                if (veVlakne && tableProVlakno != null) dt = tableProVlakno;
                else dt = AvSeznamSCudly.GetTable(this.objektProLoad, null);
                tableProVlakno = null;

                TreeView.SetDataTable(dt, IDIdentifier, IDParentIdentifier, IDText);
                TreeView.RequeryFromDataSet();
                // An empty tree sends a null UID and row, so listeners clear their detail.
                // Otherwise the first root node is selected.
                if (TreeView.Nodes.Count == 0) OnSynchronize(null, null);
                else
                {
                    TreeView.SelectedNode = TreeView.Nodes[0];
                }

                // rozbaleni prvku stromu po requery jeste pred expandAfterFirstRequery
                if (TreeView.Nodes.Count > 0 && TreeView.Nodes[0] != null)
                {
                    TreeView.Nodes[0].Expand(); // udela zobrazeni potomku
                    TreeView.Nodes[0].Collapse(); // udela zobrazeni prvniho potomek zavrene (je taky open false)
                }

                CYVETO.Sys.AvTrace.WriteToTrace("End Requery()", this, CYVETO.CYVETOFramework.Session.Current.ID.ToString());
            }
            catch (Exception)
            {
                nastavProbihaNacitaniDat(false, null);
                throw;
            }
        }

        public void FilterData()
        {
            FilterData(false);
        }

        public void RefreshDataset()
        {
            RefreshDataset(false);
        }

        /// <summary>
        /// Keeps the selected node across the reload by reading CurrentNodeID before Requery and
        /// writing it back afterwards. vzdyBezVlakna does not change the path taken.
        /// </summary>
        public void RefreshDataset(bool vzdyBezVlakna)  //Je taky v AvSeznamSCudly
        {
            try
            {
                nastavProbihaNacitaniDat(true, null);
                string currentNodeID = TreeView.CurrentNodeID;
                Requery();
                TreeView.CurrentNodeID = currentNodeID;
                nastavProbihaNacitaniDat(false, null);
            }
            catch (Exception)
            {
                nastavProbihaNacitaniDat(false, null);
                throw;
            }
        }

        /// <summary>
        /// Znovu nahraje a zobrazi podrobne informace o radku s uid
        /// </summary>
        /// <param name="uid">Uid radku</param>
        public void RefreshRow(string uid, bool vzdyBezVlakna = false)
        {
            // An empty or null uid only shows a message, and only where JsemNaProseku returns
            // true; otherwise nothing happens.
            if (uid == null || uid == "")
            {
              if (CYVETO.CYVETOFramework.Enviroment.JsemNaProseku()) AvMessageBox.Show("Do metody AvTreeViewSCudly.RefreshRow nelze poslat null.");
            }
            else
            {
                string guid = null;
                if (!nevyhazujCekaciOkno)
                {
                    string text = "Právě se načítají data.";
                    if (CYVETO.Sys.AvTrace.UserType == CYVETO.Sys.AvTrace.UserTypeEnum.proBetaTestery && objektProLoad.SQLObjectName != null)
                        text += " (" + objektProLoad.SQLObjectName.ToString() + ")";
                    guid = CekaciOkno.NahodOkno(text);
                }
                try
                {
                    nastavProbihaNacitaniDat(true, null);
                    DataTable dt = null;
                    // Only the row with this uid is loaded, and the tree updates just that node.
                    // No rows at all are passed on as a null row.
                    if (this.objektProLoad != null) dt = this.objektProLoad.LoadTable(uid); 
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        // With more than one row returned, the row whose "id" column text equals
                        // uid exactly is used; the comparison is case-sensitive, and with no such
                        // row the row is null.
                        if (dt.Rows.Count > 1)
                        {
                            System.Data.DataRow[] rows = dt.Select();
                            row = rows.FirstOrDefault(r => r["id"].ToString() == uid); // Tohle by nemelo nikdy nastat, ale kdo vi - napr. pokud vratim samou tabulku se vsemi contacts, a pouzivam "1=2"
                        }
                        TreeView.RefreshRow(uid, row);
                        expandAfterFirstRequery();
                        // If the tree's table is empty after the update, listeners are told with a
                        // null UID and row.
                        if (TreeView.GetDataTable().Rows.Count == 0) OnSynchronize(null, null);

                    }
                    else TreeView.RefreshRow(uid, (DataRow)null);
                }
                catch (Exception)
                {
                    nastavProbihaNacitaniDat(false, null);
                    throw;
                }
                finally
                {
                    nastavProbihaNacitaniDat(false, null);
                    CekaciOkno.ShodOkno(guid);
                }
            }
        }
        /// <summary>
        /// VzdyRozbaleno expands on every call. ExpandAfterFirstRequery expands only once, and the
        /// flag is set even when the tree is empty, so an empty first load uses up that one
        /// expansion. Only the first root node and its subtree are expanded.
        /// </summary>
        private void expandAfterFirstRequery()  //Je taky v AvSeznamSCudly
        {
            if (this.vzdyRozbaleno || (this.ExpandAfterFirstRequery && !this.expandAfterFirstRequery_done))
            {
                this.expandAfterFirstRequery_done = true;
                if (TreeView != null && TreeView.Nodes != null && TreeView.Nodes.Count > 0) TreeView.Nodes[0].ExpandAll();
            }
        }

        internal AvFramesSeznamDetail MainFrame
        {
            get
            {
                return mainFrame;
            }
            set
            {
                mainFrame = value;
            }
        }
        /// <summary>
        /// Does nothing until this control has a UID and a main frame. It then passes its own UID
        /// together with the menu item's UID.
        /// </summary>
        public void SetEnableOnMenuItem(string UID, bool enable)
        {
            if (this.UID != null && mainFrame != null)
                mainFrame.SetEnableOnMenuItem(this.UID, UID, enable);
        }

        #region Custom part. Do not put below won't be regenerated.

        public string UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = value;
            }
        }
        #endregion
        #region Kod generovany designerem. Needituj ani nepresouvej jej.


        /// <summary>
        /// Inicializuje komponentu.
        /// </summary>
        private void InitializeComponent()
        {
            this.TreeView = new AvTreeView();
            this.SuspendLayout();
            // 
            // TreeView
            // 
            this.TreeView.Dock = DockStyle.Fill;
            this.TreeView.HideSelection = false;
            this.TreeView.Name = "TreeView";
            this.TreeView.Size = new System.Drawing.Size(360, 312);
            this.TreeView.TabIndex = 0;
            this.TreeView.RowChange += new AvTreeView.EventHandlerUID(OnSynchronize);
            this.TreeView.BeforeSelect += new TreeViewCancelEventHandler(treeView_BeforeSelect);
            this.TreeView.DoubleClick += new EventHandler(TreeView_DoubleClick);
            // 
            // AvTreeViewSCudly
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.TreeView});
            this.Name = "AvTreeViewSCudly";
            this.Size = new System.Drawing.Size(360, 312);
            this.ResumeLayout(false);

        }
        #endregion

        public DataRow CurrentDataRow
        {
            get
            {
                return TreeView.CurrentDataRow;
            }
        }

        /// <summary>
        /// Gets from "UID, dr" AND "from UID" and "from dr"!
        /// </summary>
        public event SynchronizeDelegate SynchronizeEvent
        {
            // Subscribers receive the UID and row of the selected node, or two nulls when the tree
            // is emptied.
            add
            {
                SynchronizeDelegate handler = this.synchronizeHandler;
                SynchronizeDelegate newEvent;
                do
                {
                    newEvent = handler;
                    SynchronizeDelegate add = (SynchronizeDelegate)Delegate.Combine(newEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.synchronizeHandler, add, newEvent);
                }
                while (handler != newEvent);

            }
            remove
            {
                SynchronizeDelegate handler = this.synchronizeHandler;
                SynchronizeDelegate newEvent;
                do
                {
                    newEvent = handler;
                    SynchronizeDelegate remove = (SynchronizeDelegate)Delegate.Remove(newEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.synchronizeHandler, remove, newEvent);
                }
                while (handler != newEvent);

            }
        }

        /// <summary>
        /// Replays the last recorded synchronization once, with events turned on again. If the
        /// recorded row has meanwhile been detached from its table, nothing happens and the replay
        /// stays pending for a later call.
        /// </summary>
        public void FirstSynchronize()
        {
            if (!this.probehloFirstSynchronize)
                if (this.lastDataRow == null || this.lastDataRow.RowState != System.Data.DataRowState.Detached)
                {
                    this.nevyvolavejSynchroEventy = false;
                    OnSynchronize(this.lastUID, this.lastDataRow);
                    this.probehloFirstSynchronize = true;
                }
        }

        /// <summary>
        /// Hidden from designer serialization, so a form never saves this setting; it changes only
        /// at run time.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(false)]
        public bool NevyvolavejSynchroEventy
        {
            get
            {
                return this.nevyvolavejSynchroEventy;
            }
            set
            {
                this.nevyvolavejSynchroEventy = value;
            }
        }
        /// <summary>
        /// Synchronize sam atributy s callbackem vola.
        /// </summary> 
        public void OnSynchronize(string UID, DataRow dr)
        {
            // After OdstranSiObjekty nothing happens. The synchronization object runs first, timed
            // in the optimization log, with BLock set, and then the SynchronizeEvent subscribers
            // run. If Synchronize throws, the exception reaches the caller and the event is not
            // raised.
            if (!this.odstranSiObjektyVolano)
            {
                lastUID = UID;
                lastDataRow = dr;
                if (!this.nevyvolavejSynchroEventy)
                {
                    Guid actionID;
                    if (this.ObjektProSynchronizaci != null)
                    {
                        // While detail views synchronize, BLock makes treeView_BeforeSelect cancel
                        // any change of selection. BLock is cleared even if Synchronize throws.
                        this.BLock = true;
                        try
                        {
                            actionID = CYVETO.Sys.CYVETOOptimalizationLog.BeginAction(this, "ObjektProSynchronizaci.Synchronize", "ObjektProSynchronizaci.Synchronize", CYVETO.Sys.CYVETOOptimalizationLog.ActionTypeEnum.Synchronize);
                            this.ObjektProSynchronizaci.Synchronize(UID, dr);
                            CYVETO.Sys.CYVETOOptimalizationLog.EndAction(actionID, -1, true);
                        }
                        finally
                        {
                            this.BLock = false;
                        }
                    }

                    if (this.synchronizeHandler != null)
                    {
                        actionID = CYVETO.Sys.CYVETOOptimalizationLog.BeginAction(this, "SynchronizeEvent", "SynchronizeEvent", CYVETO.Sys.CYVETOOptimalizationLog.ActionTypeEnum.Synchronize);
                        this.synchronizeHandler(UID, dr);
                        CYVETO.Sys.CYVETOOptimalizationLog.EndAction(actionID, -1, true);
                    }
                }
            }
        }

        /// <summary>
        /// BLock is set only during OnSynchronize, so a selection change that starts while the
        /// detail views are synchronizing is cancelled.
        /// </summary>
        private void treeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (this.BLock) e.Cancel = true;
        }

        public CYVETO.CYVETOFramework.AvSeznamMenu.Item ItemForDoubleClick { get { return itemForDoubleClick; } set { itemForDoubleClick = value; } }

        /// <summary>
        /// Runs the item through its parent menu, but only when an item is set and enabled.
        /// </summary>
        private void TreeView_DoubleClick(object sender, EventArgs e)
        {
            if (ItemForDoubleClick != null && ItemForDoubleClick.Enabled) ItemForDoubleClick.Parent.Click(ItemForDoubleClick.ID);
        }

        public System.Data.DataTable GetDataTable()
        {
            return TreeView.GetDataTable();
        }

        /// <summary>
        /// The selection is cleared first, so an empty or unknown id leaves nothing selected. IDs
        /// are compared trimmed and in lower case: " AB " matches a node whose ID is "ab ".
        /// </summary>
        public void SelectRow(string id)
        {
            try
            {
                TreeView.SelectedNode = null;

                if (!String.IsNullOrEmpty(id)) selectRowRec(TreeView.Nodes, id.Trim().ToLower());
            }
            catch (CYVETO.CYVETOFramework.Exceptions.InvisibleException)
            {
                //nic, nasla jsem radek
            }

        }
        /// <summary>
        /// Searches depth first, each node before its children. On the first match it throws
        /// InvisibleException so that every level of recursion stops at once; SelectRow catches
        /// that exception.
        /// </summary>
        private void selectRowRec(TreeNodeCollection tnc, string id)
        {
            foreach (AvTreeNode tn in tnc)
            {
                if (tn.ID.Trim().ToLower() == id)
                {
                    TreeView.SelectedNode = tn;
                    throw new CYVETO.CYVETOFramework.Exceptions.InvisibleException("selectRowRec");
                }
                if (tn.Nodes != null && tn.Nodes.Count > 0) selectRowRec(tn.Nodes, id);
            }
        }

        public System.Data.DataTable GetSelectedRows()
        {
            return null;
        }

        /// <summary>
        /// The tree has no row index: the value is 0 when there is a current row and -1 otherwise,
        /// and the setter ignores what it is given.
        /// </summary>
        public int CurrentRowNumber
        {
            get
            {
                int result = -1;
                if (CurrentDataRow != null) result = 0;
                return result;
            }
            set
            {
            }

        }

        /// <summary>
        /// Multi-selection is never reported, and the setter ignores the value.
        /// </summary>
        public bool IsMultiSelect
        {
            get
            {
                return false;
            }
            set
            {
            }
        }
        public bool ShowFiltrMenu
        {
            get
            {
                return false;
            }
        }

        bool expandAfterFirstRequeryEnabled = false;
        [System.ComponentModel.DefaultValue(false)]
        public bool ExpandAfterFirstRequery
        {
            get
            {
                return expandAfterFirstRequeryEnabled;
            }
            set
            {
                expandAfterFirstRequeryEnabled = value;
            }
        }
        public bool VzdyRozbaleno
        {
            get
            {
                return this.vzdyRozbaleno;
            }
            set
            {
                this.vzdyRozbaleno = value;
            }
        }
        /// <summary>
        /// With true, nodes in all subtrees are counted, not only the root nodes.
        /// </summary>
        public int Count
        {
            get
            {
                return this.TreeView.GetNodeCount(true);
            }
        }

        public bool PodporujeProbihaNacitaniDatEvent
        {
            get { return true; }
        }

        /// <summary>
        /// Raised only at the end of a successful Requery, with probiha false and no text.
        /// </summary>
        public event ProbihaNacitaniDatDelegate AfterProbihaNacitaniDatEvent
        {
            add
            {
                ProbihaNacitaniDatDelegate handler = this.afterProbihaNacitaniDatHandler;
                ProbihaNacitaniDatDelegate newEvent;
                do
                {
                    newEvent = handler;
                    ProbihaNacitaniDatDelegate add = (ProbihaNacitaniDatDelegate)Delegate.Combine(newEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.afterProbihaNacitaniDatHandler, add, newEvent);
                }
                while (handler != newEvent);

            }
            remove
            {
                ProbihaNacitaniDatDelegate handler = this.afterProbihaNacitaniDatHandler;
                ProbihaNacitaniDatDelegate newEvent;
                do
                {
                    newEvent = handler;
                    ProbihaNacitaniDatDelegate remove = (ProbihaNacitaniDatDelegate)Delegate.Remove(newEvent, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref this.afterProbihaNacitaniDatHandler, remove, newEvent);
                }
                while (handler != newEvent);

            }
        }
    }
}
