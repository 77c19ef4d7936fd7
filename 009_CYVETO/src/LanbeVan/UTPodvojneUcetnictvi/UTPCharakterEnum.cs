namespace CYVETO.LanbeVan.UTPodvojneUcetnictvi
{
    /// <summary>
    /// Charakter predkontace: platebni nebo zuctovaci.
    /// </summary>
    public enum UTPCharakterEnum
    {
        Platebni,
        Zuctovaci
    }
}
