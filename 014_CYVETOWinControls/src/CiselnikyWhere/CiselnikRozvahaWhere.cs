using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikRozvaha (operator, hodnota od - do).
    /// </summary>
    public class CiselnikRozvahaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikRozvahaWhere()
            : base(
            new CiselnikRozvaha(),
            new CiselnikRozvaha()) { }
    }
}
