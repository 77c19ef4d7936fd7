/*
 * Records that a control was inserted into a collection, so undo can remove it and redo can insert
 * it again.
 */
using JalveVex.Reporting.Designer.Commands;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Designer.CommandModel
{
    // A control was added to a collection at index (already done).
    public class AddCommand : DesignerCommand
    {
        private ReportControl control;
        private ReportControlCollection collection;
        private int index;

        public AddCommand(ReportControl control, ReportControlCollection collection, int index)
        {
            this.control = control;
            this.collection = collection;
            this.index = index;
        }

        public override void Undo()
        {
            collection.Remove(control);
        }

        public override void Redo()
        {
            // Redo puts the control back at the stored index, so the items ahead of it must match
            // their state when the command was made.
            collection.Insert(index, control);
        }
    }
}
