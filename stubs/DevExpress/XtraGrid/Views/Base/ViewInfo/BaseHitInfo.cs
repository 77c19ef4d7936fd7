// Stand-in for DevExpress.XtraGrid.Views.Base.ViewInfo.BaseHitInfo (DevExpress WinForms): the point a view's hit info was made for.
using System.Drawing;

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    public class BaseHitInfo
    {
        public BaseHitInfo(Point hitPoint)
        {
            HitPoint = hitPoint;
        }

        public Point HitPoint { get; private set; }
    }
}
