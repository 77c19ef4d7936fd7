using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikAkceISP (operator, hodnota od - do).
    /// </summary>
    public class CiselnikAkceISPWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikAkceISPWhere()
            : base(
            new CiselnikAkceISP(),
            new CiselnikAkceISP()) { }
    }
}
