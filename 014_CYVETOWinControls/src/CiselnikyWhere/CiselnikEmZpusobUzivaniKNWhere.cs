using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikEmZpusobUzivaniKN (operator, hodnota od - do).
    /// </summary>
    public class CiselnikEmZpusobUzivaniKNWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikEmZpusobUzivaniKNWhere()
            : base(
            new CiselnikEmZpusobUzivaniKN(),
            new CiselnikEmZpusobUzivaniKN()) { }
    }
}
