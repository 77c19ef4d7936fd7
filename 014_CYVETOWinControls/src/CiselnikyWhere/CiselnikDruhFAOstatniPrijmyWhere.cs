using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhFAOstatniPrijmy (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhFAOstatniPrijmyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhFAOstatniPrijmyWhere()
            : base(
            new CiselnikDruhFAOstatniPrijmy(),
            new CiselnikDruhFAOstatniPrijmy()) { }
    }
}
