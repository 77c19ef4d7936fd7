using CYVETO.CYVETOFramework;
using CYVETO.WinControls.CiselnikyWhere;

namespace CYVETO.LanbeVan.SharedClasses
{
    /// <summary>
    /// Prace s agendou Moje WF doklady
    /// </summary>
    public class AgendaMojeWFdoklady : AgendaWFdoklady
    {
        public AgendaMojeWFdoklady(IDefiniceAgendy agenda)
            : base(agenda, AgWFdoklady.TypAgendy.MojeWFDoklady)
        {
            // nastaveni ostatnich promennych
            NadpisNadAgendou = Label;
        }



    }
}
