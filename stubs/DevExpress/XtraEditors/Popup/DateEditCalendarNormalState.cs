// Stand-in for DevExpress.XtraEditors.Popup.DateEditCalendarNormalState (DevExpress WinForms): no button held; a press starts scrolling or selecting.
using System.Windows.Forms;
using DevExpress.XtraEditors.Calendar;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// A left press saves the hit as StartHitInfo for the later states. An arrow enters Scroll, a
    /// day enters Selection, or WeekSelection with Ctrl held.
    /// </summary>
    public class DateEditCalendarNormalState : DateEditCalendarStateBase
    {
        public DateEditCalendarNormalState(DateEditCalendarBase calendar)
            : base(calendar)
        {
        }

        public override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
                return;
            CalendarHitInfo hit = Calendar.GetHitInfo(e.Location);
            Calendar.StartHitInfo = hit;
            if (Calendar.IsScrollingHitInfoType(hit.InfoType))
            {
                Calendar.ChangeEditDate(hit.InfoType);
                Calendar.ChangeState(DateEditCalendarStateType.Scroll);
            }
            else if (hit.InfoType == CalendarHitInfoType.Item && !Calendar.ReadOnly)
            {
                Calendar.UpdateSelectionStart(hit.HitDate);
                Calendar.ChangeState((Control.ModifierKeys & Keys.Control) != 0 ? DateEditCalendarStateType.WeekSelection : DateEditCalendarStateType.Selection);
            }
        }

        public override void OnMouseUp(MouseEventArgs e)
        {
        }
    }
}
