using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUzel (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUzelWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUzelWhere()
            : base(
            new CiselnikUzel(),
            new CiselnikUzel()) { }
    }
}
