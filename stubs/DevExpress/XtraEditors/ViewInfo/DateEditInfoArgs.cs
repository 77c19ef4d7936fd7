// Stand-in for DevExpress.XtraEditors.ViewInfo.DateEditInfoArgs (DevExpress WinForms): one month calendar of a date control, with its day cells and appearances.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.ViewInfo
{
    public class DateEditInfoArgs : CalendarObjectInfoArgs
    {
        private readonly DateEditCalendarBase calendar;

        public DateEditInfoArgs(DateEditCalendarBase calendar)
        {
            this.calendar = calendar;
            CurrentMonth = GetFirstMonthDate(DateTime.Today);
            CalendarAppearance = new AppearanceObject();
            HeaderAppearance = new AppearanceObject();
        }

        public DateEditCalendarBase Calendar { get { return calendar; } }
        public AppearanceObject CalendarAppearance { get; private set; }
        public AppearanceObject HeaderAppearance { get; private set; }

        public void CombineCalendarAppearance(AppearanceObject appearance, AppearanceDefault defaults)
        {
            CalendarAppearance = (appearance ?? new AppearanceObject()).Combine(defaults, calendar.Font);
        }

        public void CombineHeaderAppearance(AppearanceObject appearance, AppearanceDefault defaults)
        {
            HeaderAppearance = (appearance ?? new AppearanceObject()).Combine(defaults, calendar.Font);
        }

        /// <summary>
        /// Size of one day cell for the calendar's font.
        /// </summary>
        public Size CellSize
        {
            get
            {
                Font f = CalendarAppearance.Font ?? calendar.Font;
                Size text = System.Windows.Forms.TextRenderer.MeasureText("00", f);
                return new Size(text.Width + 8, text.Height + 4);
            }
        }

        /// <summary>
        /// Header, day-name row and six weeks of seven days.
        /// </summary>
        public Size MinClientSize
        {
            get
            {
                Size cell = CellSize;
                return new Size(cell.Width * 7 + 8, cell.Height * 8 + 12);
            }
        }

        /// <summary>
        /// Makes the 42 day cells from the first day of the week holding the 1st of CurrentMonth.
        /// </summary>
        public void Reset()
        {
            DayCells.Clear();
            DateTime first = GetFirstMonthDate(CurrentMonth);
            DateTime d = DateEditCalendarBase.GetStartOfWeekCore(first, calendar.FirstDayOfWeek);
            if (d > first)
                d = first;
            for (int i = 0; i < 42; i++)
            {
                DayNumberCellInfo cell = new DayNumberCellInfo(d);
                cell.Inactive = d.Month != first.Month || d.Year != first.Year;
                DayCells.Add(cell);
                if (d.Date == DateTime.MaxValue.Date)
                    break;
                d = d.AddDays(1);
            }
            UpdateExistingCellsState();
        }

        public void UpdateExistingCellsState()
        {
            foreach (DayNumberCellInfo cell in DayCells)
            {
                cell.Today = cell.Date == DateTime.Today;
                cell.Selected = calendar.Selection.Contains(cell.Date);
            }
        }
    }
}
