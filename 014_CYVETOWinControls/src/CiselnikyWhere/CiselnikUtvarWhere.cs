using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUtvar (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUtvarWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUtvarWhere()
            : base(
            new CiselnikUtvar(),
            new CiselnikUtvar()) { }
    }
}
