using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSsDruhDane (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSsDruhDaneWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSsDruhDaneWhere()
            : base(
            new CiselnikSsDruhDane(),
            new CiselnikSsDruhDane()) { }
    }
}
