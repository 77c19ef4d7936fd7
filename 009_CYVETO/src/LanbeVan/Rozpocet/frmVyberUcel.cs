/*
 * A purpose picker with a multi-select grid and a "pouze za" check box that limits the choice. The
 * Nacti overloads load purposes for the session's accounting year, and the NactiRO overloads load
 * them for up to five given years. Both pass a DataProSeznam with named parameters to the grid and
 * requery it. The check box decides whether the grid is enabled and whether all rows are selected,
 * and VybraneId, VybraneKody, GetPopisForReport and GetFilterCriteria read the selection back.
 */
using System;

namespace CYVETO.LanbeVan.Rozpocet 
{
  public class frmVyberUcel : System.Windows.Forms.UserControl
  {
    public CYVETO.WinControls.Basic.AvGroupBox groupBox1;

    public CYVETO.WinControls.Basic.AvCheckBox chkZaUcely;

    public CYVETO.WinControls.Agendy.AvSeznamSCudly grid;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Names of the list queries passed to DataProSeznam; the ucelovost overloads overwrite them,
    /// and the new name stays in effect for later calls.
    /// </summary>
    private string sqlProSeznam = "cROUcel";

    private string sqlProSeznamRO = "cUcel";

    /// <summary>
    /// Maps kodUcelu and nazevUcelu to the visible headers; VybraneKody and GetPopisForReport read
    /// these same columns back.
    /// </summary>
    public frmVyberUcel()
    {
      // Required for designer support
      this.InitializeComponent();
      // default inicialization
      this.grid.ColumnMapping(new string[] { "kodUcelu", "nazevUcelu" }, new string[] { "Číslo", "Název" });
    }
    
    public void Nacti(string where)
    {
      // A null filter becomes an always-true condition, so the where parameter is sent unless the
      // caller passes an empty string.
      if (where == null) where = " 1 = 1 ";
      
      CYVETO.WinControls.Agendy.DataProSeznam objekt = 
          new CYVETO.WinControls.Agendy.DataProSeznam(this.sqlProSeznamRO, CYVETO.CYVETOFramework.Session.Current.ID);
      System.Collections.Hashtable ahParms = new System.Collections.Hashtable();
      ahParms.Add("cUcetniRok_id", CYVETO.CYVETOFramework.Session.Current.CUcetniRok_id.ToString());
      if (where != "") ahParms.Add("where", where);
      objekt.AdditionalParms = ahParms;
      objekt.SessionId = CYVETO.CYVETOFramework.Session.Current.ID;
      this.grid.ObjektProLoad = objekt;
      this.grid.Requery();
    }

    public void Nacti(string where, string ucelovost)
    {
      // Any value other than "A" leaves the current query name untouched, including one set by an
      // earlier call.
      if (ucelovost == "A") this.sqlProSeznamRO = "cUcelUcelovost";
      this.Nacti(where);
    }

    public void NactiRO(string cUcetniRok_id_1, 
                        string cUcetniRok_id_2,
                        string cUcetniRok_id_3, 
                        string cUcetniRok_id_4, 
                        string cUcetniRok_id_5)
    {
      CYVETO.WinControls.Agendy.DataProSeznam objekt = 
          new CYVETO.WinControls.Agendy.DataProSeznam(this.sqlProSeznam, CYVETO.CYVETOFramework.Session.Current.ID);
      System.Collections.Hashtable ahParms = new System.Collections.Hashtable();
      // Only years that are not null become parameters, so callers may pass fewer than five.
      if (cUcetniRok_id_1 != null) ahParms.Add("cUcetniRok_id_1", cUcetniRok_id_1);
      if (cUcetniRok_id_2 != null) ahParms.Add("cUcetniRok_id_2", cUcetniRok_id_2);
      if (cUcetniRok_id_3 != null) ahParms.Add("cUcetniRok_id_3", cUcetniRok_id_3);
      if (cUcetniRok_id_4 != null) ahParms.Add("cUcetniRok_id_4", cUcetniRok_id_4);
      if (cUcetniRok_id_5 != null) ahParms.Add("cUcetniRok_id_5", cUcetniRok_id_5);
      objekt.AdditionalParms = ahParms;
      this.grid.ObjektProLoad = objekt;
      this.grid.Requery();
      // With the check box off, reloading keeps the state where every purpose is selected.
      if (!chkZaUcely.Checked) this.grid.SelectAll();
    }

    public void NactiRO(string cUcetniRok_id_1,
                        string cUcetniRok_id_2,
                        string cUcetniRok_id_3,
                        string cUcetniRok_id_4,
                        string cUcetniRok_id_5,
                        string ucelovost)
    {
      // Only "N" picks the non-purpose query; any other value, null included, picks the other one.
      if (ucelovost == "N")
      {
        this.sqlProSeznam = "cROUcelNeUcelovost";
      }
      else
      {
        this.sqlProSeznam = "cROUcelANOUcelovost";
      }
      this.NactiRO(cUcetniRok_id_1,
                   cUcetniRok_id_2,
                   cUcetniRok_id_3,
                   cUcetniRok_id_4,
                   cUcetniRok_id_5);
    }

