/*
 * A tree screen that loads its rows through the cAgenda procedure, where each row describes a
 * sub-module by code, name, assembly and class columns. The names of those columns are virtual
 * properties, so a subclass can point CYVETOAgendyPanel at other columns when it reads a
 * synchronized row. The menu adds expand and collapse, a choice of detail side, and a Refresh that
 * goes to the panel's open sub-modules. Closing the screen asks the panel first and is cancelled
 * unless every opened sub-module passes the check and then closes. The panel exists only after
 * SestavDetailX has run, so the panel-based actions depend on that order.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Tree screen whose tree rows name sub-modules; the chosen row is opened beside the tree in a
    /// CYVETOAgendyPanel, which this class creates in SestavDetailX and owns.
    /// </summary>
    public class AgendaOutlookTreeAgendy : AgendaTree
    {
        protected AvItem menuItemRozbalitVse;
        protected AvItem menuItemSbalitVse;
        protected AvItem menuItemSubDetailVpravo;
        protected AvItem menuItemSubDetailDole;

        /// <summary>
        /// Set by SestavDetailX; until then it is null, which the close and refresh handlers check
        /// for.
        /// </summary>
        private CYVETOAgendyPanel cyvetoAgendyPanel;

        public AgendaOutlookTreeAgendy(IDefiniceAgendy agenda)
            : base(agenda)
        {
            this.cyvetoAgendyPanel = null;

            //ukliďáček :)
            base.BeforeCloseEvent += (o, e) =>
                {
                    try
                    {
                        // With no panel yet, the event is left as it came, so the close goes
                        // ahead.
                        if (this.cyvetoAgendyPanel != null)
                        {
                            // Cancel is set first so that a refused check or a refused close both
                            // keep the screen open; only a successful CloseAll clears it.
                            e.Cancel = true;
                            if (this.cyvetoAgendyPanel.CheckBeforeClose())
                                e.Cancel = !this.cyvetoAgendyPanel.CloseAll();
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception here leaves e.Cancel as it stood, which is true once a
                        // panel existed.
                        CYVETOErrors.UserErrors(ex);
                    }
                };
        }

        #region Překryté základni metody agendy
        /// <summary>
        /// Fixed source and column names handed to the tree base class.
        /// </summary>
        public override string ProceduraProNacteni
        {
            get { return "cAgenda"; }
        }

        public override string IDParentIdentifier
        {
            get { return "cAgenda_id"; }
        }

        public override string IDText
        {
            get { return "popis"; }
        }

        /// <summary>
        /// Null means CYVETOAgendyPanel skips the fixed data conditions step and starts the
        /// sub-module with none; a subclass returns a column name to read them from the chosen row.
        /// </summary>
        public virtual string FixedDataConditionsColumnName
        {
            get { return null; }
        }

        public virtual string FixedDataConditionsNameColumnName
        {
            get { return null; }
        }

        /// <summary>
        /// When a subclass names a column, its value in the row prefixes the sub-module code:
        /// parent 'P' and code 'K' give the key 'P_K', and user settings are kept under
        /// 'P_userDefined'.
        /// </summary>
        public virtual string UserDefinedAgendParentAgendIDColumnName
        {
            get { return null; }
        }

        /// <summary>
        /// This and the next three names are the columns CYVETOAgendyPanel reads from each row: the
        /// code for the key, the name for heading and label, and the assembly and class to start
        /// the sub-module.
        /// </summary>
        public virtual string KodAgendyColumnName
        {
            get { return "kodAgendy"; }
        }

        public virtual string NazevAgendyColumnName
        {
            get { return "nazev"; }
        }

        public virtual string AssemblyNameColumnName
        {
            get { return "assemblyName"; }
        }

        public virtual string ClassNameColumnName
        {
            get { return "className"; }
        }

        /// <summary>
        /// Runs before each requery and copies the expand choice to the tree, so an override of
        /// ExpandTreeAfterFirstRequery takes effect on the next load.
        /// </summary>
        protected override void BeforeDataRequery()
        {
            ((ITreeViewProAgendu)base.treeProZobrazeniDat).ExpandAfterFirstRequery = this.ExpandTreeAfterFirstRequery;
        }

        /// <summary>
        /// Indikuje, zda-li má po prvním načtení dat proběhnout expand stromu
        /// </summary>
        protected virtual bool ExpandTreeAfterFirstRequery
        {
            get { return true; }
        }

        /// <summary>
        /// Indikuje jestli se má zobrazit zvlášť názvy sub agend
        /// </summary>
        public virtual bool ShowSubAgendaLabelSeparately { get { return false; } }

        /// <summary>
        /// Definition items are filled in first, then the four actions plus the menu's own Print
        /// and Refresh items are passed to SetItems in that order.
        /// </summary>
        protected override CYVETOObecneMenu GetMenu()
        {
            //load items from defination
            var menu = new CYVETOObecneMenu(this, null);
            menu.AutomatickyVyplnPolozky();

            //Rozbal Vše
            this.menuItemRozbalitVse = new AvItem(MenuItemType.Action, menu);
            this.menuItemRozbalitVse.ID = "menuItemRozbalitVse";
            this.menuItemRozbalitVse.Label = "Roz&balit vše";
            this.menuItemRozbalitVse.Description = "Rozbalit vše";
            this.menuItemRozbalitVse.IcoFile = @"\Images\univerzalni\rozbalit_vse.ico";
            this.menuItemRozbalitVse.Action += this.menuItemRozbalitVse_OnItemClick;

            //Zabal Vše
            this.menuItemSbalitVse = new AvItem(MenuItemType.Action, menu);
            this.menuItemSbalitVse.ID = "menuItemSbalitVse";
            this.menuItemSbalitVse.Label = "Sb&alit vše";
            this.menuItemSbalitVse.Description = "Sbalit vše";
            this.menuItemSbalitVse.IcoFile = @"\Images\univerzalni\zabalit_vse.ico";
            this.menuItemSbalitVse.Action += this.menuItemSbalitVse_OnItemClick;
            // The OR keeps the item's current Group flags and adds NewGroup to them.
            this.menuItemSbalitVse.Group = this.menuItemSbalitVse.Group | AvItem.ItemLocation.NewGroup;

            //detail vpravo
            this.menuItemSubDetailVpravo = new AvItem(MenuItemType.Action, menu);
            this.menuItemSubDetailVpravo.ID = "menuItemSubDetailVpravo";
            this.menuItemSubDetailVpravo.Label = "Detail vp&ravo";
            this.menuItemSubDetailVpravo.Description = "Detail vpravo";
            this.menuItemSubDetailVpravo.IcoFile = @"\Images\univerzalni\rozbalit_vse.ico";
            this.menuItemSubDetailVpravo.Action += this.menuItemSubDetailVpravo_OnItemClick;

            //detail dole
            this.menuItemSubDetailDole = new AvItem(MenuItemType.Action, menu);
            this.menuItemSubDetailDole.ID = "menuItemSubDetailDole";
            this.menuItemSubDetailDole.Label = "D&etail dole";
            this.menuItemSubDetailDole.Description = "Detail dole";
            this.menuItemSubDetailDole.IcoFile = @"\Images\univerzalni\zabalit_vse.ico";
            this.menuItemSubDetailDole.Action += this.menuItemSubDetailDole_OnItemClick;
            this.menuItemSubDetailDole.Group = this.menuItemSubDetailDole.Group | AvItem.ItemLocation.NewGroup;

            //refresh
            menu.ItemRefresh.ExternalMethodInsteadOfActionEvent = menuItemRefresh_OnItemClick;

            //pridame am menu
            menu.SetItems(new[] { menuItemRozbalitVse,
                                  menuItemSbalitVse,
                                  menuItemSubDetailVpravo,
                                  menuItemSubDetailDole,
                                  menu.ItemPrint,
                                  menu.ItemRefresh });

            return menu;
        }

        /// <summary>
        /// Each menu handler shows errors through CYVETOErrors.UserErrors instead of letting them
        /// leave the click event.
        /// </summary>
        protected virtual void menuItemRozbalitVse_OnItemClick(object sender, CancelEventArgs e)
        {
            try
            {
                this.treeProZobrazeniDat.CYVETOTreeView.CYVETOExpandAll();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        protected virtual void menuItemSbalitVse_OnItemClick(object sender, CancelEventArgs e)
        {
            try
            {
                this.treeProZobrazeniDat.CYVETOTreeView.CYVETOCollapseAll();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        protected virtual void menuItemSubDetailVpravo_OnItemClick(object sender, CancelEventArgs e)
        {
            try
            {
                // The panel stores the side and applies it to the sub-modules it shows now; ones
                // shown later get it when they are switched to.
                this.cyvetoAgendyPanel.DetailPosition = PanelSeznamDetail.DetailLocation.Right;
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        protected virtual void menuItemSubDetailDole_OnItemClick(object sender, CancelEventArgs e)
        {
            try
            {
                this.cyvetoAgendyPanel.DetailPosition = PanelSeznamDetail.DetailLocation.Bottom;
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        protected void menuItemRefresh_OnItemClick(object sender, CancelEventArgs e)
        {
            try
            {
                // Before SestavDetailX has run there is no panel, and Refresh does nothing.
                if (this.cyvetoAgendyPanel != null)
                    this.cyvetoAgendyPanel.RefreshActiveAgenda();
            }
            catch (Exception ex)
            {
                CYVETOErrors.UserErrors(ex);
            }
        }

        #endregion

        /// <summary>
        /// Only the WPF path is supported; asking for a WinForms detail throws.
        /// </summary>
        public override System.Windows.Forms.Control SestavDetail()
        {
            throw new NotImplementedException("SestavDetail - pro WinForms neni implementovano");
        }

        public override object SestavDetailX()
        {
            // Each call makes a new panel that replaces the stored one and sets it as the tree's
            // ObjektProSynchronizaci.
            this.cyvetoAgendyPanel = new CYVETOAgendyPanel(this);
            ((IDataGridProAgendu)this.treeProZobrazeniDat).ObjektProSynchronizaci = this.cyvetoAgendyPanel;
            return this.cyvetoAgendyPanel;
        }
    }
}
