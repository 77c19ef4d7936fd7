using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.SmlouvyAObjednavky
{
    /// <summary>
    /// Kontejner hlavniho dokumentu objednavky; zaznam je cislo objednavky.
    /// </summary>
    [Serializable]
    public class ObjednavkaDocContainer : PrimaryDocContainer
    {
        public ObjednavkaDocContainer(cObjednavka zaznam)
            : base(EloDocumentType.Objednavka, zaznam.Cislo.ToString())
        {
        }
    }
}
