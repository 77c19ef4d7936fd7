// Stand-in for DevExpress.Xpf.Grid.GridRowContent (DevExpress WPF): the element a grid row is drawn with, which a row style targets; EvenRow tells the alternate rows.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public class GridRowContent : ContentControl
    {
        public static readonly DependencyProperty EvenRowProperty = DependencyProperty.Register("EvenRow", typeof(bool), typeof(GridRowContent));

        public bool EvenRow
        {
            get { return (bool)GetValue(EvenRowProperty); }
            set { SetValue(EvenRowProperty, value); }
        }
    }
}
