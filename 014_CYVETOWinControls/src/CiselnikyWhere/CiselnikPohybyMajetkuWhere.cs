using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPohybyMajetku (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPohybyMajetkuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPohybyMajetkuWhere()
            : base(
            new CiselnikPohybyMajetku(),
            new CiselnikPohybyMajetku()) { }
    }
}
