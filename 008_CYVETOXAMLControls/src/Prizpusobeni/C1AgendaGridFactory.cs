/*
 * Implements IAgendaGridFactory. Both overloads return a new SSWC1AgendaROGrid, and the agenda
 * argument is not read, so every call yields a separate grid instance.
 */
using CYVETO.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class C1AgendaGridFactory : IAgendaGridFactory
    {

        #region IAgendaGridFactory Members

        public IDataGridProAgendu CreateAgendaGrid(object _praAgenda)
        {
            return new SSWC1AgendaROGrid();
        }

        public IDataGridProAgendu CreateAgendaGrid()
        {
            return new SSWC1AgendaROGrid();
        }

        #endregion
    }
}
