// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsBehavior (DevExpress WinForms): editing and navigation behaviour.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsBehavior
    {
        private readonly GridView view;
        private bool editable = true;
        private EditorShowMode editorShowMode = EditorShowMode.Default;

        internal GridOptionsBehavior(GridView view)
        {
            this.view = view;
        }

        public bool Editable { get { return editable; } set { editable = value; view.LayoutChanged(); } }
        public EditorShowMode EditorShowMode { get { return editorShowMode; } set { editorShowMode = value; view.LayoutChanged(); } }
        public bool AutoSelectAllInEditor { get; set; }
        public bool SmartVertScrollBar { get; set; }
        /// <summary>
        /// AllowIncrementalSearch does nothing here; in DevExpress, typing then searches the
        /// focused column.
        /// </summary>
        public bool AllowIncrementalSearch { get; set; }
    }
}
