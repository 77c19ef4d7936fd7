/*
 * Contracts between report designer parts: the data source controller, the property-editor focus
 * target and its controller, and a report design that adds calls bracketing bulk column changes.
 */
using CYVETO.XAMLControls.Reports.Controls;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using System.ComponentModel;
using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.XAMLControls.Reports.Designer.Interfaces
{
    public interface IDataSourceControler
    {
        void OnSelectDataSource(IRDDatovyZdroj RDDatovyZdroj);

        IDataSourceVisual DataSourceVisual { get; set; }
        IDataSourceSelector DataSourceSelector { get; set; }
    }

    public interface IPropertyEditorFocusControler
    {
        void SetFocusedObject(IPropertyEditorFocusable obj);
    }

    public interface IPropertyEditorFocusable : INotifyPropertyChanged
    {
        bool IsPropertyEditorFocused { get; set; }
    }

    public interface IReportDesignControler : IReportDesign
    {
        /// <summary>
        /// Called in pairs. DataSourceControler calls Begin before it replaces the report's columns
        /// and End afterwards.
        /// </summary>
        void BeginColumnsUpdate();
        void EndColumnsUpdate();
    }
}
