// Stand-in for DevExpress.XtraEditors.BaseButton (DevExpress WinForms): a push button with a look-and-feel and a border style, as 006 uses it.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class BaseButton : Button
    {
        private readonly UserLookAndFeel lookAndFeel = new UserLookAndFeel();
        private BorderStyles buttonStyle = BorderStyles.Default;

        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }

        public BorderStyles ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatStyle = value == BorderStyles.Flat || value == BorderStyles.UltraFlat || value == BorderStyles.HotFlat || value == BorderStyles.Simple
                    ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        /// <summary>
        /// The size that fits the caption with the button's padding.
        /// </summary>
        public virtual Size CalcBestFit(Graphics g)
        {
            Size text = TextRenderer.MeasureText(g, Text, Font);
            return new Size(text.Width + 10, text.Height + 8);
        }
    }
}
