using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSkupinaMajetku (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSkupinaMajetkuWhere1 : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSkupinaMajetkuWhere1()
            : base(
            new CiselnikSkupinaMajetku() { CisloSkupiny = 1 },
            new CiselnikSkupinaMajetku() { CisloSkupiny = 1 }) { }
    }
}
