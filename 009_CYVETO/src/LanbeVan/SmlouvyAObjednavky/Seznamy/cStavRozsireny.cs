using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy
{
    /// <summary>
    /// Rozsireny stav objednavky: hodnoty polozky stavRozsireny objektu cObjednavka (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cStavRozsireny : DropDownSeznam
    {
        public cStavRozsireny()
            : base("cObjednavka", "stavRozsireny")
        {
        }
    }
}
