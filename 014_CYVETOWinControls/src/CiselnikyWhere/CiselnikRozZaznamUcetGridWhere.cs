using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikRozZaznamUcetGrid (operator, hodnota od - do).
    /// </summary>
    public class CiselnikRozZaznamUcetGridWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikRozZaznamUcetGridWhere()
            : base(
            new CiselnikRozZaznamUcetGrid(),
            new CiselnikRozZaznamUcetGrid()) { }
    }
}
