using System;

namespace JalveVex.Reporting.Windows.Forms
{
    // Before an action runs: a handler that sets Handled stops it.
    public class ExecutingEventArgs : EventArgs
    {
        private bool handled = false;

        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }
    }
}
