namespace CYVETO.Sys.FileManagementSystem
{
  using System;
  using System.Collections.Generic;
  using System.Collections;
  using System.ComponentModel;
  using static CYVETO.Prizpusobeni.CYVETOAplication;
  using CYVETO.Prizpusobeni;
  using CYVETO.SpolCiselniky;
  using CYVETO.WinControls.Prizpusobeni;
  using CYVETO.WinControls;
  using CYVETO.WinControls.Interfaces;
  using CYVETO.WinControls.Ciselniky;
  using CYVETO.WinControls.Custom;
  using CYVETO.XAMLControls.Utils;
  using CYVETO.XAMLControls.Agendy;
  using CYVETO.CYVETOFramework;
  using CYVETO.XAMLControls.Custom;


  using CYVETO.XAMLControls.BasicForms;
  using CYVETO.XAMLControls.Basic;
  using static CYVETO.CYVETOFramework.AvSeznamMenu;

  /// <summary>
  /// Agenda pro seznam file management file.
  /// </summary>
  public class AgendaFMSSouborVDBGen : CYVETO.CYVETOFramework.AgendaGrid, CYVETO.XAMLControls.Agendy.IUniqueColumns
  {
    #region konstruktory
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="agenda">Agenda nad kterou se tvoří UI</param>
    public AgendaFMSSouborVDBGen(IDefiniceAgendy agenda)
      : base(agenda)
    {
    }

