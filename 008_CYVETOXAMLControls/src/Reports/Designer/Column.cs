/*
 * Defines a report designer column that adds a width, a wrap flag and a text alignment on top of
 * VisibleColumn. Each setter raises onPropertyChanged only when the value actually changes.
 */
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.XAMLControls.Reports.Designer
{
	public class Column : VisibleColumn, IColumn
	{
		public const string TextAlignmentPropertyName = "TextAlignment";

		/// <summary>
		/// Columns start 100 wide, and the ColumnWidth getter never returns less than 10.
		/// </summary>
		private int columnWidth = 100;
		private bool canGrow;
		private TextAlignmentEnum textAlignment;

		public Column()
		{
			propertiesValidator.ObjectCaption = "sloupce";
		}

		public Column(Interfaces.IPropertyEditorFocusControler propertyEditorFocusControler)
			: this()
		{
			PropertyEditorFocusControler = propertyEditorFocusControler;
		}

		[CaptionPropertyListBox("Šířka")]
		public int ColumnWidth
		{
			get
			{
				// A width below 10 is raised to 10 when read and stored back through the setter.
				// For example, a stored 4 makes the read return 10 and raise a ColumnWidth change.
				var columnWidth = System.Math.Max(10,this.columnWidth);

				if (columnWidth != this.columnWidth)
				{
					this.ColumnWidth = columnWidth;
				}

				return this.columnWidth;
			}
			set
			{
				if (columnWidth != value)
				{
					columnWidth = value;
					onPropertyChanged("ColumnWidth");
				}
			}
		}

		[CaptionPropertyListBox("Zalamovat obsah")]
		public bool CanGrow
		{
			get { return canGrow; }
			set
			{
				if (canGrow != value)
				{
					canGrow = value;
					onPropertyChanged("CanGrow");
				}
			}
		}

		[CaptionPropertyListBox("Zarovnání textu")]
		public TextAlignmentEnum TextAlignment
		{
			get { return textAlignment; }
			set
			{
				if (textAlignment != value)
				{
					textAlignment = value;
					// The public constant is used as the property name, so listeners can compare
					// against it.
					onPropertyChanged(TextAlignmentPropertyName);
				}
			}
		}
	}
}
