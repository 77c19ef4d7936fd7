/*
 * Both lookups cast the held object to DataSet and wrap a table's DefaultView in a
 * DataTableDataNavigator. The navigator therefore sees the rows through that view's sort and
 * filter.
 */
using System.Data;

namespace JalveVex.Reporting.Data
{
    // A DataSet is one record whose fields are its tables: "Orders" of a data set gives a
    // navigator over the Orders table.
    internal class DataSetDataNavigator : SingleObjectDataNavigator
    {
        public DataSetDataNavigator(object dataSet) : base(dataSet)
        {
        }

        public override DataNavigator GetFieldNavigator(string name)
        {
            DataSet ds = (DataSet)DataObject;
            // Looking up an unknown name in Tables returns null rather than throwing. The check
            // below turns that into a DataNavigationException that carries the name.
            DataTable table = ds.Tables[name];
            if (table == null)
                throw new DataNavigationException(name, "Data set has no table " + name, null);
            DataNavigator nav = new DataTableDataNavigator(table.DefaultView);
            nav.Name = name;
            return nav;
        }

        public override DataNavigator[] GetChildNavigators()
        {
            DataSet ds = (DataSet)DataObject;
            DataNavigator[] navs = new DataNavigator[ds.Tables.Count];
            for (int i = 0; i < navs.Length; i++)
            {
                // One navigator per table, in Tables order, each named by its TableName.
                navs[i] = new DataTableDataNavigator(ds.Tables[i].DefaultView);
                navs[i].Name = ds.Tables[i].TableName;
            }
            return navs;
        }
    }
}
