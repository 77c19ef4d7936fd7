using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikRozZaznamUcet (operator, hodnota od - do).
    /// </summary>
    public class CiselnikRozZaznamUcetWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikRozZaznamUcetWhere()
            : base(
            new CiselnikRozZaznamUcet(),
            new CiselnikRozZaznamUcet()) { }
    }
}
