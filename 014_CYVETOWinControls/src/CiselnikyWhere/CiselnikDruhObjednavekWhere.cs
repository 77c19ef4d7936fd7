using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhObjednavek (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhObjednavekWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhObjednavekWhere()
            : base(
            new CiselnikDruhObjednavek(),
            new CiselnikDruhObjednavek()) { }
    }
}
