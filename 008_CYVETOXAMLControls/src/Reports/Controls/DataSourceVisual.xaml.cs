/*
 * Code-behind for a user control: the constructor loads its XAML content, then calls the inherited
 * ManipulateForDesignerIfInDesignMode.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Reports.Controls
{
    public partial class DataSourceVisual : CYVETOUserControl
    {
        public DataSourceVisual()
        {
            InitializeComponent();
            ManipulateForDesignerIfInDesignMode();
        }
    }
}
