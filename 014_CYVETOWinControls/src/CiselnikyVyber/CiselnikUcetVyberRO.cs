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
    /// Summary description for CiselnikUcetVyber.
    /// </summary>
    public class CiselnikUcetVyberRO : AvFormBasedOnUserControl
    {
        //deklarace
        private CYVETO.WinControls.Agendy.DataProSeznam sezUcet;
        /// <summary>
        /// The grid is public so a host can reach its members directly, but these wrappers keep
        /// isMultiSelect and the grid's own flag in step.
        /// </summary>
        public CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
        private System.ComponentModel.IContainer components = null;

        public delegate void EventHandlerSelectChange(int iPocet);
        public event EventHandlerSelectChange SelectionChange;
        private bool isMultiSelect;
        private bool selectedAll;
        private string[] selectedUcet;
        private string[] selected;
        private string[] selectedID;
        // sestava pro kterou se nastavuje výběr účtů
        private string sestava = null;
        // je false za prvého vybírání účtu
        private bool uzProbehRequery = false;
		/// <summary>
		/// Stored with the "|" separators removed, so the comparison in PripojData only matches
		/// again when the caller passes a value without "|".
		/// </summary>
		private string oldSyntetika = null;

        public string Sestava
        {
            get
            {
                return sestava;
            }
            set
            {
                sestava = value;
            }
        }

        /// <summary>
        /// Multi-select is on by default; the designer leaves the grid single-select, so the
        /// constructor has to override it after InitializeComponent.
        /// </summary>
        public CiselnikUcetVyberRO()
        {
            this.isMultiSelect = true;
            //tady se zadaji init
            InitializeComponent();

            this.grid.IsMultiSelect = this.isMultiSelect;
            this.grid.ColumnMapping(new string[] { "cisloUctu", "nazevUctu" },
                new string[] { "Číslo účtu", "Název účtu" });
            // Forced on regardless of isMultiSelect; a host that wants single selection must set
            // IsMultiSelect after construction.
            this.grid.IsMultiSelect = true;
            this.grid.GroupingEnabled = false;
            grid.FilterTabPageVisible = false;
            grid.FilterEnabled = false;

            //přiřazení events (na toto vyveden event grid, event změna výběru)
            this.grid.SelectionChange += new EventHandlerAA(SelectionUcetChanged);
        }

        /// <summary>
        /// po změně výběru odešli event ven - jen informace o počtu vybraných
        /// pokud je ale single select musí to uplně proběhnout a event odeslat se s nejakým počtem
        /// </summary>
        /// <param name="intPocet"></param>
        private void SelectionUcetChanged(int intPocet)
        {
            // v případě, že jsou všechny vybrány, je that sSelectedAll TRUE
            if (grid.AvROGrid1.GetDataTable() != null && grid.AvROGrid1.GetDataTable().Rows.Count == intPocet)
            {
                // Only the counts are compared, so a selection the same size as the table counts
                // as "all" whatever rows it holds.
                this.SelectedAll = true;
            }
            else
            {
                this.SelectedAll = false;
            }

            string[] col=null;
            string[] col1 = null;
            string[] col2 = null;
            // With no selection all three arrays stay null, not empty, so readers must check for
            // null before using them.
            if (intPocet > 0)
            {
                col = new string[intPocet];
                col1 = new string[intPocet];
                col2 = new string[intPocet];
                //plni se pole pro id, kod a nazev u vsech zaznamu
                DataTable dt = grid.AvROGrid1.GetSelectedRows();

                // The arrays are sized from intPocet, but the loop runs over the selected-rows
                // table, so the two counts must match or indexing fails.
                if (dt!=null)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // The three arrays are filled at the same index, so SelectedID[i],
                        // Selected[i] and SelectedUcet[i] describe the same row; SaveSelected
                        // depends on this.
                        col2[i] = dt.Rows[i]["cUcet_id"].ToString();
                        col[i] = dt.Rows[i]["cisloUctu"].ToString();
                        col1[i] = dt.Rows[i]["nazevUctu"].ToString();
                    }
                }
            }

            // Assigned even when null, so a cleared selection also clears the previous arrays.
            this.SelectedID = col2;
            this.Selected = col;
            this.SelectedUcet = col1;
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
            // CiselnikUcetVyber
            // 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.HorniPanel,
                                                                          this.DolniPanel});
            this.Name = "CiselnikUcetVyber";
            this.Size = new System.Drawing.Size(232, 400);
            this.DolniPanel.ResumeLayout(false);
            this.HorniPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// spojeni dat s controlem
        /// </summary>
        public void PripojData(string sSyntetika)
        {
			// V rostoucím formuláři vybírání účtů se mění podmínka, ale nechci znovu načítat
			// účty
			bool isNewData = false;
			 
            // The data source is created only once; later calls reuse it and only change its Where
            // condition and parameters.
            if (this.sezUcet == null)
            {
                this.sezUcet = new DataProSeznam("cRozpadSimple", Session.Current.ID);

				this.grid.ObjektProLoad = sezUcet;
                isNewData = true;

            }
			// Syntetika se mění v případě, že jsou 2 středisky, až na proceduře
			if (isNewData || sSyntetika != oldSyntetika)
			{
				// sSyntetika must not be null here, or the Replace call throws.
				oldSyntetika = sSyntetika.Replace("|", "");

                // Turns "~" into "|", drops apostrophes and wraps the value, so "311~321" becomes
                // "|311|321|" for the LIKE test below.
                sSyntetika = "|" + sSyntetika.Replace("~", "|").Replace("'", "") + "|";

				// Nemusí se dělat find a where podmínka
                sezUcet.Where = " ''" + sSyntetika + "'' like ''%|'' + left(RP.cisloUctu, 3) + ''|%'' and ((RP.uroven > 2 and left(RP.cisloUctu,3) !='912') or (RP.uroven > 1 and left(RP.cisloUctu,3) ='912')) ";

                // přidáváme AdditionalParms
                System.Collections.Hashtable ht = new System.Collections.Hashtable();
                // The accounting year comes from the session when the data is loaded, so it is
                // rebuilt on every change of the condition.
                ht.Add("cUcetniRok_id", Session.Current.CUcetniRok_id);
                this.sezUcet.AdditionalParms = ht;
				
				// Pokud řádek není vybrán, tak se mi nerequerne grid
                if (uzProbehRequery)
                    this.grid.RefreshDataset();
                else
                    this.grid.Requery();
				
				// Aby nedocházelo k prvnímu řádku
                this.grid.ClearSelection();
				// From now on, later loads go through RefreshDataset instead of Requery.
				this.uzProbehRequery = true;
			}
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
        /// Pole vybraných účtů
        /// </summary>
        public string[] SelectedUcet
        {
            get
            {
                return selectedUcet;
            }
            set
            {
                selectedUcet = value;
            }
        }

        /// <summary>
        /// Pole číselníku selected rows! - plní se při HOMERu && akceVyber && ProgKodVyber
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


        /// <summary>
        /// Pole vybraných ID - zkompatibilita s vyborem centra + je v tom všem id
        /// </summary>
        public string[] SelectedID
        {
            get
            {
                return selectedID;
            }
            set
            {
                selectedID = value;
            }
        }

        /// <summary>
        /// ulozi do CUCETVYBERSINGL selectovane ucty
        /// </summary>
        public void SaveSelected()
        {
            DataTable dt = new DataTable();

            // GetSelectedRows is called twice, once for the test and once for the copy.
            bool exists = grid.GetSelectedRows() != null;

            if (exists)
                dt = grid.GetSelectedRows().Copy();

            if (exists)
            {
                // Extra columns carry the report, the account number, its name and the user into
                // the table sent to the proxy.
                dt.Columns.Add("sestava");
                dt.Columns.Add("cislo");
                dt.Columns.Add("nazev");
                dt.Columns.Add("cUzivatel_id");
                dt.AcceptChanges();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // ukládáme vybrané hodnoty
                    dt.Rows[i]["sestava"] = this.sestava;
                    // Rows are matched to the arrays by position, so the arrays must come from the
                    // same selection as GetSelectedRows; otherwise the values are misplaced or the
                    // index runs past the array.
                    dt.Rows[i]["cUcet_id"] = this.selectedID[i];
                    dt.Rows[i]["cislo"] = this.selected[i];
                    dt.Rows[i]["nazev"] = this.selectedUcet[i];
                    dt.Rows[i]["cUzivatel_id"] = CYVETO.CYVETOFramework.Session.Current.CUzivatel_id;
                }

                // do tabulky nám budou ukládány
                CYVETO.CYVETOFramework.cUcetVyberSingl_Proxy.SaveSelectedUcet(Session.Current.ID, dt, this.sestava, exists);
            }
        }

        public string VybraneUcty
        {
            get
            {
                // Builds a pipe-delimited list with spaces removed; accounts "311" and "321" give
                // "|311|321|", and no selection gives "|".
                DataTable dt = grid.GetSelectedRows();

                string cislaUctu = "|";

                if (dt == null)
                    return cislaUctu;

                for (int i = 0, max = dt.Rows.Count; i < max; i++)
                    cislaUctu = cislaUctu + dt.Rows[i]["cisloUctu"].ToString().Replace(" ", "") + "|";

                return cislaUctu;
            }
        }

        public string GetFilterCriteria()
        {
            string vybraneUcty = this.VybraneUcty;

            // "|" means nothing is selected, so no filter text is produced.
            if (vybraneUcty == "|")
                return "";

            // Strips the outer pipes and joins with commas: "|311|321|" becomes "Účty: 311, 321".
            return "Účty: " + vybraneUcty.Substring(1, vybraneUcty.Length - 2).Replace("|", ", ");
        }
    }
}
