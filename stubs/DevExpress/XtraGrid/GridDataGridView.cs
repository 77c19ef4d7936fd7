// Part of the DevExpress GridControl stand-in: the DataGridView that shows the grid's rows; mouse events go through the view first so a handler can mark them handled.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraGrid
{
    internal class GridDataGridView : DataGridView
    {
        private readonly GridControl owner;

        public GridDataGridView(GridControl owner)
        {
            this.owner = owner;
            Dock = DockStyle.Fill;
            BindingContext = new BindingContext();
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersWidth = 20;
            BackgroundColor = System.Drawing.SystemColors.Window;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            DXMouseEventArgs dx = new DXMouseEventArgs(e);
            if (owner.MainView != null)
                owner.MainView.RaiseMouseDown(dx);
            if (!dx.Handled)
                base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            DXMouseEventArgs dx = new DXMouseEventArgs(e);
            if (owner.MainView != null)
                owner.MainView.RaiseMouseUp(dx);
            if (!dx.Handled)
                base.OnMouseUp(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (owner.MainView != null)
                owner.MainView.RaiseKeyDown(e);
            if (!e.Handled)
                owner.RaiseKeyDownFromGrid(e);
            if (!e.Handled)
                base.OnKeyDown(e);
        }

        /// <summary>
        /// The open cell editor moves with its cell when the grid scrolls; a cell scrolled out of the grid ends its edit.
        /// </summary>
        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
            if (IsCurrentCellInEditMode && EditingControl != null)
            {
                System.Drawing.Rectangle cell = GetCellDisplayRectangle(CurrentCell.ColumnIndex, CurrentCell.RowIndex, false);
                if (cell.Width == 0)
                    EndEdit();
                else
                    CurrentCell.PositionEditingControl(true, true, cell, Bounds, CurrentCell.InheritedStyle, false, false, false, false);
            }
        }

        protected override void OnClick(System.EventArgs e)
        {
            base.OnClick(e);
            owner.RaiseClickFromGrid(e);
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            base.OnDoubleClick(e);
            owner.RaiseDoubleClickFromGrid(e);
        }
    }
}
