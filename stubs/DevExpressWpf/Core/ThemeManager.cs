// Stand-in for DevExpress.Xpf.Core.ThemeManager (DevExpress WPF): the name of the theme the application paints with.
namespace DevExpress.Xpf.Core
{
    public static class ThemeManager
    {
        private static string applicationThemeName = "DeepBlue";

        public static string ApplicationThemeName
        {
            get { return applicationThemeName; }
            set { applicationThemeName = value ?? ""; }
        }
    }
}
