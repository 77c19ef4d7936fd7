using System.Windows;
using CYVETO.XAMLControls.Temata;

namespace CYVETO.XAMLControls.Utils
{
    /// <summary>
    /// Nastaveni tematu vzhledu WPF casti aplikace.
    /// </summary>
    public static class ThemeSettings
    {
        /// <summary>
        /// Nahradi slovniky prostredku aplikace zakladnim slovnikem, slovnikem tematu (bez nazvu tema
        /// OldSchool) a doplnujicim slovnikem; tematicke styly pak hleda ThemeUtils.
        /// </summary>
        public static void AddThemeToApplication(string nazevTematu)
        {
            if (Application.Current == null)
                return;
            if (string.IsNullOrEmpty(nazevTematu))
                nazevTematu = "OldSchool";
            ResourceDictionary prostredky = Application.Current.Resources;
            prostredky.MergedDictionaries.Clear();
            prostredky.MergedDictionaries.Add(new ThemeItem("Base", "/CYVETO;component/Themes/Base.xaml").ResDictonary);
            prostredky.MergedDictionaries.Add(new ThemeItem(nazevTematu, "/CYVETO;component/Themes/" + nazevTematu + ".xaml").ResDictonary);
            prostredky.MergedDictionaries.Add(new ThemeItem("Additional", "/CYVETO;component/Themes/Additional.xaml").ResDictonary);
        }
    }
}
