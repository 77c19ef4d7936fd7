using System.Windows.Controls;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Mala ikona (16 px) podle jmena, nactena ze souboru Images/{IconName}.ico v adresari aplikace.
    /// </summary>
    public class CYVETOIcon : Image
    {
        private string iconName;

        public CYVETOIcon()
        {
            Width = 16;
            Height = 16;
        }

        public string IconName
        {
            get { return iconName; }
            set
            {
                iconName = value;
                Source = string.IsNullOrEmpty(value) ? null : ImageUtils.LoadImageSourceFromDll("Images/" + value + ".ico", 16);
            }
        }
    }
}
