using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikZadankaStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikZadankaStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikZadankaStavWhere()
            : base(
            new CiselnikZadankaStav(),
            new CiselnikZadankaStav()) { }
    }
}
