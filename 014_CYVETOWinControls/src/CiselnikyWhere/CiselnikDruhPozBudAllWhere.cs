using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhPozBudBothPB (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhPozBudAllWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhPozBudAllWhere()
            : base(
            new CiselnikDruhPozBudBothPB(),
            new CiselnikDruhPozBudBothPB()) { }
    }
}
