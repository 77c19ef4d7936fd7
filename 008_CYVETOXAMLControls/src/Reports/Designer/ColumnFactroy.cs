/*
 * Creates designer columns and groups that all share the focus controller given to the
 * constructor. Filter columns are plain ColumnBase objects with a data type. Report columns are
 * Column objects, optionally filled from an existing IFilterColumn.
 */
using System.Windows.Controls;
using System.Windows.Markup;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.XAMLControls.Reports.Designer
{
	public class ColumnFactroy
	{
		private IPropertyEditorFocusControler propertyEditorFocusControler;

		public ColumnFactroy(IPropertyEditorFocusControler propertyEditorFocusControler)
		{
			this.propertyEditorFocusControler = propertyEditorFocusControler;
		}

		public ColumnBase CreateFilterColumn(string sqlName = null,DataTypeEnum columDataType = DataTypeEnum.String)
		{
			var newColumn = new ColumnBase();

			// A null, empty or whitespace sqlName leaves the column's default SqlName unchanged.
			if(!string.IsNullOrWhiteSpace(sqlName))
				newColumn.SqlName = sqlName;

			newColumn.PropertyEditorFocusControler = this.propertyEditorFocusControler;
			newColumn.DataType = columDataType;

			return newColumn;
		}

		public Column CreateColumn(IFilterColumn columnBase = null, string sqlName = null)
		{
			var newColumn = new Column();

			// Copying runs before the sqlName override, so a non-blank sqlName replaces the copied
			// one.
			if(columnBase != null)
				PropertiesCopier.Copy<IFilterColumn>(columnBase, newColumn);

			if(!string.IsNullOrWhiteSpace(sqlName))
				newColumn.SqlName = sqlName;

			// This is set after the copy, so the factory's controller is the one the column keeps.
			newColumn.PropertyEditorFocusControler = this.propertyEditorFocusControler;

			return newColumn;
		}

		public Group CreateGroup()
		{
			var newColumn = new Group()
			{
				PropertyEditorFocusControler = this.propertyEditorFocusControler,
			};
			
			return newColumn;
		}
	}
}
