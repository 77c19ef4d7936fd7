using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.Rozpocet.Seznamy
{
    /// <summary>
    /// Stav rozpoctoveho zaznamu: hodnoty polozky stav objektu cRORozZaznam (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cRORozZaznamStav : DropDownSeznam
    {
        public cRORozZaznamStav()
            : base("cRORozZaznam", "stav")
        {
        }
    }
}
