using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhyReplikaci (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhyReplikaciWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhyReplikaciWhere()
            : base(
            new CiselnikDruhyReplikaci(),
            new CiselnikDruhyReplikaci()) { }
    }
}
