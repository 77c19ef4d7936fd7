/*
 * Tab control that, once loaded inside a CYVETOGrid or CYVETODockPanel, binds its minimum height
 * and width to the largest content among its tabs, so switching tabs does not resize it. Each
 * TabItem is a source of two multibindings. Two private converters unwrap a scroll viewer and a
 * dock panel to reach the inner element, measure it if needed and return the maximum. Key presses
 * are passed to a log helper.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Linq;

namespace CYVETO.XAMLControls.Basic
{
	[CYVETO.Sys.XamlPrizpusobeni.MDANameAttribute("CYVETOBasic:CYVETOTabControl")]
	public class CYVETOTabControl : TabControl
	{
		public CYVETOTabControl()
		{
			this.Loaded += new RoutedEventHandler(CYVETOTabControl_Loaded);
			this.KeyDown += new System.Windows.Input.KeyEventHandler(CYVETOTabControl_KeyDown);
		}

		private void CYVETOTabControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
		{
			// The event is not marked handled, so key handling continues normally.
			Utils.CYVETOOptimalizationLogUtils.ShowLog(e);
		}

		public bool Visible
		{
			get
			{
				return this.Visibility == Visibility.Visible;
			}
			set
			{
				if (value) Visibility = Visibility.Visible;
				else
					Visibility = Visibility.Collapsed;
			}
		}

		void CYVETOTabControl_Loaded(object sender, RoutedEventArgs e)
		{
			//https://stackoverflow.com/questions/4582311/resizing-window-to-content-of-hidden-tabitems

			if (this.Parent != null && (this.Parent is CYVETOGrid || this.Parent is CYVETODockPanel))
			{
				Binding b = null;
				bool isOk = true;
				MultiBinding mb = new MultiBinding();
				MultiBinding mbWidth = new MultiBinding();
				mb.Converter = new MaxHeightConverter();
				mbWidth.Converter = new MinWidthConverter();
				foreach (TabItem ti in this.Items)
				{
					// One tab without content cancels both bindings, leaving the default minimum
					// size.
					if (ti.Content == null)
					{
						isOk = false;
						break;
					}

					// A binding without a path passes the TabItem itself; the same Binding object
					// goes into both multibindings.
					b = new Binding();
					b.Source = ti;
					mb.Bindings.Add(b);
					mbWidth.Bindings.Add(b);
				}
				if (isOk)
				{
					this.SetBinding(MinHeightProperty, mb);
					this.SetBinding(MinWidthProperty, mbWidth);
				}
			}
		}

		private class MaxHeightConverter : IMultiValueConverter
		{

			/// <summary>
			/// It actually returns the max height of the elements.
			/// </summary>
			/// <param name="values"></param>
			/// <param name="targetType"></param>
			/// <param name="parameter"></param>
			/// <param name="culture"></param>
			/// <returns></returns>
			public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				double height = 0.0;
				foreach (object val in values)
				{
					if (val is TabItem)
					{
						TabItem ti = (TabItem)val;
						FrameworkElement content = (FrameworkElement)ti.Content;

						// A scroll viewer and then a dock panel's first child are unwrapped, so
						// the measured size is that of the inner element.
						if (content is CYVETOScrollViewer)
						{
							content = (FrameworkElement)((CYVETOScrollViewer)content).Content;
						}
						if (content is CYVETODockPanel)
						{
							content = (FrameworkElement)((CYVETODockPanel)content).Children[0];
						}

						if (content != null)
						{
							// Content of tabs not shown may lack a valid measure; measuring
							// against Int32.MaxValue in both directions yields its unconstrained
							// desired size.
							if (!content.IsMeasureValid)
							{
								content.Measure(new Size(Int32.MaxValue, Int32.MaxValue));
							}
							double stranaH = content.DesiredSize.Height;
							// Example: content 300 high and a 24-high header give 329; the largest
							// such value over all tabs wins.
							height = Math.Max(height, stranaH + ti.DesiredSize.Height + 5);
						}
					}
				}
				// Returns 0 when no tab has content to measure.
				return height;
			}


			public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
			{
				return Array.ConvertAll(targetTypes, t => value);
			}
		}

		private class MinWidthConverter : IMultiValueConverter
		{

			/// <summary>
			/// It actually returns the max width of the elements.
			/// </summary>
			/// <param name="values"></param>
			/// <param name="targetType"></param>
			/// <param name="parameter"></param>
			/// <param name="culture"></param>
			/// <returns></returns>
			public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
			{
				double width = 0.0;
				foreach (object val in values)
				{
					if (val is TabItem)
					{
						TabItem ti = (TabItem)val;
						FrameworkElement content = (FrameworkElement)ti.Content;
						if (content is CYVETOScrollViewer)
						{
							content = (FrameworkElement)((CYVETOScrollViewer)content).Content;
						}
						if (content is CYVETODockPanel)
						{
							content = (FrameworkElement)((CYVETODockPanel)content).Children[0];
						}

						if (content != null)
						{
							if (!content.IsMeasureValid)
							{
								content.Measure(new Size(Int32.MaxValue, Int32.MaxValue));
							}
							double stranaW = content.DesiredSize.Width;
							// Unlike height, width adds nothing for the header or padding:
							// contents 250 and 410 wide give 410.
							width = Math.Max(width, stranaW);
						}
					}
				}
				return width;
			}
			public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
			{
				return Array.ConvertAll(targetTypes, t => value);
			}
		}
	}
}
