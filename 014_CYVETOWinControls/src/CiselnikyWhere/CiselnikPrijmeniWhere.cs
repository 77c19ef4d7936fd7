using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPrijmeni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPrijmeniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPrijmeniWhere()
            : base(
            new CiselnikPrijmeni(),
            new CiselnikPrijmeni()) { }
    }
}
