using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.WF4
{
    /// <summary>
    /// Agenda WF4_SPUSTENEWF: seznam spustenych workflow (cWF4SpusteneWF). V detailu agendy s workflow
    /// (AgendaGrid.SestavDetailX) ukazuje spusteni pro aktualni zaznam (parametr hlavniObjektID).
    /// </summary>
    public class AgendaWF4SpusteneWF : AgendaGrid
    {
        public AgendaWF4SpusteneWF(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        {
        }

        public AgendaWF4SpusteneWF(IDefiniceAgendy agenda)
            : base(agenda)
        {
        }

        public override string ProceduraProNacteni
        {
            get { return "cWF4SpusteneWFAgenda"; }
        }

        protected override Dictionary<string, string> GetColumnMapping()
        {
            Dictionary<string, string> sloupce = new Dictionary<string, string>();
            sloupce.Add("nazev", "Workflow");
            sloupce.Add("stavLong", "Stav");
            sloupce.Add("spusteno", "Spuštěno");
            sloupce.Add("ukonceno", "Ukončeno");
            sloupce.Add("login", "Spustil");
            sloupce.Add("chyba", "Chyba");
            return sloupce;
        }

        /// <summary>
        /// Spusteni se needituji: jen tisk, obnoveni a vyber.
        /// </summary>
        protected override CYVETOObecneMenu GetMenu()
        {
            CYVETOObecneMenu menu = new CYVETOObecneMenu(this);
            menu.AutomatickyVyplnPolozky();
            menu.SetItems(menu.ItemPrint, menu.ItemRefresh, menu.ItemRefreshCriteria);
            return menu;
        }
    }
}
