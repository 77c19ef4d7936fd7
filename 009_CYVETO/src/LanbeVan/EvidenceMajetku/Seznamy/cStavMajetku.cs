using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.EvidenceMajetku.Seznamy
{
    /// <summary>
    /// Stav majetku: hodnoty polozky stavMajetku objektu cKartaMajetku (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cStavMajetku : DropDownSeznam
    {
        /// <summary>
        /// zobrazKod: text polozky obsahuje i kod (kod - popis).
        /// </summary>
        public cStavMajetku(bool zobrazKod)
            : base("cKartaMajetku", "stavMajetku")
        {
            foreach (DDItem polozka in this.Items)
                polozka.ZobrazPopis = zobrazKod;
        }
    }
}
