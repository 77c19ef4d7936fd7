using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBankaKod (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBankaKodWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikBankaKodWhere()
            : base(
            new CiselnikBankaKod(),
            new CiselnikBankaKod()) { }
    }
}
