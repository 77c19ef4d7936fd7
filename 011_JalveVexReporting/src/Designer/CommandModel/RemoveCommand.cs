using JalveVex.Reporting.Designer.Commands;
using JalveVex.Reporting.DOM;

namespace JalveVex.Reporting.Designer.CommandModel
{
    // A control was removed from a collection at index (already done); the inverse of AddCommand.
    public class RemoveCommand : DesignerCommand
    {
        private AddCommand add;

        public RemoveCommand(ReportControl control, ReportControlCollection collection, int index)
        {
            add = new AddCommand(control, collection, index);
        }

        public override void Undo()
        {
            add.Redo();
        }

        public override void Redo()
        {
            add.Undo();
        }
    }
}
