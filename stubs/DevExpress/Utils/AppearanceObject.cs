// Stand-in for DevExpress.Utils.AppearanceObject (DevExpress WinForms): colours, font and alignment of a painted element, as 006 uses it.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public AppearanceObject()
        {
            ForeColor = Color.Empty;
            BackColor = Color.Empty;
        }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public HorzAlignment HAlignment { get; set; }

        /// <summary>
        /// Takes this appearance and fills what it leaves unset from the defaults.
        /// </summary>
        public AppearanceObject Combine(AppearanceDefault defaults, Font defaultFont)
        {
            AppearanceObject a = new AppearanceObject();
            a.ForeColor = ForeColor.IsEmpty && defaults != null ? defaults.ForeColor : ForeColor;
            a.BackColor = BackColor.IsEmpty && defaults != null ? defaults.BackColor : BackColor;
            a.Font = Font ?? defaultFont;
            a.HAlignment = HAlignment == HorzAlignment.Default && defaults != null ? defaults.HAlignment : HAlignment;
            return a;
        }
    }
}
