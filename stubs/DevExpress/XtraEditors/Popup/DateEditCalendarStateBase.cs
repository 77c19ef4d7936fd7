// Stand-in for DevExpress.XtraEditors.Popup.DateEditCalendarStateBase (DevExpress WinForms): a mouse state of a date calendar.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    public abstract class DateEditCalendarStateBase
    {
        private readonly DateEditCalendarBase calendar;

        protected DateEditCalendarStateBase(DateEditCalendarBase calendar)
        {
            this.calendar = calendar;
        }

        public DateEditCalendarBase Calendar { get { return calendar; } }

        public virtual void Init()
        {
        }

        public virtual void Finish()
        {
        }

        public virtual void OnMouseDown(MouseEventArgs e)
        {
        }

        public virtual void OnMouseMove(MouseEventArgs e)
        {
        }

        /// <summary>
        /// Letting the button go ends every state but the normal one.
        /// </summary>
        public virtual void OnMouseUp(MouseEventArgs e)
        {
            calendar.ChangeState(DateEditCalendarStateType.Normal);
        }
    }
}
