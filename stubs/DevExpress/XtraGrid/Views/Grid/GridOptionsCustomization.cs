// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsCustomization (DevExpress WinForms): what the user may change.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public GridOptionsCustomization()
        {
            AllowFilter = true;
            AllowSort = true;
            AllowGroup = true;
        }

        public bool AllowFilter { get; set; }
        public bool AllowSort { get; set; }
        public bool AllowGroup { get; set; }
    }
}
