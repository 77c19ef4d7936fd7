using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhPozBud (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhPozBudWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhPozBudWhere()
            : base(
            new CiselnikDruhPozBud(),
            new CiselnikDruhPozBud()) { }
    }
}
