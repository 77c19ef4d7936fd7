using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcetAnal (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcetAnalWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcetAnalWhere()
            : base(
            new CiselnikUcetAnal(),
            new CiselnikUcetAnal()) { }
    }
}
