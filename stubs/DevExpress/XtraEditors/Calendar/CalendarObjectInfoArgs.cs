// Stand-in for DevExpress.XtraEditors.Calendar.CalendarObjectInfoArgs (DevExpress WinForms): the month a calendar shows and the bounds of its parts.
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.XtraEditors.Calendar
{
    /// <summary>
    /// Holds one month calendar's date, arrows and part bounds. GetHitInfo checks the four shown
    /// arrows first, then the day cells in list order, so where bounds overlap, an arrow or the
    /// earlier cell wins.
    /// </summary>
    public class CalendarObjectInfoArgs
    {
        private readonly List<DayNumberCellInfo> dayCells = new List<DayNumberCellInfo>();

        public static DateTime GetFirstMonthDate(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        public GraphicsCache Cache { get; set; }
        public Rectangle Bounds { get; set; }
        public DateTime CurrentMonth { get; set; }
        public bool AddInactiveDates { get; set; }
        public bool ShowDecYear { get; set; }
        public bool ShowDecMonth { get; set; }
        public bool ShowIncMonth { get; set; }
        public bool ShowIncYear { get; set; }

        public Rectangle Header { get; set; }
        public Rectangle DayNames { get; set; }
        public Rectangle Month { get; set; }
        public Rectangle DecYear { get; set; }
        public Rectangle DecMonth { get; set; }
        public Rectangle IncMonth { get; set; }
        public Rectangle IncYear { get; set; }

        public List<DayNumberCellInfo> DayCells { get { return dayCells; } }

        /// <summary>
        /// The hit part of this calendar; a day cell of a neighbouring month counts only when those days are shown.
        /// </summary>
        public CalendarHitInfo GetHitInfo(Point pt)
        {
            CalendarHitInfo hit = new CalendarHitInfo(pt);
            if (ShowDecYear && DecYear.Contains(pt)) hit.InfoType = CalendarHitInfoType.DecYear;
            else if (ShowDecMonth && DecMonth.Contains(pt)) hit.InfoType = CalendarHitInfoType.DecMonth;
            else if (ShowIncMonth && IncMonth.Contains(pt)) hit.InfoType = CalendarHitInfoType.IncMonth;
            else if (ShowIncYear && IncYear.Contains(pt)) hit.InfoType = CalendarHitInfoType.IncYear;
            else
            {
                foreach (DayNumberCellInfo cell in dayCells)
                {
                    if (cell.Bounds.Contains(pt) && (!cell.Inactive || AddInactiveDates))
                    {
                        hit.InfoType = CalendarHitInfoType.Item;
                        hit.HitDate = cell.Date;
                        break;
                    }
                }
            }
            return hit;
        }
    }
}
