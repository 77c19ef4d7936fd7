// Stand-in for DevExpress.XtraGrid.Localization.GridLocalizer (DevExpress WinForms): the grid's texts; the project sets its GridCZLocalizer as Active.
using System;

namespace DevExpress.XtraGrid.Localization
{
    public class GridLocalizer
    {
        private static GridLocalizer active;

        /// <summary>
        /// Raised when Active changes; every GridView listens, so open grids take the new texts.
        /// </summary>
        public static event EventHandler ActiveChanged;

        public static GridLocalizer Active
        {
            get
            {
                if (active == null)
                    active = new GridLocalizer();
                return active;
            }
            set
            {
                active = value;
                if (ActiveChanged != null)
                    ActiveChanged(null, EventArgs.Empty);
            }
        }

        public virtual string Language
        {
            get { return "English"; }
        }

        /// <summary>
        /// English texts of the grid parts the stand-in shows; other ids give their name.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.CustomizationCaption: return "Customization";
                case GridStringId.MenuColumnSortAscending: return "Sort Ascending";
                case GridStringId.MenuColumnSortDescending: return "Sort Descending";
                case GridStringId.MenuColumnClearSorting: return "Clear Sorting";
                case GridStringId.MenuColumnGroup: return "Group By This Column";
                case GridStringId.MenuColumnUnGroup: return "UnGroup";
                case GridStringId.MenuGroupPanelClearGrouping: return "Clear Grouping";
                case GridStringId.MenuColumnBestFit: return "Best Fit";
                case GridStringId.MenuColumnBestFitAllColumns: return "Best Fit (all columns)";
                case GridStringId.MenuColumnColumnCustomization: return "Column Chooser";
                default: return id.ToString();
            }
        }
    }
}
