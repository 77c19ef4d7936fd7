// Stand-in for DevExpress.Utils.FormatInfo (DevExpress WinForms): the display format of a grid column.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        private FormatType formatType = FormatType.None;
        private string formatString = "";

        internal event EventHandler Changed;

        public FormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; OnChanged(); }
        }

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; OnChanged(); }
        }

        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        /// <summary>
        /// Text of a value in this format; a format with no {0} is used as a .NET format string.
        /// </summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull)
                return "";
            if (formatType == FormatType.None || formatString.Length == 0)
                return Convert.ToString(value);
            try
            {
                if (formatString.Contains("{0"))
                    return string.Format(formatString, value).Trim();
                IFormattable f = value as IFormattable;
                return f != null ? f.ToString(formatString, null).Trim() : Convert.ToString(value);
            }
            catch (FormatException)
            {
                return Convert.ToString(value);
            }
        }
    }
}
