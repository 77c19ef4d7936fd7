/*
 * Shows a read-only, sortable list of codes and names loaded from a stored procedure, and reports
 * which rows are selected. The constructor configures columns, ascending sort on the code column
 * and multi-select, then hooks the grid's selection event to SelectionProgChanged. That handler
 * rebuilds Selected and SelectedAll and then raises this control's SelectionChange. PripojData
 * picks the procedure, applies an optional filter and loads or refreshes the grid. The
 * two-argument overload can switch to another procedure before loading.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyVyber
{
    public class CiselnikBlokOkruhVyberRO : AvFormBasedOnUserControl
    {
        /// <summary>
        /// Handlers receive the selected row count in multi-select mode and the grid's current row
        /// number otherwise.
        /// </summary>
        public delegate void EventHandlerSelectChange(int iPocet);

        private DataProSeznam sezBlokOkruh;
        public AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components;
        private EventHandlerSelectChange _SelectionChange;

        private int ciselnik = 0;	// naèítání z blokù (nastaveno, když program zavolá PripojData query)
        private bool isMultiSelect, selectedAll;
        private string[] selectedProg;
        private string[] selected;
        
        /// <summary>
        /// The procedure name that PripojData passes to each new load object; the two-argument
        /// overload can replace it.
        /// </summary>
        private string sqlProcedureName = "isp_kodyBlokOkruh";

        /// <summary>
        /// Starts false; after the first load, later loads call RefreshDataset instead of Requery.
        /// </summary>
        private bool uzProbehRequery = false;

        public CiselnikBlokOkruhVyberRO()
        {
            // defaultní hodnoty
            this.isMultiSelect = true;

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            grid.IsMultiSelect = isMultiSelect;

            // Source columns and display headers are listed in matching order.
            this.grid.ColumnMapping(new string[] { "kod_okruh", "popis" }
                , new string[] { "Kód", "Název" });

            grid.IsMultiSelect = true;
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;

            this.grid.AvROGrid1.SetSortOrder(new string[] { "kod_okruh" }
                , new CYVETO.WinControls.Custom.ColumnSortOrder[] { CYVETO.WinControls.Custom.ColumnSortOrder.Ascending });
            // Selection state in this class is refreshed only by this subscription.
            grid.SelectionChange += new EventHandlerAA(SelectionProgChanged);
        }

        private void SelectionProgChanged(int intPocet)
        {
            // Compares the selected count with all loaded rows; 12 selected of 12 gives true, 3 of
            // 12 gives false.
            this.SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;

            string[] _selected = null;
            string[] _selectedProg = null;

            // A zero count leaves Selected as null, not an empty array.
            if (intPocet > 0)
            {
                _selected = new string[intPocet];
                _selectedProg = new string[intPocet];
                // Rows are copied in the order the grid returns them; missing rows leave null
                // entries in the array sized by intPocet.
                DataTable dtSelected = grid.AvROGrid1.GetSelectedRows();
                if (dtSelected != null)
                {
                    for (int i = 0; i < dtSelected.Rows.Count; i++)
                    {
                        _selected[i] = dtSelected.Rows[i]["ID"].ToString();
                    }
                }
            }
            this.SelectedProg = _selectedProg;
            this.Selected = _selected;

            // The event is raised after Selected is replaced, so handlers see the new selection.
            if (this._SelectionChange != null)
                if (this.isMultiSelect)
                {
                    this._SelectionChange(intPocet);
                }
                else
                {
                    this._SelectionChange(grid.AvROGrid1.CurrentRowNumber);
                }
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.DolniPanel.Location = new System.Drawing.Point(0, 400);
            this.DolniPanel.Size = new System.Drawing.Size(232, 0);

            this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grid});
            this.HorniPanel.Size = new System.Drawing.Size(232, 400);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.FilterEnabled = true;
            this.grid.GroupingEnabled = true;
            this.grid.CheckBoxColumns = null;
            this.grid.IsMultiSelect = false;
            this.grid.ItemForDoubleClick = null;
            this.grid.LoadKeyValue = null;
            this.grid.Name = "grid";
            this.grid.ObjektProSynchronizaci = null;
            this.grid.Size = new System.Drawing.Size(232, 400);
            this.grid.SortEnabled = true;
            this.grid.TabIndex = 0;
            // 
            // CiselnikHOMVyber
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
            this.Name = "CiselnikHOMVyber";
            this.Size = new System.Drawing.Size(232, 400);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// The compare-exchange loop retries until the delegate it combined from is still the
        /// stored one, which keeps concurrent add and remove from overwriting each other.
        /// </summary>
        public event EventHandlerSelectChange SelectionChange
        {
            add
            {
                EventHandlerSelectChange _previous;
                EventHandlerSelectChange _newHandler;
                do
                {
                    _previous = _SelectionChange;
                    _newHandler = (EventHandlerSelectChange)Delegate.Combine(_previous, value);
                }
                while (_previous != System.Threading.Interlocked.CompareExchange(ref _SelectionChange, _newHandler, _previous));
            }
            remove
            {
                EventHandlerSelectChange _previous;
                EventHandlerSelectChange _newHandler;
                do
                {
                    _previous = _SelectionChange;
                    _newHandler = (EventHandlerSelectChange)Delegate.Remove(_previous, value);
                }
                while (_previous != System.Threading.Interlocked.CompareExchange(ref _SelectionChange, _newHandler, _previous));
            }
        }

        public void PripojData(string sWhere, int Ciselnik)
        {

            ciselnik = Ciselnik;

            // Passing 89 switches the procedure name before loading; nothing in this class assigns
            // it again, so later loads through either overload keep using the switched procedure.
            if (Ciselnik == 89)
            {
                this.sqlProcedureName = "isp_kodyBlokOkruhSrovnani";
                ciselnik = 0;
            }
            PripojData(sWhere);
        }

        public void PripojData(string sWhere)
        {
            // A fresh load object per call means the previous Where is dropped unless sWhere is
            // passed again.
            this.sezBlokOkruh = new DataProSeznam(sqlProcedureName, CYVETO.CYVETOFramework.Session.Current.ID);

            this.grid.ObjektProLoad = sezBlokOkruh;

            // A null sWhere leaves the load object without a filter; the filter must be set before
            // Requery or RefreshDataset for the load to use it.
            if (sWhere != null)
            {
                this.sezBlokOkruh.Where = sWhere;
            }

            if (this.uzProbehRequery)
                this.grid.RefreshDataset();
            else
                this.grid.Requery();

            // Runs after loading so that no selection from earlier data remains.
            this.grid.ClearSelection();

            this.uzProbehRequery = true;

            this.ciselnik = 0;
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            this.grid.AvROGrid1.SelectRows(sColumn, sValues);
        }


        public void SelectAll()
        {
            this.grid.AvROGrid1.SelectAll();
        }

        public void ClearSelection()
        {
            this.grid.ClearSelection();
        }

        public bool IsMultiSelect
        {
            get
            {
                return isMultiSelect;
            }
            set
            {
                isMultiSelect = value;
                grid.IsMultiSelect = value;
            }
        }

        public bool SelectedAll
        {
            get
            {
                return selectedAll;
            }
            set
            {
                selectedAll = value;
            }
        }

        public string[] SelectedProg
        {
            get
            {
                return selectedProg;
            }
            set
            {
                selectedProg = value;
            }
        }

        public string[] Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }


    }
}
