using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZpusobVyrazeni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZpusobVyrazeniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZpusobVyrazeniWhere()
            : base(
            new CiselnikZpusobVyrazeni(),
            new CiselnikZpusobVyrazeni()) { }
    }
}
