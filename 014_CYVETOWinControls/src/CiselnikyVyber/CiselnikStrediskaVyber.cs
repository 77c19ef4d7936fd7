/*
 * Shows the cStrediskaVyber data source in a grid that fills the upper panel, with columns cislo
 * and nazev, so the user can pick one or more rows. PripojData creates the data source on its
 * first call and reloads only when the Syntetika parameter or the where text differs from the last
 * load. Each grid selection change refreshes SelectedAll, SelectedStrediska and Selected, then
 * raises this control's own SelectionChange. SaveSelected pairs the grid's selected rows with
 * Selected by index, so a selection event must have run for the same rows first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyVyber
{
  public class CiselnikStrediskaVyber : CYVETO.WinControls.Custom.AvFormBasedOnUserControl
  {
    #region Designer
    #region Members
    /// <summary>
    /// Null until the first PripojData call creates it; after that the same object is reused for
    /// every reload.
    /// </summary>
    private Agendy.DataProSeznam sezStrediska = null;
    public Agendy.AvSeznamSCudly grid;
    private System.ComponentModel.IContainer components;
    public delegate void EventHandlerSelectChange(int iPocet);
    /// <summary>
    /// Backing delegate for SelectionChange; it is null while nobody is subscribed, and the
    /// selection handler checks for that before invoking it.
    /// </summary>
    EventHandlerSelectChange selectionChangeHandler;
    bool isMultiSelect;
    bool selectedAll;
    string[] selectedStrediska;
    /// <summary>
    /// ID values of the selected rows in grid order; SaveSelected reads them by row index.
    /// </summary>
    string[] selected;
    public String Sestava
    {
      get { return sestava; }
      set { sestava = value; }
    }
    String sestava = null;
    /// <summary>
    /// False until the first load, which uses Requery; every later load uses RefreshDataset.
    /// </summary>
    bool uzProbehRequery = false;
    /// <summary>
    /// Syntetika value of the last load, compared in PripojData to decide whether a reload is
    /// needed.
    /// </summary>
    string oldSyntetika = null;
    string wsSyntetika = null;
    #endregion Members
    public CiselnikStrediskaVyber()
    {
      isMultiSelect = true;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // The grid exists only after InitializeComponent, and these lines replace the designer's
      // values (single select, grouping and filtering on).
      grid.IsMultiSelect = isMultiSelect;
      // The cislo column named here is also read by the selection handler and by VybraneCisla.
      grid.ColumnMapping(new string[]{"cislo","nazev"}, new string[]{"Číslo střediska","Název"});
      grid.IsMultiSelect = true;
      grid.GroupingEnabled = false;
      grid.FilterTabPageVisible = false;
      grid.FilterEnabled = false;
      // Subscribing here is how Selected and SelectedStrediska follow the grid's selection.
      grid.SelectionChange += new CYVETO.WinControls.Agendy.EventHandlerAA(SelectionStrediskaChanged);
    }
    private void SelectionStrediskaChanged(int intPocet)
    {
      // Example: with 5 rows loaded and intPocet 5, SelectedAll is true; with 0 rows and 0
      // selected it is also true.
      SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;
      string[] vybraneId = null;
      string[] strCisla = null;
      // With nothing selected, both arrays stay null, so Selected and SelectedStrediska become
      // null rather than empty.
      if (intPocet > 0)
      {
        vybraneId = new string[intPocet];
        strCisla = new string[intPocet];
        DataTable t = grid.AvROGrid1.GetSelectedRows();
        if (t != null)
        {
          for (int i = 0; i < t.Rows.Count; i++)
          {
            vybraneId[i] = t.Rows[i]["ID"].ToString();
            strCisla[i] = t.Rows[i]["cislo"].ToString();
          }
        }
      }
      SelectedStrediska = strCisla;
      Selected = vybraneId;

      // With multi-select on, subscribers receive the selection count; with it off they receive
      // CurrentRowNumber, so the argument's meaning depends on IsMultiSelect.
      if (selectionChangeHandler != null)
        if (isMultiSelect)
          selectionChangeHandler(intPocet);
        else
          selectionChangeHandler(grid.AvROGrid1.CurrentRowNumber);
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
      this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(components);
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
      // CiselnikStrediskaVyber
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.HorniPanel,
            this.DolniPanel});
      this.Name = "CiselnikStrediskaVyber";
      this.Size = new System.Drawing.Size(232, 400);
      this.DolniPanel.ResumeLayout(false);
      this.HorniPanel.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    #endregion Designer

    #region Events
    /// <summary>
    /// The add and remove accessors retry compare-and-swap on selectionChangeHandler until no other thread has changed
    /// it in between, so concurrent subscriptions are not lost.
    /// </summary>
    new public event CiselnikStrediskaVyber.EventHandlerSelectChange SelectionChange
    {
      add
      {
        EventHandlerSelectChange n, n1;
        do
        {
          n = selectionChangeHandler;
          n1 = (EventHandlerSelectChange)Delegate.Combine(n, value);
        } while (System.Threading.Interlocked.CompareExchange(ref selectionChangeHandler, n1, n) != n);
      }
      remove
      {
        EventHandlerSelectChange n, n1;
        do
        {
          n = selectionChangeHandler;
          n1 = (EventHandlerSelectChange)Delegate.Remove(n, value);
        } while (System.Threading.Interlocked.CompareExchange(ref selectionChangeHandler, n1, n) != n);
      }
    }
    #endregion События
    #region Methods
    /// <summary>
    /// Connects the grid to its data source and reloads it with the given Syntetika and where text,
    /// then clears the selection.
    /// </summary>
    public void PripojData(string sWhere, string sSyntetika)
    {
      wsSyntetika = sSyntetika;
      bool jeNova = false;
      if (sezStrediska == null)
      {
        sezStrediska = new CYVETO.WinControls.Agendy.DataProSeznam("cStrediskaVyber", Session.Current.ID);
        grid.ObjektProLoad = sezStrediska;
        jeNova = true;
      }
      // Reloads when the source is new, or when Syntetika or the where text differs; sWhere is
      // compared as passed, so a null sWhere counts as a change whenever Where holds text.
      if (jeNova || (sSyntetika != oldSyntetika || sezStrediska.Where != sWhere))
      {
        oldSyntetika = sSyntetika;
        Hashtable param = new Hashtable();
        param.Add("Syntetika", sSyntetika);
        sezStrediska.AdditionalParms.Clear();
        // The new table holds only the Syntetika entry and replaces the previous one.
        sezStrediska.AdditionalParms = param;
        if (sWhere != null)
        {
          sezStrediska.Where = sWhere;
        }
        // The first load uses Requery and later loads use RefreshDataset; uzProbehRequery records
        // which case applies.
        if (uzProbehRequery)
          grid.RefreshDataset();
        else
          grid.Requery();
        // A reload drops the selection, so Selected keeps its old value until the grid raises its
        // next selection change.
        grid.ClearSelection();
        uzProbehRequery = true;
      }
    }
    public void SelectRows(string sColumn, string[] sValues)
    {
      grid.AvROGrid1.SelectRows(sColumn,sValues);
    }
    public void SelectAll()
    {
      grid.AvROGrid1.SelectAll();
    }
    public void ClearSelection()
    {
      grid.ClearSelection();
    }
    /// <summary>
    /// Keeps the field and the grid in step; the field also decides which number SelectionChange
    /// passes.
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

    public bool SelectedAll
    {
      get { return selectedAll;}
      set { selectedAll = value;}
    }
    public string[] SelectedStrediska
    {
      get { return selectedStrediska;}
      set { selectedStrediska = value;}
    }
    public string[] Selected
    {
      get { return selected;}
      set { selected = value;}
    }
    #endregion Методы

    /// <summary>
    /// Copies the selected rows, adds sestava, cStredisko_id and cUzivatel_id to each copy, and
    /// sends the table with Sestava to SaveSelectedStred.
    /// </summary>
    public void SaveSelected()
    {
      DataTable dt = new DataTable();
      // When the grid reports no selection (null), nothing is copied or sent.
      bool change = (grid.GetSelectedRows() != null);
      if (change)
        dt = grid.GetSelectedRows().Copy();
      if (change)
      {
        dt.Columns.Add("sestava");
        dt.Columns.Add("cStredisko_id");
        dt.Columns.Add("cUzivatel_id");
        dt.AcceptChanges();
        int i = 0;
        for (i = 0; i < dt.Rows.Count; i++)
        {
          dt.Rows[i]["sestava"] = sestava;
          // Row i takes selected[i], which relies on Selected listing the same rows in the same
          // order as GetSelectedRows.
          dt.Rows[i]["cStredisko_id"] = selected[i];
          dt.Rows[i]["cUzivatel_id"] = Session.Current.CUzivatel_id;
        }
        // change is always true here, because this block runs only when rows were selected.
        cStrediskaVyberSingl_Proxy.SaveSelectedStred(Session.Current.ID, dt, sestava, change);
      }
    }
    
    #region VybraneCisla
    /// <summary>
    /// Builds a bar-delimited string of the selected cislo values with spaces removed: rows "10 1"
    /// and "20" give "|101|20|", and no selection gives "|".
    /// </summary>
    public string VybraneCisla
    {
      get
      {
        string vybraneCisla = "|";

        DataTable t = grid.GetSelectedRows();
        if (t == null)
          return vybraneCisla;
        int iPocet = t.Rows.Count; 
        for (int i = 0; i < iPocet; i++)
          vybraneCisla += t.Rows[i]["cislo"].ToString().Replace(" ", "")+ "|";
        

        return vybraneCisla;
      }
    }
    public string GetFilterCriteria()
    {
      string sCisla = VybraneCisla;

      if (sCisla == "|")
        return "";

      // Strips the outer bars and turns the inner ones into commas: "|101|20|" becomes "Střediska:
      // 101, 20"; an empty selection returns "".
      return "Střediska: " + sCisla.Substring(1, sCisla.Length - 2).Replace("|", ", ");
    }
    #endregion VybraneCisla
  }
}
