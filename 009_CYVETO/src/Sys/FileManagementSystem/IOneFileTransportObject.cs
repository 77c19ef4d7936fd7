using System.Collections.Generic;

namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Obchodni objekt, ktery si s sebou nese sve prilohy (cFMSSouborVDB s CObjectID = ID).
    /// </summary>
    public interface IOneFileTransportObject
    {
        string ID { get; }
        List<OneFile> TransportFiles { get; set; }
    }
}
