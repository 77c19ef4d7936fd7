using CYVETO.CYVETOFramework;

namespace CYVETO.DMS
{
    /// <summary>
    /// Business objekt, ke kteremu se vedou dokumenty DMS; CDokumentDMS_ID je jeho hlavni dokument.
    /// </summary>
    public interface IObjectDMS
    {
        DBGuid CDokumentDMS_ID { get; set; }
        string ID { get; }
        string SQLObjectName { get; }
        SmallBaseObject ClientLoad(string id);
        string ClientSave();
    }
}
