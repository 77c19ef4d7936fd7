/*
 * Keeps the designer's list of columns. Replacing ItemsSource raises a change notification, while
 * inserts and removals edit the list in place without one. ItemsSource must be set before any
 * insert or remove, since those methods use it directly.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.XAMLControls.Reports.Designer.Interfaces;

namespace CYVETO.XAMLControls.Reports.Designer
{
	public class ColumnsResizer : IColumnsResizer, INotifyPropertyChanged
	{
		private ColumnFactroy columnFactroy;

		public ColumnsResizer(ColumnFactroy columnFactroy)
		{
			this.columnFactroy = columnFactroy;
		}

		private IList<IColumn> itemsSource;

		public event PropertyChangedEventHandler PropertyChanged;

		public IList<IColumn> ItemsSource
		{
			get { return itemsSource; }
			set
			{
				itemsSource = value;
				OnPropertyChanged("ItemsSource");
			}
		}


		private IPropertyEditorFocusControler propertyEditorFocusControler;
		public IPropertyEditorFocusControler PropertyEditorFocusControler
		{
			get { return propertyEditorFocusControler; }
			set { propertyEditorFocusControler = value; }
		}


		public void InsertBefore(IColumn columnAfter, IFilterColumn insertedColumn)
		{
			var indexAfter = ItemsSource.IndexOf(columnAfter);

			Column newColumn;

			// A Column is inserted as it is. Any other filter column is copied into a new Column
			// made by the factory, so this overload only adds Column objects.
			if(insertedColumn is Column)
				newColumn = insertedColumn as Column;
			else
			{
				newColumn = columnFactroy.CreateColumn();
				PropertiesCopier.Copy<IFilterColumn>(insertedColumn, newColumn);
			}

			// A columnAfter that is not in the list gives an index of -1, so the new column is
			// appended at the end.
			if (indexAfter > -1)
			{
				ItemsSource.Insert(indexAfter, newColumn);
			}
			else
			{
				ItemsSource.Add(newColumn);
			}
		}


	    public void InsertBefore(IColumn columnAfter, IColumn insertedColumn)
	    {
	        // Unlike the other overload, a columnAfter that is not in the list makes this call do
	        // nothing.
	        var indexAfter = ItemsSource.IndexOf(columnAfter);

	        if (indexAfter > -1)
	            ItemsSource.Insert(indexAfter, insertedColumn);
	    }

		public void Remove(IColumn column)
		{
			ItemsSource.Remove(column);
		}

		private void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

	}
}
