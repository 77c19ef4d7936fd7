/*
 * Shows the cTypUcDokladu data source in a grid with columns typDokladu and popis, so the user can
 * pick one or more rows. PripojData creates the source on its first call, applies a non-null where
 * text and reloads, using Requery the first time and RefreshDataset afterwards. Each grid
 * selection change stores SelectedAll and the selected ID values in Selected, then raises this
 * control's SelectionChange. GetSelectedRows gives callers a table in every case, never null.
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
  public class CiselnikTypDokladuVyber : CYVETO.WinControls.Custom.AvFormBasedOnUserControl
  {
    #region Designer
    #region Members
    /// <summary>
    /// Null until the first PripojData call creates it; then reused for every reload.
    /// </summary>
    private Agendy.DataProSeznam sezTypDokladu = null;
    public Agendy.AvSeznamSCudly grid;
    private System.ComponentModel.IContainer components;
    public delegate void EventHandlerSelectChange(int iPocet);
    EventHandlerSelectChange selectionChangeHandler;
    bool isMultiSelect;
    bool selectedAll;
    string[] selectedStrediska;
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
    #endregion Members
    public CiselnikTypDokladuVyber()
    {
      isMultiSelect = true;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      // The grid exists only after InitializeComponent, and these lines replace the designer's
      // single select, grouping and filtering settings.
      grid.IsMultiSelect = isMultiSelect;
      grid.ColumnMapping(new string[] { "typDokladu", "popis"}, new string[] { "Typ dokladu", "Popis" });
      grid.IsMultiSelect = true;
      grid.GroupingEnabled = false;
      grid.FilterTabPageVisible = false;
      grid.FilterEnabled = false;
      // This subscription is what keeps Selected and SelectedAll in step with the grid.
      grid.SelectionChange += new CYVETO.WinControls.Agendy.EventHandlerAA(SelectionTypDokladuChanged);
    }
    /// <summary>
    /// Vrací selectnuté řádky nebo prázdnou tabulku v případě, že není vybrán žádný řádek
    /// </summary>
    public DataTable GetSelectedRows()
    {
      DataTable t = grid.GetSelectedRows();
      // The fallback table has no columns, so a caller should check Rows.Count before reading a
      // column by name.
      if (t == null)
        t = new DataTable();
      return t;
    }
    private void SelectionTypDokladuChanged(int intPocet)
    {
      // SelectedAll is true when the selection count equals the loaded row count, including 0 of
      // 0.
      SelectedAll = grid.AvROGrid1.GetDataTable().Rows.Count == intPocet;
      string[] vybraneId = null;
      string[] strCisla = null;
      if (intPocet > 0)
      {
        vybraneId = new string[intPocet];
        strCisla = new string[intPocet];
        DataTable t = grid.AvROGrid1.GetSelectedRows();
        if (t != null)
        {
          for (int i = 0; i < t.Rows.Count; i++)
          {
            // Selected takes each selected row's ID, in grid order, and stays null when nothing is
            // selected.
            vybraneId[i] = t.Rows[i]["ID"].ToString();
            
          }
        }
      }
      SelectedStrediska = strCisla;
      Selected = vybraneId;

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
    /// Add and remove retry Interlocked.CompareExchange until the field is unchanged between read
    /// and write, so concurrent subscriptions are not lost.
    /// </summary>
    new public event CiselnikTypDokladuVyber.EventHandlerSelectChange SelectionChange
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
    /// A null sWhere keeps the previous where text, and each call reloads even when nothing has
    /// changed.
    /// </summary>
    public void PripojData(string sWhere)
    {
      if (sezTypDokladu == null)
      {
        sezTypDokladu = new DataProSeznam("cTypUcDokladu", Session.Current.ID);
        grid.ObjektProLoad = sezTypDokladu;
      }
      if (sWhere != null)
      {
        sezTypDokladu.Where = sWhere;
      }
      if (uzProbehRequery)
        grid.RefreshDataset();
      else
        grid.Requery();
      // The reload drops the selection, and Selected keeps its old value until the grid raises a
      // new selection change.
      grid.ClearSelection();
      uzProbehRequery = true;
    }
    public void SelectRows(string sColumn, string[] sValues)
    {
      grid.AvROGrid1.SelectRows(sColumn, sValues);
    }
    public void SelectAll()
    {
      grid.AvROGrid1.SelectAll();
    }
    public void ClearSelection()
    {
      grid.ClearSelection();
    }
    #region IsMultiSelect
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
    #endregion IsMultiSelect
    #region SelectedAll
    public bool SelectedAll
    {
      get { return selectedAll; }
      set { selectedAll = value; }
    }

    #endregion SelectedAll
    #region SelectedStrediska
    public string[] SelectedStrediska
    {
      get { return selectedStrediska; }
      set { selectedStrediska = value; }
    }
    #endregion SelectedStrediska
    #region Selected
    public string[] Selected
    {
      get { return selected; }
      set { selected = value; }
    }
    #endregion Selected
    #endregion Методы
  }
}
