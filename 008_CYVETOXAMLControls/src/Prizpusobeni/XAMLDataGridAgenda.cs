/*
 * Hands out a new SSWROGridAgenda for every request made through IGetDataGridProAgendu.
 */
using CYVETO.Prizpusobeni;

namespace CYVETO.XAMLControls.Prizpusobeni
{
    public class XAMLDataGridAgenda : IGetDataGridProAgendu
    {

        #region IGetDataGridProAgendu Members

        public IDataGridProAgendu GetDataGridProAgendu(object _praAgenda)
        {
            return new XAMLControls.Agendy.SSWROGridAgenda();
        }

        #endregion
    }
}
