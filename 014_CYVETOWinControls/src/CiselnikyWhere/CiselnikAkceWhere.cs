using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikAkce (operator, hodnota od - do).
    /// </summary>
    public class CiselnikAkceWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikAkceWhere()
            : base(
            new CiselnikAkce(),
            new CiselnikAkce()) { }
    }
}
