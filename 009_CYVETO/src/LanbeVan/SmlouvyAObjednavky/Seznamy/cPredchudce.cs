using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy
{
    /// <summary>
    /// Predchudce smlouvy: hodnoty polozky predchudce objektu cSmlouva (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cPredchudce : DropDownSeznam
    {
        public cPredchudce()
            : base("cSmlouva", "predchudce")
        {
        }
    }
}
