// Stand-in for DevExpress.XtraEditors.Popup.DateEditCalendarWeekSelectState (DevExpress WinForms): dragging selects whole weeks.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Selects from the start of the earlier week to six days past the start of the later one, in
    /// either drag direction. Near DateTime.MaxValue it leaves out those six days.
    /// </summary>
    public class DateEditCalendarWeekSelectState : DateEditCalendarStateBase
    {
        public DateEditCalendarWeekSelectState(DateEditCalendarBase calendar)
            : base(calendar)
        {
        }

        public override void Init()
        {
            SelectWeeks(Calendar.StartHitInfo.HitDate);
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            CalendarHitInfo hit = Calendar.GetHitInfo(e.Location);
            if (hit.InfoType == CalendarHitInfoType.Item)
                SelectWeeks(hit.HitDate);
        }

        private void SelectWeeks(DateTime to)
        {
            DateTime from = Calendar.StartHitInfo.HitDate;
            DateTime first = DateEditCalendarBase.GetStartOfWeekCore(from < to ? from : to, Calendar.FirstDayOfWeek);
            DateTime last = DateEditCalendarBase.GetStartOfWeekCore(from < to ? to : from, Calendar.FirstDayOfWeek);
            if ((DateTime.MaxValue - last).TotalDays > 6)
                last = last.AddDays(6);
            Calendar.CreateSelection(first, last);
            Calendar.RaiseEditDateModified(false);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Calendar.OnDateTimeCommit(Calendar.SelectionEnd, false);
        }
    }
}
