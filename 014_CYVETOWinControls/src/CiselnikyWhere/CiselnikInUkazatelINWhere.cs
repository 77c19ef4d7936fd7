using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikInUkazatelIN (operator, hodnota od - do).
    /// </summary>
    public class CiselnikInUkazatelINWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikInUkazatelINWhere()
            : base(
            new CiselnikInUkazatelIN(),
            new CiselnikInUkazatelIN()) { }
    }
}
