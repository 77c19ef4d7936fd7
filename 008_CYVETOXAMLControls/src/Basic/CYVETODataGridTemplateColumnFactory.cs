/*
 * Builds WPF DataGridTemplateColumns for grid columns whose cell editor is one of three custom
 * control types. It also fills an extra text column in the source DataTable that the grid sorts
 * by. The static factory picks a definition subclass from the cell control type. The abstract base
 * then runs a fixed sequence of steps that subclasses extend: create one shared control, build a
 * TextBlock display template bound to the sort column, build an editing template of the control
 * type, and compute each row's sort text with the shared control.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.XAMLControls.Basic
{
    internal static class CYVETODataGridTemplateColumnFactory
    {
        internal static DataGridTemplateColumn CreateColumn(Custom.SSWMSRWGrid.SSWRWGridColumnDefinition columnDefinition, DataTable sourceTable)
        {
            DataGridTemplateColumn column = null;

            // A null ColumnTypeForCell, or a type matching none of the three checks below, yields
            // null, meaning no column was built.
            if(columnDefinition.ColumnTypeForCell!=null)
            {

                // The code-list control is checked first, so a type matching it gets that
                // definition even if a later check would also match; each check accepts the type
                // itself or any subclass.
                if (columnDefinition.ColumnTypeForCell == typeof(CYVETO.XAMLControls.Custom.CYVETOCiselnik) ||
                    columnDefinition.ColumnTypeForCell.IsSubclassOf(typeof(CYVETO.XAMLControls.Custom.CYVETOCiselnik)))
                {
                    column = new CYVETOCiselnikDataGridTemplateColumnDefinition().CreateColumn(columnDefinition, sourceTable);
                }
                else
                    if (columnDefinition.ColumnTypeForCell == typeof(CYVETOTextBox) ||
                    columnDefinition.ColumnTypeForCell.IsSubclassOf(typeof(CYVETOTextBox)))
                    {
                        column = new CYVETOTextBoxDataGridTemplateColumnDefinition().CreateColumn(columnDefinition, sourceTable);
                    }
                    else
                        if (columnDefinition.ColumnTypeForCell == typeof(DDItemsComboBox) ||
                        columnDefinition.ColumnTypeForCell.IsSubclassOf(typeof(DDItemsComboBox)))
                        {
                            column = new SSWDDDItemsComboBoxDataGridTemplateColumnDefinition().CreateColumn(columnDefinition, sourceTable);
                        }
            }
            return column;
        }

    }



    internal abstract class CYVETODataGridTemplateColumnDefinition
    {
        #region Implementace

        /// <summary>
        /// Suffix added to DataPropertyName to name the sort column, e.g. "Cena" gives
        /// "Cena_SortMemberPath".
        /// </summary>
        internal const string _SortMemberPath = "_SortMemberPath";


        /// <summary>
        /// One control per column, reused for every row when sort text is computed and also handed
        /// to the column definition as LocalControl.
        /// </summary>
        protected object localControl;
        protected Custom.SSWMSRWGrid.SSWRWGridColumnDefinition columnDefinition;
        protected DataTable sourceTable;

        /// <summary>
        /// Two-way binding to the data column; the base editing step creates it and subclasses
        /// attach it to a property of the editor.
        /// </summary>
        protected System.Windows.Data.Binding binding;
        protected System.Windows.FrameworkElementFactory editElementFactory; 
        protected DataGridTemplateColumn templateColumn;

        internal string OriginalColumnName
        {
            get
            {
                return columnDefinition.DataPropertyName;
            }
        }

        internal string SortColumnName
        {
            get
            {
                return columnDefinition.DataPropertyName + _SortMemberPath;
            }
        }




        internal Type ControlType
        {
            get
            {
                return columnDefinition.ColumnTypeForCell;
            }
        }


      


        /// <summary>
        /// Step order matters: the control must exist before subclasses configure it and before
        /// sort text is computed, and the display step adds the sort column to the table before the
        /// fill step writes to it.
        /// </summary>
        internal DataGridTemplateColumn CreateColumn(Custom.SSWMSRWGrid.SSWRWGridColumnDefinition columnDefinition, DataTable sourceTable)
        {
            templateColumn = new DataGridTemplateColumn();
            
            this.columnDefinition = columnDefinition;
            this.sourceTable = sourceTable;

            templateColumn.Header = this.columnDefinition.ColumnName;
            templateColumn.IsReadOnly = this.columnDefinition.ReadOnly;


            vytvorKontrolku();

            vytvorSablonuProView();
            vytvorSablonuProEdit();

            naplnSortColumnNameSloupecVTabulce();

            templateColumn.CanUserSort = true;


            // A limit of -1 or lower leaves the DataGrid default; 0 and above is applied, e.g.
            // MaxAllowedColumnSize 200 caps the width at 200.
            if (this.columnDefinition.MaxAllowedColumnSize > -1)
                templateColumn.MaxWidth = this.columnDefinition.MaxAllowedColumnSize;

            if (this.columnDefinition.MinAllowedColumnSize > -1)
                templateColumn.MinWidth = this.columnDefinition.MinAllowedColumnSize;


            return templateColumn;
        }

        /// <summary>
        /// Display cells show the precomputed sort text, not the raw value. Adding the sort column
        /// throws if the table already has a column of that name, e.g. when a second column is
        /// built from the same definition and table.
        /// </summary>
        private void vytvorSablonuProView()
        {
            DataTemplate dataTemplate = new DataTemplate();
            System.Windows.FrameworkElementFactory elementFactory = new System.Windows.FrameworkElementFactory(typeof(TextBlock));
            dataTemplate.VisualTree = elementFactory;
            templateColumn.CellTemplate = dataTemplate;


            //tato cast je tady aby se nam v tabulce dateovalo. Jinak bychom v tabulce museli pro textove sloupce presunout text na druhou stranu cisla
            sourceTable.Columns.Add(SortColumnName,typeof(string));

            templateColumn.SortMemberPath = SortColumnName;
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding(SortColumnName);
            binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            binding.Mode = System.Windows.Data.BindingMode.OneWay;

            elementFactory.SetBinding(TextBlock.TextProperty, binding);
        }


        /// <summary>
        /// The binding uses an Explicit trigger, so the source row is written only when
        /// UpdateSource is called; the base step leaves it unattached.
        /// </summary>
        protected virtual void vytvorSablonuProEdit()
        {
            DataTemplate dataTemplate = new DataTemplate();
            editElementFactory = new System.Windows.FrameworkElementFactory(columnDefinition.ColumnTypeForCell);
            dataTemplate.VisualTree = editElementFactory;
            templateColumn.CellEditingTemplate = dataTemplate;

            binding = new System.Windows.Data.Binding(columnDefinition.DataPropertyName);
            binding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.Explicit;
            binding.Mode = System.Windows.Data.BindingMode.TwoWay;

        }


        /// <summary>
        /// ControlType needs a public parameterless constructor; otherwise GetConstructor returns
        /// null and Invoke throws.
        /// </summary>
        protected virtual void vytvorKontrolku()
        {
            localControl = ControlType.GetConstructor(new Type[] { }).Invoke(new object[] { });
            columnDefinition.LocalControl = localControl;
        }



        #endregion

        #region Naplneni sloupce do DataTable pro Sort

        protected abstract void naplnSortColumnNameSloupecVTabulce();


        #endregion
    }


    internal class CYVETOTextBoxDataGridTemplateColumnDefinition : CYVETODataGridTemplateColumnDefinition
    {
        protected override void vytvorSablonuProEdit()
        {
            base.vytvorSablonuProEdit();

            editElementFactory.SetBinding(CYVETOTextBox.TextBindingProperty, binding);

            editElementFactory.SetValue(CYVETOTextBox.ColumnNameProperty, columnDefinition.DataPropertyName);
            editElementFactory.SetValue(CYVETOTextBox.SortMemberColumnNameProperty, SortColumnName);
            
        }
        protected override void naplnSortColumnNameSloupecVTabulce()
        {

            // Only the first SSWRWGridTextBoxAttribute is used, inherited ones included, and the
            // type must carry one. PropertyName names the property that receives the cell value,
            // and SortColumnPropertyName names the property whose text becomes the sort value.
            CYVETOTextBox.SSWRWGridTextBoxAttribute[] attributy = (CYVETOTextBox.SSWRWGridTextBoxAttribute[])ControlType.GetCustomAttributes(typeof(CYVETOTextBox.SSWRWGridTextBoxAttribute), true);

            System.Reflection.PropertyInfo pi = ControlType.GetProperty(attributy[0].PropertyName);
            System.Reflection.PropertyInfo piSort = ControlType.GetProperty(attributy[0].SortColumnPropertyName);
         
            foreach (System.Data.DataRow radek in sourceTable.Rows)
            {
               
                object originalColumnValue = radek[OriginalColumnName];
                // Null values and values with empty text, DBNull among them, are skipped and leave
                // that row's sort cell unset.
                if (originalColumnValue != null && !string.IsNullOrEmpty(originalColumnValue.ToString()))
                {
                    // The value is fitted to the property type in one of three ways. It is used as
                    // is when the types match, or turned into text for a string property.
                    // Otherwise it goes to a non-public instance constructor of the property type
                    // that takes the value's type; without one, constructorInfo is null and the
                    // call throws.
                    if (originalColumnValue.GetType() == pi.PropertyType)
                    {

                    }
                    else if (pi.PropertyType == typeof(string))
                    {
                        originalColumnValue = originalColumnValue.ToString();
                    }
                    else
                    {
                        System.Reflection.ConstructorInfo constructorInfo = pi.PropertyType.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { originalColumnValue.GetType() }, null);
                        originalColumnValue = constructorInfo.Invoke(new object[] { originalColumnValue });
                    }


                    // The same control serves every row, so each row overwrites the previous row's
                    // value before its sort text is read.
                    pi.SetValue(localControl, originalColumnValue, new object[] { });

                    radek[SortColumnName] = piSort.GetValue(localControl, new object[] { }).ToString();
                }
            }

        }

    }


    internal class CYVETOCiselnikDataGridTemplateColumnDefinition : CYVETOTextBoxDataGridTemplateColumnDefinition
    {
     
        protected override void vytvorSablonuProEdit()
        {
            base.vytvorSablonuProEdit();

            if(columnDefinition.AdditionalParameters!=null && columnDefinition.AdditionalParameters.Count>0)
            {
                editElementFactory.SetValue(CYVETO.XAMLControls.Custom.CYVETOCiselnik.AdditionalParamsProperty, columnDefinition.AdditionalParameters);
            }
          
        }


        protected override void vytvorKontrolku()
        {
            base.vytvorKontrolku();

            // The factory routes only CYVETOCiselnik types and their subclasses here, which this
            // cast relies on.
            CYVETO.XAMLControls.Custom.CYVETOCiselnik ciselnik = (CYVETO.XAMLControls.Custom.CYVETOCiselnik)localControl;

            if (columnDefinition.AdditionalParameters != null && columnDefinition.AdditionalParameters.Count > 0)
            {
                foreach (System.Collections.DictionaryEntry entry in columnDefinition.AdditionalParameters)
                {
                    // A key equal to "where" after trimming and ignoring case, e.g. " WHERE ",
                    // sets the Where filter; every other key becomes an additional parameter.
                    if (entry.Key.ToString().Trim().ToLower() == "where")
                    {
                        ciselnik.Where = entry.Value.ToString();
                    }
                    else
                    {
                        ciselnik.PridejAdditionalParms(entry.Key.ToString(), entry.Value.ToString());
                    }

                }
            }

            // This is called after the parameters are applied. Because this step runs before the
            // fill step, the control is prepared before any sort text is computed.
            ciselnik.NactiRucneData();


        }
    }


    internal class SSWDDDItemsComboBoxDataGridTemplateColumnDefinition : CYVETODataGridTemplateColumnDefinition
    {
        protected override void vytvorSablonuProEdit()
        {
            base.vytvorSablonuProEdit();

          

            editElementFactory.SetBinding(CYVETO.XAMLControls.Custom.DDItemsComboBox.KodBindingProperty, binding);

            // The item list is set only when both ObjectName and Polozka are non-empty; the
            // template gets its own DropDownSeznam, separate from the one on the shared control.
            if (!string.IsNullOrEmpty(columnDefinition.ObjectName) && !string.IsNullOrEmpty(columnDefinition.Polozka))
            {
                CYVETO.WinControls.Custom.DropDownSeznam dds = new CYVETO.WinControls.Custom.DropDownSeznam(columnDefinition.ObjectName, columnDefinition.Polozka);             
                editElementFactory.SetValue(CYVETO.XAMLControls.Custom.DDItemsComboBox.ItemsBindingProperty, dds);
            }
            
            
            editElementFactory.SetValue(CYVETO.XAMLControls.Custom.DDItemsComboBox.SortMemberColumnNameBindingProperty, SortColumnName);
            editElementFactory.SetValue(CYVETO.XAMLControls.Custom.DDItemsComboBox.ColumnNameProperty, columnDefinition.DataPropertyName);
           
            

        }


        protected override void vytvorKontrolku()
        {
            base.vytvorKontrolku();

            CYVETO.XAMLControls.Custom.DDItemsComboBox ddItem=(CYVETO.XAMLControls.Custom.DDItemsComboBox)localControl;
            
            if (!string.IsNullOrEmpty(columnDefinition.ObjectName) && !string.IsNullOrEmpty(columnDefinition.Polozka))
            {
                CYVETO.WinControls.Custom.DropDownSeznam dds = new CYVETO.WinControls.Custom.DropDownSeznam(columnDefinition.ObjectName, columnDefinition.Polozka);
                ddItem.DDItems = dds;
            }
        }

        /// <summary>
        /// For each row the code text is set on the shared combo box and its Popis is read back as
        /// the sort text; rows with empty code text, DBNull among them, are skipped.
        /// </summary>
        protected override void naplnSortColumnNameSloupecVTabulce()
        {
           

            CYVETO.XAMLControls.Custom.DDItemsComboBox ddItem = (CYVETO.XAMLControls.Custom.DDItemsComboBox)localControl;

            foreach (System.Data.DataRow radek in sourceTable.Rows)
            {
          

                string kod = radek[OriginalColumnName].ToString();
                if (!string.IsNullOrEmpty(kod))
                {
                    ddItem.Kod = kod;
                    radek[SortColumnName] = ddItem.Popis;
                }
            }

        }
    }
}
