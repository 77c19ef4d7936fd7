using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPlatbaStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPlatbaStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPlatbaStavWhere()
            : base(
            new CiselnikPlatbaStav(),
            new CiselnikPlatbaStav()) { }
    }
}
