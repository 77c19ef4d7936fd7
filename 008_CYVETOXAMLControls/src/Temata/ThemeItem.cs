using System;
using System.Windows;

namespace CYVETO.XAMLControls.Temata
{
    /// <summary>
    /// Pojmenovany slovnik prostredku tematu vzhledu, nacitany z XAML souboru (pack URI).
    /// </summary>
    public class ThemeItem
    {
        public ThemeItem(string name, string source)
        {
            Name = name;
            Source = source;
        }

        public string Name { get; private set; }

        public string Source { get; private set; }

        /// <summary>
        /// Novy slovnik nacteny ze zdroje tematu.
        /// </summary>
        public ResourceDictionary ResDictonary
        {
            get { return new ResourceDictionary() { Source = new Uri(Source, UriKind.RelativeOrAbsolute) }; }
        }
    }
}
