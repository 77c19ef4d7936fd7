using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy
{
    /// <summary>
    /// Povaha smlouvy: hodnoty polozky povaha objektu cSmlouva (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cPovaha : DropDownSeznam
    {
        public cPovaha()
            : base("cSmlouva", "povaha")
        {
        }
    }
}
