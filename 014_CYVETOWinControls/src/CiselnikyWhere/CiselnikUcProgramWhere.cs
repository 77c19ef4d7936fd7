using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikUcProgram (operator, hodnota od - do).
    /// </summary>
    public class CiselnikUcProgramWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikUcProgramWhere()
            : base(
            new CiselnikUcProgram(),
            new CiselnikUcProgram()) { }
    }
}
