/*
 * Wraps a grid of bank accounts in a user control and reports row selections to its owner. The
 * constructor sets up the grid's columns, sort order and selection mode, then subscribes to the
 * grid's own selection event. PripojData loads data from the "cBankovniUcet" source with an
 * optional filter. Each selection change on the grid goes through SelectionBUcChanged, which
 * rebuilds the ID and account arrays and the SelectedAll flag before raising this control's
 * SelectionChange, so those properties are current while handlers run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;


namespace CYVETO.WinControls.CiselnikyVyber
{
    public class CiselnikBankovniUcetVyber : AvFormBasedOnUserControl
    {
        /// <summary>
        /// The argument is the number of selected rows in multi-select mode and the grid's current
        /// row number in single-select mode.
        /// </summary>
        public delegate void EventHandlerSelectChange(int iPocet);

        private DataProSeznam sezBUc;
        public AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components;
        private EventHandlerSelectChange _SelectionChange;

        private int ciselnik = 0;	// naèítání z blokù (nastaveno, když program zavolá PripojData query)
        private bool isMultiSelect, selectedAll;
        private string[] selectedBUc;
        private string[] selected;

        /// <summary>
        /// False until the first PripojData call, which uses it to choose between the grid's first
        /// Requery and later RefreshDataset calls.
        /// </summary>
        private bool uzProbehRequery = false;

        public CiselnikBankovniUcetVyber()
        {
            // defaultní hodnoty
            this.isMultiSelect = true;


            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            grid.IsMultiSelect = isMultiSelect;

            // The two arrays are given in matching order: a source column name, then its header
            // text.
            this.grid.ColumnMapping(new string[] { "ucet", "kodBanky", "poznamka", "specSymbol" }
                , new string[] { "Účet", "Kód banky", "Název", "Spec. symbol" });

            grid.IsMultiSelect = true;
            grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;

            // Rows start sorted ascending by account number.
            this.grid.AvROGrid1.SetSortOrder(new string[] { "ucet" }
                , new ColumnSortOrder[] { CYVETO.WinControls.Custom.ColumnSortOrder.Ascending });
            // Every update to Selected, SelectedBUc and SelectedAll happens in this handler, so
            // the properties change only when the grid raises its event.
            grid.SelectionChange += new EventHandlerAA(SelectionBUcChanged);
        }

        private void SelectionBUcChanged(int intPocet)
        {
            // True only when the selected count equals the loaded row count, for example 7 of 7
            // rows; with an empty table and no selection, 0 equals 0 and this is also true.
            this.SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;

            string[] _selected = null;
            string[] _selectedBUc = null;

            // When nothing is selected, both arrays stay null rather than empty, so readers of
            // Selected and SelectedBUc must check for null.
            if (intPocet > 0)
            {
                _selected = new string[intPocet];
                _selectedBUc = new string[intPocet];
                // The arrays are sized from intPocet but filled from the returned table; if it has
                // fewer rows, the trailing entries stay null.
                DataTable dtSelected = grid.AvROGrid1.GetSelectedRows();
                if (dtSelected != null)
                {
                    for (int i = 0; i < dtSelected.Rows.Count; i++)
                    {
                        _selected[i] = dtSelected.Rows[i]["ID"].ToString();
                        _selectedBUc[i] = dtSelected.Rows[i]["ucet"].ToString();
                    }
                }
            }
            this.SelectedBUc = _selectedBUc;
            this.Selected = _selected;

            // Handlers run only after both arrays have been replaced, so they can read Selected
            // and SelectedBUc.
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
        /// Add and remove retry a compare-exchange until no other thread has swapped the delegate
        /// in between, so concurrent subscriptions are not lost.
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

        /// <summary>
        /// Sets ciselnik after the inner call because that call resets the field to 0.
        /// </summary>
        public void PripojData(string sWhere, int Ciselnik)
        {
            PripojData(sWhere);
            ciselnik = Ciselnik;
        }

        public void PripojData(string sWhere)
        {
            // A new load object is created on every call, so a filter from an earlier call does
            // not carry over when sWhere is null.
            this.sezBUc = new DataProSeznam("cBankovniUcet", CYVETO.CYVETOFramework.Session.Current.ID);

            this.grid.ObjektProLoad = sezBUc;
            // The filter is set on the load object before the grid loads, so the load below uses
            // it.
            if (sWhere != null)
            {
                this.sezBUc.Where = sWhere;
            }

            if (this.uzProbehRequery)
                this.grid.RefreshDataset();
            else
                this.grid.Requery();
            // Clearing after the load means no rows from a previous data set stay selected.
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

        public string[] SelectedBUc
        {
            get
            {
                return selectedBUc;
            }
            set
            {
                selectedBUc = value;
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
