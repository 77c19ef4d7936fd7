using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhPoDokladu (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhPoDokladWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhPoDokladWhere()
            : base(
            new CiselnikDruhPoDokladu(),
            new CiselnikDruhPoDokladu()) { }
    }
}
