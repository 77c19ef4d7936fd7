using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.PodvojneUcetnictvi
{
    /// <summary>
    /// Kontejner hlavniho dokumentu ucetniho dokladu; zaznam je cislo dokladu.
    /// </summary>
    [Serializable]
    public class UcDokladDocContainer : PrimaryDocContainer
    {
        /// <param name="idAgendy">Agenda, ze ktere se dokumenty dokladu vedou; k cemu ji kontejner potrebuje, z volajicich nelze poznat.</param>
        public UcDokladDocContainer(cUcDoklad doklad, string idAgendy)
            : base(EloDocumentType.UcDoklad, doklad.CisloDokladu.ToString())
        {
        }
    }
}
