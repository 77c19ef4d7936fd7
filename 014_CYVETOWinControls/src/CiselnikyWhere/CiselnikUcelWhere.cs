using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcel (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcelWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcelWhere()
            : base(
            new CiselnikUcel(),
            new CiselnikUcel()) { }
    }
}
