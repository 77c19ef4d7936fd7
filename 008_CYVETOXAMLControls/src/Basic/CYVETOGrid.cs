/*
 * A WPF Grid with a WinForms-style surface: Visible, Controls and methods that place, move, hide
 * and show children by row and column. CYVETOAddControl grows the row and column definitions on
 * demand, adds an optional label one column to the left, and wraps Windows Forms controls in a
 * CYVETOContentControl before placing them. The WinForms overloads of the move and row-visibility
 * methods first resolve the hosting element through CYVETOControlsUtil.FindParent and then reuse
 * the UIElement or FrameworkElement overloads. Row hiding and showing both end in
 * suppressShowRow(int), which works on the whole row.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.XAMLControls.Basic {

	[MDAName("CYVETOBasic:CYVETOGrid")]
	public class CYVETOGrid : Grid {

		private bool autoScroll;
		private int tabIndex;

		public bool Visible {
			get {
                return this.Visibility == Visibility.Visible;
			}
			set {
                if (value)
                {
                    this.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden, not Collapsed, so the grid still reserves the element's layout
                    // space.
                    this.Visibility = Visibility.Hidden;
                }
            }
		}

		public bool AutoScroll {
			get { return this.autoScroll; }
			set { this.autoScroll = value; }
		}

		public int TabIndex {
			get { return this.tabIndex; }
			set { this.tabIndex = value; }
		}

		public UIElementCollection Controls {
			get { return this.Children; }
		}

		public void CYVETOAddControl(object _child, int _row = 0, int _column = 0, int _rowSpan = 1, int _columnSpan = 1, string _label = null) {
			int maxRow = this.RowDefinitions.Count;
			int maxCol = this.ColumnDefinitions.Count;
			
			// Přidání nových aktivních řádků
			for(int i = 0; i <= _row + _rowSpan - 1 - maxRow; i++) {
				// Rows are added until index _row + _rowSpan - 1 exists. For example, with 2 rows,
				// _row 3 and _rowSpan 1 the loop runs for i = 0 and 1, giving 4 rows. Existing
				// rows are never removed or resized.
				RowDefinition r = new RowDefinition();
                // 20 is the same minimum height that suppressShowRow restores when a row is shown
                // again.
                r.MinHeight = 20;
				r.Height = GridLength.Auto;
				this.RowDefinitions.Add(r);
			}

			// Přidání nových aktivních sloupců
			for(int i = 0; i <= _column+_columnSpan-1-maxCol; i++) {
				ColumnDefinition c = new ColumnDefinition();
				c.Width = GridLength.Auto;
				this.ColumnDefinitions.Add(c);
			}

			// Jsou popisky
            if (!String.IsNullOrEmpty(_label))
            {
                // The label goes to column _column - 1 of the same row, so a label for column 0 is
                // dropped, and the label gets no span.
                if (_column > 0)
                {
                    CYVETOLabel l = new CYVETOLabel();
                    l.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                    l.Text = _label;
                    this.Children.Add(l);
                    l.SetValue(Grid.RowProperty, _row);
                    l.SetValue(Grid.ColumnProperty, _column-1);
                }
            }

			// Přidání controlu
			UIElement el = null;

		    if (_child is UIElement)
		    {
                el = (UIElement) _child;
		    }
            // A Windows Forms control is hosted in a CYVETOContentControl named "cc" plus the
            // control's Name. Any argument that is neither a UIElement nor a Windows Forms control
            // leaves el null and is not added, though its label already was.
            if (_child is System.Windows.Forms.Control)
            {
                el = new CYVETOContentControl();
                ((CYVETOContentControl) el).Name = "cc"+((System.Windows.Forms.Control)_child).Name;
                ((CYVETOContentControl)el).CYVETOAddControl(_child);
            }
            if(el != null)
            {
                this.Children.Add(el);
                el.SetValue(Grid.RowProperty, _row);
                el.SetValue(Grid.ColumnProperty, _column);
                el.SetValue(Grid.RowSpanProperty, _rowSpan);
                el.SetValue(Grid.ColumnSpanProperty, _columnSpan);
            }
		}

		public void CYVETOChangePosition(System.Windows.Forms.Control _control, int _row = -1, int _column = -1, int _rowSpan = 0, int _columnSpan = 0) {
		    UIElement item = CYVETOControlsUtil.FindParent(_control);
            CYVETOChangePosition(item, _row, _column, _rowSpan, _columnSpan);
		}

        public void CYVETOChangePosition(UIElement _control, int _row = -1, int _column = -1, int _rowSpan = 0, int _columnSpan = 0)
        {
            // Row and column -1 and spans 0 (the defaults) mean "leave unchanged", so a caller can
            // move an element without touching its span.
            if(_control != null)
            {
                if (_row > -1)
                {
                    _control.SetValue(Grid.RowProperty, _row);
                }
                if (_column > -1)
                {
                    _control.SetValue(Grid.ColumnProperty, _column);
                }
                if (_rowSpan > 0)
                {
                    _control.SetValue(Grid.RowSpanProperty, _rowSpan);
                }
                if (_columnSpan > 0)
                {
                    _control.SetValue(Grid.ColumnSpanProperty, _columnSpan);
                }
            }
        }

        public void CYVETOSuppressRow(System.Windows.Forms.Control _control)
        {
            FrameworkElement item = CYVETOControlsUtil.FindParent(_control);
            CYVETOSuppressRow(item);
        }

        public void CYVETOSuppressRow(FrameworkElement _control)
        {
            suppressShowRow(_control, false);
        }

        public void CYVETOSuppressRow(int _rowIndex)
        {
            suppressShowRow(_rowIndex, false);   
        }

        public void CYVETOShowRow(System.Windows.Forms.Control _control)
        {
            FrameworkElement item = CYVETOControlsUtil.FindParent(_control);
            CYVETOShowRow(item);
        }

        public void CYVETOShowRow(FrameworkElement _control)
        {
            suppressShowRow(_control, true);
        }

        public void CYVETOShowRow(int _rowIndex)
        {
            suppressShowRow(_rowIndex, true);   
        }

        internal void suppressShowRow(FrameworkElement _control, bool _show = false)
        {
            if(_control != null)
            {
                // Only direct children of this grid are handled; an element placed elsewhere, or
                // null, is ignored.
                if (_control.Parent == this)
                {
                    int _rowIndex = (int) _control.GetValue(Grid.RowProperty);
                    suppressShowRow(_rowIndex, _show);
                }
            }
        }

        internal void suppressShowRow(int _rowIndex, bool _show = false)
        {
            double minVyska = 0;
            double maxVyska = 0;
            Visibility vis = Visibility.Hidden;

            if(_show)
            {
                minVyska = 20;
                maxVyska = double.PositiveInfinity;
                vis = Visibility.Visible;
            }
            
            // Hiding sets MinHeight and MaxHeight to 0 so the row collapses to nothing; showing
            // restores MinHeight 20 and lifts the maximum. An index outside RowDefinitions throws.
            this.RowDefinitions[_rowIndex].MinHeight = minVyska;
            this.RowDefinitions[_rowIndex].MaxHeight = maxVyska;

            foreach (var uiElement in this.Controls)
            {
                // Only children whose Grid.Row equals the index change visibility; a child that
                // starts in an earlier row and spans into this one is left as is.
                if ((int) ((UIElement) uiElement).GetValue(Grid.RowProperty) == _rowIndex)
                {
                    ((UIElement) uiElement).Visibility = vis;
                }    
            }
        }
	}
}
