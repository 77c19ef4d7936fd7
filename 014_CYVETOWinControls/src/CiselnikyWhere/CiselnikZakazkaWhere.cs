using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZakazka (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZakazkaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZakazkaWhere()
            : base(
            new CiselnikZakazka(),
            new CiselnikZakazka()) { }
    }
}
