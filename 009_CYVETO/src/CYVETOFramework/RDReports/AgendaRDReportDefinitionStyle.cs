/*
 * Concrete agenda for the list of report definition styles. It adds nothing of its own and
 * forwards both constructors to the generated base class, which holds the grid setup.
 */
using CYVETO.XAMLControls.Agendy;
using CYVETO.LanbeVan.SharedClasses;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky;

namespace CYVETO.CYVETOFramework.RDReports
{
    public class AgendaRDReportDefinitionStyle : AgendaRDReportDefinitionStyleGen
    {
        public AgendaRDReportDefinitionStyle(IDefiniceAgendy agenda) : base(agenda) { }

        public AgendaRDReportDefinitionStyle(PraAgenda.NoInitializeEnum ee) : base(ee) { }
    }
}
