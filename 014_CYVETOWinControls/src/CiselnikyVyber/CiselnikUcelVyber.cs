/*
 * Shows a grid of kodUcelu and nazevUcelu rows from the data source cUcelVyber and mirrors the
 * selection into ID, code and name arrays. PripojData must run first: it creates the source on the
 * first call, loads or refreshes it and selects every row. Each selection change runs
 * SelectionUcelChanged, which fills the arrays and raises SelectionChange. SaveSelected reads
 * those arrays to store the choice under Sestava. VybraneUcely and GetFilterCriteria build filter
 * text from the grid's selected rows.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;

namespace CYVETO.WinControls.CiselnikyVyber {
  public class CiselnikUcelVyber : AvFormBasedOnUserControl {
    private DataProSeznam sezUcel;
 public AvSeznamSCudly grid;

    private System.ComponentModel.IContainer components;
    public delegate void EventHandlerSelectChange(int iPocet);
    public event CiselnikUcelVyber.EventHandlerSelectChange SelectionChange;

    private string[] selectedUcel;
    private string[] selected;
    private string[] selectedID;
    private bool isMultiSelect;
    private bool selectedAll;
    /// <summary>
    /// Written into every saved row and passed to the proxy by SaveSelected; it stays null until a
    /// caller sets it.
    /// </summary>
    public string Sestava { get { return sestava; } set { sestava = value; } } String sestava = null;
    /// <summary>
    /// Set after the first load, so later PripojData calls refresh the existing data set instead of
    /// running Requery again.
    /// </summary>
    bool uzProbehRequery = false;

    public CiselnikUcelVyber() {
      isMultiSelect = true;
      InitializeComponent();
      grid.IsMultiSelect = isMultiSelect;
      grid.ColumnMapping(new string[] { "kodUcelu", "nazevUcelu" }, 
                         new string[] {  "Kód účelu", "Popis účelu" });
      grid.GroupingEnabled = false;
      grid.FilterTabPageVisible = false;
      grid.FilterEnabled = false;

      grid.SelectionChange += new EventHandlerAA(SelectionUcelChanged);
    }

 private void SelectionUcelChanged(int intPocet) {
      // True when every loaded row is selected, including 0 of 0 on an empty table.
      SelectedAll = (grid.AvROGrid1.GetDataTable().Rows.Count == intPocet) ? true : false;
      string[] vybraneKody = null;
      string[] vybraneNazvy = null;
      string[] vybraneId = null;

      // With no selection all three arrays stay null.
      if (intPocet > 0) {
        vybraneKody = new string[intPocet];
        vybraneNazvy = new string[intPocet];
        vybraneId = new string[intPocet];

        DataTable tab = grid.AvROGrid1.GetSelectedRows();
        if (tab != null)
        {
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                // One index fills all three arrays, so SelectedID[i], Selected[i] and
                // SelectedUcel[i] describe the same row.
                vybraneId[i] = tab.Rows[i]["ID"].ToString();
                vybraneKody[i] = tab.Rows[i]["kodUcelu"].ToString();
                vybraneNazvy[i] = tab.Rows[i]["nazevUcelu"].ToString();
            }
        }
      }
      SelectedID = vybraneId;
      Selected = vybraneKody;
      SelectedUcel = vybraneNazvy;

      // In single-select mode handlers receive the grid's current row number instead of the
      // selected count.
      if (SelectionChange != null) if (isMultiSelect) SelectionChange(intPocet); else SelectionChange(grid.AvROGrid1.CurrentRowNumber);
    }

    public string[] SelectedUcel {
      get {
        return selectedUcel;
      }
      set {
        selectedUcel = value;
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

    public string[] SelectedID {
      get {
        return selectedID;
      }
      set {
        selectedID = value;
      }
    }

    public bool SelectedAll {
      get {
        return selectedAll;
      }
      set {
        selectedAll = value;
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

    public void PripojData(string sWhere) {
                // The data source is created and bound to the grid once; later calls reuse it.
                if (sezUcel == null)
                {
                    sezUcel = new DataProSeznam("cUcelVyber", Session.Current.ID);
                    grid.ObjektProLoad = sezUcel;
                }
                // A null sWhere keeps whatever filter was set before.
                if (sWhere != null) sezUcel.Where = sWhere;
                if (uzProbehRequery) grid.RefreshDataset(); else grid.Requery();
                uzProbehRequery = true;
          // Every load ends with all rows selected.
          grid.SelectAll();
      }

 public void SelectRows(string sColumn, string[] sValues) {
      grid.AvROGrid1.SelectRows(sColumn, sValues);
    }
    public void SelectAll() {
      grid.AvROGrid1.SelectAll();
    }

    public void ClearSelection() {
      grid.ClearSelection();
    }

    /// <summary>
    /// Keeps the field and the grid in step; the field also decides which number SelectionChange
    /// carries.
    /// </summary>
    public bool IsMultiSelect {
      get {
        return isMultiSelect;
      }
      set {
        isMultiSelect = value;
        grid.IsMultiSelect = value;
      }
    }

    /// <summary>
    /// Copies the selected rows, adds sestava, ID, code, name and user columns and sends the table
    /// to cUcelVyberSingl_Proxy. Row i takes selectedID[i], selected[i] and selectedUcel[i], so the
    /// arrays must match the current selection in count and order. With no selection nothing is
    /// sent.
    /// </summary>
    public void SaveSelected() {
      DataTable selectedData = new DataTable();
      bool isSelection = (grid.GetSelectedRows() == null) ? false : true;
      if (isSelection) selectedData = grid.GetSelectedRows().Copy();
      if (isSelection) {
        selectedData.Columns.Add("sestava");
        selectedData.Columns.Add("cUcel_id");
        selectedData.Columns.Add("kod");
        selectedData.Columns.Add("nazev");
        selectedData.Columns.Add("cUzivatel_id");

        // Marking the copied rows unchanged first means the values filled in below show as
        // modifications of those rows.
        selectedData.AcceptChanges();
        for (int i = 0; i < selectedData.Rows.Count; i++) {
          selectedData.Rows[i]["sestava"] = sestava;
          selectedData.Rows[i]["cUcel_id"] = selectedID[i];
          selectedData.Rows[i]["kod"] = selected[i];
          selectedData.Rows[i]["nazev"] = selectedUcel[i];
          selectedData.Rows[i]["cUzivatel_id"] = CYVETO.CYVETOFramework.Session.Current.CUzivatel_id;
        }
        cUcelVyberSingl_Proxy.SaveSelectedUcel(CYVETO.CYVETOFramework.Session.Current.ID, selectedData, sestava, isSelection);
      }
    }

    /// <summary>
    /// Joins the selected codes, with spaces removed, between pipes: codes "A 1" and "B2" give
    /// "|A1|B2|", and no selection gives "|".
    /// </summary>
    public string VybraneUcely { get {
            DataTable tab = grid.GetSelectedRows();
      string ret = "|";
            if (tab == null) return ret;
            for (int i = 0, i_max = tab.Rows.Count; i < i_max; i++)
                ret += tab.Rows[i]["kodUcelu"].ToString().Replace(" ", "") + "|";
      return ret;
    } }
    public string GetFilterCriteria() {
      string vyb = VybraneUcely;
      // A lone pipe means nothing is selected. Otherwise the outer pipes are cut and the rest are
      // joined by commas, so "|A1|B2|" becomes "Účely: A1, B2".
      if (vyb == "|") return "";
      return "Účely: " + vyb.Substring(1, vyb.Length - 2).Replace("|", ", ");
    }

  }
}
