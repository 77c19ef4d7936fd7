/*
 * Shows a multi-select grid with druh and popis columns and mirrors the current selection into
 * public arrays. The caller binds a table through PripojData, which also clears the selection.
 * Each selection change the grid reports runs SelectionTypChanged, which rebuilds Selected,
 * SelectedPopis and SelectedAll before raising SelectionChange with the selected count.
 */
using System.Windows.Forms;
using System.Data;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyVyber {
  public class CiselnikTypMajetkuVyber : AvFormBasedOnUserControl  {
    private AvSeznamSCudly grid;
    private System.ComponentModel.IContainer components;

    public delegate void EventHandlerSelectChange(int iPocet);
    public event CiselnikTypMajetkuVyber.EventHandlerSelectChange SelectionChange;

    private bool selectedAll;
    private string[] selectedPopis;
    private string[] selected;

    public CiselnikTypMajetkuVyber() {
      try {
        InitializeComponent();

        grid.ColumnMapping(new string[] { "druh", "popis" }, new string[] { "Druh", "Popis" });
        grid.IsMultiSelect = true;
        grid.GroupingEnabled = false;
        grid.FilterTabPageVisible = false;
        grid.FilterEnabled = false;

        grid.SelectionChange += new EventHandlerAA(SelectionTypChanged);
      }
      catch { };
    }


    private void SelectionTypChanged(int intPocet) {
      // True when every loaded row is selected; an empty table with no selection also gives true,
      // since 0 equals 0.
      SelectedAll = (grid.AvROGrid1.GetDataTable().Rows.Count == intPocet) ? true : false;
      string[] vybraneKody = null;
      string[] vybranePopisy = null;

      // With nothing selected both arrays stay null, so readers of Selected and SelectedPopis get
      // null rather than an empty array.
      if (intPocet > 0) {
        vybraneKody = new string[intPocet];
        vybranePopisy = new string[intPocet];

        DataTable tab = grid.AvROGrid1.GetSelectedRows();
        if (tab != null)
        {
            // The arrays are sized by intPocet, so this loop relies on the selected-rows table
            // holding no more rows than the count the grid reported.
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                vybraneKody[i] = tab.Rows[i]["kod"].ToString();
                vybranePopisy[i] = tab.Rows[i]["popis"].ToString();
            }
        }
      }

      Selected = vybraneKody;
      SelectedPopis = vybranePopisy;

      // Raised only after the arrays are updated, so handlers already read the new selection.
      if (SelectionChange != null) {
        SelectionChange(intPocet);
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
      this.DolniPanel.SuspendLayout();
      this.HorniPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // DolniPanel
      // 
      this.DolniPanel.Location = new System.Drawing.Point(0, 488);
      this.DolniPanel.Size = new System.Drawing.Size(264, 8);
      // 
      // HorniPanel
      // 
      this.HorniPanel.Controls.AddRange(new System.Windows.Forms.Control[] {                                                                             this.grid});
      this.HorniPanel.Size = new System.Drawing.Size(264, 488);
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
      this.grid.Size = new System.Drawing.Size(264, 488);
      this.grid.TabIndex = 0;
      // 
      // CiselnikTypMajetkuVyber
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                   this.HorniPanel,
                                                                   this.DolniPanel});
      this.Name = "CiselnikTypMajetkuVyber";
      this.Size = new System.Drawing.Size(264, 496);
      this.DolniPanel.ResumeLayout(false);
      this.HorniPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }    
    #endregion
    /// <summary>
    /// Binds the table and then clears the selection, so SelectRows or SelectAll must be called
    /// after loading or their effect is lost.
    /// </summary>
    public void PripojData(DataTable dt) {
        grid.AvROGrid1.SetDataTable(dt, true);
        grid.ClearSelection();
     }

    public void SelectAll() {
      grid.AvROGrid1.SelectAll();
    }

    public void ClearSelection() {
      grid.ClearSelection();
    }

	 public bool SelectedAll {
		 get {
			 return selectedAll;
		 }
		 set {
			 selectedAll = value;
		 }
	 }
    public void SelectRows(string sColumn, string[] sValues) {
      grid.AvROGrid1.SelectRows(sColumn, sValues);
    }

 public string[] SelectedPopis {
		 get {
			 return selectedPopis;
		 }
		 set {
			 selectedPopis = value;
		 }
	 }
	 public string[] Selected {
		 get {
			 return selected;
		 }
		 set {
			 selected = value;
		 }
	 }
  }

}
