using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky.Seznamy
{
    /// <summary>
    /// Zaznamni povinnost smlouvy: hodnoty polozky zaznamniPovinnost objektu cSmlouva (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cZaznamniPovinnost : DropDownSeznam
    {
        public cZaznamniPovinnost()
            : base("cSmlouva", "zaznamniPovinnost")
        {
        }
    }
}
