using System.Windows.Forms;
using CYVETO.Sys;

namespace System
{
    /// <summary>
    /// Hlasky jen pro vyvojare: ostatnim uzivatelum se nezobrazi.
    /// </summary>
    public static class OnlyDevelopers
    {
        public static void MessageBoxShow(string text)
        {
            MessageBoxShow(text, "");
        }

        public static void MessageBoxShow(string text, string caption)
        {
            if (AvTrace.UserType == AvTrace.UserTypeEnum.Developer)
                MessageBox.Show(text, caption);
        }
    }
}
