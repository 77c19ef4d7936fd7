/*
 * Provides an arrow button whose menu offers exporting a report, data or the grid, each as an
 * AvMenuItem with its own UID. The constructor creates the three items and collects them in
 * menuItems in that order. The read-only properties expose the array and each item, hidden from
 * the property grid and from designer code.
 */
using CYVETO.WinControls.Basic;

namespace CYVETO.WinControls.Custom {
    /// <summary>
    /// This button represents a Export Report button with 
    /// a drop down menu.
    /// </summary>
    public class BtnSpecialForReportExport : AvArrowButton {
        #region Constructors
        /// <summary>
        /// The ampersand marks the access key in each text; for example, Export &amp;sestavy
        /// underlines s. The UIDs EXPORT_REPORT, EXPORT_DATA and EXPORT_GRID identify the items
        /// independently of their captions.
        /// </summary>
        public BtnSpecialForReportExport()
            : base() {
                itemExportReport = new AvMenuItem("Export &sestavy");
                itemExportReport.UID = "EXPORT_REPORT";

                itemExportData = new AvMenuItem("Export &dat");
                itemExportData.UID = "EXPORT_DATA";

                itemExportGrid = new AvMenuItem("Export &gridu");
                itemExportGrid.UID = "EXPORT_GRID";

                menuItems =
                    new CYVETO.WinControls.Basic.AvMenuItem[] {
                            this.itemExportReport
                          , this.itemExportData
                          , this.itemExportGrid
                        };
        }
        #endregion //Constructors

        #region Public Properties
        /// <summary>
        /// Browsable(false) keeps these members out of the property grid, and Hidden stops the
        /// designer from writing them into InitializeComponent, since the items are created in the
        /// constructor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CYVETO.WinControls.Basic.AvMenuItem[] MenuItems {
            get { return menuItems; }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CYVETO.WinControls.Basic.AvMenuItem ItemExportReport {
            get {
                return this.itemExportReport;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CYVETO.WinControls.Basic.AvMenuItem ItemExportData {
            get {
                return this.itemExportData;
            }
        }
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CYVETO.WinControls.Basic.AvMenuItem ItemExportGrid {
            get {
                return this.itemExportGrid;
            }
        }

        #region Druhy tlace
        /// <summary>
        /// Internal, so other classes in the assembly can reach the items directly; the public
        /// getters return these same instances.
        /// </summary>
        internal CYVETO.WinControls.Basic.AvMenuItem itemExportReport;
        internal CYVETO.WinControls.Basic.AvMenuItem itemExportData;
        internal CYVETO.WinControls.Basic.AvMenuItem itemExportGrid;
        #endregion // Druhy tlace
        #endregion //Public Properties

        #region Members
        private CYVETO.WinControls.Basic.AvMenuItem[] menuItems;
        #endregion //Members
    }
}
