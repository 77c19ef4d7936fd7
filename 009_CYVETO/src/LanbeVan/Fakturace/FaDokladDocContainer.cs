using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.Fakturace
{
    /// <summary>
    /// Kontejner hlavniho dokumentu prijateho nebo vydaneho dokladu (faktury); zaznam je cislo dokladu.
    /// </summary>
    [Serializable]
    public class FaDokladDocContainer : PrimaryDocContainer
    {
        /// <param name="idAgendy">Agenda, ze ktere se dokumenty dokladu vedou; k cemu ji kontejner potrebuje, z volajicich nelze poznat.</param>
        public FaDokladDocContainer(cFaPrijatyDoklad doklad, string idAgendy)
            : base(EloDocumentType.FaDoklad, doklad.Cislo.ToString())
        {
        }

        /// <param name="idAgendy">Agenda, ze ktere se dokumenty dokladu vedou; k cemu ji kontejner potrebuje, z volajicich nelze poznat.</param>
        public FaDokladDocContainer(cFaVydanyDoklad doklad, string idAgendy)
            : base(EloDocumentType.FaDoklad, doklad.Cislo.ToString())
        {
        }
    }
}
