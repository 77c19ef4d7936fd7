// Stand-in for DevExpress.XtraGrid.Columns.OptionsColumn (DevExpress WinForms): per-column behaviour options.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private readonly GridColumn column;
        private bool allowEdit = true;
        private bool readOnly;

        internal OptionsColumn(GridColumn column)
        {
            this.column = column;
            AllowGroup = DefaultBoolean.Default;
        }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; column.Changed(); }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; column.Changed(); }
        }

        public bool FixedWidth { get; set; }

        /// <summary>
        /// Nothing reads this here; in DevExpress, False stops grouping by this column.
        /// </summary>
        public DefaultBoolean AllowGroup { get; set; }
    }
}
