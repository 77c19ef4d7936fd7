namespace CYVETO.WinControls.CiselnikyVyber
{
    using System;
    using System.ComponentModel;
    using System.Data;

    using CYVETO.WinControls;
    using CYVETO.WinControls.Agendy;
    using CYVETO.WinControls.Custom;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Summary description for CiselnikZdrojVyber.
    /// </summary>
    public class CiselnikZdrojVyberRO : AvFormBasedOnUserControl
    {
        //deklarace
        private CYVETO.WinControls.Agendy.DataProSeznam sezZdroj;
        public CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components = null;

        public delegate void EventHandlerSelectChange(int iPocet);
        public event EventHandlerSelectChange SelectionChange;
        private bool isMultiSelect;
        private bool selectedAll;
        private string[] selectedProg;
        private string[] selected;
        // pro Zdroj - jedna se o ciselnik - opravit zpet na 0 vzdy
        private int ciselnik = 0;
        // v zavislosti od ciselniku mam ruzne procedury
        private string sqlProcedureName = "isp_kodyZdroj";
        private bool uzProbehRequery = false;

        public CiselnikZdrojVyberRO()
        {
            this.isMultiSelect = true;
            //tady se zadaji init
            InitializeComponent();

            this.grid.IsMultiSelect = this.isMultiSelect;
            this.grid.ColumnMapping(new string[] { "kod_zdroj", "popis" },
                                    new string[] { "Kód", "Název" });
            // Multi-select is forced on here; use IsMultiSelect afterwards to go back to single
            // selection.
            this.grid.IsMultiSelect = true;
            this.grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;
            this.grid.AvROGrid1.SetSortOrder(new string[] { "kod_zdroj" }, new ColumnSortOrder[] { ColumnSortOrder.ascending });

            //přiřazení events (na toto vyveden event grid, event změna výběru)
            this.grid.SelectionChange += new EventHandlerAA(SelectionProgChanged);

        }

        /// <summary>
        /// po změně výběru odešli event ven - jen informace o počtu vybraných
        /// pokud je ale single select musí to uplně proběhnout a event odeslat se s nejakým počtem
        /// </summary>
        /// <param name="intPocet"></param>
        private void SelectionProgChanged(int intPocet)
        {
            // v případě, že jsou všechny vybrány, je that sSelectedAll TRUE
            this.SelectedAll = this.grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;

            string[] col = null;
            string[] col1 = null;
            if (intPocet > 0)
            {
                col = new string[intPocet];
                col1 = new string[intPocet];
                //plni se pole pro id, kod a nazev u vsech zaznamu
                DataTable dt = grid.AvROGrid1.GetSelectedRows();

                if (dt != null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Only IDs are collected into Selected; SelectedProg receives nulls of the
                        // same count, or null for no selection.
                        col[i] = dt.Rows[i]["ID"].ToString();
                    }
                }
            }

            this.SelectedProg = col1;
            this.Selected = col;
            //odeslani eventu
            if (this.SelectionChange != null)
                if (this.isMultiSelect)
                    this.SelectionChange(intPocet);
                else
                    this.SelectionChange(this.grid.AvROGrid1.CurrentRowNumber);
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
        /// spojeni dat s controlem
        /// </summary>
        public void PripojData(string sWhere, int Ciselnik)
        {
            // pro Zdroj a Program potrebuju odlisnou proceduru
            ciselnik = Ciselnik;

            // Code 89 permanently switches this instance to the comparison procedure, even for
            // later calls with another code.
            if (Ciselnik == 89)
            {
                sqlProcedureName = "isp_kodyZdrojSrovnani";
                ciselnik = 0;
            }

            PripojData(sWhere);
        }
        public void PripojData(string sWhere)
        {
            // The data source is recreated each call, so with a null sWhere the load runs without
            // any Where.
            sezZdroj = new DataProSeznam(sqlProcedureName, Session.Current.ID);
            this.grid.ObjektProLoad = sezZdroj;

            if (sWhere != null)
            {
                sezZdroj.Where = sWhere;
            }
            
            // The first load uses Requery; every later one uses RefreshDataset.
            if (uzProbehRequery)
                this.grid.RefreshDataset();
            else
                this.grid.Requery();

            // The selection is cleared after each load, so SelectionChange may fire with zero
            // selected.
            this.grid.ClearSelection();
            uzProbehRequery = true;
            ciselnik = 0;
        }

        public void SelectRows(string sColumn, string[] sValues)
        {
            // kvuli tomu, ze je grid, tak je potreba naplnit z "matky" control vlastnost2 se selectovanyma radkama v pocetStavu
            grid.AvROGrid1.SelectRows(sColumn, sValues);
        }
        /// <summary>
        /// označit vše
        /// </summary>
        public void SelectAll()
        {
            grid.AvROGrid1.SelectAll();
        }

        /// <summary>
        /// odoznačí vše - nastaví se na první řádek - každý!!! control id nastaven na prvni radek, ale zobrazeno zadne neni
        /// </summary>
        public void ClearSelection()
        {
            grid.ClearSelection();
        }

        /// <summary>
        /// pokud false - Single
        /// </summary>
        public bool IsMultiSelect
        {
            get
            {
                return isMultiSelect;
            }
            set
            {
                this.isMultiSelect = value;
                grid.IsMultiSelect = value;
            }
        }
        /// <summary>
        /// je true pokud je vybráno vše (nekontrolují se konkrétní řádky, jen počet)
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
        /// Pole vybraných účtů nebo prodejních míst!!! nebo stavů !! nebo HOM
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
        /// Pole číselníku selected rows! - plní se při HOMERu && akceVyber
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
    }
}
