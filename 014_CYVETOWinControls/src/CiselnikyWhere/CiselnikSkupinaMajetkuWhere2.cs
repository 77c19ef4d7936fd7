using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSkupinaMajetku (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSkupinaMajetkuWhere2 : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSkupinaMajetkuWhere2()
            : base(
            new CiselnikSkupinaMajetku() { CisloSkupiny = 2 },
            new CiselnikSkupinaMajetku() { CisloSkupiny = 2 }) { }
    }
}
