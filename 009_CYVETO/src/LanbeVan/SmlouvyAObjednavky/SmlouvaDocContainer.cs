using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Kontejner hlavniho dokumentu smlouvy; zaznam je cislo smlouvy.
    /// </summary>
    [Serializable]
    public class SmlouvaDocContainer : PrimaryDocContainer
    {
        public SmlouvaDocContainer(cSmlouva zaznam)
            : base(EloDocumentType.Smlouva, zaznam.Cislo.ToString())
        {
        }
    }
}
