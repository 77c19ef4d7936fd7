using System.Collections;

namespace JalveVex.Reporting.Data
{
    // Gives navigators over the data sources of a render by path: "Orders" is a data source of
    // the manager (an object or a data band), "Orders.Lines" the Lines field (or DataRelation) of
    // its current record. A navigator started for a path stays the active one for that path, so
    // GetFieldValue("Orders.Amount") reads the record the Orders band is on.
    internal class DataNavigationManager
    {
        private IDataSourceManager manager;
        private Hashtable active = new Hashtable();

        public DataNavigationManager(IDataSourceManager manager)
        {
            this.manager = manager;
        }

        public DataNavigator GetNavigator(string name)
        {
            object source = manager.GetDataSource(name);
            if (source == null)
                throw new DataNavigationException(name, "Can't find data source " + name, null);
            DataNavigator nav = DataNavigator.CreateNavigator(source);
            if (nav != null)
                nav.Name = name;
            return nav;
        }

        public DataNavigator StartNavigator(string path)
        {
            string[] names = path.Split('.');
            DataNavigator nav = GetNavigator(names[0]);
            for (int i = 1; i < names.Length && nav != null; i++)
                nav = nav.GetFieldNavigator(names[i]);
            active[path] = nav;
            return nav;
        }

        public object GetFieldValue(string path)
        {
            // The longest started path that the requested one begins with gives the record.
            string[] names = path.Split('.');
            for (int n = names.Length; n > 0; n--)
            {
                string head = string.Join(".", names, 0, n);
                DataNavigator nav = active[head] as DataNavigator;
                if (nav == null && n == 1)
                    nav = GetNavigator(head);
                if (nav != null)
                {
                    if (n == names.Length)
                        return nav.ValidRecord;
                    return nav.GetFieldValue(string.Join(".", names, n, names.Length - n));
                }
            }
            return null;
        }
    }
}
