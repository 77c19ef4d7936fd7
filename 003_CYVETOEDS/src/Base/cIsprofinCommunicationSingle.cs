using System;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Zaklad serverovych Single trid EDS: metody [MethodSingl] volaji jejich _Proxy tridy primo nebo pres
    /// CallProcedure; relaci dostavaji jako parametr.
    /// </summary>
    [Serializable]
    public class cIsprofinCommunicationSingle : cBaseForSingl
    {
        public cIsprofinCommunicationSingle()
        {
        }
    }
}
