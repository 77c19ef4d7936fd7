using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPSC (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPSCWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPSCWhere()
            : base(
            new CiselnikPSC(),
            new CiselnikPSC()) { }
    }
}
