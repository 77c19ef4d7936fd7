// Stand-in for Xceed.Wpf.Themes.ThemeResourceDictionary (Xceed WPF Themes): the base of the theme dictionaries; this stand-in accepts no licence key.
using System.ComponentModel;
using System.Windows;

namespace Xceed.Wpf.Themes
{
    /// <summary>
    /// An empty resource dictionary (the stand-in has none of Xceed's theme styles). Setting the licence key is
    /// refused, as no bought Xceed key can be told here.
    /// </summary>
    public abstract class ThemeResourceDictionary : ResourceDictionary
    {
        private string licenseKey;

        public string LicenseKey
        {
            get { return licenseKey; }
            set
            {
                licenseKey = value;
                throw new LicenseException(GetType(), this, "Xceed WPF Themes: licenční klíč '" + value + "' není platný.");
            }
        }
    }
}
