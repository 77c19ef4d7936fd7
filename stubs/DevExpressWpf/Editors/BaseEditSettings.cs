// Stand-in for DevExpress.Xpf.Editors.Settings.BaseEditSettings (DevExpress WPF): how a grid column shows its values.
using System;

namespace DevExpress.Xpf.Editors
{
    public class BaseEditSettings
    {
        private string displayFormat = "";

        internal event EventHandler Changed;

        /// <summary>
        /// A .NET format string for the cell values, e.g. "dd.MM.yyyy".
        /// </summary>
        public string DisplayFormat
        {
            get { return displayFormat; }
            set
            {
                displayFormat = value ?? "";
                if (Changed != null)
                    Changed(this, EventArgs.Empty);
            }
        }
    }
}
