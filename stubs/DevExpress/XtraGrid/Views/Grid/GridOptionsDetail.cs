// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsDetail (DevExpress WinForms): master-detail switches (the stand-in shows no detail views).
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsDetail
    {
        public bool AllowZoomDetail { get; set; }
        public bool EnableMasterViewMode { get; set; }
    }
}
