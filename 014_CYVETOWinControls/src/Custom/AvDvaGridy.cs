/*
 * Shows two read-only grids side by side, separated by a splitter, and keeps the right grid in
 * step with the row chosen in the left one. SetSQLObjectNames must be called first, because it
 * creates the two list sources that NactiData, gridLeft_Reload, the left row-change handler and
 * the After methods all read; calling those earlier throws on a null source. NactiData fills only
 * the left grid, and each left row change then reloads the right grid for that row's UID. Moving
 * rows between the sides is left to subclasses, which call a Before method to record the selected
 * row and an After method to reload both lists and restore it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using System.Drawing;
using CYVETO.WinControls.Basic;
using System.ComponentModel;


namespace CYVETO.WinControls.Custom
{
    public class AvDvaGridy : UserControl
    {
        /// <summary>
        /// Definice lokálních proměných:
        /// </summary>
        #region - Lokální proměnné -

        #region - Systémové -

        private AvPanel panelLeft;
        /// <summary>
        /// List sources for each side, tied to the current session ID; they stay null until
        /// SetSQLObjectNames runs.
        /// </summary>
        protected DataProSeznam sezLeft                     = null;
        protected DataProSeznam sezRight                    = null;
        /// <summary>
        /// Tables last loaded into each grid, replaced on every reload.
        /// </summary>
        private DataTable lSeznam                           = null;
        private DataTable rSeznam                           = null;
        /// <summary>
        /// Row indexes saved by the Before methods so that the After methods can return the grid to
        /// the same position.
        /// </summary>
        private int crLeft                                  = 0;
        private int crRight                                 = 0;
        private AvROGrid gridLeft;
        private AvROGrid gridRight;
        private AvSplitter splitter1;
        private AvPanel panelRight;

        #endregion


        #region - Obtížné, časté -

        private System.ComponentModel.Container components  = null;   
        private bool isMultiSelect;
        private bool groupingEnabled                        = false;


        #endregion

        #endregion



        #region - Inicializace -

        public AvDvaGridy()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base control
        /// free its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer's generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLeft = new CYVETO.WinControls.Basic.AvPanel();
            this.gridLeft = new CYVETO.WinControls.Custom.AvROGrid();
            this.gridRight = new CYVETO.WinControls.Custom.AvROGrid();
            this.panelRight = new CYVETO.WinControls.Basic.AvPanel();
            this.splitter1 = new CYVETO.WinControls.Basic.AvSplitter();
            this.panelLeft.SuspendLayout();
            this.panelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gridLeft});
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(325, 368);
            this.panelLeft.TabIndex = 0;
            // 
            // gridLeft
            // 
            this.gridLeft.CurrentRowNumber = -1;
            this.gridLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLeft.GroupingEnabled = false;
            this.gridLeft.GuidProPravo = null;
            this.gridLeft.CheckBoxColumns = null;
            this.gridLeft.IDIdentifier = null;
            this.gridLeft.Name = "gridLeft";
            this.gridLeft.Size = new System.Drawing.Size(325, 368);
            this.gridLeft.StatusBarVisible = false;
            this.gridLeft.TabIndex = 0;
            this.gridLeft.RowChange += new CYVETO.WinControls.Custom.AvROGrid.EventHandlerUID(this.gridLeft_RowChange);
            // 
            // gridRight
            // 
            this.gridRight.CurrentRowNumber = -1;
            this.gridRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRight.GroupingEnabled = false;
            this.gridRight.GuidProPravo = null;
            this.gridRight.CheckBoxColumns = null;
            this.gridRight.IDIdentifier = null;
            this.gridRight.Name = "gridRight";
            this.gridRight.Size = new System.Drawing.Size(368, 368);
            this.gridRight.StatusBarVisible = false;
            this.gridRight.TabIndex = 0;
            // 
            // panelRight
            // 
            this.panelRight.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gridRight});
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(328, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Size = new System.Drawing.Size(368, 368);
            this.panelRight.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter1.Location = new System.Drawing.Point(325, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 368);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            // 
            // AvDvaGridy
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panelLeft,
            this.splitter1,
            this.panelRight});
            this.Name = "AvDvaGridy";
            this.Size = new System.Drawing.Size(696, 368);
            this.panelLeft.ResumeLayout(false);
            this.panelRight.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion



        #region - Veřejné metody -

        /// <summary>
        /// Creates both list sources from the given object names and the session's ID; every later
        /// load reads these fields, so calling this again switches both sources.
        /// </summary>
        public virtual void SetSQLObjectNames(String leftSeznam, String rightSeznam)
        {
            sezLeft  = new DataProSeznam(leftSeznam, CYVETOFramework.Session.Current.ID);
            sezRight = new DataProSeznam(rightSeznam, CYVETOFramework.Session.Current.ID);
        }


        /// <summary>
        /// Loads the full left list and fills the left grid; the right grid keeps its content until
        /// a left row change loads it.
        /// </summary>
        public virtual void NactiData()
        {
            lSeznam = sezLeft.LoadTable();
            gridLeft.SetDataTable(lSeznam);
            gridLeft.UpravSloupce();
        }


        #region - Left2Right -

        /// <summary>
        /// Returns false when the left grid has no current row (CurrentRowNumber is -1), so a
        /// subclass can skip the move; otherwise it keeps the index, for example row 3, in crLeft.
        /// </summary>
        protected virtual Boolean Left2RightBefore()
        {
            Boolean result = false;

            if (gridLeft.CurrentRowNumber > -1)
            {
                crLeft = gridLeft.CurrentRowNumber;
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Reloads both lists filtered by uid, refills the right grid first and then the left, and
        /// puts the left cursor back at the index saved by Left2RightBefore, for example row 3.
        /// </summary>
        protected virtual void Left2RightAfter(String uid)
        {
            lSeznam = sezLeft.LoadTable(uid);
            rSeznam = sezRight.LoadTable(uid);

            gridRight.SetDataTable(rSeznam, false);

            gridLeft.SetDataTable(lSeznam, false);
            gridLeft.CurrentRowNumber = crLeft;
        }


        /// <summary>
        /// Does nothing here; a subclass override can pair Left2RightBefore with Left2RightAfter.
        /// </summary>
        public virtual void Left2Right()
        {

        }

        #endregion


        #region - Right2Left -

        /// <summary>
        /// Mirror of Left2RightBefore for the right grid, saving its index in crRight.
        /// </summary>
        protected virtual Boolean Right2LeftBefore()
        {
            Boolean result = false;

            if (gridRight.CurrentRowNumber > -1)
            {
                crRight = gridRight.CurrentRowNumber;
                result = true;
            }

            return result;
        }


        /// <summary>
        /// Mirror of Left2RightAfter: the left grid is refilled first, then the right grid, whose
        /// cursor goes back to crRight.
        /// </summary>
        protected virtual void Right2LeftAfter(String uid)
        {
            lSeznam = sezLeft.LoadTable(uid);
            rSeznam = sezRight.LoadTable(uid);

            gridLeft.SetDataTable(lSeznam, false);

            gridRight.SetDataTable(rSeznam, false);
            gridRight.CurrentRowNumber = crRight;
        }

        public virtual void Right2Left()
        {

        }

        #endregion


        #endregion

        #region - Veřejné vlastnosti -

        /// <summary>
        /// Multiselekce povolena?
        /// </summary>
        /// <value>true/false, default = false.</value>
        [DefaultValue(false)]
        public Boolean IsMultiSelect
        {
            get
            {
                return isMultiSelect;
            }
            // Pushes the value to both grids and keeps a copy for the getter, so both sides match
            // after each set.
            set
            {
                this.gridLeft.IsMultiSelect  = value;
                this.gridRight.IsMultiSelect = value;
                isMultiSelect                = value;
            }
        }



        /// <summary>
        /// Maps dataset column names to the titles shown in the right grid; both arrays are passed
        /// to the grid as given.
        /// </summary>
        public void RightColumnMapping(String[] dataSetNames, String[] publicNames)
        {
            gridRight.ColumnMapping(dataSetNames, publicNames);
        }



        public void LeftColumnMapping(String[] dataSetNames, String[] publicNames)
        {
            gridLeft.ColumnMapping(dataSetNames, publicNames);
        }


        /// <summary>
        /// Naplní Right grid daty
        /// </summary>
        public void RightSetDataTable(DataTable sourceTable)
        {
            gridRight.SetDataTable(sourceTable);
        }


        /// <summary>
        /// Naplní Left grid daty
        /// </summary>
        public void LeftSetDataTable(DataTable sourceTable)
        {
            gridLeft.SetDataTable(sourceTable);
        }


        public void UpravSloupce()
        {
            gridLeft.UpravSloupce();
            gridRight.UpravSloupce();
        }


        /// <summary>
        /// Zapnout/vypnout determinaci svjetlýma pismenkama
        /// </summary>
        /// <value>true/false, defaultní = false</value>
        [DefaultValue(false)]
        public Boolean GroupingEnabled
        {
            get
            {
                return groupingEnabled;
            }
            set
            {
                // Same pattern as IsMultiSelect: the stored value and both grids are set together.
                groupingEnabled   = value;
                gridLeft.GroupingEnabled  = value;
                gridRight.GroupingEnabled = value;
            }
        }



        /// <summary>
        /// Pravá mřížka AvROG
        /// </summary>
        public AvROGrid RightGrid
        {
            get
            {
                return gridRight;
            }
        }



        /// <summary>
        /// Lavá mřížka AvROG
        /// </summary>
        public AvROGrid LeftGrid
        {
            get
            {
                return gridLeft;
            }
        }

        /// <summary>
        /// Same loading as NactiData but not virtual, so an override of NactiData does not change
        /// what this does.
        /// </summary>
        public void gridLeft_Reload()
        {
            lSeznam = sezLeft.LoadTable();
            gridLeft.SetDataTable(lSeznam);
            gridLeft.UpravSloupce();
        }

        /// <summary>
        /// Raised by the left grid when its current row changes; loads the right list for that
        /// row's UID and refits the right grid's columns.
        /// </summary>
        private void gridLeft_RowChange(String UID, DataRow dr)
        {
            rSeznam = sezRight.LoadTable(UID);
            gridRight.SetDataTable(rSeznam);
            gridRight.UpravSloupce();
        }
        #endregion
    }
}
