// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsView (DevExpress WinForms): what parts of the grid are shown.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showGroupPanel = true, showFilterPanel, showFooter, enableAppearanceEvenRow, enableAppearanceOddRow, columnAutoWidth = true;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        /// <summary>
        /// Each setter here calls view.LayoutChanged even when the value is unchanged, whereas
        /// DevExpress options return early on an unchanged value.
        /// </summary>
        public bool ShowGroupPanel { get { return showGroupPanel; } set { showGroupPanel = value; view.LayoutChanged(); } }
        public bool ShowFilterPanel { get { return showFilterPanel; } set { showFilterPanel = value; view.LayoutChanged(); } }
        public bool ShowFooter { get { return showFooter; } set { showFooter = value; view.LayoutChanged(); } }
        public bool EnableAppearanceEvenRow { get { return enableAppearanceEvenRow; } set { enableAppearanceEvenRow = value; view.LayoutChanged(); } }
        public bool EnableAppearanceOddRow { get { return enableAppearanceOddRow; } set { enableAppearanceOddRow = value; view.LayoutChanged(); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; view.LayoutChanged(); } }
    }
}
