using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZpusobZarazeni (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZpusobZarazeniWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZpusobZarazeniWhere()
            : base(
            new CiselnikZpusobZarazeni(),
            new CiselnikZpusobZarazeni()) { }
    }
}
