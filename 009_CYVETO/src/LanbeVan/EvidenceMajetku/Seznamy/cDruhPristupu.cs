using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.EvidenceMajetku.Seznamy
{
    /// <summary>
    /// Druh pristupu karty majetku: hodnoty polozky druhPristupu objektu cKartaMajetku (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cDruhPristupu : DropDownSeznam
    {
        public cDruhPristupu()
            : base("cKartaMajetku", "druhPristupu")
        {
        }
    }
}
