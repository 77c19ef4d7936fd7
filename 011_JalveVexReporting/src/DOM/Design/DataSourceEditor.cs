using System.Collections;
using System.ComponentModel;
using JalveVex.Reporting.Designer;

namespace JalveVex.Reporting.DOM.Design
{
    // Picks DataSource from the data sources known to the designer and the enclosing data bands
    // (a band's field path, e.g. "orders.Lines", is typed in).
    public class DataSourceEditor : ListDropDownEditor
    {
        protected override string[] GetNames(ITypeDescriptorContext context)
        {
            ArrayList names = new ArrayList();
            IReportDesignerService s = context == null ? null : context.GetService(typeof(IReportDesignerService)) as IReportDesignerService;
            if (s != null && s.DataSourceManager != null)
                names.AddRange(s.DataSourceManager.GetKnownDataSourceNames());
            ReportControl c = context == null ? null : context.Instance as ReportControl;
            for (ReportControl p = c == null ? null : c.Parent as ReportControl; p != null; p = p.Parent as ReportControl)
                if (p is DataBand && p.Name != string.Empty)
                    names.Add(p.Name);
            return (string[])names.ToArray(typeof(string));
        }
    }
}
