using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikOkres (operator, hodnota od - do).
    /// </summary>
    public class CiselnikOkresWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikOkresWhere()
            : base(
            new CiselnikOkres(),
            new CiselnikOkres()) { }
    }
}
