/*
 * Defines the list agenda for cRDDatovyZdroj records. It names the stored procedure that fills the
 * grid and ties each grid column to a caption, an SQL expression and, for four columns, a filter
 * control. It also supplies the edit form type, the business object, the detail tabs and the menu.
 * Most members are overrides that return values or configure objects for AgendaGrid. The three
 * extra menu items are wired to empty virtual handlers, so any behaviour for them comes from an
 * overriding class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.SpolCiselniky.HT;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.XAMLControls.Agendy;
using CYVETO.XAMLControls.Basic;
using CYVETO.XAMLControls.BasicForms;
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Utils;

namespace CYVETO.CYVETOFramework.RD
{
  /// <summary>
  /// Agenda pro seznam RD Datovy Zdroj.
  /// </summary>
  public class AgendaRDDatovyZdrojGen : CYVETO.CYVETOFramework.AgendaGrid, CYVETO.XAMLControls.Agendy.IUniqueColumns
  {
    #region konstruktory
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="agenda">Agenda nad kterou se tvoří UI</param>
    public AgendaRDDatovyZdrojGen(IDefiniceAgendy agenda)
      : base(agenda)
    {
    }

    /// <summary>
    /// Konstruktor pro volani v designeru.
    /// </summary>
    public AgendaRDDatovyZdrojGen(CYVETO.CYVETOFramework.PraAgenda.NoInitializeEnum ee)
      : base(ee)
    {
    }
    
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="nadAgenda">Agenda nad kterou se tvoři UI</param>
    /// <param name="dataObject">Data, ktere jsou inicializovane pro tvorbu UI se souvisejicimi daty</param>
    /// <param name="IDAgendy">ID agendy</param>
    public AgendaRDDatovyZdrojGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
      : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
    {
    }

    #endregion
    #region public

    /// <summary>
    /// Jméno procedury, která se volá pro načtení seznamu.
    /// </summary>
    public override string ProceduraProNacteni { get { return "cRDDatovyZdrojAgenda"; } }


    /// <summary>
    /// Vrátí pole dvojic. První složka je systémový název sloupce v seznamu
    /// používaném programátorem. Druhá složka je běžný název sloupce.
    /// </summary>
    /// <returns>Pole dvojic SystemName-CommonName</returns>
    protected override Dictionary<string, string> GetColumnMapping()
    {
      // Keys are the grid column names and values the captions users see; the same nine keys are
      // mapped in SetSQLColumnMapping below. Dictionary.Add throws on a repeated key, so each name
      // may appear only once.
      var dictColumns = new Dictionary<string, string>();

      dictColumns.Add("kodProjektu", "Kód projektu");
      dictColumns.Add("kodModulu", "Kód modulu");
      dictColumns.Add("nazev", "Název");
      dictColumns.Add("popis", "Popis");
      dictColumns.Add("interniNazev", "Název v SQL");
      dictColumns.Add("kodAgendy", "Kód agendy");
      dictColumns.Add("zakladni", "Základní");
      dictColumns.Add("dispoziceLong", "Dispozice");
      dictColumns.Add("login", "Uživatel");


      return dictColumns;
    }


    /// <summary>
    /// Binds each grid column to the alias-qualified SQL column behind it; the names need not
    /// match, as dispoziceLong is bound to HL.dispozice.
    /// </summary>
    protected override void SetSQLColumnMapping()
    {
      this.SetSQLColumnMappingGrid("nazev", "HL.nazev");
      this.SetSQLColumnMappingGrid("popis", "HL.popis");
      this.SetSQLColumnMappingGrid("interniNazev", "HL.interniNazev");
      this.SetSQLColumnMappingGrid("zakladni", "HL.zakladni");
      this.SetSQLColumnMappingGrid("dispoziceLong", "HL.dispozice");
      this.SetSQLColumnMappingGrid("kodProjektu", "PR.kodProjektu");
      this.SetSQLColumnMappingGrid("kodModulu", "MO.kodModulu");
      this.SetSQLColumnMappingGrid("kodAgendy", "AG.kodAgendy");
      this.SetSQLColumnMappingGrid("login", "UZ.login");
    }

   protected override void SetFilterTypeMapping()
   {
      // dispoziceLong gets a drop-down built from the dispozice values of cRDDatovyZdroj, and
      // SetFilterColumnMapping sends the choice to the column dispozice rather than to the
      // displayed dispoziceLong. The other three columns get lookup types and keep their own
      // names, and columns not listed here get no filter type from this method.
      this.SetFilterTypeMappingGrid("dispoziceLong", new CYVETO.WinControls.Custom.DropDownSeznam("cRDDatovyZdroj" , "dispozice"));
      this.GridProZobrazeniDat.SetFilterColumnMapping("dispoziceLong", "dispozice");
      this.SetFilterTypeMappingGrid("kodProjektu", typeof(CYVETO.SpolCiselniky.HT.CiselnikProjekt));
      this.GridProZobrazeniDat.SetFilterColumnMapping("kodProjektu", "kodProjektu");
      this.SetFilterTypeMappingGrid("kodModulu", typeof(CYVETO.SpolCiselniky.HT.CiselnikModul));
      this.GridProZobrazeniDat.SetFilterColumnMapping("kodModulu", "kodModulu");
      this.SetFilterTypeMappingGrid("kodAgendy", typeof(CYVETO.WinControls.Ciselniky.CiselnikAgenda));
      this.GridProZobrazeniDat.SetFilterColumnMapping("kodAgendy", "kodAgendy");
   }

    protected override void AfterInitGridProZobrazeniDatMDA()
    {
      // Lets the user mark several rows at once, which the export item's description relies on.
      this.GridProZobrazeniDat.IsMultiSelect = true;
    }

    /// <summary>
    /// Vrací typ editačního formuláře agendy v tom případě,
    /// kdy se má automaticky vytvořit udělej tady a teď
    /// </summary>
    /// <returns>Typ editačního formuláře agendy</returns>
    public override System.Type GetTypeOfEditForm()
    {
      return typeof(frmRDDatovyZdroj);
    }

    /// <summary>
    /// Vrací instanci business object pro agendu
    /// </summary>
    /// <returns>Instance business object</returns>
    public override SmallBaseObject GetBusinessObject()
    {
      // Each call returns a new business object bound to the current session's ID; nothing is
      // cached.
      return new cRDDatovyZdroj(CYVETO.CYVETOFramework.Session.Current.ID);
    }
    #endregion
    #region protected

    /// <summary>
    /// Builds a new list form on each call from the procedure cRDDatovyZdrojSloupecUzivatelAll. The
    /// two string arrays are written to line up by position, so DZ_BASE_nazev is paired with
    /// Výchozí datový zdroj, and a new column needs an entry in both.
    /// </summary>
    protected virtual CYVETO.XAMLControls.Agendy.frmGridSeznam getRDDatovyZdrojSloupceUzivatelDetailTab()
    {
      CYVETO.XAMLControls.Agendy.frmGridSeznam vr;
      vr = new CYVETO.XAMLControls.Agendy.frmGridSeznam(
          "cRDDatovyZdrojSloupecUzivatelAll",
          new string[] { "customNazevSql", "nadpis", "popisColumn", "DZ_BASE_nazev" },
          new string[] { "Název", "Nadpis", "Popis", "Výchozí datový zdroj" },
          false, "id", "cRDDatovyZdroj_id");
      return vr;
    }

    public override object SestavDetailX()
    {
      // Starts from the detail the base class builds; when that is null, a new detail is made
      // around a column list and registered as the list's synchronisation object.
      CYVETODetailTabProAgendu vr = (CYVETODetailTabProAgendu)base.SestavDetailX();
      if (vr == null)
      {
        vr = new CYVETODetailTabProAgendu(getRDDatovyZdrojSloupceUzivatelDetailTab());
        this.Seznam.ObjektProSynchronizaci = vr;
      }

      // This runs in both cases, so the Sloupce tab is added on top of whatever the detail already
      // holds; each call of getRDDatovyZdrojSloupceUzivatelDetailTab makes a separate form
      // instance.
      vr.AddFormAsTabPage(getRDDatovyZdrojSloupceUzivatelDetailTab(), "Sloupce", -1);
      return vr;
    }
    /// <summary>
    /// Sestaví a vrátí menu agendy.
    /// </summary>
    /// <returns>Menu agendy</returns>
    protected override CYVETO.XAMLControls.Agendy.CYVETOObecneMenu GetMenu()
    {
      // AutomatickyVyplnPolozky runs first because the standard items such as ItemDelete are read
      // only after it.
      CYVETO.XAMLControls.Agendy.CYVETOObecneMenu menu = new CYVETO.XAMLControls.Agendy.CYVETOObecneMenu(this, null, null);
      menu.AutomatickyVyplnPolozky();
      // |= adds the InMenu flag and keeps any location flags the item already has.
      menu.ItemDelete.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.InMenu;      

      // Each custom item is created against this menu, given an ID and a label, and wired to an
      // empty virtual handler declared near the end of the class.
      this.menuItemTimer = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.librarysys, menu);
      this.menuItemTimer.ID = "menuItemTimer";
      this.menuItemTimer.Label = "Č&asovač";
      this.menuItemTimer.Description = "";
      this.menuItemTimer.Action += new System.ComponentModel.CancelEventHandler(this.menuItemTimer_OnItemClick);
      this.menuItemTimer.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.InMenu;      

      this.menuItemExport = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.librarysys, menu);
      this.menuItemExport.ID = "menuItemExport";
      this.menuItemExport.Label = "&Exportovat vybrané záznamy";
      this.menuItemExport.Description = "Exportuje všechny označené datové zdroje včetně jejich stavebních datových zdrojů.";
      this.menuItemExport.Action += new System.ComponentModel.CancelEventHandler(this.menuItemExport_OnItemClick);

      this.menuItemImport = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.librarysys, menu);
      this.menuItemImport.ID = "menuItemImport";
      this.menuItemImport.Label = "&Importovat záznamy";
      this.menuItemImport.Description = "Importuje záznamy ze souboru.";
      this.menuItemImport.Action += new System.ComponentModel.CancelEventHandler(this.menuItemImport_OnItemClick);
      this.menuItemImport.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.InMenu;      

      // The array decides which items the menu holds and in what order; the three custom items sit
      // between delete and print.
      menu.SetItems(new CYVETO.CYVETOFramework.AvSeznamMenu.Item[]{menu.ItemAdd, menu.ItemEdit, menu.ItemDelete, 
                   menuItemTimer, menuItemExport, menuItemImport, menu.ItemPrint, menu.ItemPrintHistory, menu.ItemRefresh, menu.ItemRefreshCriteria});

      return menu;
    }

    #endregion
    #region public
    public override string SQLObjectNameProHistorii
    {
        // Same object name as the business object and the drop-down source used above.
        get { return "cRDDatovyZdroj"; }
    }
    
    /// <summary>
    /// vrací pole názvů sloupců, které musí tvořit složený UK
    /// </summary>
    /// <returns></returns>
    public string GetUniqueColumns()
    {
      // Returns one column name, so the key consists of nazev alone.
      return "nazev";
    }

    #endregion
    #region protected
    /// <summary>
    /// Empty by default: clicking these items does nothing unless a derived class overrides the
    /// handler.
    /// </summary>
    protected virtual void menuItemTimer_OnItemClick(object sender, CancelEventArgs e) { }
    protected virtual void menuItemExport_OnItemClick(object sender, CancelEventArgs e) { }
    protected virtual void menuItemImport_OnItemClick(object sender, CancelEventArgs e) { }
    #endregion
    #region agEvents grGD

    #endregion
    #region fields

    /// <summary>
    /// Assigned in GetMenu and null before it runs; protected so that derived handlers can reach
    /// the items.
    /// </summary>
    protected CYVETO.XAMLControls.Agendy.AvItem menuItemTimer;
    protected CYVETO.XAMLControls.Agendy.AvItem menuItemExport;
    protected CYVETO.XAMLControls.Agendy.AvItem menuItemImport; 

    #endregion

  }
}
