// Stand-in for DevExpress.XtraEditors.SimpleButton (DevExpress WinForms): a button that can be kept from taking the focus.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : BaseButton
    {
        private bool allowFocus = true;

        public bool FocusOnMouseDown { get; set; }

        public bool AllowFocus
        {
            get { return allowFocus; }
            set
            {
                allowFocus = value;
                SetStyle(ControlStyles.Selectable, value);
            }
        }
    }
}
