/*
 * Picker grid for user groups and roles that loads rows from the fixed list source
 * cSkupinaUzivARole and shows them in Název and Popis columns. The grid is public, its status bar
 * is hidden, and rows are styled by their role column. PripojData creates the source on the first
 * call, applies an optional Where filter and loads or refreshes the rows. Each selection change
 * stores the selected IDs in Selected, recomputes SelectedAll and passes the count to
 * SelectionChange subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Utils;

namespace CYVETO.WinControls.CiselnikyVyber
{
    public class CiselnikSkupinyUzivateluARoleVyber : AvFormBasedOnUserControl
    {
        private DataProSeznam seznam;
        /// <summary>
        /// Public, so callers can reach the grid directly as well as through the wrapper methods
        /// below.
        /// </summary>
        public AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components;
        private EventHandlerSelectChange selectionChangeHandler;

        private bool selectedAll;

        private string[] fieldName;
        private string[] fieldCaption;
        private string[] selected;

        private bool multiSelect = true;

        private bool uzProbehRequery = false;

        public CiselnikSkupinyUzivateluARoleVyber()
        {
            InitializeComponent();

            //Toto musí být, aby se dostalo na nejmenší rozlišení.
            grid.GroupingEnabled = false;
            grid.AvROGrid1.StatusBarVisible = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;
            // Applies the field default of true here, after InitializeComponent has set the grid
            // to single selection. Later changes to MultiSelect do not reach the grid.
            grid.IsMultiSelect = multiSelect;

            // A role value of 1 draws the row bold, and a value of 0 gives it a blue background.
            grid.ColorStyles = new AvisGridStyle[] 
                { 
                    new AvisGridStyle(ColorConditionsEnum.Equal, 1, null, "role", 
                        AvisGridStyle.GridColors.Bold),
                    new AvisGridStyle(ColorConditionsEnum.Equal, 0, null, "role", 
                        AvisGridStyle.GridColors.BlueGround)
                };
            //V tomto controlu se bublat nebude
            grid.SelectionChange += new EventHandlerAA(SelectionChanged);
        }

        /// <summary>
        /// intPocet is the selected-row count reported by the grid. For example, 3 selected rows
        /// give a 3-element array of their ID values, and 0 gives null.
        /// </summary>
        private void SelectionChanged(int intPocet)
        {
            //kontrola jestli je vybráno vše
            if (grid.AvROGrid1.GetDataTable() != null)
            {
                SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;
            }
            string[] sSelection = null;
            //vypdat ID
            if (intPocet > 0)
            {
                //vytvoření pole selected
                sSelection = new string[intPocet];
                DataTable dt = grid.AvROGrid1.GetSelectedRows();

                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The cSkupinaUzivARole source must return a column named ID for this
                        // lookup to work.
                        sSelection[i] = dt.Rows[i]["ID"].ToString();
                    }
                }
            }
            Selected = sSelection;

            //díky tomuhle to bude pameovat v sobě SelectionChange z AGenda
            if (selectionChangeHandler != null) selectionChangeHandler(intPocet);

        }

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
            this.DolniPanel.SuspendLayout();
            this.HorniPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DolniPanel
            // 
            this.DolniPanel.Location = new System.Drawing.Point(0, 480);
            this.DolniPanel.Size = new System.Drawing.Size(264, 16);
            // 
            // HorniPanel
            // 
            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grid});
            this.HorniPanel.Size = new System.Drawing.Size(264, 480);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.CheckBoxColumns = null;
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Name = "grid";
            this.grid.ObjektProLoad = null;
            this.grid.ObjektProSynchronizaci = null;
            this.grid.Size = new System.Drawing.Size(264, 480);
            this.grid.TabIndex = 0;
            // 
            // CiselnikSeznamVyber
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "CiselnikSeznamVyber";
            this.Size = new System.Drawing.Size(264, 496);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public delegate void EventHandlerSelectChange(int iPocet);
        public event EventHandlerSelectChange SelectionChange
        {
            add { selectionChangeHandler = (EventHandlerSelectChange)System.Delegate.Combine(selectionChangeHandler, value); }
            remove { selectionChangeHandler = (EventHandlerSelectChange)System.Delegate.Remove(selectionChangeHandler, value); }
        }

        public DataTable GetSelectedRows()
        {
            return grid.GetSelectedRows();
        }

        /// <summary>
        /// The column mapping and the list source are created only on the first call. Later calls
        /// only change the filter and reload.
        /// </summary>
        public void PripojData(string sWhere, int ciselnik)
        {
            // zobrazeni seznamu
            //poprve
            if (seznam == null)
            {
                grid.ColumnMapping(
                    new string[] { "nazev", "popis" },
                    new string[] { "Název", "Popis" });

                // Built with the current session's ID, so Session.Current must be available before
                // the first call.
                seznam = new DataProSeznam("cSkupinaUzivARole", Session.Current.ID);
                grid.ObjektProLoad = seznam;
            }

            // podminka
            if (sWhere != null)
            {
                seznam.Where = sWhere;
            }

            // Requery runs for the first load and RefreshDataset afterwards. The selection is
            // cleared in both cases.
            if (uzProbehRequery) grid.RefreshDataset();
            else grid.Requery();
            grid.ClearSelection();

            uzProbehRequery = true;
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            grid.AvROGrid1.SelectRows(sColumn, sValues);
        }

        public void SelectAll()
        {
            grid.AvROGrid1.SelectAll();
        }

        public void ClearSelection()
        {
            grid.ClearSelection();
        }
        #region Properties

        public bool SelectedAll
        {
            get { return selectedAll; }
            set { selectedAll = value; }
        }

        public string[] FieldName
        {
            set { fieldName = value; }
            get { return fieldName; }
        }

        public string[] FieldCaption
        {
            set { fieldCaption = value; }
            get { return fieldCaption; }
        }

        public bool MultiSelect
        {
            set { multiSelect = value; }
            get { return multiSelect; }
        }


        /// <summary>
        /// Holds the ID strings from the last selection change, or null when nothing was selected.
        /// </summary>
        public string[] Selected
        {
            get { return selected; }
            set { selected = value; }
        }
        #endregion

    }
}
