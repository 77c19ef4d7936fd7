using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikHodnost (operator, hodnota od - do).
    /// </summary>
    public class CiselnikHodnostWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikHodnostWhere()
            : base(
            new CiselnikHodnost(),
            new CiselnikHodnost()) { }
    }
}
