/*
 * A percent dialog whose range of 5 to 1600 matches PageView's scale bounds of 0.05 to 16.
 */
namespace JalveVex.Reporting.View
{
    // Custom zoom in percent; ZoomScale 1 is 100 %.
    public class ZoomForm : NumberForm
    {
        public ZoomForm()
        {
            Text = "Velikost";
            label.Text = "Velikost (%):";
            number.Minimum = 5;
            number.Maximum = 1600;
            number.Increment = 10;
        }

        public float ZoomScale
        {
            get { return (float)number.Value / 100f; }
            // Rounded to a whole percent and clamped: 0.6893 shows 69 and reads back as 0.69.
            set { number.Value = System.Math.Max(number.Minimum, System.Math.Min(number.Maximum, (decimal)System.Math.Round(value * 100))); }
        }
    }
}
