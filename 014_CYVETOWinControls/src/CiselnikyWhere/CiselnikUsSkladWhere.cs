using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUsSklad (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUsSkladWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUsSkladWhere()
            : base(
            new CiselnikUsSklad(),
            new CiselnikUsSklad()) { }
    }
}
