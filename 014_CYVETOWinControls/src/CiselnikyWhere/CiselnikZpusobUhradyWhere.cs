using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZpusobUhrady (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZpusobUhradyWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZpusobUhradyWhere()
            : base(
            new CiselnikZpusobUhrady(),
            new CiselnikZpusobUhrady()) { }
    }
}
