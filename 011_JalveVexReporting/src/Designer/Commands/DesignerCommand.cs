namespace JalveVex.Reporting.Designer.Commands
{
    // One undoable change of the designed document. The designer groups the commands of one
    // user action and undoes a group in reverse order.
    public abstract class DesignerCommand
    {
        public abstract void Undo();

        public abstract void Redo();
    }
}
