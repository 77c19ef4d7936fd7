using System.Windows.Forms;

namespace CYVETO.WinControls.Basic
{
    /// <summary>
    /// Zalozky aplikace (filtry, sestavy).
    /// </summary>
    public class AvTabControl : TabControl
    {
        protected override Control.ControlCollection CreateControlsInstance()
        {
            return new AvControlCollection(this);
        }

        /// <summary>
        /// Odebrani vybrane zalozky vybere prvni zalozku se SelectedIndexChanged, jako ve Windows Forms
        /// (Mono jinak necha vybrany stejny index, bez udalosti); vybere ji pred odebranim, udalost tak prijde jednou.
        /// </summary>
        private class AvControlCollection : TabControl.ControlCollection
        {
            public AvControlCollection(TabControl owner)
                : base(owner)
            {
            }

            public override void Remove(Control value)
            {
                TabControl zalozky = (TabControl)Owner;
                if (value != null && value == zalozky.SelectedTab && zalozky.SelectedIndex > 0)
                    zalozky.SelectedIndex = 0;
                base.Remove(value);
            }
        }
    }
}
