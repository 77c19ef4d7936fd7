namespace JalveVex.Reporting.Designer
{
    // What changed in the designer, for the tool windows (IDesignerTool.UpdateTool).
    public class DesignerToolArgs
    {
        private bool init;
        private bool documentChanged;
        private bool selectionChange;
        private bool updateErrorList;

        // A (new) document was attached.
        public bool Init { get { return init; } set { init = value; } }
        public bool DocumentChanged { get { return documentChanged; } set { documentChanged = value; } }
        public bool SelectionChange { get { return selectionChange; } set { selectionChange = value; } }
        public bool UpdateErrorList { get { return updateErrorList; } set { updateErrorList = value; } }
    }
}
