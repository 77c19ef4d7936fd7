// Stand-in for DevExpress.Xpf.Grid.GridControlLocalizer (DevExpress WPF): the grid's texts; the project sets its GridLocalizerCZ as Active.
using DevExpress.Utils.Localization;

namespace DevExpress.Xpf.Grid
{
    public class GridControlLocalizer : XtraLocalizer<GridControlStringId>
    {
    }
}
