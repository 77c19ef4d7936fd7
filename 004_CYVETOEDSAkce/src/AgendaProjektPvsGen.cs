/*
 * Sets up a grid agenda for project PVS records. It supplies the load procedure name and history
 * object name, and column captions. It also maps three columns to SQL expressions qualified with
 * HL, and builds a menu with an add item. The framework base class calls these overrides, and the
 * add item's click goes to a virtual handler that is empty here.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.XAMLControls.Agendy;
using System.ComponentModel;

namespace CYVETO.EDS.Akce {

    public class AgendaProjektPvsGen : AgendaGrid {
        /// <summary>
        /// Null until GetMenu runs, which assigns it again on every call, so it always points to
        /// the item in the latest menu.
        /// </summary>
        protected AvItem menuPridat;

        public AgendaProjektPvsGen(IDefiniceAgendy agenda)
            : base(agenda) {
        }

        public AgendaProjektPvsGen(NoInitializeEnum ee)
            : base(ee) {
        }

        /// <summary>
        /// Passes all five arguments unchanged to the base constructor.
        /// </summary>
        public AgendaProjektPvsGen(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy,
           string idForXML, string nadpisNadAgendou) : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) {            
        }

        /// <summary>
        /// Procedura pro nacteni a prizpusobeni GUI, musi nacitat presne Jmeno Sloupce tak, jak jste je zadali 
        /// do definice agendy.
        /// </summary>
        public override string ProceduraProNacteni {
            get { return "_eProjektPvsAgenda"; }
        }

        /// <summary>
        /// Pripravi pro pouziti v QuickRefreshi nastaveni mapovani
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping() {
            return new Dictionary<string, string> { {"rok", "Rok"}, { "platnostOd", "Platnost od" }, { "platnostDo", "Platnost do" }, { "kodKapitola", "Kapitola" }, { "cisloEDS", "Akce" }, { "polozka", "Položka"}, { "paragraf", "Paragraf" }, { "kodZdroj", "Zdroj" }, { "kodUcel", "Účel"}, {  "kodUcelovyZnak", "Účelový znak" }, { "kodPVS", "PVS"}};
        }

        /// <summary>
        /// Pripravi pro pouziti v QuickRefreshi nastaveni mapovani SQL prikazu
        /// </summary>       
        protected override void SetSQLColumnMapping() {
            // Only rok, platnostOd and platnostDo get SQL expressions here; the other eight keys
            // from GetColumnMapping have none.
            SetSQLColumnMappingGrid("rok", "HL.rok");
            SetSQLColumnMappingGrid("platnostOd", "HL.platnostOd");
            SetSQLColumnMappingGrid("platnostDo", "HL.platnostDo");
        }

        public override Type GetTypeOfEditForm() {
            return typeof(frmProjektPvsNovy);
        }

        public override SmallBaseObject GetBusinessObject() {
            // Creates a new object on every call, tied to the current session ID.
            return new cProjektPvs(Session.Current.ID);
        }

        protected override CYVETOObecneMenu GetMenu() {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this, null, null);
            menu.AutomatickyVyplnPolozky();

            // Its rights string shares the isp_eProjektPvs prefix that SQLObjectNameProHistorii
            // returns.
            menuPridat = new AvItem(MenuItemType.AddNew, menu) { ID = "menuPridat", Label = "&Přidat", Description = "", Pravo = "isp_eProjektPvs_PridatNovy" };
            // The handler is virtual, so an override in a subclass is what runs when the item
            // fires.
            menuPridat.Action += menuPridat_OnItemClick;

            menu.SetItems(new AvSeznamMenu.Item[] { menuPridat, menu.ItemPrint, menu.ItemRefresh, menu.ItemRefreshCriteria });
            return menu;
        }

        public override string SQLObjectNameProHistorii {
            get { return "isp_eProjektPvs"; }
        }

        /// <summary>
        /// Empty here, so the add item does nothing unless a subclass overrides this method.
        /// </summary>
        protected virtual void menuPridat_OnItemClick(object sender, CancelEventArgs e) {
        }
    }
}
