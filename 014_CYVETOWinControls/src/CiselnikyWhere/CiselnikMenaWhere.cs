using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikMena (operator, hodnota od - do).
    /// </summary>
    public class CiselnikMenaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikMenaWhere()
            : base(
            new CiselnikMena(),
            new CiselnikMena()) { }
    }
}
