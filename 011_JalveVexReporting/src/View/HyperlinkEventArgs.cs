/*
 * Event data for a hyperlink: the link text is fixed at construction, and Handled is the only
 * value a handler can change.
 */
using System;

namespace JalveVex.Reporting.View
{
    // A clicked hyperlink; a handler that follows it sets Handled.
    public class HyperlinkEventArgs : EventArgs
    {
        private string hyperlink;
        /// <summary>
        /// Starts false, and only a handler's assignment changes it.
        /// </summary>
        private bool handled = false;

        public HyperlinkEventArgs(string hyperlink)
        {
            this.hyperlink = hyperlink;
        }

        public string Hyperlink
        {
            get { return hyperlink; }
        }

        public bool Handled
        {
            get { return handled; }
            set { handled = value; }
        }
    }
}
