/*
 * User control exposing an integer DimensionValue dependency property, defaulting to 0, for its
 * XAML to display or bind.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class DimensionMarker : UserControl
    {
        public static DependencyProperty DimensionValueProperty = DependencyProperty.Register("DimensionValue", typeof(int), typeof(DimensionMarker));

        public int DimensionValue
        {
            get { return (int)GetValue(DimensionValueProperty); }
            set { SetValue(DimensionValueProperty, value); }
        }

        public DimensionMarker()
        {
            this.InitializeComponent();
        }
    }
}
