namespace CYVETO.WinControls.Ciselniky
{
  using System;
  using System.Collections;
  using System.ComponentModel;
  using System.Data;
  using System.Windows.Forms;

  using CYVETO.CYVETOFramework;
  using CYVETO.WinControls.Basic;
  using CYVETO.WinControls.Custom;
  using CYVETO.WinControls.Interfaces;
  using CYVETO.CYVETOFramework.Exceptions;


  /// <summary>
  /// Grid obecných poznámek k záznamu.
  /// </summary>
  public class PoznamkaGrid : AvROGrid
  {
    /// <summary>
    /// Načte nastavení gridu
    /// </summary>
    public void NactiNastaveni()
    {
      // The config key is built from SeznamSource, so grids with different sources keep separate
      // column layouts.
      base.ReadOptionFromXML("SS_det_" + seznamSource);
    }

    /// <summary>
    /// Uloží nastavení gridu 
    /// </summary>
    public void UlozNastaveni()
    {
      // Column layout is saved only after the first Load has applied the column mapping; before
      // that there is no layout of this grid worth storing.
      if (!panna)
        base.SaveOptionToXML("SS_det_" + seznamSource);
    }

    /// <summary>
    /// Opdpovídá tabulce v config, kde je uloženo layoiut sloupců
    /// </summary>
    public string SeznamSource
    {
      get
      {
        return seznamSource;
      }
      set
      {
        seznamSource = value;
      }        
    }

    
    /// <summary>
    /// Vytvoří detail objektu 
    /// </summary>
    private void createDetail()
    {
      // The detail object is created once and reused, and only after TableName has been set; while
      // TableName is null, op stays null.
      if (op == null)
        if (tableName != null)
          op = new cObecnaPoznamka(Session.Current.ID);
    }

    /// <summary>
    /// Nastaví tabulku ke které se mají loadit poznámky
    /// </summary>
    public string TableName
    {
      get
      {
        return tableName;
      }
      set
      {
        tableName = value;
      }
    }

    /// <summary>
    /// Vrátí nastaví id záznamu ke kterému se mají loadit poznámky
    /// </summary>
    public DBGuid IDZaznamu
    {
      get
      {
        return iDZaznamu;
      }
      set
      {
        iDZaznamu = value;
      }
    }

    private System.ComponentModel.IContainer components = null;

    private string tableName = null;
    private DBGuid iDZaznamu = null;
    private cObecnaPoznamka op = null;

    private string seznamSource = "cObecnaPoznamka";
    private bool panna = true;



  /// <summary>
  /// Inicializace poznamkovaho gridu 
  /// </summary>
    public PoznamkaGrid()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    
    /// <summary>
    /// Odchytí destruktor a provede případně uložení rozložení sloupců
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose( bool disposing )
        {
            // Saving runs before base disposal, while the grid columns still exist, and it runs on
            // both the disposing and the finalizer path.
            UlozNastaveni();
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // PoznamkaGrid
      // 
      this.GroupingEnabled = false;
      this.Name = "PoznamkaGrid";
      this.StatusBarVisible = false;
      this.ResumeLayout(false);

    }
    #endregion


    /// <summary>
    /// soupojí záznam se seznamem 
    /// </summary>
    /// <param name="ID"></param>
    public void Load(DBGuid ID)
    {
      // A null ID keeps the previously set record, so Load(null) reloads the notes of the current
      // IDZaznamu; if none was ever set, ToString throws.
      if (ID != null)
      {
        iDZaznamu = ID;
      }

      DataTable dataTable = cBaseDataCommunication.VratTabulkuZSQL(iDZaznamu.ToString(), seznamSource, Session.Current.ID, this.tableName);

      // The first load passes true so the base grid builds its columns; later loads only replace
      // the data.
      base.SetDataTable(dataTable, panna);

      // Column setup and reading the saved layout happen once; NactiNastaveni must follow
      // UpravSloupce so the stored layout applies to the final columns.
      if (panna)
      {
        base.CheckBoxColumns = new string[] { "privatni", "allDelete" };

        base.ColumnMapping(new string[] { "nadpis", "poznamka", "datumVytvoreni", "privatni", "allDelete", "uzivatelJmeno"},
          new string[] { "Nadpis", "Poznámka", "Datum vytvoření", "Privátní", "Lze zrušit", "Zapsal" });
        
        base.UpravSloupce();
       
        NactiNastaveni();
        panna = false;
      }
    }

