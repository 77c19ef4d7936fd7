using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhFAZavazky (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhFAZavazkyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhFAZavazkyWhere()
            : base(
            new CiselnikDruhFAZavazky(),
            new CiselnikDruhFAZavazky()) { }
    }
}
