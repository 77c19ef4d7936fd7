// Part of the DevExpress GridControl stand-in: the footer under the rows that paints each column's summary below the column.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    internal class GridFooterPanel : Panel
    {
        private readonly GridControl owner;

        public GridFooterPanel(GridControl owner)
        {
            this.owner = owner;
            Dock = DockStyle.Bottom;
            Height = 20;
            Visible = false;
            DoubleBuffered = true;
            BackColor = SystemColors.Control;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GridView view = owner.MainView as GridView;
            if (view == null)
                return;
            ViewStyle style = owner.Styles["FooterPanel"];
            Font font = style != null && style.Font != null ? style.Font : Font;
            Color fore = style != null && !style.ForeColor.IsEmpty ? style.ForeColor : ForeColor;
            DataGridView g = owner.Mrizka;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                GridColumn c = dc.Tag as GridColumn;
                if (c == null || !dc.Displayed)
                    continue;
                string text = view.GetFooterText(c);
                if (text.Length == 0)
                    continue;
                Rectangle r = g.GetColumnDisplayRectangle(dc.Index, false);
                r = new Rectangle(r.X + 2, 2, r.Width - 4, Height - 4);
                ControlPaint.DrawBorder3D(e.Graphics, r, Border3DStyle.SunkenOuter);
                TextRenderer.DrawText(e.Graphics, text, font, r, fore, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