    /// <summary>
    /// na pozadí se nastaví všechno potřebné a otevře se detail poznámky
    /// </summary>
    public void Insert(ISeznamSCudly gridAgendy)
    {
      // A reused detail object is cleared so the new note does not inherit values from the one
      // edited or deleted last.
      if (op != null)
        op.Reset();

      createDetail();

      frmObecnaPoznamka o = new frmObecnaPoznamka(gridAgendy);

      o.IDZaznamu = iDZaznamu;
      o.ParentTable = tableName;
      o.ObecnaPoznamka = op;
      o.ObjektProRefresh = this;
      o.ShowAsDialog();
    }
    //zjistí jestli uživatel právě někoho nezastupuje
    private String zjistiZastupovani()
    {
      // Returns null when the current employee has no deputy entry restricted to today; otherwise
      // the user id from the first row.
      String CZamestnanecZastupce_id = null;

      Hashtable parametry = new Hashtable();
              parametry.Add("pouzeDnes", 1);

      System.Data.DataTable entries = cBaseDataCommunication.VratTabulkuZSQL(
          "cZamestnanecZastupce", Session.Current.ID, Session.Current.CZamestnanec_id.ToString(), parametry);

      if ((entries != null) && (entries.Rows.Count > 0))
          CZamestnanecZastupce_id = entries.Rows[0]["cUzivatel_id"].ToString();

      return CZamestnanecZastupce_id;
    }
    /// <summary>
    /// na pozadí se nastaví všechno potřebné a otevře se detail poznámky
    /// </summary>
    public void Edit(ISeznamSCudly gridAgendy)
    {
      createDetail();
      // Requires TableName to be set, otherwise op is still null here and the call throws.
      op = (cObecnaPoznamka)op.ClientLoad(CurrentDataRow["id"].ToString());
      String iDZastupovana = this.zjistiZastupovani();

      // Ids are compared as trimmed lower-case text. Editing is allowed to the author or to the
      // user named in today's deputy row.
      if ((op.CUzivatel_id.ToString().Trim().ToLower()==Session.Current.CUzivatel_id.ToString().Trim().ToLower()) || ((iDZastupovana!=null) && (op.CUzivatel_id.ToString().Trim().ToLower()==iDZastupovana.Trim().ToLower())))
      {
        frmObecnaPoznamka o = new frmObecnaPoznamka(gridAgendy);

        o.IDZaznamu = iDZaznamu;
        o.ParentTable = tableName;
        o.ObecnaPoznamka = op;
        o.ObjektProRefresh = this;

        o.NactiData(null);
        
        o.ShowAsDialog();
      }
      else
      {
        // The loaded note is cleared before the refusal so it does not remain in the shared detail
        // object.
        op.Reset();
        throw new OnlyMessageBoxException("Poznámku může opravit pouze autor.");
      }
    }

    /// <summary>
    /// smaže poznámkovy detail 
    /// </summary>
    public void Delete()
    {

      createDetail();
      
    

      // Assumes TableName is set; op is created by createDetail only when it is.
      op.Reset();
      op = (cObecnaPoznamka)op.ClientLoad(CurrentDataRow["id"].ToString());

      String iDZastupovana = this.zjistiZastupovani();
      
      // A note flagged AllDelete may be deleted by anyone; otherwise the same author-or-deputy
      // rule as editing applies.
      if ((op.AllDelete.IsTrue == true) || ((op.CUzivatel_id.ToString().Trim().ToLower() == Session.Current.CUzivatel_id.ToString().Trim().ToLower()) || ((iDZastupovana != null) && (op.CUzivatel_id.ToString().Trim().ToLower() == iDZastupovana.Trim().ToLower()))))
      {
        // The row's id is read again at confirmation time, from the row that is selected after the
        // dialog closes.
        if (AvMessageBox.Show("Opravdu si přejete poznámku smazat?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          op.ClientDelete(CurrentDataRow["id"].ToString());
      }
      else
      {
        op.Reset();
        throw new OnlyMessageBoxException("Poznámku může smazat pouze autor.");
      }
    }
  }
}
