using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.CYVETODiagramFramework
{
    /// <summary>
    /// Cara vazby: vede od tvaru tabulky, jejiz sloupec se pripojuje, k tvaru pripojene tabulky.
    /// V editoru vlastnosti ukazuje vazbu (pripojenou tabulku).
    /// </summary>
    public class DataLineJoin : BaseDataLine
    {
        [XmlIgnore]
        [IgnorePropertyListBox]
        public IDiagramJoinObject SqlJoinProperty { get; set; }

        public override string DesignerCaption
        {
            get { return SqlJoinProperty == null ? Name : SqlJoinProperty.JoinCondition; }
        }
    }
}
