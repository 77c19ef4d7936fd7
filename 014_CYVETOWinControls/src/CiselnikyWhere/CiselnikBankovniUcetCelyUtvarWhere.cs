using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBankovniUcetCelyUtvar (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBankovniUcetCelyUtvarWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikBankovniUcetCelyUtvarWhere()
            : base(
            new CiselnikBankovniUcetCelyUtvar(),
            new CiselnikBankovniUcetCelyUtvar()) { }
    }
}
