using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikOperace (operator, hodnota od - do).
    /// </summary>
    public class CiselnikOperaceWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikOperaceWhere()
            : base(
            new CiselnikOperace(),
            new CiselnikOperace()) { }
    }
}
