using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSkupinaMajetku (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSkupinaMajetkuWhere3 : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSkupinaMajetkuWhere3()
            : base(
            new CiselnikSkupinaMajetku() { CisloSkupiny = 3 },
            new CiselnikSkupinaMajetku() { CisloSkupiny = 3 }) { }
    }
}
