// Stand-in for DevExpress.XtraGrid.Views.Grid.GridOptionsMenu (DevExpress WinForms): the column header menu switch.
namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsMenu
    {
        public GridOptionsMenu()
        {
            EnableColumnMenu = true;
        }

        public bool EnableColumnMenu { get; set; }
    }
}
