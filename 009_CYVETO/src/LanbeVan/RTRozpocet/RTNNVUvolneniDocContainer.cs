using System;
using CYVETO.DMS;

namespace CYVETO.LanbeVan.RTRozpocet
{
    /// <summary>
    /// Kontejner hlavniho dokumentu uvolneni NNV; zaznam je cislo uvolneni.
    /// </summary>
    [Serializable]
    public class RTNNVUvolneniDocContainer : PrimaryDocContainer
    {
        public RTNNVUvolneniDocContainer(cRTNNVUvolneni zaznam)
            : base(EloDocumentType.RTNNVUvolneni, zaznam.CisloUvolneni.ToString())
        {
        }
    }
}
