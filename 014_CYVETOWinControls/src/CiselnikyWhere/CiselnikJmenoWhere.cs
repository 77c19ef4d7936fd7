using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikJmeno (operator, hodnota od - do).
    /// </summary>
    public class CiselnikJmenoWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikJmenoWhere()
            : base(
            new CiselnikJmeno(),
            new CiselnikJmeno()) { }
    }
}
