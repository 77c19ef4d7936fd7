// Stand-in for DevExpress.XtraEditors.Popup.DateEditCalendarScrollState (DevExpress WinForms): an arrow held down keeps moving the months.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Popup
{
    /// <summary>
    /// Init moves the months by the pressed arrow once every 300 ms, and Finish stops that timer.
    /// </summary>
    public class DateEditCalendarScrollState : DateEditCalendarStateBase
    {
        private Timer timer;

        public DateEditCalendarScrollState(DateEditCalendarBase calendar)
            : base(calendar)
        {
        }

        public override void Init()
        {
            timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate { Calendar.ChangeEditDate(Calendar.StartHitInfo.InfoType); };
            timer.Start();
        }

        public override void Finish()
        {
            if (timer != null)
            {
                timer.Dispose();
                timer = null;
            }
            Calendar.ClearHotState();
        }
    }
}
