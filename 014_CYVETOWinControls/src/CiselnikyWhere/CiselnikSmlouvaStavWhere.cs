using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSmlouvaStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSmlouvaStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSmlouvaStavWhere()
            : base(
            new CiselnikSmlouvaStav(),
            new CiselnikSmlouvaStav()) { }
    }
}
