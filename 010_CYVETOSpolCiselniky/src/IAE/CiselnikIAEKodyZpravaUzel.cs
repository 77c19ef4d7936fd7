/*
 * Extends the message code lookup so it can show each node only once and can switch its visible
 * columns to node code and name. When FilterDuplicitniUzle is on, VratRowFilter marks the first
 * row of every cIAEKodyUzel_id group in an extra int column and filters on that mark. Building the
 * filter changes CurrentDataView: its RowFilter and Sort are reset, and the column is rebuilt.
 */
using System.Data;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.IAE
 {
    /// <summary>
    /// Číselník kódů zpráv s uzly
    /// </summary>
    [MDANameAttribute("CYVETOSpolCiselniky:CiselnikIAEKodyZpravaUzel")]
    public class CiselnikIAEKodyZpravaUzel : CiselnikIAEKodyZpravaUzelGen
    {
        private string noDuplicityColumnName;
        private bool filterDuplicitniUzle;

        /// <summary>
        /// Name of the marker column that FilterDuplicity adds to the view's table and the filter
        /// tests.
        /// </summary>
        public string ColumnCisloDuplicity
        {
            get { return "kodDuplicityCiselniku"; }
        }

        public bool FilterDuplicitniUzle
        {
            get { return this.filterDuplicitniUzle; }
            set { this.filterDuplicitniUzle = value; }
        }

        /// <summary>
        /// Swaps the message columns for node columns and makes kodUzel and nazevUzel the display
        /// and detail fields.
        /// </summary>
        public void InitializeUzelPrijemceOdesilatel()
        {
            RemovePopupColumn("kodZprava");
            RemovePopupColumn("nazevZprava");
            DisplayField = "kodUzel";
            AddPopupColumn("kodUzel", "Kód", 80);
            DetailField = "nazevUzel";
            AddPopupColumn("nazevUzel", "Název", 80);
        }

        public override string VratRowFilter()
        {
            string filter = base.VratRowFilter();

            // Calling this has side effects: it clears the view filter, re-sorts, and recreates
            // the marker column.
            if (FilterDuplicitniUzle)
            {
                filter += (string.IsNullOrEmpty(filter) ? "" : " and ") + FilterDuplicity("cIAEKodyUzel_id");
            }

            return filter;
        }

        /// <summary>
        /// The column is removed and added again on each call, so marks from an earlier pass are
        /// reset to the default 0.
        /// </summary>
        private void SetSloupecKontrolaDuplicit(string columnName)
        {
            noDuplicityColumnName = columnName;

            if (CurrentDataView != null)
            {
                // Clearing the filter first lets every table row take part in marking, not only
                // the currently visible ones.
                if (!CurrentDataView.RowFilter.Equals(""))
                {
                    CurrentDataView.RowFilter = "";
                }

                // Sorting by the node column places equal values next to each other, which the
                // single-pass marking in FilterDuplicity depends on.
                if (!CurrentDataView.Sort.Equals(noDuplicityColumnName))
                {
                    CurrentDataView.Sort = noDuplicityColumnName;
                }

                if (CurrentDataView.Table.Columns.Contains(ColumnCisloDuplicity))
                {
                    CurrentDataView.Table.Columns.Remove(ColumnCisloDuplicity);
                }

                DataColumn column = new DataColumn(ColumnCisloDuplicity, typeof(int));
                column.DefaultValue = 0;
                CurrentDataView.Table.Columns.Add(column);
            }
        }

        private string rowFilter = "";

        private string FilterDuplicity(string columnName)
        {
            SetSloupecKontrolaDuplicit(columnName);
            CurrentDataView.Sort = noDuplicityColumnName;

            // A fresh GUID string starts as the previous value so the first row is always treated
            // as a new group.
            string predchoziHodnota = System.Guid.NewGuid().ToString();

            rowFilter = CurrentDataView.RowFilter;
            CurrentDataView.RowFilter = "";

            // Marks 1 only when the value changes from the row before. Example: sorted ids A, A, B
            // give marks 1, 0, 1, so the filter shows one A and one B.
            foreach (DataRowView drv in CurrentDataView)
            {
                if (predchoziHodnota != drv[noDuplicityColumnName].ToString())
                    drv[ColumnCisloDuplicity] = 1;

                predchoziHodnota = drv[noDuplicityColumnName].ToString();
            }
            return (string.IsNullOrEmpty(rowFilter) ? "" : " and ") + ColumnCisloDuplicity + " = '1'";
        }
    }
}
