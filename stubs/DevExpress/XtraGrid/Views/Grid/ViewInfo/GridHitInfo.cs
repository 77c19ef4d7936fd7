// Stand-in for DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo (DevExpress WinForms): what lies under a point of the grid.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo : BaseHitInfo
    {
        public GridHitInfo(Point hitPoint)
            : base(hitPoint)
        {
        }

        public GridColumn Column { get; internal set; }
        public bool InRow { get; internal set; }
    }
}
