using System;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.View
{
    // The control a view event (a click) happened on.
    public class ReportViewEventArgs : EventArgs
    {
        private ReportControl control;

        public ReportViewEventArgs(ReportControl control)
        {
            this.control = control;
        }

        public ReportControl Control
        {
            get { return control; }
        }
    }
}
