/*
 * AvItem is a list-agenda menu item whose look, rights and behaviour all follow from a
 * MenuItemType. Setting the type fills the icon, ID, label, description, shortcut and bottom
 * grouping. SetAction, called from the agenda constructor, then attaches the matching Action
 * handlers for the Windows client or ActionWeb handlers for the web interface. A click runs
 * through AvItem_OnItemClick: BeforeRightsCheck, RightsCheck, AfterRightsCheck, BeforeAction, then
 * Action or ActionWeb, then AfterAction, each stage with its own CancelEventArgs and stopping at
 * the first stage that cancels. The built-in handlers add, edit, delete, print, print history,
 * refresh or filter the agenda's list, cached as grid or tree.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Custom;
using System.Collections;
using CYVETO.WinControls.BasicForms;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls.Report;
using CYVETO.WinControls;
using CYVETO.WinControls.Buttons;
using CYVETO.Sys;
using System.Runtime.CompilerServices;
using CYVETO.WinControls.Agendy;

namespace CYVETO.WinControls.Agendy
{
    #region AvItem

    /// <summary>
    /// The base Item is built with four nulls and filled afterwards by the MenuItemType setter.
    /// IOdstranSiObjekty lets an owner detach the handlers this item subscribes to itself in the
    /// constructor.
    /// </summary>
    public class AvItem : AvSeznamMenu.Item, IOdstranSiObjekty
    {
        /// <summary>
        /// Becomes true once OdstranSiObjekty has run; nothing in this class sets it back to false.
        /// </summary>
        protected bool odstranSiObjektyVolano = false;
        /// <summary>
        /// Read-only view of the flag, so owners can tell whether the item's own handlers were
        /// already detached.
        /// </summary>
        public bool OdstranSiObjektyVolano
        {
            get { return odstranSiObjektyVolano; }
        }
        /// <summary>
        /// Removes the click handler and the three RightsCheck handlers the constructor added, so a
        /// later click no longer reaches AvItem_OnItemClick. Handlers attached to Action or
        /// ActionWeb by SetAction stay subscribed.
        /// </summary>
        public virtual void OdstranSiObjekty()
        {
            //pomocne menu bude odebrano, bude pouze volano OdstranSiObjekty
            odstranSiObjektyVolano = true;
            //odebere se objekt ktery zajistuje volani AvItem_OnItemClick
            OnItemClick -= new AvSeznamMenu.ClickDelegate(AvItem_OnItemClick);
            // Removing a newly built delegate works because delegate equality compares both the
            // target object and the method, so each line drops the subscription made in the
            // constructor.
            RightsCheck -= new System.ComponentModel.CancelEventHandler(AvItem_DatabaseTypeAccessCheck);
            RightsCheck -= new System.ComponentModel.CancelEventHandler(AvItem_RightsCheck);
            RightsCheck -= new System.ComponentModel.CancelEventHandler(AvItem_UzavrenaInventuraCheck);            
        }
        /// <summary>
        /// Turning this on also turns MultiDelete on; turning it off leaves MultiDelete as it was.
        /// With both on, the multi-delete collects per-row errors and offers a list instead of
        /// stopping at the first failure.
        /// </summary>
        public bool MultiDeleteWithReport
        {
            get
            {
                return multiDeleteWithReport;
            }
            set
            {
                multiDeleteWithReport = value;
                if (multiDeleteWithReport) MultiDelete = multiDeleteWithReport;
            }
        }
        private bool multiDeleteWithReport= false;
        /// <summary>
        /// Store id used by AvItem_UzavrenaInventuraCheck; while it is null that check never blocks
        /// an action, whatever UzavrenaInventura says.
        /// </summary>
        public string CVsSklad_id
        {
            get
            {
                return cVsSklad_id;
            }
            set
            {
                cVsSklad_id = value;
            }
        }
        private string cVsSklad_id;


        /// <summary>
        /// When true, every click queries for an unfinished inventory of the store in CVsSklad_id
        /// and blocks the action if one exists.
        /// </summary>
        public bool UzavrenaInventura
        {
            get
            {
                return uzavrenaInventura;
            }
            set
            {
                uzavrenaInventura = value;
            }
        }
        private bool uzavrenaInventura = false; 
       

        


        /// <summary>
        /// Passed unchanged as the last argument of ShowReport.TiskHistorie in all four history
        /// print handlers.
        /// </summary>
        private string nazevObjektu;
        public string NazevObjektu
        {
            get
            {
                return nazevObjektu;
            }
            set
            {
                nazevObjektu = value;
            }
        }

        /// <summary>
        /// Report name handed to ShowReport.TiskTree and to the grid print; it starts empty rather
        /// than null.
        /// </summary>
        private string jmenoSestavy = ""; 
        public string JmenoSestavy
        {
            get
            {
                return jmenoSestavy;
            }
            set
            {
                jmenoSestavy = value;
            }
        }

        /// <summary>
        /// Report description passed only to the Windows grid print.
        /// </summary>
        private string popisSestavy;
        public string PopisSestavy
        {
            get
            {
                return popisSestavy;
            }
	        set 
	        { 
		        popisSestavy = value;
	        }
        }
        
        /// <summary>
        /// When true, AvItem_DeleteFromGrid_Action hands the whole delete over to
        /// AvItem_MultiDeleteFromGrid_Action. SetAgendaSeznamObjects sets it for a multi-select
        /// grid.
        /// </summary>
        private bool multiDelete = false;


        public bool MultiDelete
        {
            get { return multiDelete; }
            set { multiDelete = value; }
        }
        /// <summary>
        /// True by default: history prints then need a selected row or node and print only that
        /// record's history. When false, the history is printed with a null record id. It can only
        /// be set from outside.
        /// </summary>
        private bool historyObject = true;
        public bool HistoryObject
        {
            set { historyObject = value; }
        }

        /// <summary>
        /// When true, the edit handlers press the save button of a frmUlozAPridej form right after
        /// it has been shown.
        /// </summary>
        private bool automat = false;
        public bool Automat
        {
            get{
                return automat;
            }
            set {
                automat = value;
            }
        }        
        /// <summary>
        /// Controls the confirmation question in the single-row grid delete. That delete sets it
        /// back to true in its finally block, so switching it off applies to one delete only.
        /// </summary>
        private bool useSureDeleteQuestion = true;
        public bool UseSureDeleteQuestion
        {
            get
            {
                return useSureDeleteQuestion;
            }
            set
            {
                useSureDeleteQuestion = value;
            }
        }
        private MenuItemType menuItemType;
        /// <summary>
        /// Setting the type recomputes six properties in a fixed order, and each Set method throws
        /// for a value it does not list. Handlers are not attached here; that is SetAction's job.
        /// Pravo is derived only once Sdc is set.
        /// </summary>
        public MenuItemType MenuItemType
        {
            get
            {
                return menuItemType;
            }
            set
            {
                menuItemType = value;
                SetIcoNad(menuItemType);
                SetID(menuItemType);
                SetLabel(menuItemType);
                SetDescription(menuItemType);
                SetShortcut(menuItemType);
                SetSeparator(menuItemType);
            }
        }
        /// <summary>
        /// Chooses the overlay icon path from the application image folder; Custom and CustomWrite
        /// clear it to null.
        /// </summary>
        public void SetIcoNad(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    IcoFileNad = @"\Images\univerzalni\pridat.ico";
                    break;
                case MenuItemType.Edit:
                    IcoFileNad = @"\Images\univerzalni\opravit.ico";
                    break;
                case MenuItemType.Delete:
                    IcoFileNad = @"\Images\univerzalni\smazat.ico";
                    break;
                case MenuItemType.Print:
                    IcoFileNad = @"\Images\univerzalni\tisk.ico";
                    break;
                case MenuItemType.PrintHistory:
                    IcoFileNad = @"\Images\univerzalni\tisk_historie.ico";
                    break;
                case MenuItemType.Refresh:
                    IcoFileNad = @"\Images\univerzalni\obnovit.ico";
                    break;
                case MenuItemType.RefreshCriteria:
                    IcoFileNad = @"\Images\univerzalni\vybrat.ico";
                    break;
                case MenuItemType.Custom:
                    IcoFileNad = null;
                    break;
                case MenuItemType.CustomWrite:
                    IcoFileNad = null;
                    break;
                default:
                    throw new Exception(menuItemType.ToString()+ "neni osetren!");
            }
        }
        /// <summary>
        /// The ADD and EDIT values are the ones OnAction compares against to decide on the wait
        /// cursor, and AvItem_OnItemClick copies this value into agenda.Operace.
        /// </summary>
        public void SetID(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    ID = "ADD";
                    break;
                case MenuItemType.Edit:
                    ID = "EDIT";
                    break;
                case MenuItemType.Delete:
                    ID = "DELETE";
                    break;
                case MenuItemType.Print:
                    ID = "PRINT";
                    break;
                case MenuItemType.PrintHistory:
                    ID = "PRINTHISTORY";
                    break;
                case MenuItemType.Refresh:
                    ID = "REFRESH";
                    break;
                case MenuItemType.RefreshCriteria:
                    ID = "REFRESHCRITERIA";
                    break;
                case MenuItemType.Custom:
                    ID = null;
                    break;
                case MenuItemType.CustomWrite:
                    ID = null;
                    break;             
                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }
        /// <summary>
        /// The ampersand marks the access-key letter of each label in the WinForms menu, so, for
        /// example, Ob&amp;novit uses the letter n.
        /// </summary>
        public void SetLabel(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    Label = "&Přidat";
                    break;
                case MenuItemType.Edit:
                    Label = "&Opravit";
                    break;
                case MenuItemType.Delete:
                    Label = "&Smazat";
                    break;
                case MenuItemType.Print:
                    Label = "&Tisk";
                    break;
                case MenuItemType.PrintHistory:
                    Label = "Tisk &historie";
                    break;
                case MenuItemType.Refresh:
                    Label = "Ob&novit";
                    break;
                case MenuItemType.RefreshCriteria:
                    Label = "&Vybrat";
                    break;
                case MenuItemType.Custom:
                    Label = null;
                    break;
                case MenuItemType.CustomWrite:
                    Label = null;
                    break;
                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }
        /// <summary>
        /// Fixed description text per type; the custom types clear it to null so callers can supply
        /// their own.
        /// </summary>
        public void SetDescription(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    Description = "Přidá záznam do agendy.";
                    break;
                case MenuItemType.Edit:
                    Description = "Opraví záznam z agendy.";
                    break;
                case MenuItemType.Delete:
                    Description = "Smaže záznam z agendy.";
                    break;
                case MenuItemType.Print:
                    Description = "Vytiskne seznam.";
                    break;
                case MenuItemType.PrintHistory:
                    Description = "Vytiskne seznam změn.";
                    break;
                case MenuItemType.Refresh:
                    Description = "Znovu načte seznam.";
                    break;
                case MenuItemType.RefreshCriteria:
                    Description = "Výběr dat podle zadaných kritérií z SQL Serveru.";
                    break;
                case MenuItemType.Custom:
                    Description = null;
                    break;
                case MenuItemType.CustomWrite:
                    Description = null;
                    break;
                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }
        }
        /// <summary>
        /// Example mapping: Refresh gets F5 and RefreshCriteria gets Ctrl+F5, while PrintHistory,
        /// Custom and CustomWrite get no shortcut.
        /// </summary>
        public void SetShortcut(MenuItemType menuItemType)
        {
            switch (menuItemType)
            {
                case MenuItemType.Add:
                    Shortcut = Shortcut.CtrlN;
                    break;
                case MenuItemType.Edit:
                    Shortcut = Shortcut.CtrlE;
                    break;
                case MenuItemType.Delete:
                    Shortcut = Shortcut.CtrlD;
                    break;
                case MenuItemType.Print:
                    Shortcut = Shortcut.CtrlP;
                    break;
                case MenuItemType.PrintHistory:
                    Shortcut = Shortcut.None;
                    break;
                case MenuItemType.Refresh:
                    Shortcut = Shortcut.F5;
                    break;
                case MenuItemType.RefreshCriteria:
                    Shortcut = Shortcut.CtrlF5;
                    break;
                case MenuItemType.Custom:
                    Shortcut = Shortcut.None;
                    break;
                case MenuItemType.CustomWrite:
                    Shortcut = Shortcut.None;
                    break;
                default:
                    throw new Exception(menuItemType.ToString() + "neni osetren!");
            }            
        }
        /// <summary>
        /// Attaches the handler that does the item's work for the current mode. It depends on
        /// agenda, grid and tree already being set, which is why the agenda constructor assigns
        /// Agenda before calling it.
        /// </summary>
        public void SetAction(MenuItemType menuItemType)
        {
            // Web mode: only ActionWeb handlers are added, and Add and Edit share one handler that
            // hands over a user control path.
            if (HlavniTrida.Instance.BezimSWebovymRozhranim)
            {
                // The flag makes this branch run at most once per item, so repeated calls do not
                // add the same web handler twice.
                if (!setActionForWebJizProbehlo)
                {
                    switch (menuItemType)
                    {
                        case MenuItemType.Add:
                            ActionWeb += new System.ComponentModel.CancelEventHandler(AvItem_AddEditGrid_ActionWeb);
                            break;
                        case MenuItemType.Edit:
                            ActionWeb += new System.ComponentModel.CancelEventHandler(AvItem_AddEditGrid_ActionWeb);
                            break;
                        case MenuItemType.Delete:
                            ActionWeb += new System.ComponentModel.CancelEventHandler(AvItem_DeleteFromGrid_ActionWeb);
                            break;
                        case MenuItemType.Print:
                            ActionWeb += new System.ComponentModel.CancelEventHandler(AvItem_PrintList_ActionWeb);
                            break;
                        case MenuItemType.PrintHistory:
                            ActionWeb += new System.ComponentModel.CancelEventHandler(AvItem_PrintHistory_ActionWeb);
                            break;
                        case MenuItemType.Refresh:
                            ActionWeb += new System.ComponentModel.CancelEventHandler(AvItem_RefreshGrid_ActionWeb);
                            break;
                        case MenuItemType.RefreshCriteria:
                            break;
                        case MenuItemType.Custom:
                            break;
                        case MenuItemType.CustomWrite:
                            break;
                        default:
                            throw new Exception(menuItemType.ToString() + "neni osetren!");
                    }
                    setActionForWebJizProbehlo = true;
                }
            }// windows application
            else 
            {
                // When PrirazovatUdalostMenu is false, Action stays empty and OnAction does
                // nothing unless a caller subscribes its own handler.
                if ((agenda != null) && (agenda.PrirazovatUdalostMenu))//agenda je null pokud se vola z frmListOfTransactions.cs
                {
                    // Grid and tree are checked independently, so an agenda whose list matched
                    // both would get both handlers, run one after the other.
                    switch (menuItemType)
                    {
                        case MenuItemType.Add:
                            if (grid != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_AddToGrid_Action);
                            if (tree != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_AddToTree_Action);
                            break;
                        case MenuItemType.Edit:
                            if (grid != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_EditGrid_Action);
                            if (tree != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_EditTree_Action);
                            break;
                        case MenuItemType.Delete:
                            if (grid != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_DeleteFromGrid_Action);
                            if (tree != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_DeleteFromTree_Action);
                            break;
                        case MenuItemType.Print:
                            if (grid != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_PrintGrid_Action);
                            if (tree != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_PrintTree_Action);
                            break;
                        case MenuItemType.PrintHistory:
                            if (grid != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_PrintHistoryGrid_Action);
                            if (tree != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_PrintHistoryTree_Action);
                            break;
                        case MenuItemType.Refresh:
                            if (grid != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_RefreshGrid_Action);
                            if (tree != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_RefreshTree_Action);
                            break;
                        // RefreshCriteria is wired only for a grid; a tree gets no handler. The
                        // custom types never get a built-in handler here.
                        case MenuItemType.RefreshCriteria:
                            if (grid != null) Action += new System.ComponentModel.CancelEventHandler(AvItem_RefreshCriteriaGrid_Action);
                            break;
                        case MenuItemType.Custom:
                            break;
                        case MenuItemType.CustomWrite:
                            break;
                        default:
                            throw new Exception(menuItemType.ToString() + "neni osetren!");
                    }
                } 
            }
        }

        /// <summary>
        /// Only ORs the Bottom flag in and never clears it, so changing the type away from Delete
        /// or PrintHistory keeps an earlier Bottom flag.
        /// </summary>
        public void SetSeparator(MenuItemType menuItemType)
        {
            if (menuItemType == MenuItemType.Delete ||
                menuItemType == MenuItemType.PrintHistory)
                this.Group |= ItemLocation.Bottom;
        }

        
        PraAgenda agenda;
        /// <summary>
        /// Setting the agenda derives the base icon and caches its list as grid or tree. A null
        /// value throws in SetIcoBase because agenda.Picture is read there.
        /// </summary>
        public PraAgenda Agenda 
        {
            get { return agenda; }
            set 
            { 
                agenda = value; 
                SetIcoBase(agenda);
                SetAgendaSeznamObjects(agenda);
            }
        }        
        /// <summary>
        /// Cuts agenda.Picture from the first known images folder onward, so an absolute path
        /// becomes relative to the application. Example: C:\App\Images\x.ico lowercased finds
        /// \images at index 6, and IcoFile becomes \Images\x.ico, taken from the original-case
        /// string. If no marker matches, IcoFile is left unchanged.
        /// </summary>
        public void SetIcoBase(PraAgenda agenda)
        {
            string picture = agenda.Picture.ToLower();
            int i = picture.IndexOf(@"\images");
            if (i == -1) i = picture.IndexOf(@"\isprofinimages");
            if (i == -1) i = picture.IndexOf(@"\Images\EDS");
            if (i > -1)
            {
                IcoFile = agenda.Picture.Substring(i);
            }
        }
        /// <summary>
        /// Each interface match is stored on its own, and a multi-select grid forces MultiDelete
        /// on. Neither field is cleared when Seznam matches neither type.
        /// </summary>
        public void SetAgendaSeznamObjects(PraAgenda agenda)
        {
            if (agenda.Seznam is ISeznamSCudlySeVsemaVlastnostmaWin)
            {
                grid = (ISeznamSCudlySeVsemaVlastnostmaWin)agenda.Seznam;
                if (grid.IsMultiSelect) MultiDelete = true;
            }
            if (agenda.Seznam is AvTreeViewSCudly) tree = (AvTreeViewSCudly)agenda.Seznam;
        }

        private SmallBaseObject sdc;
        /// <summary>
        /// Setting Sdc derives Pravo from the current MenuItemType, so the type must already be
        /// set, which the constructors guarantee. A null value throws for every type except Custom.
        /// The single delete also reassigns Sdc, which runs SetPravo again.
        /// </summary>
        public SmallBaseObject Sdc
        {
            get { return sdc; }
            set { sdc = value; SetPravo(this.MenuItemType, sdc); }
        }
        /// <summary>
        /// Builds the right name from the object's SQL name plus a suffix: Add, Edit and
        /// CustomWrite need _save, Delete needs _delete, and the print and refresh types need
        /// _load. Example: an object named cFoo on a Delete item gives cFoo_delete. Custom gets
        /// null.
        /// </summary>
        public void SetPravo(MenuItemType menuItemType, SmallBaseObject sdc)
        {
                switch (menuItemType)
                {
                    case MenuItemType.Add:
                        Pravo = sdc.SQLObjectName + "_save";
                        break;
                    case MenuItemType.Edit:
                        Pravo = sdc.SQLObjectName + "_save";
                        break;
                    case MenuItemType.Delete:
                        Pravo = sdc.SQLObjectName + "_delete";
                        break;
                    case MenuItemType.Print:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.PrintHistory:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.Refresh:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.RefreshCriteria:
                        Pravo = sdc.SQLObjectName + "_load";
                        break;
                    case MenuItemType.Custom:
                        Pravo = null;
                        break;
                    case MenuItemType.CustomWrite:
                        Pravo = sdc.SQLObjectName + "_save";
                        break;
                    default:
                        throw new Exception(menuItemType.ToString() + "neni osetren!");
                }
        }

        /// <summary>
        /// Type of the detail form that vytvorAvFormBasedOnUserControl creates for each add or
        /// edit.
        /// </summary>
        public Type Form_type
        {
            get { return form_type; }
            set { form_type = value; }
        }
        private Type form_type;

        /// <summary>
        /// Web user control path that AvItem_AddEditGrid_ActionWeb hands to the agenda's web layer.
        /// </summary>
        public string WusrControlProPridatOpravit 
        {
            get { return wusrControlProPridatOpravit; }
            set { wusrControlProPridatOpravit = value; }
        }
        private string wusrControlProPridatOpravit;

        /// <summary>
        /// Set only by SetAgendaSeznamObjects and read-only from outside; the same holds for tree.
        /// </summary>
        private ISeznamSCudlySeVsemaVlastnostmaWin grid;
        public ISeznamSCudlySeVsemaVlastnostmaWin Grid 
	    {
            get { return grid; }
	    }
        private AvTreeViewSCudly tree;
        public AvTreeViewSCudly Tree
        {
            get { return tree; }
        }

        /// <summary>
        /// The MenuItemType setter fills the appearance first. The three RightsCheck handlers are
        /// then subscribed in this order, and a multicast event calls them in subscription order:
        /// database type, then user right, then open inventory.
        /// </summary>
        public AvItem(MenuItemType menuItemType)
            : base(null, null, null, null)
        {
            this.MenuItemType = menuItemType;
            OnItemClick += new AvSeznamMenu.ClickDelegate(AvItem_OnItemClick);
            RightsCheck += new System.ComponentModel.CancelEventHandler(AvItem_DatabaseTypeAccessCheck);
            RightsCheck += new System.ComponentModel.CancelEventHandler(AvItem_RightsCheck);
            RightsCheck += new System.ComponentModel.CancelEventHandler(AvItem_UzavrenaInventuraCheck);
        }
        /// <summary>
        /// Per-item flag that keeps SetAction from adding the web handlers twice.
        /// </summary>
        private bool setActionForWebJizProbehlo = false;
        /// <summary>
        /// Agenda is assigned before SetAction because SetAction reads agenda, grid and tree.
        /// </summary>
        public AvItem(MenuItemType menuItemType, PraAgenda agenda)
            : this(menuItemType)
        {
            Agenda = agenda;
            SetAction(menuItemType);
        }
        /// <summary>
        /// A null sdc is skipped, so Pravo is left as it was and AvItem_RightsCheck checks that
        /// value.
        /// </summary>
        public AvItem(MenuItemType menuItemType, PraAgenda agenda, SmallBaseObject sdc)
            : this(menuItemType, agenda)
        {
            if (sdc == null) return;
            Sdc = sdc;            
        }
        /// <summary>
        /// Only the form's type is kept. The instance passed in is not stored, and a new form is
        /// created from the type on each add or edit.
        /// </summary>
        public AvItem(MenuItemType menuItemType, PraAgenda agenda, SmallBaseObject sdc, AvFormBasedOnUserControl form)
            : this(menuItemType, agenda, sdc)
        {
            if (form == null) return;
            Form_type = form.GetType();
        }
        public AvItem(MenuItemType menuItemType, PraAgenda agenda, SmallBaseObject sdc, AvFormBasedOnUserControl form, string _usrControlProPridatOpravit)
            : this(menuItemType, agenda, sdc, form)
        {
            this.WusrControlProPridatOpravit = _usrControlProPridatOpravit;
        }
        /// <summary>
        /// Takes the form type directly and chains to the three-argument constructor rather than
        /// the form-instance overload.
        /// </summary>
        public AvItem(MenuItemType menuItemType, PraAgenda agenda, SmallBaseObject sdc, Type t_form, string _usrControlProPridatOpravit)
            : this(menuItemType, agenda, sdc)
        {
            this.WusrControlProPridatOpravit = _usrControlProPridatOpravit;
            form_type = t_form;
        }

        /// <summary>
        /// Flags of the database types on which this item may run. The default All skips the
        /// database-type check and its two queries.
        /// </summary>
        public DatabaseTypeAccess DatabaseTypeAccess = DatabaseTypeAccess.All;
        /// <summary>
        /// Optional callback that labels a failed row in the multi-delete error list; without it
        /// the label is built from the row id.
        /// </summary>
        public RowHashCode GetRowHashCode;
        /// <summary>
        /// Each of these raisers returns at once if the args are already cancelled, then raises its
        /// event. All handlers share the same args, so a Cancel set by one is seen by the handlers
        /// after it and by AvItem_OnItemClick.
        /// </summary>
        public void OnBeforeRightsCheck(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (BeforeRightsCheck != null) BeforeRightsCheck(sender, e);
        }
        public void OnRightsCheck(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (RightsCheck != null) RightsCheck(sender, e);
        }
        public void OnAfterRightsCheck(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (AfterRightsCheck != null) AfterRightsCheck(sender, e);
        }
        public void OnBeforeAction(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (BeforeAction != null) BeforeAction(sender, e);
        }
        /// <summary>
        /// Takes plain EventArgs, so there is no cancel state to test before raising.
        /// </summary>
        public void OnAfterAction(object sender, System.EventArgs e)
        {
            if (AfterAction != null) AfterAction(sender, e);
        }
        /// <summary>
        /// Raised from inside the add and edit handlers with the Action args, so a cancel here also
        /// marks the whole Action as cancelled.
        /// </summary>
        public void OnBeforeShowFormAction(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (BeforeShowFormAction != null) BeforeShowFormAction(sender, e);
        }
        /// <summary>
        /// Shows the wait cursor on the grid's main frame only for ADD and EDIT items, then raises
        /// Action. The finally block restores the default cursor whether the handlers return,
        /// cancel or throw, and exceptions still reach the caller.
        /// </summary>
        public virtual void OnAction(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool kurzor = false;
            // The ID tested is the sender's. AvItem_OnItemClick passes this, so there the test
            // reads this item's own value.
            if (sender is CYVETO.CYVETOFramework.AvSeznamMenu.Item)
            {
                if ((sender != null) &&
                    ((((CYVETO.CYVETOFramework.AvSeznamMenu.Item)sender).ID == "ADD") ||
                    (((CYVETO.CYVETOFramework.AvSeznamMenu.Item)sender).ID == "EDIT")))
                {
                    kurzor = true;
                }
            }
            try
            {
                if (kurzor && (Grid != null) && (Grid.MainFrame != null))
                    Grid.MainFrame.Cursor = Cursors.WaitCursor;
                // Already-cancelled args skip Action; the cursor is reset here before returning.
                if (e.Cancel)
                {
                    if (Grid != null) if (Grid.MainFrame != null) Grid.MainFrame.Cursor = Cursors.Default;
                    return;
                }
                if (Action != null) Action(sender, e);
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                if (Grid != null) if (Grid.MainFrame != null) Grid.MainFrame.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Web counterpart of OnAction, with no cursor handling because there is no local form.
        /// </summary>
        public virtual void OnActionWeb(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (e.Cancel) return;
            if (ActionWeb != null) ActionWeb(sender, e);
        }
        /// <summary>
        /// Finds the root unit, the one whose cUtvar_id is null, reads its cUzel node and maps
        /// typUzlu to an access value. U, R, C and M each have their own value, and any other code
        /// throws. Each call runs two queries, and indexing Rows[0] throws if either query returns
        /// no row.
        /// </summary>
        public static DatabaseTypeAccess DatabaseType()
        {
            Hashtable w = new Hashtable();
            w.Add("where", " U.cUtvar_id is null ");
            DataTable dtUtvarRoot = cBaseDataCommunication.VratTabulkuZSQL(null, "cUtvar", Session.Current.ID, null, w);
            DataTable dtUzelRoot = cBaseDataCommunication.VratTabulkuZSQL(dtUtvarRoot.Rows[0]["cUzel_id"].ToString(), "cUzel", Session.Current.ID, null, null);
            string typUzlu = dtUzelRoot.Rows[0]["typUzlu"].ToString();
            switch (typUzlu)
            {
                case "U":
                    return DatabaseTypeAccess.Urad;
                case "R":
                    return DatabaseTypeAccess.Reditelstvi;
                case "C":
                    return DatabaseTypeAccess.GRC;
                case "M":
                    return DatabaseTypeAccess.UFDR;
                default:
                    throw new Exception("Chyba rootoveho uzlu");
            }
        }

        #region AvItem_OnItemClick
        /// <summary>
        /// Runs the stages in a fixed order, each with fresh CancelEventArgs, and returns at the
        /// first stage that cancels. Example: if AvItem_RightsCheck refuses the right,
        /// BeforeAction, Action and AfterAction never run.
        /// </summary>
        public void AvItem_OnItemClick(string uid)
        {
            // The operation is recorded on the agenda before any check, so Operace is set even
            // when the click is then cancelled.
            if (agenda != null)
            {
                agenda.Operace = this.ID;
            }
            System.ComponentModel.CancelEventArgs BeforeRightsCheckE = new System.ComponentModel.CancelEventArgs(false);
            OnBeforeRightsCheck(this, BeforeRightsCheckE);
            if (BeforeRightsCheckE.Cancel) return;
            System.ComponentModel.CancelEventArgs RightsCheckE = new System.ComponentModel.CancelEventArgs(false);
            OnRightsCheck(this, RightsCheckE);
            if (RightsCheckE.Cancel) return;
            System.ComponentModel.CancelEventArgs AfterRightsCheckE = new System.ComponentModel.CancelEventArgs(false);
            OnAfterRightsCheck(this, AfterRightsCheckE);
            if (AfterRightsCheckE.Cancel) return;
            System.ComponentModel.CancelEventArgs BeforeActionE = new System.ComponentModel.CancelEventArgs(false);
            OnBeforeAction(this, BeforeActionE);
            if (BeforeActionE.Cancel) return;
            System.ComponentModel.CancelEventArgs ActionE = new System.ComponentModel.CancelEventArgs(false);
            // The web flag picks exactly one path: Action handlers never run under the web
            // interface, and ActionWeb handlers never run in the Windows client.
            if (HlavniTrida.Instance.BezimSWebovymRozhranim)
                OnActionWeb(this, ActionE);
            else
                OnAction(this, ActionE);
            // A cancelled action skips AfterAction.
            if (ActionE.Cancel) return;
            System.EventArgs AfterActionE = new System.EventArgs();
            OnAfterAction(this, ActionE);
        }
        /// <summary>
        /// Events in the order AvItem_OnItemClick raises them; BeforeShowFormAction is raised only
        /// from inside the add and edit handlers.
        /// </summary>
        public event System.ComponentModel.CancelEventHandler BeforeRightsCheck;
        public event System.ComponentModel.CancelEventHandler RightsCheck;
        public event System.ComponentModel.CancelEventHandler AfterRightsCheck;
        public event System.ComponentModel.CancelEventHandler BeforeAction;
        public event System.EventHandler AfterAction;
        public event System.ComponentModel.CancelEventHandler BeforeShowFormAction;
        public event System.ComponentModel.CancelEventHandler Action;
        public event System.ComponentModel.CancelEventHandler ActionWeb;
        #endregion AvItem_OnItemClick
        #region DatabaseTypeAccess
        /// <summary>
        /// Lets the click through when the flags include All or include every bit of the current
        /// database type. Otherwise it shows a warning naming the database kind and cancels.
        /// </summary>
        public void AvItem_DatabaseTypeAccessCheck(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The test needs every bit of All, so an item left at the default never triggers the
            // queries in DatabaseType.
            if ((DatabaseTypeAccess & DatabaseTypeAccess.All) == DatabaseTypeAccess.All) return;
            DatabaseTypeAccess DBCZSC = DatabaseType();
            if ((DatabaseTypeAccess & DBCZSC) == DBCZSC) return;
            switch (DBCZSC)
            {
                case DatabaseTypeAccess.Urad:
                    AvMessageBox.Show("Tuto funkci není možné použít na úřadové databázi!", "Upozornění",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case DatabaseTypeAccess.Reditelstvi:
                    AvMessageBox.Show("Tuto funkci není možné použít na ředitelské databázi!", "Upozornění",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                case DatabaseTypeAccess.UFDR:
                    AvMessageBox.Show("Tuto funkci není možné použít na databázi UFDŘ!", "Upozornění",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    break;
                // A GRC database returns before Cancel is set, so it is never blocked here, even
                // when GRC is not among the flags.
                case DatabaseTypeAccess.GRC:
                    return;
            }
            e.Cancel = true;
        }
        #endregion DatabaseTypeAccess

        #region UzavrenaInventura
        /// <summary>
        /// Blocks only when UzavrenaInventura is true, a store id is set and an unfinished
        /// inventory exists for that store. The warning is titled with Agenda.Label.
        /// </summary>
        public void AvItem_UzavrenaInventuraCheck(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (uzavrenaInventura)
                if (cVsSklad_id != null)
                {
                    if (VratIDNeuzavrenyInventuryProSklad(cVsSklad_id) != null)
                    {
                        AvMessageBox.Show("Požadovanou akci nelze provést, protože na skladě probíhá inventura!", Agenda.Label,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                }
        }

        /// <summary>
        /// Queries cVsInventura for the given store with the filter that cUzivatel_id_Ukoncil is
        /// null. It returns the id of the first matching row, or null when there is none.
        /// </summary>
        public string VratIDNeuzavrenyInventuryProSklad(string cVsSklad_id)
        {
            Hashtable ht = new Hashtable();
            ht.Add("cVsSklad_id", cVsSklad_id);
            DataTable dtInv = cBaseDataCommunication.VratTabulkuZSQL(null, "cVsInventura", Session.Current.ID, " cUzivatel_id_Ukoncil is null ", ht);
            if (dtInv.Rows.Count > 0)
            {
                return dtInv.Rows[0]["id"].ToString();
            }
            else
                return null;
        }
        #endregion UzavrenaInventura

        #region AvItem_RightsCheck
        /// <summary>
        /// An empty Pravo passes without a check. Any other value, null included, goes to
        /// IsAccessExecuteWithMessage, and a refusal cancels the click.
        /// </summary>
        public void AvItem_RightsCheck(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Pravo == "") return;
            if (!Session.Current.Rights.IsAccessExecuteWithMessage(Pravo))
                e.Cancel = true;
        }
        #endregion AvItem_RightsCheck

        #region AvItem_Action_FormBasedOnUserControlVytvor
        /// <summary>
        /// Builds a detail form from Agenda and form_type through
        /// AvFormBasedOnUserControl.VytvorFormZTypu. The edit handlers treat a null result as a
        /// form type that does not implement IDetailForm.
        /// </summary>
        private IDetailForm vytvorAvFormBasedOnUserControl()
        {
            IDetailForm f = null;
            f = AvFormBasedOnUserControl.VytvorFormZTypu(Agenda, form_type);
            return f;
        }
        #endregion AvItem_Action_FormBasedOnUserControlVytvor

        #region AvItem_Action_PrintList_ActionWeb
        /// <summary>
        /// Grid and tree are handled independently. The grid report uses General.rpt and
        /// Agenda.Seznam cast to ISeznamSCudlySeVsemaVlastnostma, while a tree is printed only when
        /// it has nodes.
        /// </summary>
        public void AvItem_PrintList_ActionWeb(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (grid != null)
            {
                ShowReport.ReportGrid((ISeznamSCudlySeVsemaVlastnostma)Agenda.Seznam, Agenda, "General.rpt", (LLReportData)null);
            }
            if (tree != null)
                if (tree.TreeView.Nodes.Count > 0)
                    ShowReport.TiskTree(tree, Agenda, jmenoSestavy);
        }
        #endregion AvItem_Action_PrintList_ActionWeb

        #region AvItem_Action_PrintHistory_ActionWeb
        /// <summary>
        /// Needs an agenda implementing IUniqueColumns; otherwise it cancels and throws. The
        /// history table starts as the list's load object name, and Sdc, when set, overrides it.
        /// With historyObject true, the record id selected in the web layer narrows the print.
        /// </summary>
        public void AvItem_PrintHistory_ActionWeb(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!(Agenda is IUniqueColumns))
            {
                e.Cancel = true;
                throw new Exception("Agenda neimplementuje IUniqueColumns");
            }
            string columns = ((IUniqueColumns)Agenda).GetUniqueColumns();
            if (grid != null)
            {
                string tableNameProHistorii = grid.ObjektProLoad.SQLObjectName;
                // The web variant uses the history table name for historic objects, like the
                // Windows history print.
                if (Sdc != null) tableNameProHistorii = (Sdc is SmallHistoricObject) ? ((SmallHistoricObject)Sdc).SQLObjectNameForHistory : Sdc.SQLObjectName;
                // Nothing is printed for an empty grid, and Cancel stays false.
                if (grid.GetDataTable().Rows.Count > 0)
                {
                    if (historyObject)
                    {
                        if (!IsSelectedRow(grid))
                        {
                            e.Cancel = true;
                            return;
                        }
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                            tableNameProHistorii, columns,
                            Agenda.WebovaNadstavba.IdZvolenehoZaznamuVSeznamu, nazevObjektu);
                    }
                    else
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                            tableNameProHistorii, columns,
                            null, nazevObjektu);
                }
            }
            if (tree != null)
            {
                // The tree path repeats the grid logic and uses the same web-layer record id
                // rather than a tree node id.
                string tableNameProHistorii = tree.ObjektProLoad.SQLObjectName;
                if (Sdc != null) tableNameProHistorii = (Sdc is SmallHistoricObject) ? ((SmallHistoricObject)Sdc).SQLObjectNameForHistory : Sdc.SQLObjectName;
                if (tree.TreeView.Nodes.Count > 0)
                {
                    if (historyObject)
                    {
                        if (!IsSelectedNode(tree))
                        {
                            e.Cancel = true;
                            return;
                        }
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                            tableNameProHistorii, columns,
                            Agenda.WebovaNadstavba.IdZvolenehoZaznamuVSeznamu, nazevObjektu);
                    }
                    else
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                            tableNameProHistorii, columns,
                            null, nazevObjektu);
                }
            }
        }
        #endregion AvItem_Action_PrintHistory_ActionWeb

        #region AvItem_Action_Delete_ActionWeb
        /// <summary>
        /// Only names the message dialog control for the web layer to show; no record is deleted in
        /// this handler.
        /// </summary>
        public void AvItem_DeleteFromGrid_ActionWeb(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Agenda.WebovaNadstavba.WusrControlProAkci = "~/BasicUserControls/wusrMessageDialog.ascx";
        }
        #endregion AvItem_Action_Delete_ActionWeb

        #region AvItem_Action_Refresh_ActionWeb
        /// <summary>
        /// Sets a flag for the web layer to reload the list; no data is read here.
        /// </summary>
        public void AvItem_RefreshGrid_ActionWeb(object sender, System.ComponentModel.CancelEventArgs e)
        {
            agenda.WebovaNadstavba.RefreshSeznam = true;
        }
        #endregion AvItem_Action_Refresh_ActionWeb

        #region AvItem_Action_AddEdit_ActionWeb
        /// <summary>
        /// Add and Edit both pass the same user control path; a null path is passed on unchanged.
        /// </summary>
        public void AvItem_AddEditGrid_ActionWeb(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Agenda.WebovaNadstavba.WusrControlProAkci = WusrControlProPridatOpravit;
        }
        #endregion AvItem_Action_AddEdit_ActionWeb

        #region AvItem_Action_Add
        /// <summary>
        /// Creates the detail form and sets the grid as the object it refreshes. It then runs
        /// f.NactiDoTextBoxuNewBusiness as a BeforeShowFormAction handler alongside any others, and
        /// removes it again so the next click does not call a form from an earlier click.
        /// </summary>
        public void AvItem_AddToGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {            
            IDetailForm f = vytvorAvFormBasedOnUserControl();   
            f.NadpisNadForm = Agenda.Label + " - zadání nového";
            f.RefreshObject = this.grid;
            // Subscribed after any external handlers, so it runs last among them.
            this.BeforeShowFormAction += new System.ComponentModel.CancelEventHandler(f.NactiDoTextBoxuNewBusiness);
            this.OnBeforeShowFormAction(this, e);
            this.BeforeShowFormAction -= new System.ComponentModel.CancelEventHandler(f.NactiDoTextBoxuNewBusiness);
            // A cancel from any BeforeShowFormAction handler leaves the form unshown.
            if (e.Cancel) return;
            f.ShowAsForm(Agenda);           
        }

        /// <summary>
        /// Same steps as AvItem_AddToGrid_Action, with the tree as the refresh object.
        /// </summary>
        public void AvItem_AddToTree_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            IDetailForm f = vytvorAvFormBasedOnUserControl();
            f.NadpisNadForm = Agenda.Label + " - zadání nového";
            f.RefreshObject = this.tree;
            this.BeforeShowFormAction += new System.ComponentModel.CancelEventHandler(f.NactiDoTextBoxuNewBusiness);
            this.OnBeforeShowFormAction(this, e);
            this.BeforeShowFormAction -= new System.ComponentModel.CancelEventHandler(f.NactiDoTextBoxuNewBusiness);
            if (e.Cancel) return;
            f.ShowAsForm(Agenda);
        }

        /// <summary>
        /// A CurrentRowNumber below zero means no row is selected; the user is warned, titled with
        /// Agenda.Label, and false is returned.
        /// </summary>
        public bool IsSelectedRow(ISeznamSCudlySeVsemaVlastnostma grid)
        {
            if (grid.CurrentRowNumber < 0)
            {
                AvMessageBox.Show("Nebyl vybrán žádný záznam!", Agenda.Label,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Tests the tree's CurrentDataRow. The warning is titled with the item's own Label rather
        /// than Agenda.Label.
        /// </summary>
        public bool IsSelectedNode(AvTreeViewSCudly tree)
        {
            if (null == tree.TreeView.CurrentDataRow)
            {
                AvMessageBox.Show("Nebyla vybrána žádná položka!", Label,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        #endregion AvItem_Action_Add

        #region AvItem_Action_Edit
        /// <summary>
        /// Loads the selected row into the form by its id column together with the row itself, then
        /// shows the form. The form is created and loaded even if BeforeShowFormAction cancels
        /// afterwards.
        /// </summary>
        public void AvItem_EditGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsSelectedRow(grid))
            {
                e.Cancel = true;
                return;
            }
            IDetailForm f = vytvorAvFormBasedOnUserControl();
            if (f == null)
            {
                e.Cancel = true;
                throw new Exception("Predany formular " + form_type + " musi implementovat interface CYVETO.WinControls.Interfaces.IDetailForm!");
            }
            f.Nacti(grid.CurrentDataRow["id"].ToString(), grid.CurrentDataRow);
            f.NadpisNadForm = Agenda.Label + " - oprava "; 
            f.RefreshObject = this.grid;
            OnBeforeShowFormAction(this, e);
            if (e.Cancel) return;
            f.ShowAsForm(Agenda);

            

            // In automatic mode, pending UI messages are processed, the thread sleeps
            // AvTrace.Automat.Prodleva seconds, and then the save button is clicked. Example: a
            // Prodleva of 2 gives 2 * 1000 = 2000 ms.
            if (automat)
            {
                if (f is frmUlozAPridej)
                {
                    Utils.Utils.AvApplicationDoEvents();
                    int ms = AvTrace.Automat.Prodleva * 1000;
                    System.Threading.Thread.Sleep(ms);
                    ((frmUlozAPridej)f).btnUloz.ItemUloz.PerformClick();
                }
            }


        }
        /// <summary>
        /// Tree edit. After IsSelectedNode's own warning, a further message is shown before
        /// cancelling. In automatic mode the save is clicked at once, without the pause the grid
        /// edit uses.
        /// </summary>
        public void AvItem_EditTree_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsSelectedNode(tree))
            {
                e.Cancel = true;
                AvMessageBox.Show("Nebyl vybrán žádný záznam!", Agenda.Label,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            IDetailForm f = vytvorAvFormBasedOnUserControl();
            if (f == null)
            {
                e.Cancel = true;
                throw new Exception("Predany formular " + form_type + " musi implementovat interface CYVETO.WinControls.Interfaces.IDetailForm!");
            }

            f.Nacti(tree.TreeView.CurrentDataRow["id"].ToString(), tree.TreeView.CurrentDataRow);
            f.NadpisNadForm = Agenda.Label + " - oprava "; 
            f.RefreshObject = this.tree;
            OnBeforeShowFormAction(this, e);
            if (e.Cancel) return;
            f.ShowAsForm(Agenda);            

            if (automat)
            {
                if (f is frmUlozAPridej)
                {
                    ((frmUlozAPridej)f).btnUloz.ItemUloz.PerformClick();
                }
            }
        }

        #endregion AvItem_Action_Edit

        #region AvItem_Action_Delete

        /// <summary>
        /// Only OK confirms; Cancel or closing the dialog returns false.
        /// </summary>
        public bool SureDelete()
        {
            if ((DialogResult.OK != AvMessageBox.Show("Opravdu si přejete smazat tento záznam?", Agenda.Label,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question)))
                return false;
            else
                return true;
        }

        /// <summary>
        /// In multi-delete mode the whole delete is handed over. Otherwise a selected row with a
        /// non-null id is confirmed, reloaded through Sdc and deleted. A row whose id is DBNull
        /// only shows an info message. Without Sdc nothing is deleted, but the grid is still
        /// refreshed.
        /// </summary>
        public void AvItem_DeleteFromGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (multiDelete)
            {
                AvItem_MultiDeleteFromGrid_Action(sender, e);
                return;
            }
            if (!IsSelectedRow(grid))
            {
                e.Cancel = true;
            }
            else if (!(grid.CurrentDataRow["id"] == DBNull.Value))
            {
                if (UseSureDeleteQuestion && !SureDelete())
                {
                    e.Cancel = true;
                }
                else
                {
                    // The waiting window opened here is closed in the finally block on every path
                    // out of the try.
                    string vystrel = CekaciOkno.NahodOkno("Probíhá mazání záznamu...");
                    try
                    {
                        if (Sdc != null)
                        {
                            // ClientLoad returns the object that is then deleted. Assigning it to
                            // Sdc runs SetPravo again with the loaded object's name.
                            Sdc = Sdc.ClientLoad(grid.CurrentDataRow["id"].ToString());
                            // Historic objects first get a normal ClientDelete. An error whose
                            // text contains deleted is taken as a record already marked deleted,
                            // and a hard delete is tried instead.
                            if (Sdc is SmallHistoricObject)
                            {
                                try
                                {
                                    ((SmallHistoricObject)Sdc).ClientDelete(grid.CurrentDataRow["id"].ToString());
                                }
                                catch (Exception exEx)
                                {
                                    if (exEx.Message.IndexOf("deleted") > -1) //uz je smazany
                                    {
                                        try
                                        {
                                            ((SmallHistoricObject)Sdc).ClientHardDelete(grid.CurrentDataRow["id"].ToString());
                                        }
                                        catch (Exception exExEx)//nepodarilo se opravdu smazat
                                        {
                                            // A failed hard delete is reported and cancels, yet
                                            // control continues, so the grid is still refreshed
                                            // afterwards.
                                            e.Cancel = true;
                                            CYVETOErrors.UserErrors(exExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
                                        }
                                    }
                                    else
                                    {
                                        // Any other delete error is rethrown to the outer catch,
                                        // which cancels and reports it.
                                        e.Cancel = true;
                                        CekaciOkno.ShodOkno(vystrel);
                                        throw exEx;
                                    }
                                }
                            }
                            else
                                Sdc.ClientDelete(grid.CurrentDataRow["id"].ToString());
                        }
                        // Refreshing after the delete removes the row from the list; the outer
                        // catch skips this step.
                        grid.RefreshDataset();
                    }
                    catch (Exception ExEx)
                    {
                        e.Cancel = true;
                        CekaciOkno.ShodOkno(vystrel);
                        CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
                    }
                    finally
                    {
                        // Resets the confirmation switch for the next delete, even after an error
                        // or a skipped question.
                        UseSureDeleteQuestion = true;
                        CekaciOkno.ShodOkno(vystrel);
                    }
                }
            }
            else
            {
                AvMessageBox.Show("Tento záznam nelze smazat.", "Info",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletes every row of dt by its id, hard-deleting historic objects. Each failure adds one
        /// HromadnaZmenaException and the loop goes on, so the returned collection is empty only
        /// when all rows succeed. The sdc parameter is reassigned per row, which leaves the
        /// caller's Sdc unchanged.
        /// </summary>
        private ExceptionCollection multiDeleteRows(DataTable dt, SmallBaseObject sdc)
        {
            ExceptionCollection exs = new ExceptionCollection();
            string id = "";
            foreach (DataRow dr in dt.Rows)
            {
                try
                {
                    id = dr["id"].ToString();
                    sdc = sdc.ClientLoad(id);
                    if (sdc is SmallHistoricObject)
                        ((SmallHistoricObject)sdc).ClientHardDelete(id);
                    else
                        sdc.ClientDelete(id);
                }
                catch (Exception ex)
                {
                    string RowHashCodeString = "";
                    // The row label comes from GetRowHashCode when set; otherwise it is built from
                    // the row id.
                    if (GetRowHashCode != null) RowHashCodeString = GetRowHashCode(this, dr);
                    else RowHashCodeString = "Zaznam: id " + dr["id"].ToString();
                    HromadnaZmenaException HExEx = new HromadnaZmenaException(RowHashCodeString,
                                                        new InvisibleException(CYVETOError.GetExceptionMessageCYVETOPopis(ex)),
                                                        sdc.SessionId);
                    exs.Add(HExEx);
                }
            }
            return exs;
        }

        /// <summary>
        /// Requires a current row, asks once for all selected rows, then deletes them with a
        /// per-row error list or through AvMenuFunctions.DeleteDataTable. A refused question
        /// cancels before the waiting window opens.
        /// </summary>
        public void AvItem_MultiDeleteFromGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsSelectedRow(grid))
            {
                e.Cancel = true;
                return;
            }

            DataTable dt = grid.GetSelectedRows();
            int count = dt.Rows.Count;
            // Example: three selected rows give the question that includes the total of 3; a
            // single row gives the plain single-record question.
            string message = (count > 1)
                             ? "Opravdu si přejete smazat všechny označené záznamy? (celkem: " + count.ToString() + ")"
                             : "Opravdu si přejete smazat tento záznam?";

            if ((DialogResult.OK != AvMessageBox.Show(message, Agenda.Label,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question)))
            {
                e.Cancel = true;
                return;
            }

            string vystrel = CekaciOkno.NahodOkno("Probíhá mazání záznamů...");

            try
            {
                // zobrazi seznam chyb, ktere vzniknou pri mazani zaznamu
                if (MultiDeleteWithReport)
                {
                    // The selected rows are read again from the grid here. Errors are listed only
                    // when the user answers Yes, and the grid is refreshed either way.
                    ExceptionCollection exs = multiDeleteRows(grid.GetSelectedRows(), Sdc);
                    if (exs.Count > 0)
                        if (DialogResult.Yes == AvMessageBox.Show(
                                                     "Během zpracování došlo k chybám. Přejete si zobrazit seznam chyb?",
                                                     "Info",
                                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                            CYVETOErrors.UserErrors(exs, Session.Current.ID, Session.Current.LoginName, null);

                    grid.RefreshDataset();
                    CekaciOkno.ShodOkno(vystrel);
                    return;
                }

                try
                {
                    // Without the report option, DeleteDataTable handles all rows. An error there
                    // cancels, is reported, and the grid is refreshed before returning.
                    AvMenuFunctions.DeleteDataTable(dt, Sdc);
                }
                catch (Exception exEx)
                {
                    e.Cancel = true;
                    CekaciOkno.ShodOkno(vystrel);
                    CYVETOErrors.UserErrors(exEx, Session.Current.ID, Session.Current.LoginName, Agenda);
                    grid.RefreshDataset();
                    CekaciOkno.ShodOkno(vystrel);
                    return;
                }

                grid.RefreshDataset();
            }
            catch (Exception ExEx)
            {
                e.Cancel = true;
                CekaciOkno.ShodOkno(vystrel);
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
                grid.RefreshDataset();
            }
            finally
            {
                CekaciOkno.ShodOkno(vystrel);
            }
        }

        /// <summary>
        /// Asks the database, through AvExpandTree, for the rows to delete for the current node,
        /// passing the table name and whether the object keeps history. It confirms once and
        /// deletes all returned rows through DeleteDataTable.
        /// </summary>
        public void AvItem_DeleteFromTree_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!IsSelectedNode(tree))
            {
                e.Cancel = true;
                AvMessageBox.Show("Nebyl vybrán žádný záznam!", Agenda.Label,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string vystrel = CekaciOkno.NahodOkno("Probíhá mazání záznamu...");
            try
            {
                Hashtable ht = new Hashtable();
                if (Sdc != null)
                    ht.Add("tableName", Sdc.SQLObjectName);
                // sHistorii is 1 for historic objects and 0 otherwise, including when Sdc is null.
                if ((Sdc != null) && (Sdc is SmallHistoricObject))
                    ht.Add("sHistorii", "1");
                else
                    ht.Add("sHistorii", "0");

                System.Data.DataTable dt = null;
                Exception exEx;
                try
                {
                    dt = cBaseDataCommunication.VratTabulkuZSQL(tree.TreeView.CurrentNodeID, "AvExpandTree", Session.Current.ID, null, ht);
                }
                catch (Exception ex)
                {
                    // If the query fails with a message containing deleted, it is repeated with
                    // sHistorii set to 0. Other errors are rethrown to the outer catch.
                    exEx = ex;
                    if (exEx.Message.IndexOf("deleted") > -1) //uz je smazany
                    {
                        ht = new Hashtable();
                        if (Sdc != null)
                            ht.Add("tableName", Sdc.SQLObjectName);
                        ht["sHistorii"] = "0";
                        dt = cBaseDataCommunication.VratTabulkuZSQL(tree.TreeView.CurrentNodeID, "AvExpandTree", Session.Current.ID, null, ht);
                    }
                    else throw exEx;
                }
                // Example: a row count of 3 picks the question that mentions subordinate records,
                // while 1 picks the plain question.
                int count = dt.Rows.Count;
                string message = (count > 1)
                                 ? "Opravdu si přejete smazat tento záznam včetně podřízených?"
                                 : "Opravdu si přejete smazat tento záznam?";

                if ((DialogResult.OK != AvMessageBox.Show(message, Agenda.Label,
                            MessageBoxButtons.OKCancel, MessageBoxIcon.Question)))
                {
                    e.Cancel = true;
                    CekaciOkno.ShodOkno(vystrel);
                    return;
                }

                try
                {
                    // Without Sdc nothing is deleted, though the tree is still refreshed
                    // afterwards.
                    if (Sdc != null)
                        AvMenuFunctions.DeleteDataTable(dt, Sdc);
                }
                catch (Exception exEx1)
                {
                    e.Cancel = true;
                    CekaciOkno.ShodOkno(vystrel);
                    CYVETOErrors.UserErrors(exEx1, Session.Current.ID, Session.Current.LoginName, Agenda);
                    tree.RefreshDataset();
                    CekaciOkno.ShodOkno(vystrel);
                    return;
                }

                tree.RefreshDataset();
            }
            catch (Exception ExEx)
            {
                e.Cancel = true;
                CekaciOkno.ShodOkno(vystrel);
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
            }
            finally
            {
                CekaciOkno.ShodOkno(vystrel);
            }
        }

        

        #endregion AvItem_Action_Delete

        #region AvItem_Action_Print
        /// <summary>
        /// Prints only a non-empty grid through General.rpt, passing a copy of the grid's
        /// DataTable, jmenoSestavy and popisSestavy. Errors are reported and do not set Cancel.
        /// </summary>
        public void AvItem_PrintGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string vystrel = CekaciOkno.NahodOkno("Probíhá tisk...");
            try
            {
                if (grid.GetDataTable().Rows.Count > 0)
                    ShowReport.ReportGrid(grid,
                                          Agenda, "General.rpt", true, false, true, true,
                                          grid.GetDataTable().Copy(), true, null, jmenoSestavy, null, popisSestavy, (LLReportData)null);
            }
            catch (Exception ExEx)
            {
                CekaciOkno.ShodOkno(vystrel);
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
            }
            finally
            {
                CekaciOkno.ShodOkno(vystrel);
            }
        }

        /// <summary>
        /// Prints only when the tree has nodes. Unlike the grid print, an error here also cancels
        /// the action.
        /// </summary>
        public void AvItem_PrintTree_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string vystrel = CekaciOkno.NahodOkno("Probíhá tisk...");
            try
            {
                if (tree.TreeView.Nodes.Count > 0)
                    ShowReport.TiskTree(tree, Agenda, jmenoSestavy);
            }
            catch (Exception ExEx)
            {
                e.Cancel = true;
                CekaciOkno.ShodOkno(vystrel);
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
            }
            finally
            {
                CekaciOkno.ShodOkno(vystrel);
            }
        }

        #endregion AvItem_Action_Print

        #region AvItem_Action_PrintHistory
        /// <summary>
        /// The IUniqueColumns exception is thrown inside the try, so it is reported through
        /// UserErrors instead of reaching the caller. The table name is chosen as in the web
        /// variant, and with historyObject the selected row's id narrows the history.
        /// </summary>
        public void AvItem_PrintHistoryGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string vystrel = CekaciOkno.NahodOkno("Probíhá tisk...");
            try
            {
                if (!(Agenda is IUniqueColumns))
                {
                    e.Cancel = true;
                    CekaciOkno.ShodOkno(vystrel);
                    throw new Exception("Agenda neimplementuje IUniqueColumns");
                }
                string columns = ((IUniqueColumns)Agenda).GetUniqueColumns();
                string tableNameProHistorii = grid.ObjektProLoad.SQLObjectName;
                if (Sdc != null)
                {
                    if (Sdc is SmallHistoricObject)
                        tableNameProHistorii = ((SmallHistoricObject)Sdc).SQLObjectNameForHistory;
                    else
                        tableNameProHistorii = Sdc.SQLObjectName;
                }
                if (grid.GetDataTable().Rows.Count > 0)
                    if (historyObject)
                    {
                        if (!IsSelectedRow(grid))
                        {
                            e.Cancel = true;
                            CekaciOkno.ShodOkno(vystrel);
                            return;
                        }
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                                                tableNameProHistorii, columns,
                                                grid.CurrentDataRow["id"].ToString(), nazevObjektu);
                    }
                    else
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                                                tableNameProHistorii, columns,
                                                null, nazevObjektu);
            }
            catch (Exception ExEx)
            {
                CekaciOkno.ShodOkno(vystrel);
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
            }
            finally
            {
                CekaciOkno.ShodOkno(vystrel);
            }
        }

        /// <summary>
        /// Same steps as the grid variant, using the tree's CurrentNodeID as the record id.
        /// </summary>
        public void AvItem_PrintHistoryTree_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string vystrel = CekaciOkno.NahodOkno("Probíhá tisk...");
            try
            {
                if (!(Agenda is IUniqueColumns))
                {
                    e.Cancel = true;
                    CekaciOkno.ShodOkno(vystrel);
                    throw new Exception("Agenda neimplementuje IUniqueColumns");
                }
                string columns = ((IUniqueColumns)Agenda).GetUniqueColumns();
                string tableNameProHistorii = tree.ObjektProLoad.SQLObjectName;
                if (Sdc != null)
                {
                    if (Sdc is SmallHistoricObject)
                        tableNameProHistorii = ((SmallHistoricObject)Sdc).SQLObjectNameForHistory;
                    else
                        tableNameProHistorii = Sdc.SQLObjectName;
                }
                if (tree.TreeView.Nodes.Count > 0)
                    if (historyObject)
                    {
                        if (!IsSelectedNode(tree))
                        {
                            e.Cancel = true;
                            CekaciOkno.ShodOkno(vystrel);
                            return;
                        }
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                                                tableNameProHistorii, columns,
                                                tree.TreeView.CurrentNodeID, nazevObjektu);
                    }
                    else
                        ShowReport.TiskHistorie(Agenda, "cHistoryShow",
                                                tableNameProHistorii, columns,
                                                null, nazevObjektu);
            }
            catch (Exception ExEx)
            {
                CekaciOkno.ShodOkno(vystrel);
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName, Agenda);
            }
            finally
            {
                CekaciOkno.ShodOkno(vystrel);
            }
        }
        #endregion AvItem_Action_PrintHistory

        #region AvItem_Action_Refresh
        /// <summary>
        /// Errors from this refresh are not caught here and pass through OnAction to its caller.
        /// </summary>
        public void AvItem_RefreshGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            grid.RefreshDataset();
        }
        /// <summary>
        /// Tree refresh errors are reported and do not cancel the action.
        /// </summary>
        public void AvItem_RefreshTree_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                tree.RefreshDataset();
            }
            catch (Exception ExEx)
            {
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName);
            }
        }
        #endregion AvItem_Action_Refresh

        #region AvItem_Action_RefreshCriteria
        /// <summary>
        /// Runs the grid's criteria filter; errors are reported and do not cancel.
        /// </summary>
        public void AvItem_RefreshCriteriaGrid_Action(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                grid.FilterData();
            }
            catch (Exception ExEx)
            {
                CYVETOErrors.UserErrors(ExEx, Session.Current.ID, Session.Current.LoginName);
            }
        }
        #endregion AvItem_Action_RefreshCriteria

        #region Pomocne metody

        /// <summary>
        /// Uses the same two root-node queries as DatabaseType but only tests for type M. Any other
        /// type shows a warning and returns false.
        /// </summary>
        public static bool IsUFDRWithMessage()
        {
            Hashtable w = new Hashtable();
            w.Add("where", " U.cUtvar_id is null ");
            DataTable dtUtvarRoot = cBaseDataCommunication.VratTabulkuZSQL(null, "cUtvar", Session.Current.ID, null, w);
            DataTable dtUzelRoot = cBaseDataCommunication.VratTabulkuZSQL(dtUtvarRoot.Rows[0]["cUzel_id"].ToString(), "cUzel", Session.Current.ID, null, null);
            if (dtUzelRoot.Rows[0]["typUzlu"].ToString() != "M")
            {
                AvMessageBox.Show("Tuto funkci je mozne provest pouze na databazi UFDŘ!", "Upozornění",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }
        #endregion Pomocne metody

    }
    #endregion AvItem
}
