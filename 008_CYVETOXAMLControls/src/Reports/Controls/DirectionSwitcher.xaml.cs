/*
 * Control that holds a None, Up or Down Direction as a dependency property; although the metadata
 * default is None, each new instance starts at Down because the constructor sets it.
 */
namespace CYVETO.XAMLControls.Reports.Controls
{
    using CYVETO.XAMLControls.Basic;
    using System.Windows;

    public partial class DirectionSwitcher : CYVETOUserControl
    {
        public static DependencyProperty DirectionProperty = 
            DependencyProperty.Register("Direction", typeof(DirectionEnum), typeof(DirectionSwitcher), 
                new PropertyMetadata(DirectionEnum.None));

        public enum DirectionEnum
        {
            None, Up, Down
        }

        public DirectionEnum Direction
        {
            get { return (DirectionEnum)GetValue(DirectionProperty); }
            set { SetValue(DirectionProperty, value); }
        }

        public DirectionSwitcher()
        {
            InitializeComponent();
            // This is a local value, so a binding applied later replaces it.
            this.Direction = DirectionEnum.Down;
        }
    }
}
