// Stand-in for DevExpress.LookAndFeel.UserLookAndFeel (DevExpress WinForms): the paint style of a control, taken from a parent unless set.
namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        private bool useWindowsXPTheme;

        public UserLookAndFeel ParentLookAndFeel { get; set; }

        /// <summary>
        /// Whether the control paints with the system (visual styles) theme; inherited from the parent unless set here.
        /// </summary>
        internal bool UseWindowsXPTheme
        {
            get { return useWindowsXPTheme || (ParentLookAndFeel != null && ParentLookAndFeel.UseWindowsXPTheme); }
        }

        public void SetWindowsXPStyle()
        {
            useWindowsXPTheme = true;
        }
    }
}
