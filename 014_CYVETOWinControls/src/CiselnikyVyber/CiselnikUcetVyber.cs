/*
 * Shows a grid of cisloUctu and nazevUctu rows from the data source cUcetVyber, filtered by a
 * where clause and a Syntetika parameter, and mirrors the selection into ID, number and name
 * arrays. PripojData creates the source on the first call and reloads only when Syntetika or the
 * where clause changes, clearing the selection each time. SelectionUcetChanged fills the arrays
 * and raises SelectionChange. SaveSelected sends the arrays with Sestava to cUcetVyberSingl_Proxy,
 * and VybraneUcty and GetFilterCriteria turn the selected numbers into filter text.
 */
using System;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.CiselnikyVyber;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;
using CYVETO.CYVETOFramework;
using System.Collections;
using System.Data;


namespace CYVETO.WinControls.CiselnikyVyber {
  public class CiselnikUcetVyber : AvFormBasedOnUserControl {
    private DataProSeznam sezUcet;
    public AvSeznamSCudly grid;
    private System.ComponentModel.IContainer components;
    public delegate void EventHandlerSelectChange(int iPocet);
    public event CiselnikUcetVyber.EventHandlerSelectChange SelectionChange;

    private bool isMultiSelect;
    private bool selectedAll;
    private string[] selectedUcet;
    private string[] selected;
    private string[] selectedID;
    /// <summary>
    /// Written into every saved row and passed to the proxy by SaveSelected; it stays null until a
    /// caller sets it.
    /// </summary>
    public string Sestava { get { return sestava; } set { sestava = value; } } String sestava = null;
    private bool uzProbehRequery = false;
    /// <summary>
    /// Syntetika value from the last reload; PripojData compares against it so it can skip
    /// reloading when nothing changed.
    /// </summary>
    string oldSyntetika = null;

    public CiselnikUcetVyber() {
      isMultiSelect = true;
      InitializeComponent();
      grid.IsMultiSelect = isMultiSelect;
      grid.ColumnMapping(new string[] { "cisloUctu", "nazevUctu" }, 
                         new string[] {  "Číslo účtu", "Název účtu" });
      grid.IsMultiSelect = true;
      grid.GroupingEnabled = false;
      grid.FilterTabPageVisible = false;
      grid.FilterEnabled = false;

      grid.SelectionChange += new EventHandlerAA(SelectionUcetChanged);
    }

