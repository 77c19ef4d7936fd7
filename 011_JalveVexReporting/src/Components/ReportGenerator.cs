using System.ComponentModel;

namespace JalveVex.Reporting.Components
{
    // A report over named data sources (DataSources: name -> DataSet, DataTable, list ...).
    [ToolboxItem(true)]
    public class ReportGenerator : ReportBase
    {
        private ObjectPointerCollection dataSources = new ObjectPointerCollection();

        public ReportGenerator()
        {
        }

        public ReportGenerator(IContainer container) : base(container)
        {
        }

        [Category("Data")]
        public ObjectPointerCollection DataSources
        {
            get { return dataSources; }
            set { dataSources = value ?? new ObjectPointerCollection(); }
        }

        protected override ObjectPointerCollection GetDataObjects()
        {
            return dataSources;
        }
    }
}
