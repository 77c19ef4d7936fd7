// Stand-in for DevExpress.XtraGrid.GridSummaryItem (DevExpress WinForms): the total of a column shown in the view's footer.
using System;
using System.Collections;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public class GridSummaryItem
    {
        private readonly GridColumn column;
        private SummaryItemType summaryType = SummaryItemType.None;
        private string displayFormat = "";
        private string fieldName;

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            this.summaryType = summaryType;
            this.fieldName = fieldName;
            this.displayFormat = displayFormat ?? "";
        }

        internal GridSummaryItem(GridColumn column)
        {
            this.column = column;
        }

        public SummaryItemType SummaryType
        {
            get { return summaryType; }
            set { summaryType = value; Changed(); }
        }

        public string DisplayFormat
        {
            get { return displayFormat; }
            set { displayFormat = value ?? ""; Changed(); }
        }

        /// <summary>
        /// The field summed; a column's own summary uses the column's field unless set.
        /// </summary>
        public string FieldName
        {
            get { return fieldName ?? (column != null ? column.FieldName : ""); }
        }

        private void Changed()
        {
            if (column != null && column.View != null)
                column.View.UpdateSummary();
        }

        /// <summary>
        /// Computes the summary over the given rows; null for None, Custom or no values.
        /// </summary>
        public object Calculate(IList rows, Func<object, string, object> value)
        {
            // Custom gives null in this stub. DevExpress raises the view's CustomSummaryCalculate
            // event to get the value.
            if (summaryType == SummaryItemType.None || summaryType == SummaryItemType.Custom || rows == null)
                return null;
            if (summaryType == SummaryItemType.Count)
                return rows.Count;
            decimal sum = 0;
            int n = 0;
            object min = null, max = null;
            foreach (object row in rows)
            {
                object v = value(row, FieldName);
                if (v == null || v is DBNull)
                    continue;
                n++;
                if (summaryType == SummaryItemType.Sum || summaryType == SummaryItemType.Average)
                    sum += Convert.ToDecimal(v);
                else
                {
                    if (min == null || Comparer.Default.Compare(v, min) < 0)
                        min = v;
                    if (max == null || Comparer.Default.Compare(v, max) > 0)
                        max = v;
                }
            }
            switch (summaryType)
            {
                case SummaryItemType.Sum:
                    return sum;
                case SummaryItemType.Average:
                    return n == 0 ? (object)null : sum / n;
                case SummaryItemType.Min:
                    return min;
                default:
                    return max;
            }
        }

        /// <summary>
        /// The summary's text: DisplayFormat with {0} is a composite format, without it a prefix.
        /// </summary>
        public string GetDisplayText(object value)
        {
            if (value == null)
                return "";
            try
            {
                string text = displayFormat.Contains("{0") ? string.Format(displayFormat, value) : displayFormat + value;
                return Regex.Replace(text.Trim(), "  +", " ");
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }
    }
}
