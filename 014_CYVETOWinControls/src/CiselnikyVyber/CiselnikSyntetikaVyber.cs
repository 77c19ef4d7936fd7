/*
 * Shows the cSyntetikaVyber data source in a grid with columns cisloUctu and nazevUctu, so the
 * user can pick one or more rows. PripojData creates the source on its first call, applies a
 * non-null where text, and reloads on every call. Each grid selection change stores SelectedAll,
 * puts the selected cisloUctu values into Selected, and raises this control's SelectionChange.
 * SaveSelected pairs the grid's selected rows with Selected by index and sends them, with Sestava
 * and the current user, to SaveSelectedSynt.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyVyber
{
  public class CiselnikSyntetikaVyber : CYVETO.WinControls.Custom.AvFormBasedOnUserControl
  {
    #region Designer
    #region Members
    /// <summary>
    /// Null until the first PripojData call creates it; then reused for every reload.
    /// </summary>
    DataProSeznam sezSyntetika = null;
    CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
    private System.ComponentModel.IContainer components;
    public delegate void EventHandlerSelectChange(int iPocet);
    EventHandlerSelectChange selectionChangeHandler;
    bool isMultiSelect;
    bool selectedAll;
    string[] selectedSyntetika;
    string[] selected;
    public String Sestava
    {
      get { return sestava; }
      set { sestava = value; }
    }
    /// <summary>
    /// Written into every row that SaveSelected sends, and also passed to the proxy on its own.
    /// </summary>
    String sestava = null;
    #endregion Members
    public CiselnikSyntetikaVyber()
    {
      isMultiSelect = true;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      grid.IsMultiSelect = isMultiSelect;
      // The cisloUctu column named here is also the value the selection handler stores in
      // Selected.
      grid.ColumnMapping(new string[] { "cisloUctu", "nazevUctu" }, new string[] { "Syntetika", "Název účtu" });
      grid.IsMultiSelect = true;
      grid.GroupingEnabled = false;
      grid.FilterTabPageVisible = false;
      grid.FilterEnabled = false;
      grid.SelectionChange += new CYVETO.WinControls.Agendy.EventHandlerAA(SelectionSyntetikaChanged);
    }
    private void SelectionSyntetikaChanged(int intPocet)
    {
      // SelectedAll is true when the selection count equals the loaded row count, for example 3 of
      // 3.
      SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;
      string[] vybraneCisla = null;
      string[] strCisla = null;
      if (intPocet > 0)
      {
        vybraneCisla = new string[intPocet];
        strCisla = new string[intPocet];
        DataTable t = grid.AvROGrid1.GetSelectedRows();
        if (t != null)
        {
          for (int i = 0; i < t.Rows.Count; i++)
          {
            // Selected receives account numbers here, not ID values, and SaveSelected later writes
            // them into its cislo column.
            vybraneCisla[i] = t.Rows[i]["cisloUctu"].ToString();
          }
        }
      }
      SelectedSyntetika = strCisla;
      Selected = vybraneCisla;

      // The argument is the selection count with multi-select on, otherwise the current row
      // number.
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
    #endregion Designer

    #region Events
    /// <summary>
    /// Add and remove retry Interlocked.CompareExchange until no other change slips in between read
    /// and write, so concurrent subscriptions are not lost.
    /// </summary>
    new public event CiselnikSyntetikaVyber.EventHandlerSelectChange SelectionChange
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
    /// <summary>
    /// False until the first load, which uses Requery; every later load uses RefreshDataset.
    /// </summary>
    bool uzProbehRequery = false;
    #region Methods
    /// <summary>
    /// A null sWhere keeps the previous where text; in either case the data is reloaded and the
    /// selection cleared.
    /// </summary>
    public void PripojData(string sWhere)
    {
      if (sezSyntetika == null)
      {
        sezSyntetika = new DataProSeznam("cSyntetikaVyber", Session.Current.ID);
        grid.ObjektProLoad = sezSyntetika;
      }
      if (sWhere != null)
      {
        sezSyntetika.Where = sWhere;
      }
      if (uzProbehRequery)
        grid.RefreshDataset();
      else
        grid.Requery();
      // Clearing the selection leaves Selected as it was until the grid raises its next selection
      // change.
      grid.ClearSelection();
      uzProbehRequery = true;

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
    /// Write-only; it passes the value straight to the grid's AllowReadOptionFromXML.
    /// </summary>
    public bool AllowReadFromXml
    {
      set { grid.AllowReadOptionFromXML = value; }
    }
    /// <summary>
    /// Keeps the field and the grid in step; the field decides what SelectionChange passes.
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
    public string[] SelectedSyntetika
    {
      get { return selectedSyntetika;}
      set { selectedSyntetika = value;}
    }
    public string[] Selected
    {
      get { return selected;}
      set { selected = value;}
    }
    #endregion Методы
    /// <summary>
    /// Copies the selected rows, adds sestava, cislo and cUzivatel_id to each copy, and sends the
    /// table to SaveSelectedSynt.
    /// </summary>
    public void SaveSelected()
    {
      DataTable dt = new DataTable();
      // A null result from the grid means nothing is selected, and then nothing is copied or sent.
      bool change = grid.GetSelectedRows() != null;
      if (change)
        dt = grid.GetSelectedRows().Copy();
      
      if (change)
      {
        dt.Columns.Add("sestava");
        dt.Columns.Add("cislo");
        dt.Columns.Add("cUzivatel_id");
        dt.AcceptChanges();
        int i = 0;
        for (i = 0; i < dt.Rows.Count; i++)
        {
          dt.Rows[i]["sestava"] = sestava;
          // Row i takes selected[i], which relies on Selected listing the same rows in the same
          // order as the grid's selection.
          dt.Rows[i]["cislo"] = selected[i];
          dt.Rows[i]["cUzivatel_id"] = Session.Current.CUzivatel_id;
        }
        cSyntetikaVyberSingl_Proxy.SaveSelectedSynt(Session.Current.ID, dt, sestava, change);
      }
    }
  }
}
