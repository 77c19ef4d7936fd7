using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikHOM (operator, hodnota od - do).
    /// </summary>
    public class CiselnikHOMWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikHOMWhere()
            : base(
            new CiselnikHOM(),
            new CiselnikHOM()) { }
    }
}
