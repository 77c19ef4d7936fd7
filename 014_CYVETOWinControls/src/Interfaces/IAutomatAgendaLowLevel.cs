/*
 * Declares one method that takes a record id string and a DataRow.
 */
using System.Data;

namespace CYVETO.WinControls.Interfaces
{
    public interface IAutomatAgendaLowLevel
    {
        void SpustLowLevelAutomat(string idZaznamuVGriduAg, DataRow dr);
    }
}
