namespace CYVETO.LanbeVan.UTPodvojneUcetnictvi
{
    /// <summary>
    /// Doklad, ze ktereho se sestavuje predkontace: jeji charakter (platebni/zuctovaci) a kod dokladu.
    /// </summary>
    public interface IUTParametrPredkontace
    {
        UTPCharakterEnum UTPCaharakter { get; set; }
        UTPKodDokladuEnum UTPKodDokladu { get; set; }
    }
}
