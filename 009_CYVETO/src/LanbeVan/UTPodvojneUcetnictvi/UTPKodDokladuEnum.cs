namespace CYVETO.LanbeVan.UTPodvojneUcetnictvi
{
    /// <summary>
    /// Kod dokladu, ze ktereho predkontace vznika.
    /// </summary>
    public enum UTPKodDokladuEnum
    {
        PlatebniKalendarFaVydane,
        VPSVydaj,
        VPSVydajVratkaNeprijeta,
        EFPenezniUcet,
        EFBankovniSpojeni,
        Platba
    }
}
