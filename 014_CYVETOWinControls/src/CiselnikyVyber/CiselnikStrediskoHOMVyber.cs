/*
 * Shows the cHOMAgenda data source in a grid with columns S$cislo and hom, so the user can pick
 * one or more rows. All three PripojData overloads share the same data source and the same
 * uzProbehRequery flag. The one-string form creates the source with a ciselnik parameter, and the
 * (string, int) form sets ciselnik and then calls it. The two-string form replaces the parameters
 * with idStrediska and a select text on every call. Each grid selection change stores SelectedAll,
 * SelectedHOM and Selected, then raises this control's SelectionChange.
 */
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.CiselnikyVyber
{
  public class CiselnikStrediskoHOMVyber : CYVETO.WinControls.Custom.AvFormBasedOnUserControl
  {
    #region Designer
    #region Members
    /// <summary>
    /// Created by whichever PripojData overload runs first, then reused by all of them.
    /// </summary>
    DataProSeznam sezHOM = null;
    CYVETO.WinControls.Agendy.AvSeznamSCudly grid;
    private System.ComponentModel.IContainer components;
    public delegate void EventHandlerSelectChange(int iPocet);
    EventHandlerSelectChange selectionChangeHandler;
    bool isMultiSelect;
    bool selectedAll;
    string[] selectedHOM;
    string[] selected;
    #endregion Members
    /// <summary>
    /// Read only when the one-string PripojData creates the data source.
    /// </summary>
    private int ciselnik = 0;
    public CiselnikStrediskoHOMVyber()
    {
      isMultiSelect = true;
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      grid.IsMultiSelect = isMultiSelect;
      // S$cislo matches the alias in the select text that the two-string PripojData passes.
      grid.ColumnMapping(new string[] { "S$cislo", "hom" }, new string[] { "Středisko", "HOM" });
      grid.IsMultiSelect = true;
      grid.GroupingEnabled = false;
      grid.FilterTabPageVisible = false;
      grid.FilterEnabled = false;
      grid.SelectionChange += new CYVETO.WinControls.Agendy.EventHandlerAA(SelectionHOMChanged);
    }
    private void SelectionHOMChanged(int intPocet)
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
            vybraneId[i] = t.Rows[i]["ID"].ToString();
            // SelectedHOM takes the hom value and Selected takes the ID of each selected row, in
            // grid order.
            strCisla[i] = t.Rows[i]["hom"].ToString();
          }
        }
      }
      SelectedHOM = strCisla;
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
    #endregion Designer

    #region Events
    /// <summary>
    /// Add and remove retry Interlocked.CompareExchange until the field is unchanged between read
    /// and write, so concurrent subscriptions are not lost; new hides the base member of the same
    /// name.
    /// </summary>
    new public event CiselnikStrediskoHOMVyber.EventHandlerSelectChange SelectionChange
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
    /// Shared by all three overloads: whichever loads first uses Requery, and every later load uses
    /// RefreshDataset.
    /// </summary>
    bool uzProbehRequery = false;
    #region Methods
    /// <summary>
    /// The value is stored before the one-argument overload loads with it; that overload resets
    /// ciselnik to 0 after the load.
    /// </summary>
    public void PripojData(string sWhere, int Ciselnik)
    {
      ciselnik = Ciselnik;
      PripojData(sWhere);
    }
    /// <summary>
    /// Rebuilds the parameter table on every call, so any ciselnik entry set by the one-string
    /// overload is gone afterwards.
    /// </summary>
    public void PripojData(string sWhere, string sidStrediska)
    {
      if (sezHOM == null)
      {
        sezHOM = new DataProSeznam("cHOMAgenda", Session.Current.ID);
        grid.ObjektProLoad = sezHOM;
      }
      if (sWhere != null)
      {
        sezHOM.Where = sWhere;
      }
      Hashtable param = new Hashtable();
      param.Add("idStrediska", sidStrediska);
      param.Add("select", "select distinct H.id, S.cislo as S$cislo, H.hom");
      sezHOM.AdditionalParms.Clear();
      sezHOM.AdditionalParms = param;
      // Every call reloads, even when nothing has changed.
      if (uzProbehRequery)
        grid.RefreshDataset();
      else
        grid.Requery();
      grid.ClearSelection();
      uzProbehRequery = true;
  
    }
    /// <summary>
    /// Later calls leave AdditionalParms untouched, so only the where text changes on a reload.
    /// </summary>
    public void PripojData(string sWhere)
    {
      if (sezHOM == null)
      {
        // The first load hands the data source this table, with the ciselnik that
        // PripojData(string, int) set, else 0.
        Hashtable param = new Hashtable();
        param.Add("ciselnik", ciselnik);
        sezHOM = new DataProSeznam("cHOMAgenda", Session.Current.ID);
        sezHOM.AdditionalParms = param;
        grid.ObjektProLoad = sezHOM;
      }
      if (sWhere != null)
      {
        sezHOM.Where = sWhere;
      }
      if (uzProbehRequery)
        grid.RefreshDataset();
      else
        grid.Requery();
      grid.ClearSelection();
      uzProbehRequery = true;
      ciselnik = 0;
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
      get { return selectedAll; }
      set { selectedAll = value; }
    }
    public string[] SelectedHOM
    {
      get { return selectedHOM; }
      set { selectedHOM = value; }
    }
    public string[] Selected
    {
      get { return selected; }
      set { selected = value; }
    }
    #endregion Методы
  }
}
