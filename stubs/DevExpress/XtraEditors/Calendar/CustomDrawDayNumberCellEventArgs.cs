// Stand-in for DevExpress.XtraEditors.Calendar.CustomDrawDayNumberCellEventArgs and its handler (DevExpress WinForms): lets a handler paint a day cell itself.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Calendar
{
    public delegate void CustomDrawDayNumberCellEventHandler(object sender, CustomDrawDayNumberCellEventArgs e);

    public class CustomDrawDayNumberCellEventArgs : EventArgs
    {
        public CustomDrawDayNumberCellEventArgs(Graphics graphics, DayNumberCellInfo cell)
        {
            Graphics = graphics;
            Cell = cell;
        }

        public Graphics Graphics { get; private set; }
        public DayNumberCellInfo Cell { get; private set; }
        public DateTime Date { get { return Cell.Date; } }
        public Rectangle Bounds { get { return Cell.Bounds; } }
        public bool Handled { get; set; }
    }
}
