using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPoDoklad (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPoDokladWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPoDokladWhere()
            : base(
            new CiselnikPoDoklad(),
            new CiselnikPoDoklad()) { }
    }
}
