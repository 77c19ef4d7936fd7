using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcet (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcetWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcetWhere()
            : base(
            new CiselnikUcet(),
            new CiselnikUcet()) { }
    }
}
