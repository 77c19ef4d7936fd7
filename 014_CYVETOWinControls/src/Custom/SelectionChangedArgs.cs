using System;

namespace CYVETO.WinControls.Custom
{
	/// <summary>
    /// SelectionChangedArgs.
    /// </summary>
    public class SelectionChangedArgs : EventArgs
    {
        /// <summary>
        /// Holds whatever count the caller passes in; no range check is made, so negative values
        /// are kept as given.
        /// </summary>
        private int rowsSelected;

        /// <summary>
        /// Rows selected
        /// </summary>
        public SelectionChangedArgs(int selectedRows)
        {
            rowsSelected = selectedRows;
        }

        /// <summary>
        /// Gets or sets number of rows selected
        /// </summary>
        public int RowsSelected
        {
            get {return rowsSelected;}
            set {rowsSelected = value;}
        }
    }
}
