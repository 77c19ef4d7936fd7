using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikDruhFAVydane (operator, hodnota od - do).
    /// </summary>
    public class CiselnikDruhFAVydaneWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikDruhFAVydaneWhere()
            : base(
            new CiselnikDruhFAVydane(),
            new CiselnikDruhFAVydane()) { }
    }
}
