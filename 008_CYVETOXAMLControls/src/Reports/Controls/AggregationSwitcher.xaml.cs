namespace CYVETO.XAMLControls.Reports.Controls
{
    using System.Windows;
    using System.Windows.Input;
    using Basic;
    using CYVETOFramework.RDReports;
    using System.Linq;
    using System;

    /// <summary>Interaction logic for AggregationSwitcher.xaml</summary>
    public partial class AggregationSwitcher : CYVETOUserControl
    {
        /// <summary>
        /// Selecting a value shows only its matching image: all three are hidden first, so a value
        /// outside None, Count and Sum leaves every image hidden.
        /// </summary>
        public static readonly DependencyProperty AgregationProperty = DependencyProperty.Register(
            "Aggregation",
            typeof(AggregateEnum),
            typeof(AggregationSwitcher),
            new PropertyMetadata(AggregateEnum.None,
                                 (d, e) =>
                                     {
                                         AggregationSwitcher aSwitcher = d as AggregationSwitcher;
                                         AggregateEnum value = (AggregateEnum)e.NewValue;
                                         aSwitcher.imgSum.Visibility = Visibility.Hidden;
                                         aSwitcher.imgCount.Visibility = Visibility.Hidden;
                                         aSwitcher.imgNone.Visibility = Visibility.Hidden;
                                         if (value == AggregateEnum.None)
                                             aSwitcher.imgNone.Visibility = Visibility.Visible;
                                         else if (value == AggregateEnum.Count)
                                             aSwitcher.imgCount.Visibility = Visibility.Visible;
                                         else if (value == AggregateEnum.Sum)
                                             aSwitcher.imgSum.Visibility = Visibility.Visible;
                                     }));

        public static readonly DependencyProperty DataTypeProperty = DependencyProperty.Register(
            "DataType",
            typeof(DataTypeEnum),
            typeof(AggregationSwitcher));

        /// <summary>Initializes a new instance of the AggregationSwitcher class.</summary>
        public AggregationSwitcher() 
        {
            InitializeComponent();
        }
        /// <summary>Gets or sets a property value specifying how we want to display row/column values.</summary>
        public AggregateEnum Aggregation
        {
            get { return (AggregateEnum)GetValue(AgregationProperty); }
            set { SetValue(AgregationProperty, value); }
        }

        /// <summary>Gets or sets a property value of column/row data type.</summary>
        public DataTypeEnum DataType
        {
            get { return (DataTypeEnum)GetValue(DataTypeProperty); }
            set { SetValue(DataTypeProperty, value); }
        }

        /// <summary>Handles a Mouse enter event of the button.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event receiving data.</param>
        private void button_MouseEnter(object sender, MouseEventArgs e)
        {
            setTxtVisibility(Visibility.Visible);
        }

        /// <summary>Handles a Mouse leave event of the button.</summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event receiving data.</param>
        private void button_MouseLeave(object sender, MouseEventArgs e)
        {
            setTxtVisibility(Visibility.Collapsed);
        }

        /// <summary>Sets the visibility of all TextBlocks inside this control.</summary>
        /// <param name="value">The new visibility.</param>
        private void setTxtVisibility(Visibility value)
        {
            txtNone.Visibility = value;
            txtSum.Visibility = value;
            txtSumFce.Visibility = value;
            txtCount.Visibility = value;
            txtCountFce.Visibility = value;
        }

        private static int maxAggregateEnum = 0;

        /// <summary>
        /// Handles a Click event of the button.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">Event receiving data.</param>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            // The enum's size is computed once and shared by all instances. If the largest value
            // is 2, maxAggregateEnum becomes 3, so the modulo wraps 2 back to 0.
            if(maxAggregateEnum < 1)
                maxAggregateEnum = Enum.GetValues(typeof(AggregateEnum)).Cast<int>().Max() + 1;

            AggregateEnum newValue = Aggregation;
            // Each click moves to the next value and wraps after the last. Sum is skipped unless
            // DataType is Number or Money. The loop ends because at least one value other than Sum
            // is always reached.
            do
            {
                //cycle next enum value
                newValue = (AggregateEnum)(((int)newValue + 1) % maxAggregateEnum);
            } while (
                (DataType != DataTypeEnum.Number && DataType != DataTypeEnum.Money ) && 
                newValue == AggregateEnum.Sum);
            Aggregation = newValue;

            // Handled so the click does not bubble to the enclosing column control.
            e.Handled = true;
        }
    }
}
