using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikObjednavkaStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikObjednavkaStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikObjednavkaStavWhere()
            : base(
            new CiselnikObjednavkaStav(),
            new CiselnikObjednavkaStav()) { }
    }
}
