// Stand-in for DevExpress.XtraGrid.StyleFormatCondition (DevExpress WinForms, old ViewStyle API): paints the cells or rows whose value meets a condition in a named style.
using System;
using System.Collections;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public class StyleFormatCondition
    {
        public StyleFormatCondition(FormatConditionEnum condition, object tag, string styleName, object value1, object value2, GridColumn column, bool applyToRow)
        {
            Condition = condition;
            Tag = tag;
            StyleName = styleName;
            Value1 = value1;
            Value2 = value2;
            Column = column;
            ApplyToRow = applyToRow;
        }

        public FormatConditionEnum Condition { get; set; }
        public object Tag { get; set; }
        public string StyleName { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public GridColumn Column { get; set; }
        public bool ApplyToRow { get; set; }

        /// <summary>
        /// Whether the value meets the condition; the compared values are brought to the value's type first.
        /// </summary>
        public bool IsFit(object value)
        {
            if (Condition == FormatConditionEnum.None)
                return false;
            int c1 = Compare(value, Value1);
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c1 == 0;
                case FormatConditionEnum.NotEqual: return c1 != 0;
                case FormatConditionEnum.Less: return c1 < 0;
                case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                case FormatConditionEnum.Greater: return c1 > 0;
                case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
            }
            bool between = c1 >= 0 && Compare(value, Value2) <= 0;
            return Condition == FormatConditionEnum.Between ? between : !between;
        }

        private static int Compare(object value, object with)
        {
            bool valueNull = value == null || value is DBNull;
            bool withNull = with == null || with is DBNull;
            if (valueNull || withNull)
                return valueNull == withNull ? 0 : (valueNull ? -1 : 1);
            try
            {
                if (with.GetType() != value.GetType() && with is IConvertible)
                    with = Convert.ChangeType(with, value.GetType());
                return Comparer.Default.Compare(value, with);
            }
            catch (Exception)
            {
                return string.Compare(Convert.ToString(value), Convert.ToString(with), StringComparison.Ordinal);
            }
        }
    }
}
