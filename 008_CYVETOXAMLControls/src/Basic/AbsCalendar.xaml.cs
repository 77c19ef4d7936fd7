/*
 * Calendar user control whose constructor loads its XAML and then applies the CYVETOCalendar theme
 * style to the inner content control.
 */
using System.Windows.Controls;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic {
    /// <summary>
    /// Interaction logic for AbsCalendar.xaml
    /// </summary>
    public partial class AbsCalendar : UserControl
    {
        public AbsCalendar() {
            InitializeComponent();            
            ThemeUtils.SetStyle(CalendarContentControl, "CYVETOCalendar");

        }
    }
}
