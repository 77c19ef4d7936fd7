/*
 * Adds DataGridColumn helpers that use reflection to get the owning grid and a column's binding,
 * and that turn a sort path back into a column name.
 */
namespace CYVETO.XAMLControls.Basic
{
    using System;
    using System.Reflection;
    using System.Windows.Controls;
    using System.Windows.Data;
    public static class DataGridColumnExtensions
    {
        public static DataGrid GetDataGridOwner(this DataGridColumn column)
        {
            Type type = typeof(DataGridColumn);
            // DataGridOwner is non-public, so it is read by reflection on the DataGridColumn type.
            PropertyInfo property = type.GetProperty("DataGridOwner", BindingFlags.Instance | BindingFlags.NonPublic);
            
            DataGrid owner = (DataGrid)property.GetValue(column, null);
            
            return owner;
        }

        public static Binding GetBinding(this DataGridColumn column)
        {
            Binding binding = null;
            Type columnType = column.GetType();
            // The lookup is on the runtime column type, so only columns that expose a public
            // Binding property return one; others return null.
            PropertyInfo bindingPropertyInfo = columnType.GetProperty("Binding");
            if (bindingPropertyInfo != null)
            {
                binding = (Binding)bindingPropertyInfo.GetValue(column, null);
            }
            return binding;
        }

        public static string GetOriginalColumnName(this DataGridColumn column)
        {
            string columnName = column.SortMemberPath;
            // Strips the suffix, e.g. "Name_SortMemberPath" becomes "Name"; Replace removes every
            // occurrence, not just the trailing one.
            if (columnName.EndsWith("_SortMemberPath")) 
            {
                columnName = columnName.Replace("_SortMemberPath", "");
            }
            return columnName;
        }
    }
}
