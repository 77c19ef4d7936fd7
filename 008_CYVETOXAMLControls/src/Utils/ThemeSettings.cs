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
        /// Slozka slovniku tematu v sestave CYVETO (stranky XAML se prekladaji pod cestou sve slozky).
        /// </summary>
        private const string slozkaTemat = "/CYVETO;component/008_CYVETOXAMLControls/src/Themes/";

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
            prostredky.MergedDictionaries.Add(new ThemeItem("Base", slozkaTemat + "Base.xaml").ResDictonary);
            prostredky.MergedDictionaries.Add(new ThemeItem(nazevTematu, slozkaTemat + nazevTematu + ".xaml").ResDictonary);
            prostredky.MergedDictionaries.Add(new ThemeItem("Additional", slozkaTemat + "Additional.xaml").ResDictonary);
        }
    }
}
