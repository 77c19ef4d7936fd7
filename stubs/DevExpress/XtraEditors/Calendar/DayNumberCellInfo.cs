// Stand-in for DevExpress.XtraEditors.Calendar.DayNumberCellInfo (DevExpress WinForms): one day cell of a month calendar.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Calendar
{
    public class DayNumberCellInfo
    {
        public DayNumberCellInfo(DateTime date)
        {
            Date = date;
        }

        public DateTime Date { get; private set; }
        public Rectangle Bounds { get; set; }
        public bool Selected { get; set; }
        public bool Today { get; set; }
        public bool Inactive { get; set; }
    }
}
