/*
 * Event data that carries one FindTextArgument, fixed at construction, to the handlers of a find
 * request; it holds no other state.
 */
using System;

namespace JalveVex.Reporting.View
{
    public class FindEventArgs : EventArgs
    {
        private FindTextArgument findTextArgument;

        public FindEventArgs(FindTextArgument findTextArgument)
        {
            this.findTextArgument = findTextArgument;
        }

        public FindTextArgument FindTextArgument
        {
            get { return findTextArgument; }
        }
    }
}
