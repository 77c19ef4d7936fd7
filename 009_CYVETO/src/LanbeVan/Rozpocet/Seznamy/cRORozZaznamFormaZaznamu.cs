using CYVETO.WinControls.Custom;

namespace CYVETO.LanbeVan.Rozpocet.Seznamy
{
    /// <summary>
    /// Forma rozpoctoveho zaznamu: hodnoty polozky formaZaznamu objektu cRORozZaznam (DropDownSeznam, ciselnik cNazevZkratky).
    /// </summary>
    public class cRORozZaznamFormaZaznamu : DropDownSeznam
    {
        public cRORozZaznamFormaZaznamu()
            : base("cRORozZaznam", "formaZaznamu")
        {
        }
    }
}
