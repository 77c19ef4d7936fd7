using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZakazkaDruh (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZakazkaDruhWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZakazkaDruhWhere()
            : base(
            new CiselnikZakazkaDruh(),
            new CiselnikZakazkaDruh()) { }
    }
}
