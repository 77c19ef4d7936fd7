using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhMajetku (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhMajetkuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhMajetkuWhere()
            : base(
            new CiselnikDruhMajetku(),
            new CiselnikDruhMajetku()) { }
    }
}
