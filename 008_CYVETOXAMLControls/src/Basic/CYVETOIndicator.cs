/*
 * Draws a marker from a downward arrow above a circle, both with a red-to-gold gradient and a
 * shared drop shadow, scaled to the control size by a Viewbox. SpatneVyplneno switches the whole
 * control between full and half opacity. The Color dependency property replaces the fill of both
 * shapes, and a storyboard that pulses the arrow's margin is kept in a field.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using System.Windows.Media.Animation;

namespace CYVETO.XAMLControls.Basic
{
	public class CYVETOIndicator : CYVETOUserControl
	{
		Polygon polygon;
		Ellipse ellipse;
		Storyboard storyboard;
		
		public CYVETOIndicator()
		{
			Viewbox vb = new Viewbox();
			this.AddChild(vb);

			// Start and end points differ only in X, so the gradient runs left to right from red
			// to gold.
			LinearGradientBrush gradient = new LinearGradientBrush(Colors.Red, Colors.Gold, new Point(0, 1), new Point(1, 1));
			Grid grid = new Grid();
			grid.RowDefinitions.Add(new RowDefinition());
			grid.RowDefinitions.Add(new RowDefinition());

			vb.Child = grid;

			Polygon arrow = new Polygon();

			// Six points give a 30-wide, 40-tall shape: a flat top with bevelled corners narrowing
			// to a tip from x 13 to 17.
			arrow.Points.Add(new Point(0, 3));
			arrow.Points.Add(new Point(5, 0));
			arrow.Points.Add(new Point(25, 0));
			arrow.Points.Add(new Point(30, 3));
			arrow.Points.Add(new Point(17, 40));
			arrow.Points.Add(new Point(13, 40));
			arrow.Fill = gradient;
			arrow.Stroke = gradient;
			arrow.StrokeThickness = 0;
			arrow.Margin = new Thickness(10);

			Grid.SetRow(arrow, 0);
			grid.Children.Add(arrow);

			Ellipse circle = new Ellipse();
			circle.Width = 15;
			circle.Height = 15;
			circle.Fill = gradient;
			circle.Stroke = gradient;
			circle.StrokeThickness = 0;
			circle.Margin = new Thickness(10, 5, 5, 5);

			Grid.SetRow(circle, 1);
			grid.Children.Add(circle);

			this.polygon = arrow;
			this.ellipse = circle;

			// The margin goes from 10 to 0 in 400 ms and back, forever, so the arrow moves within
			// the space its initial margin of 10 reserves.
			ThicknessAnimation a = new ThicknessAnimation();
			a.From = new Thickness(10);
			a.To = new Thickness(0);
			a.AutoReverse = true;
			a.Duration = TimeSpan.FromMilliseconds(400);
			a.RepeatBehavior = RepeatBehavior.Forever;

			Storyboard.SetTarget(a, arrow);
			Storyboard.SetTargetProperty(a, new PropertyPath(FrameworkElement.MarginProperty));

			storyboard = new Storyboard();
			storyboard.Children.Add(a);

			DropShadowEffect shadow = new DropShadowEffect();
			shadow.Color = Colors.Black;
			shadow.ShadowDepth = 10;

			arrow.Effect = shadow;
			circle.Effect = shadow;
			// Going through the property applies opacity 0.5 at start.
			SpatneVyplneno = false;
		}
		private bool spatneVyplneno;
		public bool SpatneVyplneno
		{
			get
			{
				return spatneVyplneno;
			}
			set
			{
				spatneVyplneno = value;
				if (spatneVyplneno)
				{
					this.Opacity = 1;
				}
				else
				{
					this.Opacity = 0.5;
				}
			}
		}

		protected override void OnInitialized(EventArgs e)
		{
			base.OnInitialized(e);
		}

		public static void OnColorPropertyChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Only the fills change; strokes keep the gradient but have thickness 0.
			CYVETOIndicator _this = (CYVETOIndicator)d;
			_this.polygon.Fill = _this.Color;
			_this.ellipse.Fill = _this.Color;
		}
		/// <summary>
		/// No default value is given, so the gradient stays until Color is first set.
		/// </summary>
		public static readonly DependencyProperty ColorProperty = DependencyProperty.Register("Color", typeof(Brush), typeof(CYVETOIndicator), new PropertyMetadata(OnColorPropertyChange));
		public Brush Color
		{
			get { return (Brush)GetValue(ColorProperty); }
			set { SetValue(ColorProperty, value); }
		}
	}
}
