using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikInUkazatelINPotreb (operator, hodnota od - do).
    /// </summary>
    public class CiselnikInUkazatelINPotrebWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikInUkazatelINPotrebWhere()
            : base(
            new CiselnikInUkazatelINPotreb(),
            new CiselnikInUkazatelINPotreb()) { }
    }
}
