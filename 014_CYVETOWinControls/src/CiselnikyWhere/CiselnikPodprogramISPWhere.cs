using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikProgramISP (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPodprogramISPWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPodprogramISPWhere()
            : base(
            new CiselnikProgramISP(true),
            new CiselnikProgramISP(true)) { }
    }
}
