using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBankovniUcetUtvar (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBankovniUcetUtvarWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikBankovniUcetUtvarWhere()
            : base(
            new CiselnikBankovniUcetUtvar(),
            new CiselnikBankovniUcetUtvar()) { }
    }
}
