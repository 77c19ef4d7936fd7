using CYVETO.CYVETODiagramFramework;
using System.Xml.Serialization;

namespace CYVETO.CYVETOFramework.RD.Data
{
    /// <summary>
    /// Reprezentuje dokument datovéhoo zdroje
    /// </summary>
    [XmlInclude(typeof(DataShapeTableJoin))]
    public class DZDiagramDocument : DiagramDocumentBaseProc
    {
    }
}
