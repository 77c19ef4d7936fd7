/*
 * Interface over a document's payment fields, taken by the cFaDokladSingl_Proxy methods and
 * extending IUTParametrPredkontace; cFaPrijatyDoklad implements it.
 */
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.UTPodvojneUcetnictvi;

namespace CYVETO.LanbeVan.Fakturace
{
    /// <summary>
    /// Spolecne udaje prijateho a vydaneho dokladu pro predkontace.
    /// </summary>
    public interface IcFaDoklad : IUTParametrPredkontace
    {
        string ID { get; }
        DBGuid SessionId { get; }
        DBString KodRealDokladu { get; set; }
        DBString Cislo { get; set; }
        DBDecimal UhradaCM { get; set; }
        DBDecimal Kurz { get; set; }
        DBGuid CMena_id { get; set; }
        DBDateTime DatumKurzu { get; set; }
        DBGuid CPobocka_id { get; set; }
        DBDateTime DatumSplatnosti { get; set; }
        DBDateTime DatumVystaveni { get; set; }
        /// <summary>
        /// Returns the base type, so callers cast the loaded object themselves.
        /// </summary>
        SmallBaseObject ClientLoad(string id);
    }
}
