using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.EvidenceMajetku.Seznamy
{
    /// <summary>
    /// Stav inventury karty majetku: hodnoty polozky stavInventury objektu cKartaMajetku (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cStavInventury : DropDownSeznam
    {
        public cStavInventury()
            : base("cKartaMajetku", "stavInventury")
        {
        }
    }
}