    private void SelectionUcetChanged(int intPocet) {
      // True when every loaded row is selected, including 0 of 0 on an empty table.
      SelectedAll = (grid.AvROGrid1.GetDataTable().Rows.Count == intPocet) ? true : false;
      string[] vybraneCisla = null;
      string[] vybraneNazvy = null;
      string[] vybraneId = null;

      // With no selection all three arrays stay null.
      if (intPocet > 0) {
        vybraneCisla = new string[intPocet];
        vybraneNazvy = new string[intPocet];
        vybraneId = new string[intPocet];

        DataTable tab = grid.AvROGrid1.GetSelectedRows();
        if (tab != null)
        {
            for (int i = 0; i < tab.Rows.Count; i++)
            {
                // One index fills all three arrays, so SelectedID[i], Selected[i] and
                // SelectedUcet[i] describe the same row.
                vybraneId[i] = tab.Rows[i]["ID"].ToString();
                vybraneCisla[i] = tab.Rows[i]["cisloUctu"].ToString();
                vybraneNazvy[i] = tab.Rows[i]["nazevUctu"].ToString();
            }
        }
      }
      SelectedID = vybraneId;
      Selected = vybraneCisla;
      SelectedUcet = vybraneNazvy;

      // In single-select mode handlers receive the grid's current row number instead of the
      // selected count.
      if (SelectionChange != null) if (isMultiSelect) SelectionChange(intPocet); else SelectionChange(grid.AvROGrid1.CurrentRowNumber);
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

    public void PripojData(string sWhere, string sSyntetika) {

                bool prvniNacteni = false;
        // The data source is created and bound once; prvniNacteni forces the load below on that
        // first call.
        if (sezUcet == null) {
          sezUcet = new DataProSeznam("cUcetVyber", Session.Current.ID);
          grid.ObjektProLoad = sezUcet;
          prvniNacteni = true;
        }

        // Reloads on the first call, or when sSyntetika differs from the last value or sWhere
        // differs from the current Where, so repeated calls with unchanged arguments skip the
        // reload.
        if (prvniNacteni || (sSyntetika != oldSyntetika || sezUcet.Where != sWhere) ) {
          // Recorded before loading so the next call compares against this value.
          oldSyntetika = sSyntetika;
          Hashtable hashHodnot = new Hashtable();
          hashHodnot.Add("Syntetika", sSyntetika);

          // Syntetika becomes the source's only additional parameter, replacing any earlier set.
          sezUcet.AdditionalParms.Clear();
          sezUcet.AdditionalParms = hashHodnot;

          // A null sWhere keeps the previous filter.
          if (sWhere != null) sezUcet.Where = sWhere;

                    if (uzProbehRequery) grid.RefreshDataset(); else grid.Requery();
          // Each reload starts with nothing selected, whereas CiselnikUcelVyber selects all rows
          // after loading.
          grid.ClearSelection();
          uzProbehRequery = true;
        }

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


    public bool SelectedAll {
      get {
        return selectedAll;
      }
      set {
        selectedAll = value;
      }
    }




    public string[] SelectedUcet {
      get {
        return selectedUcet;
      }
      set {
        selectedUcet = value;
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
    /// <summary>
    /// Copies the selected rows, adds sestava, ID, number, name and user columns and sends the
    /// table to cUcetVyberSingl_Proxy. Row i takes selectedID[i], selected[i] and selectedUcet[i],
    /// so the arrays must match the current selection in count and order. With no selection nothing
    /// is sent.
    /// </summary>
    public void SaveSelected() {
      DataTable selectedData = new DataTable();
      bool isSelection = (grid.GetSelectedRows() == null) ? false : true;
      if (isSelection) selectedData = grid.GetSelectedRows().Copy();
      if (isSelection) {
        selectedData.Columns.Add("sestava");
        selectedData.Columns.Add("cUcet_id");
        selectedData.Columns.Add("cislo");
        selectedData.Columns.Add("nazev");
        selectedData.Columns.Add("cUzivatel_id");

  // Marking the copied rows unchanged first means the values filled in below show as modifications
  // of those rows.
  selectedData.AcceptChanges();
        for (int i = 0; i < selectedData.Rows.Count; i++) {
          selectedData.Rows[i]["sestava"    ] = sestava;
          selectedData.Rows[i]["cUcet_id"   ] = selectedID[i];
          selectedData.Rows[i]["cislo"      ] = selected[i];
          selectedData.Rows[i]["nazev"      ] = selectedUcet[i];
          selectedData.Rows[i]["cUzivatel_id"] = CYVETO.CYVETOFramework.Session.Current.CUzivatel_id;
        }
        cUcetVyberSingl_Proxy.SaveSelectedUcet(CYVETO.CYVETOFramework.Session.Current.ID, selectedData, sestava, isSelection);
      }
    }

    /// <summary>
    /// Joins the selected account numbers, with spaces removed, between pipes: numbers "311" and "3
    /// 21" give "|311|321|", and no selection gives "|".
    /// </summary>
    public string VybraneUcty { get {
            DataTable tab = grid.GetSelectedRows();
            string ret = "|";
            if (tab == null) return ret;
            for (int i = 0, i_max = tab.Rows.Count; i < i_max; i++)
                ret += tab.Rows[i]["cisloUctu"].ToString().Replace(" ", "") + "|";
      return ret;
    } }
    public string GetFilterCriteria() {
      string vyb = VybraneUcty;
      // A lone pipe means nothing is selected. Otherwise the outer pipes are cut and the rest are
      // joined by commas, so "|311|321|" becomes "Účty: 311, 321".
      if (vyb == "|") return "";
      return "Účty: " + vyb.Substring(1, vyb.Length - 2).Replace("|", ", ");
    }
    }
}
