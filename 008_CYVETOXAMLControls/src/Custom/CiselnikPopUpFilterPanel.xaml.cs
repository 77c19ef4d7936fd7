/*
 * Shows a filter text in a label and exposes it as a string property.
 */
using System.Windows.Controls;
using CYVETO.XAMLControls.Utils;
using System.Windows;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Interaction logic for CiselnikPopUpFilterPanel.xaml
    /// </summary>
    public partial class CiselnikPopUpFilterPanel : UserControl
    {
        #region Konstruktor
        
        public CiselnikPopUpFilterPanel()
        {
            InitializeComponent();
        }

        #endregion
        
        public string FilterText
        {
            get
            {
                // Reads the label's Content, so once Content is set to null this getter throws
                // NullReferenceException.
                return this.LabelFilterText.Content.ToString();
            }
            set
            {
                this.LabelFilterText.Content = value;
            }
        }
    }
}
