using CYVETO.WinControls.Ciselniky;

namespace CYVETO.WinControls.CiselnikyWhere
{
    /// <summary>
    /// Prvek filtru nad ciselnikem CiselnikBankovniUcet (operator, hodnota od - do).
    /// </summary>
    public class CiselnikBankovniUcetWhere : ObecnyCiselnikWhere
    {
        /// <summary>
        /// konstruktor; Podmínka ciselniku (where) a zobrazeni celeho cisla uctu (celyUcet); zahrnuje i neaktualni ucty.
        /// </summary>
        public CiselnikBankovniUcetWhere(string where, bool celyUcet)
            : base(
            new CiselnikBankovniUcet(false, where, celyUcet),
            new CiselnikBankovniUcet(false, where, celyUcet)) { }
    }
}
