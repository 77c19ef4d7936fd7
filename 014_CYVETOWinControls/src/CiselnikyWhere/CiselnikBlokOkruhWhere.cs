using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBlokAOkruh (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBlokOkruhWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikBlokOkruhWhere()
            : base(
            new CiselnikBlokAOkruh(),
            new CiselnikBlokAOkruh()) { }
    }
}
