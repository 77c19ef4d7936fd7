// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsSelection (DevExpress WinForms): row selection options.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;
        private bool enableAppearanceHideSelection = true;

        internal GridOptionsSelection(GridView view)
        {
            this.view = view;
        }

        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; view.LayoutChanged(); } }

        /// <summary>
        /// Whether the selection keeps its own colours while the grid has no focus.
        /// </summary>
        public bool EnableAppearanceHideSelection { get { return enableAppearanceHideSelection; } set { enableAppearanceHideSelection = value; view.LayoutChanged(); } }
    }
}
