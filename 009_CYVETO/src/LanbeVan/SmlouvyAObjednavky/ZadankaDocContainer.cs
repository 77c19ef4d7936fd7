using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Kontejner hlavniho dokumentu zadanky; zaznam je cislo zadanky.
    /// </summary>
    [Serializable]
    public class ZadankaDocContainer : PrimaryDocContainer
    {
        public ZadankaDocContainer(cZadanka zaznam)
            : base(EloDocumentType.Zadanka, zaznam.Cislo.ToString())
        {
        }
    }
}
