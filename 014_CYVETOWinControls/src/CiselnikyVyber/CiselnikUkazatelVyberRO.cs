/*
 * Shows a sortable grid of code and name rows loaded through a DataProSeznam and tracks which rows
 * the user has picked. PripojData builds the data source and loads it. The grid's SelectionChange
 * drives SelectionProgChanged, which copies the selected rows' ID and kod values into Selected and
 * SelectedProg, sets SelectedAll, then raises this control's own SelectionChange. The
 * IsMultiSelect field and the grid's multi-select flag are kept in step and together decide which
 * number the event passes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;

namespace CYVETO.WinControls.CiselnikyVyber
{
    /// <summary>
    /// UserControl s mřížkou ciselníku pro výběr z ciselnice
    /// </summary>
    public class CiselnikUkazatelVyberRO : AvFormBasedOnUserControl
    {
        /// <summary>
        /// Signature of SelectionChange; the int is the selected row count in multi-select mode and
        /// the grid's current row number otherwise.
        /// </summary>
        public delegate void EventHandlerSelectChange(int iPocet);
        // Datova zalezitost 
        private CYVETO.WinControls.Agendy.DataProSeznam sezProg;
        // Vizualni zalezitost 
        public CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components;
        // Eventy 
        public event EventHandlerSelectChange SelectionChange;
        // Pamatovani si stavu a vnitrni promenne 
        private int ciselnik = 0;
        /// <summary>
        /// False until the first PripojData, so Requery runs once and RefreshDataset on every later
        /// load.
        /// </summary>
        private bool uzProbehRequery = false;

        public CiselnikUkazatelVyberRO()
        {
            // The backing field is written directly because the IsMultiSelect setter touches grid,
            // which does not exist until InitializeComponent runs.
            isMultiSelect = true; 
            InitializeComponent(); // inicializace designeru 
            // Funčni nastavení mřížky
            grid.IsMultiSelect = isMultiSelect;
            grid.ColumnMapping(new string[2] { "kod", "nazev" }, new string[2] { "Kód", "Název" });
            grid.IsMultiSelect = true;
            grid.GroupingEnabled = false; 
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;
            // Rows start sorted by kod ascending.
            grid.AvROGrid1.SetSortOrder(new string[] {"kod"}, new ColumnSortOrder[] { ColumnSortOrder.Ascending});
            // V této formě chci zachytávat události SelectionChanged z avseznamscudly 
            grid.SelectionChange += new EventHandlerAA(SelectionProgChanged);

        }

        /// <summary>
        /// Receives the grid's selected-row count. Example: 3 of 10 rows selected gives SelectedAll
        /// false and both arrays of length 3; with 0 selected both arrays stay null.
        /// </summary>
        private void SelectionProgChanged(int intPocet)
        {
            // Nastavím příznak vybraných položek 
            SelectedAll = (grid.AvROGrid1.GetDataTable().Rows.Count == intPocet);
            string[] IDs = null;
            string[] Kody = null;
            if (intPocet > 0)
            {
                IDs = new string[intPocet];
                Kody = new string[intPocet];
                // Načítám data z datatable 
                DataTable dt = grid.AvROGrid1.GetSelectedRows();

       			// Vlastne smycka, prochazejici vsechny radky rozsireni tabulky
       			if (dt != null) 
       			{
					// Position p in IDs and Kody refers to the same row, so the two arrays stay
					// parallel.
					for (int p = 0; p < dt.Rows.Count; p++) 
					{
						IDs[p] = dt.Rows[p]["ID"].ToString();
						Kody[p] = dt.Rows[p]["kod"].ToString();
					}
       			}
            }
            // Stored before the event fires so handlers can read the new Selected and SelectedProg
            // values.
            SelectedProg = Kody;
            Selected = IDs;
            // Volam událost pokud je platná 
            if (SelectionChange != null)
            {
                // Multi-select listeners get the count; single-select listeners get the current
                // row number instead.
                if (isMultiSelect)
                {
                    SelectionChange(intPocet);	
                }
                else
                {
                    SelectionChange(grid.AvROGrid1.CurrentRowNumber);
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code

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
            // 
            // HorniPanel
            // 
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
            // CiselnikUkazatelVyberRO
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                       this.HorniPanel,
                                                                       this.DolniPanel});
            this.Name = "CiselnikUkazatelVyberRO";
            this.Size = new System.Drawing.Size(232, 400);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Public methods
        // Připojení dat 
        public void PripojData(string sWhere, int Ciselnik)
        {
            // The single-argument call resets ciselnik to 0, so the value must be assigned after
            // it.
            PripojData(sWhere);
            ciselnik = Ciselnik; 
        }

        public void PripojData(string sWhere)
        {
            // A new source object bound to the current session ID is created on each call and
            // handed to the grid before loading.
            sezProg = new DataProSeznam("cCiselnikUkazatelVyber", CYVETO.CYVETOFramework.Session.Current.ID);
            grid.ObjektProLoad = sezProg;
            // A null sWhere leaves Where untouched on the new object.
            if (sWhere != null) 
            {
                sezProg.Where = sWhere;
            }
            // The first load uses Requery; later calls use RefreshDataset.
            if (uzProbehRequery)
                grid.RefreshDataset();
            else
                grid.Requery();
            // Any selection from the previous data is dropped after loading.
            this.grid.ClearSelection();
            uzProbehRequery = true;
            ciselnik = 0;
        }
        // Procedura naplnující označení vybraných řádek 

        public void SelectRows(string sColumn, string[] sValues)
        {
            grid.AvROGrid1.SelectRows(sColumn, sValues);
        }

        // nastaví v grid všechny řádky tedy označené  
        public void SelectAll()
        {
            grid.AvROGrid1.SelectAll();
        }

        // zruší v grid označení všech řádků  
        public void ClearSelection()
        {
            grid.ClearSelection();
        }

        #endregion
        #region Properties
        private bool isMultiSelect;
        private bool selectedAll;
        private string[] selectedProg;

        private string[] selected;

        /// <summary>
        /// Setting it also switches the grid, so the two stay in sync; it decides which number
        /// SelectionChange passes.
        /// </summary>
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

        /// <summary>
        /// Recomputed on every grid selection change, so a value set from outside is overwritten
        /// then.
        /// </summary>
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

        /// <summary>
        /// kod values of the selected rows, parallel to Selected; null when nothing is selected.
        /// </summary>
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

        /// <summary>
        /// ID values of the selected rows, in the same order as SelectedProg; null when nothing is
        /// selected.
        /// </summary>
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
        #endregion
    }
}
