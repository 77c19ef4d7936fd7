using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikTabulky (operator, hodnota od - do).
    /// </summary>
    public class CiselnikTabulkyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikTabulkyWhere()
            : base(
            new CiselnikTabulky(),
            new CiselnikTabulky()) { }
    }
}
