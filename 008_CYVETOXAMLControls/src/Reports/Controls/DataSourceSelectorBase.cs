/*
 * Base control for data source selectors: DataSource holds an IRDDatovyZdroj, and every change
 * calls the virtual onDataSourceChanged with the new value so subclasses can react to it.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    using CYVETO.CYVETOFramework.Interfaces.Reports;
    using System.Windows;
    using CYVETO.XAMLControls.Basic;

    public class DataSourceSelectorBase : CYVETOUserControl
    {
        public static DependencyProperty DataSourceProperty
            = DependencyProperty.Register("DataSource", typeof(IRDDatovyZdroj), typeof(DataSourceSelectorBase), new PropertyMetadata((d, e) =>
                {
                    (d as DataSourceSelectorBase).onDataSourceChanged(e.NewValue as IRDDatovyZdroj);
                }));

        /// <summary>
        /// Does nothing here; it receives null when DataSource is cleared.
        /// </summary>
        protected virtual void onDataSourceChanged(IRDDatovyZdroj datovyZdroj)
        {
            
        }

        public IRDDatovyZdroj DataSource
        {
            get { return GetValue(DataSourceProperty) as IRDDatovyZdroj; }
            set { SetValue(DataSourceProperty, value); }
        }
    }
}
