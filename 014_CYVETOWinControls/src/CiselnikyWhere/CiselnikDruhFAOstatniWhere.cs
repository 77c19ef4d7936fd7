using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhFAOstatni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhFAOstatniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhFAOstatniWhere()
            : base(
            new CiselnikDruhFAOstatni(),
            new CiselnikDruhFAOstatni()) { }
    }
}
