using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.RTRozpocet
{
    /// <summary>
    /// Kontejner hlavniho dokumentu rozpoctoveho opatreni; zaznam je cislo dokladu.
    /// </summary>
    [Serializable]
    public class RTRozpoctoveOpatreniDocContainer : PrimaryDocContainer
    {
        public RTRozpoctoveOpatreniDocContainer(cRTRozpoctoveOpatreni zaznam)
            : base(EloDocumentType.RTRozpoctoveOpatreni, zaznam.CisloDokladu.ToString())
        {
        }
    }
}
