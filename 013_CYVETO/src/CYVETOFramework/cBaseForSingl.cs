using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaklad serverovych singletonu ([ServerSide], metody [MethodSingl]), ktere volaji jejich _Proxy
    /// tridy primo nebo pres CallProcedure. Sam stav nedrzi: kazda metoda dostava relaci (sId)
    /// nebo business objekty jako parametry.
    /// </summary>
    [Serializable]
    public class cBaseForSingl
    {
        public cBaseForSingl()
        {
        }
    }
}
