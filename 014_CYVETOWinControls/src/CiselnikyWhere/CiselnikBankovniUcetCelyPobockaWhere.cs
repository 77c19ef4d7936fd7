using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBankovniUcetCelyPobocka (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBankovniUcetCelyPobockaWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor
        /// </summary>
        public CiselnikBankovniUcetCelyPobockaWhere()
            : base(
            new CiselnikBankovniUcetCelyPobocka(),
            new CiselnikBankovniUcetCelyPobocka()) { }
    }
}
