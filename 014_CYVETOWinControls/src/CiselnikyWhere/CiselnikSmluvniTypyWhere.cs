using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSmluvniTypy (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSmluvniTypyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSmluvniTypyWhere()
            : base(
            new CiselnikSmluvniTypy(),
            new CiselnikSmluvniTypy()) { }
    }
}
