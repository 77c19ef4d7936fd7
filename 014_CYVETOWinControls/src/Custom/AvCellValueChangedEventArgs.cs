using System;

namespace CYVETO.WinControls.Custom
{
    /// <summary>
    /// Defines the event arguments for the AvCellValueChanged object.
    /// </summary>
    public class AvCellValueChangedEventArgs : EventArgs
    {
        #region Private Members
        /// <summary>
        /// Stored exactly as passed in; no check is made on the handle, the field name or the
        /// value, so null or out-of-range input reaches handlers unchanged.
        /// </summary>
        private int rowHandle;
        private string fieldName;
        private object value;
        #endregion

        #region Constructors
        /// <summary>
        /// Instantiates a instance of the AvCellValueChangedEventArgs object.
        /// </summary>
        /// <param name="rowHandle">Row handle for which this event was raise for.</param>
        /// <param name="fieldName">Field name for which this event was raise for.</param>
        /// <param name="value">New value of the cell.</param>
        public AvCellValueChangedEventArgs(int rowHandle, string fieldName, object value)
        {
            this.rowHandle = rowHandle;
            this.fieldName = fieldName;
            this.value = value;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Read-only, like RowHandle and FieldName: the constructor sets all three and nothing
        /// changes them afterwards, so every handler of one event sees the same values.
        /// </summary>
        public object Value
        {
            get
            {
                return this.value;
            }
        }

        public int RowHandle
        {
            get
            {
                return this.rowHandle;
            }
        }

        public string FieldName
        {
            get
            {
                return this.fieldName;
            }
        }
        #endregion
    }
}
