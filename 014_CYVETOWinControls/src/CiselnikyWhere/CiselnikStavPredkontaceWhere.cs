using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikStavPredkontace (operator, hodnota od - do).
    /// </summary>
    public class CiselnikStavPredkontaceWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikStavPredkontaceWhere()
            : base(
            new CiselnikStavPredkontace(),
            new CiselnikStavPredkontace()) { }
    }
}
