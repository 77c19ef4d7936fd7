using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikPlatbaPrikazStav (operator, hodnota od - do).
    /// </summary>
    public class CiselnikPlatbaPrikazStavWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikPlatbaPrikazStavWhere()
            : base(
            new CiselnikPlatbaPrikazStav(),
            new CiselnikPlatbaPrikazStav()) { }
    }
}
