/*
 * Defines the grid agenda base for report definitions. It maps grid column keys to Czech captions
 * and to SQL expressions over the aliases HL, Z and RDRDS, and sets drop-down filters for the two
 * coded columns. It ties the grid to frmRDReportDefinition as the edit form and
 * cRDReportDefinition as the business object. It also builds the menu, wiring five custom items to
 * protected virtual handlers that do nothing here, so a subclass overrides only those it needs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETOFramework.RDReports
{
    public class AgendaRDReportDefinitionGen : AgendaGrid
    {
        /// <summary>
        /// The menu items are kept in fields so subclasses can reach them; they stay null until
        /// GetMenu has built them.
        /// </summary>
        protected AvItem menuPridatDesigner;

        protected AvItem menuOpravit;

        protected AvItem menuItemTimer;

        protected AvItem menuItemExport;

        protected AvItem menuItemImport;

        public AgendaRDReportDefinitionGen(IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        public AgendaRDReportDefinitionGen(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        public AgendaRDReportDefinitionGen(PraAgenda nadAgenda,
                                           Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        {
        }

        public override string ProceduraProNacteni
        {
            get { return "cRDReportDefinitionAgenda"; }
        }

                /// <summary>
                /// Keys are grid column names and values are the shown captions. The same keys are
                /// used in SetSQLColumnMapping and SetFilterTypeMapping, so renaming a key means
                /// renaming it in all three places.
                /// </summary>
                protected override Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>
                {
                    
                            { "vlastnikSestavy", "Vlastník sestavy" },
                            { "jmeno", "Jméno" },
                            { "nadpis", "Nadpis" },
                            { "naVysku", "Orientace na výšku" },
                            { "zobrazitOrganizaci", "Zobrazovat organizaci" },
                            { "zobrazitIC", "Zobrazovat IC" },
                            { "zobrazitDatumTisku", "Zobrazovat datum tisku" },
                            { "zobrazitTridiciKriteria", "Zobrazovat řadící kritéria" },
                            { "zobrazitVyberovaKriteria", "Zobrazovat výběrová kritéria" },
                            { "dispoziceLong", "Dispozice" },
                            { "zobrazitUcelVznikuOrganizace", "Zobrazovat účel vzniku organizace" },
                            { "velikostStrankyLong", "Velikost stránky" },
                            { "potlacitDuplicity", "Potlačit duplicity" },
                            { "popisStyl", "Styl" },
};
        }

        protected override void SetSQLColumnMapping()
        {
base.SetSQLColumnMappingGrid("jmeno", "HL.jmeno");
			base.SetSQLColumnMappingGrid("nadpis", "HL.nadpis");
			base.SetSQLColumnMappingGrid("naVysku", "HL.naVysku");
			base.SetSQLColumnMappingGrid("zobrazitOrganizaci", "HL.zobrazitOrganizaci");
			base.SetSQLColumnMappingGrid("zobrazitIC", "HL.zobrazitIC");
			base.SetSQLColumnMappingGrid("zobrazitDatumTisku", "HL.zobrazitDatumTisku");
			base.SetSQLColumnMappingGrid("zobrazitTridiciKriteria", "HL.zobrazitTridiciKriteria");
			base.SetSQLColumnMappingGrid("zobrazitVyberovaKriteria", "HL.zobrazitVyberovaKriteria");
			// The grid key dispoziceLong is backed by the raw column HL.dispozice, and
			// velikostStrankyLong by HL.velikostStranky. SetFilterTypeMapping repeats this pairing
			// for filters.
			base.SetSQLColumnMappingGrid("dispoziceLong", "HL.dispozice");
			base.SetSQLColumnMappingGrid("zobrazitUcelVznikuOrganizace", "HL.zobrazitUcelVznikuOrganizace");
			base.SetSQLColumnMappingGrid("velikostStrankyLong", "HL.velikostStranky");
			base.SetSQLColumnMappingGrid("potlacitDuplicity", "HL.potlacitDuplicity");
			// The owner name is built in SQL. Each IsNull drops a missing part together with its
			// separator. For example, jmeno "A" and prijmeni "B" with both titles null give "A B",
			// with no stray spaces or trailing comma. If titulZa is "X", the result is "A B, X".
			base.SetSQLColumnMappingGrid("vlastnikSestavy", "IsNull(Z.titulPred + ' ', '') + IsNull(Z.jmeno + ' ', '') + IsNull(Z.prijmeni, '') + IsNull(', ' + Z.titulZa, '')");
            base.SetSQLColumnMappingGrid("popisStyl", "RDRDS.popis");
        }

        protected override void SetFilterTypeMapping()
        {
            // Both coded columns filter through a drop-down of cRDReportDefinition codes.
            // SetFilterColumnMapping then sends the filter to the raw column name instead of the
            // display key.
            base.SetFilterTypeMappingGrid("dispoziceLong", new DropDownSeznam("cRDReportDefinition", "Dispozice"));
            base.GridProZobrazeniDat.SetFilterColumnMapping("dispoziceLong", "dispozice");
            base.SetFilterTypeMappingGrid("velikostStrankyLong", new DropDownSeznam("cRDReportDefinition", "PageSize"));
            base.GridProZobrazeniDat.SetFilterColumnMapping("velikostStrankyLong", "velikostStranky");
        }

        protected override void AfterInitGridProZobrazeniDatMDA()
        {
            // Multi-selection is switched on after the grid is initialised, so handlers that read
            // the selected rows can receive more than one.
            this.GridProZobrazeniDat.IsMultiSelect = true;
        }

        public override Type GetTypeOfEditForm()
        {
            return typeof(frmRDReportDefinition);
        }

        public override SmallBaseObject GetBusinessObject()
        {
            return new cRDReportDefinition(CYVETOFramework.Session.Current.ID);
        }

        protected override CYVETOObecneMenu GetMenu()
        {
            // The custom items are created against the same menu instance aa, after its standard
            // items have been filled in automatically.
            var aa = new CYVETOObecneMenu(this, null, null);
            aa.AutomatickyVyplnPolozky();

            menuPridatDesigner = new AvItem(MenuItemType.STANDARD, aa);
            menuPridatDesigner.ID = "menuPridatDesigner";
            menuPridatDesigner.Label = "Přidat sestavu &- formulář";
            menuPridatDesigner.Description = "";
            menuPridatDesigner.Action += menuPridatDesigner_OnItemClick;

            menuOpravit = new AvItem(MenuItemType.STANDARD, aa);
            menuOpravit.ID = "menuOpravit";
            menuOpravit.Label = "Op&ravit";
            menuOpravit.Description = "";
            // Only the edit item carries a right key; the designer, timer, export and import items
            // are created without one.
            menuOpravit.Pravo = "cRDReportDefinition_save";
            menuOpravit.Action += menuOpravit_OnItemClick;

            // The Datoveng flag is OR-ed in, which keeps any group the item already had. Delete,
            // timer and import get this flag; the designer, edit and export items do not.
            aa.ItemDelete.Group |= AvSeznamMenu.Item.ItemLocation.Datoveng;

            menuItemTimer = new AvItem(MenuItemType.STANDARD, aa);
            menuItemTimer.ID = "menuItemTimer";
            menuItemTimer.Label = "Č&asovač";
            menuItemTimer.Description = "";
            menuItemTimer.Action += menuItemTimer_OnItemClick;
            menuItemTimer.Group |= AvSeznamMenu.Item.ItemLocation.Datoveng;

            menuItemExport = new AvItem(MenuItemType.STANDARD, aa);
            menuItemExport.ID = "menuItemExport";
            menuItemExport.Label = "&Exportovat definice sestav";
            menuItemExport.Description = "";
            menuItemExport.Action += menuItemExport_OnItemClick;

            menuItemImport = new AvItem(MenuItemType.STANDARD, aa);
            menuItemImport.ID = "menuItemImport";
            menuItemImport.Label = "&Importovat definice sestavy";
            menuItemImport.Description = "";
            menuItemImport.Action += menuItemImport_OnItemClick;
            menuItemImport.Group |= AvSeznamMenu.Item.ItemLocation.Datoveng;


            // This list sets the display order: the standard add item first, then the custom items
            // around delete, with print and the two refresh items last.
            aa.SetItems(aa.ItemAdd, 
                        menuPridatDesigner, 
                        menuOpravit, 
                        aa.ItemDelete, 
                        menuItemTimer, 
                        menuItemExport,
                        menuItemImport,
                        aa.ItemPrint,
                        aa.ItemRefresh,
                        aa.ItemRefreshCriteria);
            return aa;
        }

        public override string SQLObjectNameProHistorii
        {
            get { return "cRDReportDefinition"; }
        }
        /// <summary>
        /// These are empty defaults. A subclass overrides one to give its menu item behaviour;
        /// without an override, choosing the item does nothing.
        /// </summary>
        protected virtual void menuPridatDesigner_OnItemClick(object sender, CancelEventArgs e){}
        protected virtual void menuOpravit_OnItemClick(object sender, CancelEventArgs e){}
        protected virtual void menuItemTimer_OnItemClick(object sender, CancelEventArgs e){}
        protected virtual void menuItemExport_OnItemClick(object sender, CancelEventArgs e){}
        protected virtual void menuItemImport_OnItemClick(object sender, CancelEventArgs e){}
    }
}
