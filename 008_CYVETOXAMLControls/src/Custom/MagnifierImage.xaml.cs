using System.Windows.Controls;
namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Partial trida obsahujici konstruktor prvku MagnifierImage. Druha cast je v XAML
    /// </summary>
    public partial class MagnifierImage : UserControl
    {
        //Konstruktory tridy
        public MagnifierImage()
        {
            // Builds the icon from the paths defined in XAML; the control has no logic of its own.
            InitializeComponent();
        }
    }
}
