// Stand-in for DevExpress.XtraEditors.Popup.DateEditCalendarSingleSelectState (DevExpress WinForms): the pressed day follows the mouse and is taken on release.
using System.Windows.Forms;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Dragging moves the one selected day to the day under the mouse, and release commits
    /// SelectionStart.
    /// </summary>
    public class DateEditCalendarSingleSelectState : DateEditCalendarStateBase
    {
        public DateEditCalendarSingleSelectState(DateEditCalendarBase calendar)
            : base(calendar)
        {
        }

        public override void OnMouseMove(MouseEventArgs e)
        {
            CalendarHitInfo hit = Calendar.GetHitInfo(e.Location);
            if (hit.InfoType == CalendarHitInfoType.Item)
            {
                Calendar.UpdateSelectionStart(hit.HitDate);
                Calendar.RaiseEditDateModified(false);
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Calendar.OnDateTimeCommit(Calendar.SelectionStart, false);
        }
    }
}
