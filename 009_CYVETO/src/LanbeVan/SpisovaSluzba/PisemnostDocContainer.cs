using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.SpisovaSluzba
{
    /// <summary>
    /// Kontejner hlavniho dokumentu pisemnosti; zaznam je cislo jednaci.
    /// </summary>
    [Serializable]
    public class PisemnostDocContainer : PrimaryDocContainer
    {
        public PisemnostDocContainer(cPisemnost zaznam)
            : base(EloDocumentType.Pisemnost, zaznam.Cislo.ToString())
        {
        }
    }
}
