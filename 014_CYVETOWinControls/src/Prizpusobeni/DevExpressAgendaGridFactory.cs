/*
 * Creates AvSeznamSCudly agenda grids, with or without a PraAgenda; an argument that is not a
 * PraAgenda throws InvalidCastException.
 */
namespace CYVETO.WinControls.Prizpusobeni
{
    using CYVETO.Prizpusobeni;
    using CYVETO.CYVETOFramework;
    using CYVETO.WinControls.Agendy;

    public class DevExpressAgendaGridFactory : IAgendaGridFactory
    {
        public IDataGridProAgendu CreateAgendaGrid(object _praAgenda)
        {
            return new AvSeznamSCudly((PraAgenda) _praAgenda);
        }

        public IDataGridProAgendu CreateAgendaGrid()
        {
            return new AvSeznamSCudly();
        }
    }
}
