using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.EvidenceMajetku.Seznamy
{
    /// <summary>
    /// Druh rozsirujiciho udaje karty majetku: hodnoty polozky druhRozsirujicihoUdaje objektu cKartaMajetku (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cDruhRozsirujicihoUdaje : DropDownSeznam
    {
        public cDruhRozsirujicihoUdaje()
            : base("cKartaMajetku", "druhRozsirujicihoUdaje")
        {
        }
    }
}