    /// <summary>
    /// Returns pipe-delimited ids with spaces removed and a pipe on both ends, e.g. selected ids 5
    /// and 12 give "|5|12|"; no selection gives just "|".
    /// </summary>
    public string VybraneId
    {
      get
      {
        string s = "|";
        System.Data.DataTable dt = this.grid.GetSelectedRows();
        if (dt == null) return s;
        int _pocet = dt.Rows.Count;
        for (int i = 0; i < _pocet; i ++)
          s = s + dt.Rows[i]["id"].ToString().Replace(" ", "") + "|";
        return s;
      }
    }

    public string VybraneKody
    {
      get
      {
        string s = "|";
        System.Data.DataTable dt = this.grid.GetSelectedRows();
        if (dt == null) return s;
        int _pocet = dt.Rows.Count;
        for (int i = 0; i < _pocet; i++)
          s = s + dt.Rows[i]["kodUcelu"].ToString().Replace(" ", "") + "|";
        return s;
      }
    }

    /// <summary>
    /// Equal counts of all rows and selected rows mean everything is chosen, which also holds for
    /// an empty grid; a single selected row is described by its code and name.
    /// </summary>
    public string GetPopisForReport()
    {
      //jsou vybrany vsechny zaznamy z grid
      if (this.grid.AvROGrid1.GetDataTable().Rows.Count == this.grid.GetSelectedRows().Rows.Count)
        return "Všechny záznamy";
      else if (this.grid.GetSelectedRows().Rows.Count == 1)
        return this.grid.GetSelectedRows().Rows[0]["kodUcelu"].ToString() + " "
          + this.grid.GetSelectedRows().Rows[0]["nazevUcelu"].ToString();
      else
        return "Dle výběru";
    }

    public string GetFilterCriteria()
    {
      string retVal = "Účely: ";
      if (!this.chkZaUcely.Checked) return retVal + "Všechny";
      string s_ucely = this.VybraneKody;
      // The check box is on but nothing is selected, so an empty string is returned without the
      // prefix.
      if (s_ucely == "|") return "";
      // Strips the outer pipes and turns the inner ones into commas, e.g. "|A1|B2|" becomes
      // "Účely: A1, B2".
      retVal += s_ucely.Substring(1, s_ucely.Length - 2).Replace("|", ", ");
      return retVal;  
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (this.components != null)
        {
          this.components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Components Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.groupBox1 = new CYVETO.WinControls.Basic.AvGroupBox();
      this.grid = new CYVETO.WinControls.Agendy.AvSeznamSCudly(this.components);
      this.chkZaUcely = new CYVETO.WinControls.Basic.AvCheckBox();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.grid,
            this.chkZaUcely});
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(360, 400);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Účely";
      // 
      // grid
      // 
      this.grid.ColorStyles = null;
      this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid.Enabled = false;
      this.grid.FilterEnabled = false;
      this.grid.FilterTabPageVisible = false;
      this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.grid.GroupingEnabled = false;
      this.grid.GuidProText = null;
      this.grid.CheckBoxColumns = null;
      this.grid.IsMultiSelect = true;
      this.grid.ItemForDoubleClick = null;
      this.grid.LoadKeyValue = null;
      this.grid.Location = new System.Drawing.Point(3, 16);
      this.grid.Name = "grid";
      this.grid.ObjektProSynchronizaci = null;
      this.grid.Size = new System.Drawing.Size(354, 381);
      this.grid.SortEnabled = true;
      this.grid.TabIndex = 1;
      this.grid.UID = null;
      // 
      // chkZaUcely
      // 
      this.chkZaUcely.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
      this.chkZaUcely.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.chkZaUcely.GuidProText = null;
      this.chkZaUcely.CheckAlign = System.Drawing.ContentAlignment.BottomRight;
      this.chkZaUcely.Location = new System.Drawing.Point(280, -4);
      this.chkZaUcely.Name = "chkZaUcely";
      this.chkZaUcely.Size = new System.Drawing.Size(72, 18);
      this.chkZaUcely.TabIndex = 0;
      this.chkZaUcely.Text = "pouze za";
      this.chkZaUcely.CheckedChanged += new System.EventHandler(this.chkZaUcely_CheckedChanged);
      // 
      // frmVyberUcel
      // 
      this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox1});
      this.Name = "frmVyberUcel";
      this.Size = new System.Drawing.Size(360, 400);
      this.groupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    private void chkZaUcely_CheckedChanged(object sender, System.EventArgs e)
    {
      // Turning the filter on starts with only the first row selected and enables the grid.
      // Turning it off selects every row and disables the grid, matching the disabled grid set in
      // InitializeComponent.
      if (chkZaUcely.Checked)
        this.grid.AvROGrid1.SelectRows(new int[] { 0 });
      else
        this.grid.SelectAll();
      this.grid.Enabled = chkZaUcely.Checked;
    }

  }
}
