using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSestavySeznamSoucty (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSestavySeznamSouctyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSestavySeznamSouctyWhere()
            : base(
            new CiselnikSestavySeznamSoucty(),
            new CiselnikSestavySeznamSoucty()) { }
    }
}
