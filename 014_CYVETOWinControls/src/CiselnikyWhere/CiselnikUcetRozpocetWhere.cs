using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcetRozpoctovy (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcetRozpocetWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcetRozpocetWhere()
            : base(
            new CiselnikUcetRozpoctovy(),
            new CiselnikUcetRozpoctovy()) { }
    }
}
