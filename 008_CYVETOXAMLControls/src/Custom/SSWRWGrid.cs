/*
 * Shows a DataTable as a WPF ListView with a GridView, one column per table column: System.Boolean
 * columns as CYVETOCheckBox cells, all others as TextBlocks. The constructor builds the
 * collections, then the GridView, then the ListView that uses it, then a StackPanel holding the
 * ListView as the control's content. AddMetaDataInfo records which columns appear and their
 * headers, and SetDataTable rebuilds the columns from that record. SetDataTable then binds the
 * rows through the table's DefaultView. CurrentRowNumber and CurrentDataRow read the ListView's
 * current item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.XAMLControls.Basic;

using System.Data;

using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls.Custom;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows;
using CYVETO.XAMLControls.Agendy;
using System.Windows.Data;
using System.Windows.Controls.Primitives;
using System.Collections;


namespace CYVETO.XAMLControls.Custom
{
	public class SSWRWGrid : CYVETOUserControl
	{
		private ReadOnlyConditions[] columnsConditions=null;

		protected StackPanel ___StackPanel = null;
		protected ListView ___ListView = null;
		protected GridView ___gridView = null;
		protected DataTable ___table = null;
		protected Dictionary<string, bool> __visibility = null;
		protected Dictionary<string, string> __columnHeaders = null;

		/// <summary>
		/// Property names recorded by AddMetaDataInfo; while it is empty every table column is
		/// shown, otherwise only the recorded ones.
		/// </summary>
		protected List<string> __reged = null;

		public SSWRWGrid()
		{
			// Order matters: InitializeListView assigns ___gridView as its View and
			// InitializeStackPanel adds ___ListView, so both must already exist.
			this.InitializeCollections();
			this.InitializeGridView();
			this.InitializeListView();
			this.InitializeStackPanel();
		}


		private void InitializeCollections()
		{
			__visibility = new Dictionary<string, bool>();
			__columnHeaders = new Dictionary<string, string>();
			__reged = new System.Collections.Generic.List<string>();
		}

		private void InitializeGridView()
		{
			if (___gridView == null)
			{
				___gridView = new GridView();
			}
		}

		private void InitializeListView()
		{
			if (___ListView == null)
			{
				___ListView = new ListView();
			}
			else {
				___ListView.Items.Clear();
			}
			___ListView.View = ___gridView;
		}

		private void InitializeStackPanel()
		{
			___StackPanel = new StackPanel();
			___StackPanel.Children.Add(___ListView);
			this.Content = this.___StackPanel;
		}

		public void SetCYVETOContextMenu(CYVETOObecneMenu _contextMenu)
		{
			CYVETOContextMenu _cyvetoContextMenu = new CYVETOContextMenu();
			EventHandler _clickHandler = new EventHandler(CYVETOContextMenuClick);
		}

		private void CYVETOContextMenuClick(object sender, EventArgs e)
		{
		}

		public DataRowCollection SelectedRows
		{
			get
			{
				return null;
			}
		}

		public List<DataRowView> SelectedRowsDataView
		{
			get
			{
				return new List<DataRowView>();

			}
		}

		private DataTable source = new DataTable();
		public DataTable GetDataTable()
		{
			return source;
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName)
		{
			this.AddMetaDataInfo(DataPropertyName, ColumnName, false, null);
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters)
		{
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize)
		{
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue)
		{
		}


		/// <summary>
		/// A registration takes effect only at the next SetDataTable, which rebuilds the columns
		/// from __reged and __columnHeaders.
		/// </summary>
		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize)
		{
			__reged.Add(DataPropertyName);
			// Registering the same DataPropertyName twice throws ArgumentException from
			// Dictionary.Add.
			__columnHeaders.Add(DataPropertyName, ColumnName);
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, Type ColumnTypeForCell)
		{
			__reged.Add(DataPropertyName);
			__columnHeaders.Add(DataPropertyName, ColumnName);
		}

		public int CurrentRowNumber
		{
			get {
				// -1 means there is no current item, for example before any data is set or when
				// the view is empty.
				int _rowNumber = -1;
				if(this.___ListView.Items.CurrentItem!=null)
					_rowNumber = this.___ListView.Items.CurrentPosition;
				return _rowNumber;
			}
			set {
				// value must be a valid index into Items, otherwise the indexer throws
				// ArgumentOutOfRangeException; for example, value 5 with 3 rows.
				this.___ListView.Items.MoveCurrentTo(___ListView.Items[value]);

			}
		}

		public int RowsCount
		{
			get {
				// Counts the rows of the bound DefaultView, so rows hidden by its RowFilter are
				// not included.
				return this.___ListView.Items.Count;
			}
		}

		public void SetDataTable(DataTable SourceTable)
		{
			this.SetDataTable(SourceTable, true);
		}

		public void SetDataTable(DataTable SourceTable, bool CreateColumns)
		{
			// ___InitializeColumns reads source, so source must be assigned first; a null
			// SourceTable fails there when source.Columns is read.
			source = SourceTable;
			___InitializeColumns();
			__InitializeData();
			this.OnDataSourceChanged();
		}

		public void OnDataSourceChanged()
		{
		}

		private void __InitializeData()
		{
			// DefaultView yields DataRowView items, which the column Bindings resolve by column
			// name and which CurrentDataRow casts back to DataRow.
			___ListView.ItemsSource = source.DefaultView;
		}

		private void ___InitializeColumns()
		{
			GridViewColumn column;
			FrameworkElementFactory textBlockFE, cbFE;

			// Clearing first makes repeated SetDataTable calls replace the columns instead of
			// appending to them.
			___gridView.Columns.Clear();

			foreach (DataColumn _c in source.Columns)
			{
				column = new GridViewColumn();
				column.Header = _c.ColumnName;
				textBlockFE = new FrameworkElementFactory(typeof(TextBlock));
				cbFE = new FrameworkElementFactory(typeof(CYVETOCheckBox));
				cbFE.SetValue(TextBlock.HeightProperty, (double)(18));
				textBlockFE.SetValue(TextBlock.HeightProperty, (double)(18));


				Binding uzivJmenoBinding = new Binding();
				Binding checkBoxBinding = new Binding();

				 // The path is the DataColumn name and is resolved against each row's DataRowView.
				 uzivJmenoBinding = new Binding(_c.ColumnName);
				 checkBoxBinding = new Binding(_c.ColumnName);

				textBlockFE.SetBinding(TextBlock.TextProperty, uzivJmenoBinding);
				cbFE.SetBinding(CheckBox.IsCheckedProperty, checkBoxBinding);
				DataTemplate _dataTemplate = new DataTemplate();

				// Only System.Boolean columns get the check box template; every other data type
				// uses the TextBlock.
				switch (_c.DataType.ToString()) { 
					case "System.Boolean":
						_dataTemplate.VisualTree = cbFE;
						break;
					default:
						_dataTemplate.VisualTree = textBlockFE;
						break;
				}

				column.CellTemplate = _dataTemplate;
				// Every column starts at a fixed 100 device-independent pixels.
				column.Width = 100;

				// Example: for table columns A, B and C with only B registered as "Name", one
				// column headed "Name" results; with nothing registered, all three show, headed A,
				// B and C.
				if (__reged.Count > 0)
				{
					if (__reged.Contains(_c.ColumnName))
					{
						// The lookup is case-sensitive, so a registered "id" does not match a
						// column named "ID".
						column.Header = __columnHeaders[_c.ColumnName];
						___gridView.Columns.Add(column);
					}
				}
				else { 
					___gridView.Columns.Add(column);
				
				
				}
			}
		}


		public DataRow CurrentDataRow
		{
			get {
				DataRow _currentDataRow=null;
				if(this.___ListView.Items.CurrentItem!=null)
					_currentDataRow = ((DataRowView)this.___ListView.Items.CurrentItem).Row;
				return _currentDataRow;
			}
		}



		public void SetCurrentDataRow(int index)
		{
		}

		public void Refresh()
		{ 
		}

		public ReadOnlyConditions[] ColumnsConditions
		{
			get { return columnsConditions; }
			set { columnsConditions = value; }
		}


		private ColumnChangedEventHandler columnValueChanged;

		///<summary>
		///Změnila se hodnota v některém sloupci
		///</summary>
		public event ColumnChangedEventHandler ColumnValueChanged
		{
			add
			{
				// Lock-free subscription. It retries until no other thread has changed
				// columnValueChanged between the read and the CompareExchange.
				ColumnChangedEventHandler ts_copy = columnValueChanged;
				ColumnChangedEventHandler ts_comparand;

				do
				{
					ts_comparand = ts_copy;
					ColumnChangedEventHandler ts_result = (ColumnChangedEventHandler)Delegate.Combine(ts_comparand, value);
					ts_copy = System.Threading.Interlocked.CompareExchange<ColumnChangedEventHandler>(ref columnValueChanged, ts_result, ts_comparand);
				}
				while (ts_copy != ts_comparand);
			}
			remove
			{
				ColumnChangedEventHandler ts_copy = columnValueChanged;
				ColumnChangedEventHandler ts_comparand;

				do
				{
					ts_comparand = ts_copy;
					ColumnChangedEventHandler ts_result = (ColumnChangedEventHandler)Delegate.Remove(ts_comparand, value);
					ts_copy = System.Threading.Interlocked.CompareExchange<ColumnChangedEventHandler>(ref columnValueChanged, ts_result, ts_comparand);
				}
				while (ts_copy != ts_comparand);
			}
		}

	}
}
