using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikRozProgram (operator, hodnota od - do).
    /// </summary>
    public class CiselnikRozProgramWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikRozProgramWhere()
            : base(
            new CiselnikRozProgram(),
            new CiselnikRozProgram()) { }
    }
}
