using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.XAMLControls.Reports.Designer
{
    /// <summary>
    /// Sloupec, podle ktereho se sestava seskupuje (s razenim skupin).
    /// </summary>
    public class Group : VisibleColumn, IGroup
    {
        public Group()
        {
            propertiesValidator.ObjectCaption = "skupiny";
        }
    }
}
