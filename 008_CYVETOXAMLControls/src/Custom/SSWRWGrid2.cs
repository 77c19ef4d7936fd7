using System;
using System.Collections.Generic;
using CYVETO.XAMLControls.Basic;
using CYVETO.Sys.XamlPrizpusobeni;
using System.Windows.Controls;
using CYVETO.CYVETOFramework;
using System.Data;
using System.Xml.Linq;
using CYVETO.WinControls.Custom;


namespace CYVETO.XAMLControls.Custom
{
	[MDANameAttribute("CYVETOCustom:SSWRWGrid")]
	public class SSWRWGrid2 : CYVETOUserControl, IOptionToXML, ISSWRWGrid
	{
		
		private AbsDataGridTemp inGrid;
		
		/// <summary>
		/// Konstruktor.
		/// </summary>
		public SSWRWGrid2()
		{
			//Vložíme datagrid působící jako řádkový grid do naší položky.
			
			inGrid = new AbsDataGridTemp();
			inGrid.SelectionUnit = System.Windows.Controls.DataGridSelectionUnit.FullRow;
			// With AutoGenerateColumns false, the DataGrid creates no columns from the bound data
			// by itself.
			inGrid.AutoGenerateColumns = false;

			
			inGrid.IsReadOnly = false;
			inGrid.UsedForSSWRWGrid = true;
			inGrid.ParentRWGrid = this;
			// AddChild sets the inner grid as this control's single content.
			this.AddChild(inGrid);
		}

		public void SaveOptionToXML()
		{
			this.inGrid.SaveOptionToXML();
		}

		public void ReadOptionFromXML()
		{
			this.inGrid.ReadOptionFromXML();
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName)
		{
			// This short overload makes the column read-only with no cell type; -1 for the maximum
			// and minimum size and null for the remaining arguments leave those options unset.
			inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, true, null, null, -1, -1, null, null, null);
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell)
		{
			inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, null, -1, -1, null, null, null);
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters)
		{
			inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, -1, -1, null, null, null);
		}

		

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize)
		{
			inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, null, MaxAllowedColumnSize, MinAllowedColumnSize, null, null, null);
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize)
		{
			inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize, null, null, null);
		}

		public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, System.Type ColumnTypeForCell, System.Collections.Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue)
		{
			inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue, null,null);
		}

        public void AddMetaDataInfo(string DataPropertyName, string ColumnName, bool ReadOnly, int MaxAllowedColumnSize, int MinAllowedColumnSize, object columnDefaultEmptyValue, string ObjectName, string Polozka)
        {
            // This overload always uses DDItemsComboBox as the cell type and passes ObjectName and
            // Polozka as the final two arguments, which the other overloads leave null.
            inGrid.AddMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, typeof(DDItemsComboBox), null, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue, ObjectName, Polozka);
        }

		public void AddSumToColumn(string Column)
		{
			// The summary type passed is the new array's default element, not one chosen by the
			// caller.
			inGrid.SetAggregateColumns(new string[] {Column},new WinControls.Custom.SummaryType[1]);
		}

		private bool AllowUserToDeleteRows_;
		public bool AllowUserToDeleteRows
		{ 
			get { return AllowUserToDeleteRows_; }
			set { AllowUserToDeleteRows_ = value; }
		}


		private SmallBaseObject BusObjekt_;
		public SmallBaseObject BusObjekt
		{ 
			get { return BusObjekt_; }
			set { BusObjekt_ = value; }
		}


		private ReadOnlyConditions[] ColumnsConditions_;
		public ReadOnlyConditions[] ColumnsConditions
		{ 
			get { return ColumnsConditions_; }
			set { ColumnsConditions_ = value; }
		}


		public void Load(string id)
		{
			// IsNullOrEmpty covers both an unset and an empty SqlObjectName; in either case a
			// message box is shown and the grid keeps its current data.
			if (string.IsNullOrEmpty(this.SqlObjectName))
			{
				CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Není možná načíst data do tabulky, protože není definován objekt, který data načítá");
			}
			else {
				// Rows are fetched with the object name and Session.Current.ID, then passed on
				// with CreateColumns set to true.
				var _data = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStoreVS2010(this.SqlObjectName, CYVETO.CYVETOFramework.Session.Current.ID);
				SetDataTable(_data, true);
			}
		}

		public void SetDataTable(DataTable SourceTable)
		{
			inGrid.SetDataTable(SourceTable);
		}

		public void SetDataTable(DataTable SourceTable, bool CreateColumns)
		{
			inGrid.SetDataTable(SourceTable, CreateColumns);
		}

		public string SqlObjectName { get; set; }
		/// <summary>
		/// IsMultiSelect is passed through to inGrid, whereas SqlObjectName and
		/// DefaultDecimalPlaces are kept only on this wrapper.
		/// </summary>
		public bool IsMultiSelect { get { return this.inGrid.IsMultiSelect; } set { this.inGrid.IsMultiSelect = value; } }
		public int DefaultDecimalPlaces { get; set; }

		public DataTable GetDataTable()
		{
			return this.inGrid.GetDataTable();
		}

		private ColumnChangedEventHandler columnValueChanged;

		///<summary>
		///Změnila se hodnota v některém sloupci
		///</summary>
		public event ColumnChangedEventHandler ColumnValueChanged
		{
			add
			{
				ColumnChangedEventHandler ts_copy = columnValueChanged;
				ColumnChangedEventHandler ts_comparand;

				do
				{
					ts_comparand = ts_copy;
					// Delegate.Combine builds a new invocation list. CompareExchange installs it
					// only if columnValueChanged still equals ts_comparand, and it returns the
					// value it found. A mismatch means another thread changed the field, so the
					// loop rebuilds from that value.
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
					// Delegate.Remove drops the last occurrence of value; removing a handler that
					// is not subscribed leaves the list unchanged.
					ColumnChangedEventHandler ts_result = (ColumnChangedEventHandler)Delegate.Remove(ts_comparand, value);
					ts_copy = System.Threading.Interlocked.CompareExchange<ColumnChangedEventHandler>(ref columnValueChanged, ts_result, ts_comparand);
				}
				while (ts_copy != ts_comparand);
			}
		}

		public string GuidForXML
		{
			get
			{
				// The value is stored on inGrid, not on this wrapper.
				return this.inGrid.GuidForXML;
			}
			set
			{
				this.inGrid.GuidForXML = value;
			}
		}

		/// <summary>
		/// Pro spuštění události inGrid_ColumnValueChanged v rodiči 
		/// </summary>
		/// <param name="args"></param>
		internal void VyvolejColumnValueChangedEvent(object sender, AvCellValueChangedEventArgs2 args)
		{
			// Nothing is raised while no handler is subscribed; sender and args reach the handlers
			// unchanged.
			if (columnValueChanged != null)
			columnValueChanged(sender, args);

			return;
		}
	}
}
