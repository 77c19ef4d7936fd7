using System.Data;

namespace JalveVex.Reporting.Data
{
    // One column value of a data row; a path goes on into the value's own properties.
    internal class DataFieldNavigator : SingleObjectDataNavigator
    {
        private DataRow row;
        private string fieldName;

        public DataFieldNavigator(DataRow row, string fieldName, object value) : base(value)
        {
            this.row = row;
            this.fieldName = fieldName;
            Name = fieldName;
        }

        public DataRow Row
        {
            get { return row; }
        }

        public string FieldName
        {
            get { return fieldName; }
        }

        public override object Current
        {
            // The value of the field, whatever the position.
            get { return FirstRecord; }
        }
    }
}
