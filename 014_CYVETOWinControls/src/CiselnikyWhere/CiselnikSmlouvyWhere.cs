using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikSmlouvy (operator, hodnota od - do).
    /// </summary>
    public class CiselnikSmlouvyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikSmlouvyWhere()
            : base(
            new CiselnikSmlouvy(),
            new CiselnikSmlouvy()) { }
    }
}
