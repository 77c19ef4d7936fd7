// Stand-in for DevExpress.XtraEditors.Calendar.CalendarHitInfo (DevExpress WinForms): the part and date of a calendar under a point.
using System;
using System.Drawing;

namespace DevExpress.XtraEditors.Calendar
{
    public class CalendarHitInfo
    {
        public CalendarHitInfo(Point hitPoint)
        {
            HitPoint = hitPoint;
            Clear();
        }

        public Point HitPoint { get; private set; }
        public CalendarHitInfoType InfoType { get; set; }
        public DateTime HitDate { get; set; }

        public void Clear()
        {
            InfoType = CalendarHitInfoType.Unknown;
            HitDate = DateTime.MinValue;
        }
    }
}
