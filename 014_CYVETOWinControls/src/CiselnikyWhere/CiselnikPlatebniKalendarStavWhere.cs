using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPlatebniKalendarStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPlatebniKalendarStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPlatebniKalendarStavWhere()
            : base(
            new CiselnikPlatebniKalendarStav(),
            new CiselnikPlatebniKalendarStav()) { }
    }
}
