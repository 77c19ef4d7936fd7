using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using CYVETO.WinControls.Prizpusobeni;
using C1.WPF.FlexGrid;
using System.Collections;
using System.Data;
using System.Windows;

using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;


namespace CYVETO.XAMLControls.Custom
{
    /// <summary>
    /// Uživatelský prvek pro převod RWGridu ze CYVETO.WinControls.Custom pro WPF
    /// </summary>
    [MDANameAttribute("CYVETOCustom:SSWC1RWGrid")]
    public class SSWC1RWGrid : Basic.AbsDataGridC1Base, ISSWRWGrid
    {
        /// <summary>
        /// Udalost volana pri zmene nektere bunky v gridu
        /// </summary>
        public event CYVETO.WinControls.Custom.ColumnChangedEventHandler ColumnValueChanged;

        /// <summary>
        /// Pomocna trida, slouzeci k ulozeni definice klicovych sloupcu gridu (pro identifikaci sloupce v gridu) a ulozeni defaultni hodnoty pro daný konkretní sloupec
        /// </summary>
        internal class SSWC1RWGridColumnDefinition
        {
            /// <summary>
            /// DataPropertyName must name a column in the data table, or UpdateLayoutI reports it
            /// and skips the definition. ColumnName is both the header text and the key
            /// CellEditEnded uses to find the definition.
            /// </summary>
            internal string DataPropertyName { get; set; }
            internal string ColumnName { get; set; }
            /// <summary>
            /// Says, if the column should be read only, or if the values can be edited
            /// </summary>
            internal Boolean ReadOnly { get; set; }
            /// <summary>
            /// Says, of which type should values of the cells of this column be. 
            /// This type is normally subclass of DataGridTemplateColumn, which have some specific properties. 
            /// It can be custom class for DataGrid. If is null, default type of value of the column will be used. 
            /// Note, that the default type will be sometimes Object. This cause some behaviour issues.
            /// </summary>
            internal Type ColumnTypeForCell { get; set; }
            /// <summary>
            /// Defines additional parameters for the column. 
            /// </summary>
            internal Hashtable AdditionalParameters { get; set; }

            /// <summary>
            /// -1 means no limit. Only values above -1 are applied, and only to columns the factory
            /// did not create.
            /// </summary>
            internal int MaxAllowedColumnSize { get; set; }
            internal int MinAllowedColumnSize { get; set; }
            /// <summary>
            /// Says, which object should be inserted there, if the insert parameter is true or if there is no default value defiend in the column in DataSource
            /// </summary>
            internal Object ColumnDefaultEmptyValue { get; set; }
            /// <summary>
            /// Says, for which object type there is a problem with clearing combobox selection by selecting empty value
            /// </summary>
            internal String ObjectName { get; set; }
            /// <summary>
            /// Says, which butotn in combobox row list dialog should be invoked when user click button [Clear]
            /// </summary>
            internal String Polozka { get; set; }

            /// <summary>
            /// Slouzi pro uchovani odkazu na lokalni vytvoren ovladac.
            /// </summary>
            internal Object LocalControl { get; set; }
        }
        /// <summary>
        /// Konstruktor ovladace, pripojeni metody AbsDataGridC1_CellEditEnded pro vyvolani udalosti ColumnValueChanged
        /// </summary>
        public SSWC1RWGrid()
        {
            inGrid.CellEditEnded += AbsDataGridC1_CellEditEnded;
            inGrid.AllowSorting = false;
            // This grid is editable and unsorted, unlike the read-only grids. CellEditEnded,
            // attached above, is the only source of ColumnValueChanged.
            typGridu = Basic.AbsDataGridC1Enum.SSWC1RWGrid;

            inGrid.ShowSort = false;
            inGrid.IsReadOnly = false;
        }

        /// <summary>
        /// Pritomna instance definujici sloupce gridu
        /// </summary>
        private List<SSWC1RWGridColumnDefinition> rwGridColumns = new List<SSWC1RWGridColumnDefinition>();

        /// <summary>
        /// Prida definici sloupce s textbuxem, nastavuje default hodnoty
        /// </summary>
        public void AddMetaDataInfo(String DataPropertyName, String ColumnName)
        {
            // Takes the defaults of addMetaDataInfo: read-only, no cell type, no additional
            // parameters and no size limits.
            addMetaDataInfo(DataPropertyName, ColumnName);
        }

