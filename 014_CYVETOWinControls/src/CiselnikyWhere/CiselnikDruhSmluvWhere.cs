using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhSmluv (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhSmluvWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhSmluvWhere()
            : base(
            new CiselnikDruhSmluv(),
            new CiselnikDruhSmluv()) { }
    }
}
