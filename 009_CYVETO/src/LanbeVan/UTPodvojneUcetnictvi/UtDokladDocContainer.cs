using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.UTPodvojneUcetnictvi
{
    /// <summary>
    /// Kontejner hlavniho dokumentu ucetniho dokladu; zaznam je cislo dokladu.
    /// </summary>
    [Serializable]
    public class UtDokladDocContainer : PrimaryDocContainer
    {
        /// <param name="idAgendy">Agenda, ze ktere se dokumenty dokladu vedou; k cemu ji kontejner potrebuje, z volajicich nelze poznat.</param>
        public UtDokladDocContainer(cUTDoklad doklad, string idAgendy)
            : base(EloDocumentType.UTDoklad, doklad.CisloDokladu.ToString())
        {
        }
    }
}
