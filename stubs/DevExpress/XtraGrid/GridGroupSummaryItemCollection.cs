// Stand-in for DevExpress.XtraGrid.GridGroupSummaryItemCollection (DevExpress WinForms): the group summaries of a GridView.
using System.Collections;
using System.Collections.Generic;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public class GridGroupSummaryItemCollection : IEnumerable
    {
        private readonly List<GridGroupSummaryItem> list = new List<GridGroupSummaryItem>();

        public int Count { get { return list.Count; } }

        public GridGroupSummaryItem this[int index] { get { return list[index]; } }

        /// <summary>
        /// Items are only kept here; with no group rows, nothing shows them as DevExpress does.
        /// </summary>
        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter)
        {
            GridGroupSummaryItem item = new GridGroupSummaryItem(summaryType, fieldName, showInGroupColumnFooter, "");
            list.Add(item);
            return item;
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
