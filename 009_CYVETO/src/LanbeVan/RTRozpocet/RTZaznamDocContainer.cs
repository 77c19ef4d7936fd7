using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.RTRozpocet
{
    /// <summary>
    /// Kontejner hlavniho dokumentu zaznamu rozpoctu; zaznam je cislo dokladu.
    /// </summary>
    [Serializable]
    public class RTZaznamDocContainer : PrimaryDocContainer
    {
        public RTZaznamDocContainer(cRTZaznam zaznam)
            : base(EloDocumentType.RTZaznam, zaznam.CisloDokladu.ToString())
        {
        }
    }
}
