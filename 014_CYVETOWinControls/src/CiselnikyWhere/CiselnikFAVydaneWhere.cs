using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikFAVydane (operator, hodnota od - do).
    /// </summary>
    public class CiselnikFAVydaneWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikFAVydaneWhere()
            : base(
            new CiselnikFAVydane(),
            new CiselnikFAVydane()) { }
    }
}
