using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcetSynt (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcetSyntWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcetSyntWhere()
            : base(
            new CiselnikUcetSynt(),
            new CiselnikUcetSynt()) { }
    }
}
