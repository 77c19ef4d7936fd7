/*
 * Builds a white panel with a gray border that stacks, centered vertically, a bold wrapping main
 * text, a 20-pixel progress bar and a wrapping info text. Its five properties forward straight to
 * those three elements. Nothing is cached, so reading a property always returns the element's
 * current value.
 */
using System.Windows;
using System.Windows.Controls;
using CYVETO.XAMLControls.Basic;

namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Ukazatel prubehu s hlavnim textem nad pruhem a informacnim textem pod nim.
    /// </summary>
    public class CYVETOProgressBar : CYVETOUserControl
    {
        private readonly ProgressBar pruh = new ProgressBar();
        private readonly TextBlock hlavniText = new TextBlock();
        private readonly TextBlock infoText = new TextBlock();

        public CYVETOProgressBar()
        {
            hlavniText.FontWeight = FontWeights.Bold;
            hlavniText.TextWrapping = TextWrapping.Wrap;
            hlavniText.Margin = new Thickness(10);
            pruh.Height = 20;
            pruh.Margin = new Thickness(10, 0, 10, 0);
            infoText.TextWrapping = TextWrapping.Wrap;
            infoText.Margin = new Thickness(10);
            // The order in which children are added is the display order: main text on top, bar in
            // the middle, info text below.
            StackPanel panel = new StackPanel() { VerticalAlignment = VerticalAlignment.Center };
            panel.Children.Add(hlavniText);
            panel.Children.Add(pruh);
            panel.Children.Add(infoText);
            Content = new Border() { Child = panel, Background = System.Windows.Media.Brushes.White, BorderBrush = System.Windows.Media.Brushes.Gray, BorderThickness = new Thickness(1) };
        }

        public double ProgressMinimum
        {
            get { return pruh.Minimum; }
            set { pruh.Minimum = value; }
        }

        public double ProgressMaximum
        {
            get { return pruh.Maximum; }
            set { pruh.Maximum = value; }
        }

        /// <summary>
        /// The value is handed to the ProgressBar unchanged, and WPF coerces it into the bar's
        /// Minimum to Maximum range. Set ProgressMinimum and ProgressMaximum before the value so it
        /// is not clamped against the old range.
        /// </summary>
        public double ProgressValue
        {
            get { return pruh.Value; }
            set { pruh.Value = value; }
        }

        public string MainText
        {
            get { return hlavniText.Text; }
            set { hlavniText.Text = value; }
        }

        public string InfoText
        {
            get { return infoText.Text; }
            set { infoText.Text = value; }
        }
    }
}
