using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikRozZaznam (operator, hodnota od - do).
    /// </summary>
    public class CiselnikRozZaznamWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikRozZaznamWhere()
            : base(
            new CiselnikRozZaznam(),
            new CiselnikRozZaznam()) { }
    }
}
