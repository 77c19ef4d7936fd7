using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZdrojRozpoctu (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZdrojRozpoctuWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZdrojRozpoctuWhere()
            : base(
            new CiselnikZdrojRozpoctu(),
            new CiselnikZdrojRozpoctu()) { }
    }
}
