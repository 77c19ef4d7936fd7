using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBanka (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBankaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikBankaWhere()
            : base(
            new CiselnikBanka(),
            new CiselnikBanka()) { }
    }
}