        /// <summary>
        /// Prida definici sloupce s customizovanymi parametry
        /// </summary>
        public void AddMetaDataInfo(String DataPropertyName, String ColumnName, Boolean ReadOnly, Type ColumnTypeForCell)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell);
        }
        /// <summary>
        /// Prida definici sloupce s customizovanymi parametry
        /// </summary>
        public void AddMetaDataInfo(String DataPropertyName, String ColumnName, Boolean ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters);
        }

        /// <summary>
        /// Prida definici sloupce s customizovanymi parametry
        /// </summary>
        public void AddMetaDataInfo(String DataPropertyName, String ColumnName, Boolean ReadOnly, Type ColumnTypeForCell, int MaxAllowedColumnSize, int MinAllowedColumnSize)
        {
            // Passes null for the additional parameters so the size bounds land in the right
            // positional slots.
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, null, MaxAllowedColumnSize, MinAllowedColumnSize);
        }


        /// <summary>
        /// Prida definici sloupce s customizovanymi parametry
        /// </summary>
        public void AddMetaDataInfo(String DataPropertyName, String ColumnName, Boolean ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize);
        }

        /// <summary>
        /// Prida definici sloupce s customizovanymi parametry
        /// </summary>
        public void AddMetaDataInfo(String DataPropertyName, String ColumnName, Boolean ReadOnly, Type ColumnTypeForCell, Hashtable AdditionalParameters, int MaxAllowedColumnSize, int MinAllowedColumnSize, Object columnDefaultEmptyValue)
        {
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, ColumnTypeForCell, AdditionalParameters, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue);
        }

        /// <summary>
        /// Prida definici sloupce s customizovanymi parametry, pri pouziti rozbalovaciho boxu s predefinovanymi polozkami SSWDDSCBItemProvider
        /// </summary>
        public void AddMetaDataInfo(String DataPropertyName, String ColumnName, Boolean ReadOnly, int MaxAllowedColumnSize, int MinAllowedColumnSize, Object columnDefaultEmptyValue, String objectName, String polozka)
        {
            // Always uses DDItemsComboBox as the cell type and passes no additional parameters.
            addMetaDataInfo(DataPropertyName, ColumnName, ReadOnly, typeof(DDItemsComboBox), null, MaxAllowedColumnSize, MinAllowedColumnSize, columnDefaultEmptyValue, objectName, polozka);
        }

        /// <summary>
        /// Definitions are only appended, with no removal and no duplicate check. They take effect
        /// on the next UpdateLayoutI, and the order of the calls is the order of the columns.
        /// </summary>
        private void addMetaDataInfo(String DataPropertyName, String ColumnName, Boolean ReadOnly = true, Type ColumnTypeForCell = null, Hashtable AdditionalParameters = null, Int32 MaxAllowedColumnSize = -1, Int32 MinAllowedColumnSize = -1, Object columnDefaultEmptyValue = null, String ObjectName = null, String Polozka = null)
        {
            rwGridColumns.Add(new SSWC1RWGridColumnDefinition()
            {
                AdditionalParameters = AdditionalParameters,
                ColumnDefaultEmptyValue = columnDefaultEmptyValue,
                ColumnName = ColumnName,
                ColumnTypeForCell = ColumnTypeForCell,
                DataPropertyName = DataPropertyName,
                MaxAllowedColumnSize = MaxAllowedColumnSize,
                MinAllowedColumnSize = MinAllowedColumnSize,
                ReadOnly = ReadOnly,
                ObjectName = ObjectName,
                Polozka = Polozka
            });
        }

        /// <summary>
        /// Vyvolava udalost managovanou eventem ColumnValueChanged
        /// </summary>
        internal void VyvolejColumnValueChangedEvent(object sender, WinControls.Custom.AvCellValueChangedEventArgs2 args)
        {
            // With no subscribers the edit is simply not reported.
            if (ColumnValueChanged != null)
            {
                ColumnValueChanged(sender, args);
            }
        }

        /// <summary>
        /// Vytvori sloupec podle definice. Pokud tovarna nevytvori sablonovy sloupec, 
        /// vytvori se sloupec podle zdroje dat a nastavi se mu zahlavi, pouze pro cteni a povolene sirky
        /// </summary>
        private C1.WPF.FlexGrid.Column vytvorTemplateColumnPodleDefinice(SSWC1RWGridColumnDefinition columnDefinition, System.Data.DataTable zdroj)
        {
            // The factory gets the first chance. Only when it returns null are header, read-only
            // flag and width bounds applied here, so a factory column must set these itself.
            C1.WPF.FlexGrid.Column result = Basic.C1DataGridTemplateColumnFactory.CreateColumn(columnDefinition, zdroj);
            if (result == null)
            {
                result = vytvorSloupecPodleZdroje(columnDefinition.DataPropertyName, columnDefinition.ColumnName, zdroj);
                result.Header = columnDefinition.ColumnName;
                result.IsReadOnly = columnDefinition.ReadOnly;

                // Example: Max 200 and Min -1 set MaxWidth to 200 and leave MinWidth at the column
                // default.
                if (columnDefinition.MaxAllowedColumnSize > -1)
                    result.MaxWidth = columnDefinition.MaxAllowedColumnSize;

                if (columnDefinition.MinAllowedColumnSize > -1)
                    result.MinWidth = columnDefinition.MinAllowedColumnSize;
            }
            return result;
        }

        /// <summary>
        /// Updatuje UI dat v gridu, smaze sloupce a pri neReadOnly je nahradi sloupci 
        /// podle definic pridanych pres AddMetaDataInfo
        /// </summary>
        public override void UpdateLayoutI()
        {
            // Columns are cleared on every call. They are rebuilt only when autogeneration is off
            // and the grid is editable; otherwise this method adds no columns at all.
            this.inGrid.Columns.Clear();
            // Assumes the source collection is a DataView. Any other source throws
            // InvalidCastException here.
            DataTable zdroj = ((System.Data.DataView)base.sourceView.SourceCollection).Table;

            if (!inGrid.AutoGenerateColumns)
            {
                if (!inGrid.IsReadOnly)
                {
                    if (rwGridColumns.Count > 0)
                    {
                        foreach (SSWC1RWGridColumnDefinition currColumnDefinition in rwGridColumns)
                        {
                            // A missing data column shows one message per definition and is
                            // skipped, so the remaining definitions still build.
                            if (!zdroj.Columns.Contains(currColumnDefinition.DataPropertyName))
                            {
                                CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show(String.Format("Neexistuje sloupec {0} v datovém zdroji gridu.", currColumnDefinition.DataPropertyName));
                            }
                            else
                            {
                                C1.WPF.FlexGrid.Column newColumn = vytvorTemplateColumnPodleDefinice(currColumnDefinition, zdroj);

                                // Hidden columns are still added, only made invisible, so their
                                // position among the columns is kept.
                                if (InvisibleColumns != null && InvisibleColumns.Contains(currColumnDefinition.DataPropertyName))
                                {
                                    newColumn.Visible = false;
                                }

                                this.inGrid.Columns.Add(newColumn);
                            }
                        }
                    }
                }
            }
            // Set on every call, also when no columns were built.
            this.inGrid.ColumnHeaders.ContextMenu = getContextMenuForHeader();
        }

        /// <summary>
        /// Zachytava koncovou udalost editace bunky a vyvola udalost ColumnValueChanged
        /// s novymi a puvodnimi hodnotami radku
        /// </summary>
        private void AbsDataGridC1_CellEditEnded(object sender, C1.WPF.FlexGrid.CellEditEventArgs e)
        {
            // Assumes the editor is a Border that wraps the actual editing control. Any other
            // editor type throws InvalidCastException here.
            Border _tempBorder = (Border)e.Editor;
            object _tempEditor = _tempBorder.Child;

            CYVETOFlexGridReferencedLibrary.SSWC1FlexGrid cFlexGrid = null;
            // The sender may be the wrapper grid or the inner FlexGrid; both cases resolve to the
            // inner grid.
            if (sender is Basic.AbsDataGridC1Base)
            {
                Basic.AbsDataGridC1Base grid = (Basic.AbsDataGridC1Base)sender;
                cFlexGrid = grid.inGrid;
            }
            else cFlexGrid = (CYVETOFlexGridReferencedLibrary.SSWC1FlexGrid)sender;

            Row row = cFlexGrid.Rows[e.Row];
            C1.WPF.FlexGrid.Column aktColumn = cFlexGrid.Columns[e.Column];
            // By the end of the edit the row already holds the edited value, so newValues carries
            // the new state.
            DataRow newValues = ((DataRowView)row.DataItem).Row;
            DataRow oldValues = null;

            // Matches the column header against ColumnName. A header without a matching definition
            // makes First throw InvalidOperationException, and with duplicate names the first
            // definition wins.
            SSWC1RWGridColumnDefinition aktcolumnDefinition = rwGridColumns
                .First(d => d.ColumnName == aktColumn.Header);

            // Old values come only from a CYVETOCiselnik editor. For any other editor oldValues
            // stays null.
            if (_tempEditor is CYVETOCiselnik)
                oldValues = ((CYVETOCiselnik)_tempEditor).CurrentDataRow;

            // The editor control, not the grid, is passed as the sender of the event.
            VyvolejColumnValueChangedEvent(_tempEditor, new CYVETO.WinControls.Custom.AvCellValueChangedEventArgs2(newValues, oldValues, aktcolumnDefinition.DataPropertyName, newValues[aktcolumnDefinition.DataPropertyName]));
        }
    }

}
