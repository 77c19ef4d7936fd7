using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcelovost (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcelovostWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcelovostWhere()
            : base(
            new CiselnikUcelovost(),
            new CiselnikUcelovost()) { }
    }
}
