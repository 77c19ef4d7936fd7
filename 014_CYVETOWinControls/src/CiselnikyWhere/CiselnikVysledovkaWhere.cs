using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikVysledovka (operator, hodnota od - do).
    /// </summary>
    public class CiselnikVysledovkaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikVysledovkaWhere()
            : base(
            new CiselnikVysledovka(),
            new CiselnikVysledovka()) { }
    }
}
