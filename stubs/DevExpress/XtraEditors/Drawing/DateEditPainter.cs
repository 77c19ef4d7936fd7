// Stand-in for DevExpress.XtraEditors.Drawing.DateEditPainter (DevExpress WinForms): lays out and paints a month calendar: header with arrows, day names and day cells.
using System.Drawing;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.Utils.Text;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Drawing
{
    public class DateEditPainter
    {
        private readonly DateEditCalendarBase calendar;

        public event CustomDrawDayNumberCellEventHandler CustomDrawDayNumberCell;

        public DateEditPainter(DateEditCalendarBase calendar)
        {
            this.calendar = calendar;
        }

        public Rectangle CalcObjectMinBounds(DateEditInfoArgs e)
        {
            return new Rectangle(Point.Empty, e.MinClientSize);
        }

        public void CalcObjectBounds(DateEditInfoArgs e)
        {
            Size cell = e.CellSize;
            Rectangle b = e.Bounds;
            int left = b.X + (b.Width - cell.Width * 7) / 2;
            e.Header = new Rectangle(b.X, b.Y, b.Width, cell.Height + 4);
            e.DecYear = new Rectangle(b.X + 2, b.Y + 2, cell.Width / 2 + 4, cell.Height);
            e.DecMonth = new Rectangle(e.DecYear.Right, b.Y + 2, cell.Width / 2 + 4, cell.Height);
            e.IncYear = new Rectangle(b.Right - cell.Width / 2 - 6, b.Y + 2, cell.Width / 2 + 4, cell.Height);
            e.IncMonth = new Rectangle(e.IncYear.X - cell.Width / 2 - 4, b.Y + 2, cell.Width / 2 + 4, cell.Height);
            e.DayNames = new Rectangle(left, e.Header.Bottom + 2, cell.Width * 7, cell.Height);
            e.Month = new Rectangle(left, e.DayNames.Bottom + 2, cell.Width * 7, cell.Height * 6);
            for (int i = 0; i < e.DayCells.Count; i++)
                e.DayCells[i].Bounds = new Rectangle(left + (i % 7) * cell.Width, e.Month.Y + (i / 7) * cell.Height, cell.Width, cell.Height);
        }

        /// <summary>
        /// The calendar is painted with plain GDI+ brushes and system colours, and today gets a red
        /// frame. DevExpress draws these parts through its skin and style painters instead.
        /// </summary>
        public void DrawObject(DateEditInfoArgs e)
        {
            Graphics g = e.Cache.Graphics;
            AppearanceObject ca = e.CalendarAppearance;
            AppearanceObject ha = e.HeaderAppearance;
            Font font = ca.Font ?? calendar.Font;
            using (Brush back = new SolidBrush(ca.BackColor.IsEmpty ? SystemColors.Window : ca.BackColor))
                g.FillRectangle(back, e.Bounds);
            DateTimeFormatInfo fmt = calendar.DateFormat;
            TextUtils.DrawString(g, e.CurrentMonth.ToString("MMMM yyyy", fmt), ha.Font ?? font, ha.ForeColor, e.Header, HorzAlignment.Center);
            if (e.ShowDecYear) TextUtils.DrawString(g, "\u00AB", font, ha.ForeColor, e.DecYear, HorzAlignment.Center);
            if (e.ShowDecMonth) TextUtils.DrawString(g, "\u2039", font, ha.ForeColor, e.DecMonth, HorzAlignment.Center);
            if (e.ShowIncMonth) TextUtils.DrawString(g, "\u203A", font, ha.ForeColor, e.IncMonth, HorzAlignment.Center);
            if (e.ShowIncYear) TextUtils.DrawString(g, "\u00BB", font, ha.ForeColor, e.IncYear, HorzAlignment.Center);
            Size cell = e.CellSize;
            for (int i = 0; i < 7; i++)
            {
                string name = fmt.AbbreviatedDayNames[((int)calendar.FirstDayOfWeek + i) % 7];
                TextUtils.DrawString(g, name, font, SystemColors.GrayText, new Rectangle(e.DayNames.X + i * cell.Width, e.DayNames.Y, cell.Width, cell.Height), HorzAlignment.Center);
            }
            foreach (DayNumberCellInfo day in e.DayCells)
            {
                if (day.Inactive && !e.AddInactiveDates)
                    continue;
                CustomDrawDayNumberCellEventArgs args = new CustomDrawDayNumberCellEventArgs(g, day);
                if (CustomDrawDayNumberCell != null)
                    CustomDrawDayNumberCell(calendar, args);
                if (args.Handled)
                    continue;
                Color fore = day.Inactive ? SystemColors.GrayText : ca.ForeColor;
                if (day.Selected)
                {
                    g.FillRectangle(SystemBrushes.Highlight, day.Bounds);
                    fore = SystemColors.HighlightText;
                }
                if (day.Today)
                    g.DrawRectangle(Pens.Red, day.Bounds.X, day.Bounds.Y, day.Bounds.Width - 1, day.Bounds.Height - 1);
                TextUtils.DrawString(g, day.Date.Day.ToString(), font, fore, day.Bounds, ca.HAlignment);
            }
        }
    }
}
