// Stand-in for DevExpress.XtraEditors.Popup.DateEditCalendarMultiSelectState (DevExpress WinForms): dragging selects the days from the pressed one to the mouse.
using System.Windows.Forms;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// While dragging, each day under the mouse re-spans the selection from the pressed day.
    /// Release returns to Normal, then commits SelectionEnd.
    /// </summary>
    public class DateEditCalendarMultiSelectState : DateEditCalendarStateBase
    {
        public DateEditCalendarMultiSelectState(DateEditCalendarBase calendar)
            : base(calendar)
        {
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            CalendarHitInfo hit = Calendar.GetHitInfo(e.Location);
            if (hit.InfoType != CalendarHitInfoType.Item)
                return;
            System.DateTime start = Calendar.StartHitInfo.HitDate;
            Calendar.CreateSelection(Calendar.AdjustSelectionStart(start, hit.HitDate), Calendar.AdjustSelectionEnd(start, hit.HitDate));
            Calendar.RaiseEditDateModified(false);
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Calendar.OnDateTimeCommit(Calendar.SelectionEnd, false);
        }
    }
}
