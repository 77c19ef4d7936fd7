/*
 * Holds the three services that ReportDesigner.Dependecies hands to its child editors.
 */
namespace CYVETO.XAMLControls.Reports.Designer
{
    using Designer.Interfaces;

    public class DIContainer
    {
        public IColumnsResizer ColumnsResizer { get; set; }

        public IDataSourceController DataSourceControler { get; set; }

        public IGroupsListBox GroupsListBox { get; set; }
    }
}
