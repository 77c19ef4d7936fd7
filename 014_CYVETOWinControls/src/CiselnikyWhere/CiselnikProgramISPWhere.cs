using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikProgramISP (operator, hodnota od - do).
    /// </summary>
    public class CiselnikProgramISPWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikProgramISPWhere()
            : base(
            new CiselnikProgramISP(),
            new CiselnikProgramISP()) { }
    }
}
