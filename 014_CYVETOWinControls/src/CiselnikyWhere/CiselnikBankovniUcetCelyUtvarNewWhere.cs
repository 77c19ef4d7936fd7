using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBankovniUcetCelyUtvarNew (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBankovniUcetCelyUtvarNewWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikBankovniUcetCelyUtvarNewWhere()
            : base(
            new CiselnikBankovniUcetCelyUtvarNew(),
            new CiselnikBankovniUcetCelyUtvarNew()) { }
    }
}
