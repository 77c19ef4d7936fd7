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

        /// <summary>
        /// Scrolls back to the first column (OnResize scrolls the columns to the scroll bar's value). Mono's DataGridView
        /// keeps the index of its first shown column when its columns are cleared; as the first column comes back it binds
        /// the rows again and may paint at once, from that index past the columns there are, and stays a red cross.
        /// The view calls this before it clears the columns.
        /// </summary>
        internal void PosunNaPrvniSloupec()
        {
            HorizontalScrollBar.Value = HorizontalScrollBar.Minimum;
            OnResize(System.EventArgs.Empty);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            DXMouseEventArgs dx = new DXMouseEventArgs(e);
            if (owner.MainView != null)
                owner.MainView.RaiseMouseDown(dx);
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (!dx.Handled && MultiSelect && e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) != 0 && hit.Type == DataGridViewHitTestType.Cell)
            {
                // Ctrl+click adds the row to the chosen ones or takes it out, the others stay chosen; Mono moves the bound
                // current row first, which clears the selection and chooses that row, and then takes the row out again
                DataGridViewRow[] chosen = new DataGridViewRow[SelectedRows.Count];
                SelectedRows.CopyTo(chosen, 0);
                bool wasChosen = Rows[hit.RowIndex].Selected;
                base.OnMouseDown(e);
                foreach (DataGridViewRow r in chosen)
                    r.Selected = true;
                Rows[hit.RowIndex].Selected = !wasChosen;
                return;
            }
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

        /// <summary>
        /// WM_CONTEXTMENU goes on to the grid control, whose ContextMenu shows only where the view has no menu of its own:
        /// a right-click on a column header opens the view's column menu alone (GridView.OnColumnHeaderMouseClick).
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            Views.Grid.GridView view = owner.MainView as Views.Grid.GridView;
            if (m.Msg == 0x7B && view != null && view.OptionsMenu.EnableColumnMenu)
            {
                System.Drawing.Point p = PointToClient(MousePosition);
                if (HitTest(p.X, p.Y).Type == DataGridViewHitTestType.ColumnHeader)
                    return;
            }
            base.WndProc(ref m);
        }
    }
}
