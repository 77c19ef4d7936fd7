/*
 * A colour selection control whose combo box gets its items from Utils.LoadColors once, during
 * construction.
 */
using System.Windows;
using System.Windows.Controls;

namespace FenriRex
{
    /// <summary>
    /// Interaction logic for ColorPicker.xaml
    /// </summary>
    public partial class ColorPicker : UserControl
    {
        public ColorPicker()
        {
            InitializeComponent();

            cbProjectColor.ItemsSource = Utils.LoadColors();
        }
    }
}
