// Stand-in for DevExpress.Utils.ToolTipController (DevExpress WinForms): a component that shows tool tips for the controls it serves.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>
        /// Stops showing tool tips for the control.
        /// </summary>
        public void RemoveClientControl(Control control)
        {
            toolTip.SetToolTip(control, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
