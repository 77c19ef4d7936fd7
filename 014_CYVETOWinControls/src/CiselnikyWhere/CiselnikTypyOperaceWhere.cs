using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikTypyOperace (operator, hodnota od - do).
    /// </summary>
    public class CiselnikTypyOperaceWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikTypyOperaceWhere()
            : base(
            new CiselnikTypyOperace(),
            new CiselnikTypyOperace()) { }
    }
}
