using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikEMSortiment (operator, hodnota od - do).
    /// </summary>
    public class CiselnikEmSortimentWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikEmSortimentWhere()
            : base(
            new CiselnikEMSortiment(),
            new CiselnikEMSortiment()) { }
    }
}
