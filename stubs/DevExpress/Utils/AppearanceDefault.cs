// Stand-in for DevExpress.Utils.AppearanceDefault (DevExpress WinForms): default colours and alignment an appearance falls back to.
using System.Drawing;

namespace DevExpress.Utils
{
    public class AppearanceDefault
    {
        public AppearanceDefault(Color foreColor, Color backColor, HorzAlignment hAlignment)
        {
            ForeColor = foreColor;
            BackColor = backColor;
            HAlignment = hAlignment;
        }

        public Color ForeColor { get; private set; }
        public Color BackColor { get; private set; }
        public HorzAlignment HAlignment { get; private set; }
    }
}
