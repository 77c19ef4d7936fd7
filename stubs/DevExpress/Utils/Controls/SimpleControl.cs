// Stand-in for DevExpress SimpleControl (DevExpress WinForms): a control with a border style and look-and-feel that lays itself out again when they change, as 006's calendar derives from it.
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Utils.Controls
{
    public class SimpleControl : Control
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private BorderStyles? borderStyle;

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public BorderStyles BorderStyle
        {
            get { return borderStyle ?? DefaultBorderStyle; }
            set { borderStyle = value; LayoutChanged(); }
        }

        protected virtual BorderStyles DefaultBorderStyle
        {
            get { return BorderStyles.Default; }
        }

        protected internal virtual void LayoutChanged()
        {
            Invalidate();
        }

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            LayoutChanged();
        }
    }
}
