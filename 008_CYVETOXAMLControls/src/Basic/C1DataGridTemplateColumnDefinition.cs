using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using C1.WPF.FlexGrid;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Basic
{
    /// <summary>
    /// Sablonovy sloupec C1 gridu: zobrazuje text ze sloupce pro trideni a edituje kontrolkou typu ColumnTypeForCell.
    /// Jedna instance slouzi jednomu volani CreateColumn.
    /// </summary>
    internal abstract class C1DataGridTemplateColumnDefinition
    {
        protected object localControl;
        protected SSWC1RWGrid.SSWC1RWGridColumnDefinition columnDefinition;
        protected DataTable sourceTable;

        protected System.Windows.Data.Binding binding;
        protected FrameworkElementFactory editElementFactory;
        protected Column templateColumn;

        internal string OriginalColumnName
        {
            get { return columnDefinition.DataPropertyName; }
        }

        internal string SortColumnName
        {
            get { return columnDefinition.DataPropertyName + CYVETODataGridTemplateColumnDefinition._SortMemberPath; }
        }

        internal Type ControlType
        {
            get { return columnDefinition.ColumnTypeForCell; }
        }

        /// <summary>
        /// Kontrolka musi existovat pred naplnenim sloupce pro trideni (prevadi hodnoty na text),
        /// sablona pro zobrazeni musi sloupec pro trideni pridat do tabulky driv, nez se do nej zapisuje.
        /// </summary>
        internal Column CreateColumn(SSWC1RWGrid.SSWC1RWGridColumnDefinition columnDefinition, DataTable sourceTable)
        {
            templateColumn = new Column();

            this.columnDefinition = columnDefinition;
            this.sourceTable = sourceTable;

            templateColumn.ColumnName = this.columnDefinition.DataPropertyName;
            templateColumn.Header = this.columnDefinition.ColumnName;
            templateColumn.IsReadOnly = this.columnDefinition.ReadOnly;

            vytvorKontrolku();

            vytvorSablonuProView();
            vytvorSablonuProEdit();

            naplnSortColumnNameSloupecVTabulce();

            if (this.columnDefinition.MaxAllowedColumnSize > -1)
                templateColumn.MaxWidth = this.columnDefinition.MaxAllowedColumnSize;

            if (this.columnDefinition.MinAllowedColumnSize > -1)
                templateColumn.MinWidth = this.columnDefinition.MinAllowedColumnSize;

            return templateColumn;
        }

        /// <summary>
        /// Bunky zobrazuji predpocitany text ze sloupce pro trideni a podle nej se i tridi.
        /// </summary>
        private void vytvorSablonuProView()
        {
            DataTemplate dataTemplate = new DataTemplate();
            FrameworkElementFactory elementFactory = new FrameworkElementFactory(typeof(TextBlock));
            dataTemplate.VisualTree = elementFactory;
            templateColumn.CellTemplate = dataTemplate;

            sourceTable.Columns.Add(SortColumnName, typeof(string));

            System.Windows.Data.Binding viewBinding = new System.Windows.Data.Binding(SortColumnName);
            viewBinding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            viewBinding.Mode = System.Windows.Data.BindingMode.OneWay;
            templateColumn.Binding = viewBinding;

            elementFactory.SetBinding(TextBlock.TextProperty, viewBinding);
        }

        /// <summary>
        /// Hodnotu do radku vraci az editacni kontrolka (UpdateSourceTrigger Explicit); potomci binding napoji na svou vlastnost.
        /// </summary>
        protected virtual void vytvorSablonuProEdit()
        {
            DataTemplate dataTemplate = new DataTemplate();
            editElementFactory = new FrameworkElementFactory(columnDefinition.ColumnTypeForCell);
            dataTemplate.VisualTree = editElementFactory;
            templateColumn.CellEditingTemplate = dataTemplate;

            binding = new System.Windows.Data.Binding(columnDefinition.DataPropertyName);
            binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.Explicit;
            binding.Mode = System.Windows.Data.BindingMode.TwoWay;
        }

        /// <summary>
        /// Mimo obrazovku drzena instance ColumnTypeForCell, ktera prevadi hodnoty radku na zobrazovany text.
        /// </summary>
        protected virtual void vytvorKontrolku()
        {
            localControl = ControlType.GetConstructor(new Type[] { }).Invoke(new object[] { });
            columnDefinition.LocalControl = localControl;
        }

        protected abstract void naplnSortColumnNameSloupecVTabulce();
    }
}