    /// <summary>
    /// Konstruktor pro volani v designeru.
    /// </summary>
    public AgendaFMSSouborVDBGen(CYVETO.CYVETOFramework.PraAgenda.NoInitializeEnum ee)
      : base(ee)
    {
    }
    
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="nadAgenda">Agenda nad kterou se tvoři UI</param>
    /// <param name="dataObject">Data, ktere jsou inicializovane pro tvorbu UI se souvisejicimi daty</param>
    /// <param name="IDAgendy">ID agendy</param>
    public AgendaFMSSouborVDBGen(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
      : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
    {
    }

    #endregion
    #region public

    /// <summary>
    /// Jméno procedury, která se volá pro načtení seznamu.
    /// </summary>
    public override string ProceduraProNacteni { get { return "cFMSSouborVDBAgenda"; } }




/// <summary>
/// Holds the id of the business record whose attachments are listed; the constructor hashtable
/// passes it under the key "cObjectID".
/// </summary>
public CYVETO.CYVETOFramework.DBGuid CObjectID {get { return cObjectID; } set { cObjectID=value; } }
protected CYVETO.CYVETOFramework.DBGuid cObjectID; 

    /// <summary>
    /// Vrátí pole dvojic. První složka je systémový název sloupce v seznamu
    /// používaném programátorem. Druhá složka je běžný název sloupce.
    /// </summary>
    /// <returns>Pole dvojic SystemName-CommonName</returns>
    protected override Dictionary<string, string> GetColumnMapping()
    {
      // Keys are the list's system column names, values the headers shown to the user; adding the
      // same key twice throws.
      var dictColumns = new Dictionary<string, string>();

      // Each key here must match a key given to SetSQLColumnMappingGrid, or that column cannot be
      // tied to its SQL expression.
      dictColumns.Add("nazevSouboru", "Název souboru");
      dictColumns.Add("vazbaNaObjekt", "Vazba na objekt");
      dictColumns.Add("datumVlozeni", "Čas vložení");
      dictColumns.Add("platnostOd", "Platnost od");
      dictColumns.Add("platnostDo", "Platnost do");


      return dictColumns;
    }


    /// <summary>
    /// Ties each list column to the column of the load procedure's result under the alias HL, so
    /// filtering and sorting refer to the right SQL column.
    /// </summary>
    protected override void SetSQLColumnMapping()
    {
      this.SetSQLColumnMappingGrid("vazbaNaObjekt", "HL.vazbaNaObjekt");
      this.SetSQLColumnMappingGrid("datumVlozeni", "HL.datumVlozeni");
      this.SetSQLColumnMappingGrid("nazevSouboru", "HL.nazevSouboru");
      this.SetSQLColumnMappingGrid("platnostOd", "HL.platnostOd");
      this.SetSQLColumnMappingGrid("platnostDo", "HL.platnostDo");
    }

    /// <summary>
    /// Multi-select lets several attachments be marked at once, for example for delete.
    /// </summary>
    protected override void AfterInitGridProZobrazeniDatMDA()
    {
      this.GridProZobrazeniDat.IsMultiSelect = true;
    }

    /// <summary>
    /// Vrací typ editačního formuláře agendy v tom případě,
    /// kdy se má automaticky vytvořit udělej tady a teď
    /// </summary>
    /// <returns>Typ editačního formuláře agendy</returns>
    public override System.Type GetTypeOfEditForm()
    {
      // The add and edit actions open this form.
      return typeof(frmFMSSouborVDB);
    }

    /// <summary>
    /// Vrací instanci business object pro agendu
    /// </summary>
    /// <returns>Instance business object</returns>
    public override SmallBaseObject GetBusinessObject()
    {
      // The business object is created for the current session, so every load and save runs under
      // that session's id.
      return new cFMSSouborVDB(CYVETO.CYVETOFramework.Session.Current.ID);
    }


    

    /// <summary>
    /// Sestaví a vrátí menu agendy.
    /// </summary>
    /// <returns>Menu agendy</returns>
    protected override CYVETO.XAMLControls.Agendy.CYVETOObecneMenu GetMenu()
    {
      // Builds the menu from the standard items and then puts the preview and save-to-disk items
      // among them.
      CYVETO.XAMLControls.Agendy.CYVETOObecneMenu menu = new CYVETO.XAMLControls.Agendy.CYVETOObecneMenu(this, null, null);

      menu.AutomatickyVyplnPolozky();
      // Also shows delete in the drop-down menu, besides where the default group already places
      // it.
      menu.ItemDelete.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.InMenu;      
      this.menuNahled = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.librarysys, menu);
      this.menuNahled.ID = "menuNahled";
      this.menuNahled.Label = "Náh&led";
      this.menuNahled.Description = "";
      // Double click in the list runs the preview item.
      this.menuNahled.ItemForDoubleClick = true;
      this.menuNahled.Action += new System.ComponentModel.CancelEventHandler(this.menuNahled_OnItemClick);
      
      this.menuSaveItem = new CYVETO.XAMLControls.Agendy.AvItem(CYVETO.XAMLControls.Agendy.MenuItemType.librarysys, menu);
      this.menuSaveItem.ID = "menuSaveItem";
      this.menuSaveItem.Label = "&Uložit";
      this.menuSaveItem.Description = "";
      this.menuSaveItem.Action += new System.ComponentModel.CancelEventHandler(this.menuSaveItem_OnItemClick);
      // Saving to disk also appears in the drop-down menu; preview has no such flag and stays only
      // where its default group places it.
      this.menuSaveItem.Group |= CYVETO.CYVETOFramework.AvSeznamMenu.Item.ItemLocation.InMenu;      

      // The order of this array is the order of the items in the menu.
      menu.SetItems(new CYVETO.CYVETOFramework.AvSeznamMenu.Item[]{menu.ItemAdd, menu.ItemEdit, menu.ItemDelete, 
                   menuNahled, menuSaveItem, menu.ItemPrint, menu.ItemPrintHistory, menu.ItemRefresh, menu.ItemRefreshCriteria});

      return menu;
    }
    #endregion

    #region protected
    /// <summary>
    /// The object name under which history records for these rows are kept.
    /// </summary>
    public override string SQLObjectNameProHistorii
      {
          get { return "cFMSSouborVDB"; }
      }
    
    /// <summary>
    /// vrací pole názvů sloupců, které musí tvořit složený UK
    /// </summary>
    /// <returns></returns>
    public string GetUniqueColumns()
    {
      // One column only, so the file name alone must be unique.
      return "nazevSouboru";
    }


    /// <summary>
    /// Empty here; the derived agenda supplies the preview and save behaviour.
    /// </summary>
    protected virtual void menuNahled_OnItemClick(object sender, CancelEventArgs e) { }
    protected virtual void menuSaveItem_OnItemClick(object sender, CancelEventArgs e) { }



    #endregion
    #region agEvents grGD

    #endregion
    #region fields


   /// <summary>
   /// Kept as fields so derived classes can reach the items created in GetMenu.
   /// </summary>
   protected CYVETO.XAMLControls.Agendy.AvItem menuNahled;
   protected CYVETO.XAMLControls.Agendy.AvItem menuSaveItem;

    #endregion

  }
}
