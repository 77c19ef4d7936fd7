using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZamerFaPrijatyDoklad (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZamerFaPrijatyDokladWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZamerFaPrijatyDokladWhere()
            : base(
            new CiselnikZamerFaPrijatyDoklad(),
            new CiselnikZamerFaPrijatyDoklad()) { }
    }
}
