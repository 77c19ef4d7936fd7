using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZakazkaCI (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZakazkaCIWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZakazkaCIWhere()
            : base(
            new CiselnikZakazkaCI(),
            new CiselnikZakazkaCI()) { }
    }
}
