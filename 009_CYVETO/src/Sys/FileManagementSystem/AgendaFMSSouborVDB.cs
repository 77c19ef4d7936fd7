using static CYVETO.Prizpusobeni.CYVETOAplication;
using System.ComponentModel;
using CYVETO.CYVETOFramework;
using System.Collections;
using CYVETO.SpolCiselniky;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Utils;
using CYVETO.XAMLControls.Agendy;

namespace CYVETO.Sys.FileManagementSystem
{
  using System.Data;

  /// <summary>
  /// Agenda pro seznam file management file.
  /// </summary>
  public class AgendaFMSSouborVDB : AgendaFMSSouborVDBGen
  {
    /// <summary>
    /// The business record the attachments belong to; it is set by OknoPridatPrilohu and
    /// OtevriPodagendu.
    /// </summary>
    SmallBaseObject gm = null;
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="agenda">Agenda nad kterou se tvoří UI</param>
    public AgendaFMSSouborVDB(IDefiniceAgendy agenda) : base(agenda) { }

    /// <summary>
    /// Konstruktor pro podagendu.
    /// </summary>
    public AgendaFMSSouborVDB(PraAgenda nadAgenda, Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
      : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou) { }

    /// <summary>
    /// Konstruktor bez inicializace.
    /// </summary>
    public AgendaFMSSouborVDB(PraAgenda.NoInitializeEnum ee) : base(ee) { }


    public override void AfterInitGridProZobrazeniDat()
    {
      base.AfterInitGridProZobrazeniDat();

      // The insert time column shows both date and time, not only the date.
      this.GridProZobrazeniDat.LongDateTimeColumns = new string[] { "datumVlozeni" };
    }

    /// <summary>
    /// Akce na double click v seznamu.
    /// </summary>
    public override void AkceNaDoubleClickVDetailu(System.Data.DataRow dr)
    {
      // The row's own link column is passed, so double click does not need BaseObjekt to be set.
      string vazbaNaObjekt = dr["vazbaNaObjekt"].ToString();
      

      CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystem.ShowPreview(dr["id"].ToString(), vazbaNaObjekt);

    }

    /// <summary>
    /// Zaznam, ke kteremu prilohy patri; agenda otevrena ze seznamu agend zadny nema: pak je to zaznam
    /// vybraneho radku (cObjectID, vazbaNaObjekt), jako u dvojkliku.
    /// </summary>
    public SmallBaseObject BaseObjekt
    {
      get
      {
        if (gm == null && GridProZobrazeniDat != null && GridProZobrazeniDat.CurrentDataRow != null)
        {
          System.Data.DataRow dr = GridProZobrazeniDat.CurrentDataRow;
          return new ZaznamRadku(dr["vazbaNaObjekt"].ToString(), dr["cObjectID"].ToString());
        }
        return gm;
      }
      set { gm = value; }
    }

    /// <summary>
    /// Zaznam objektu vazbaNaObjekt s danym id (jen jmeno SQL objektu a id, ktere priloha potrebuje).
    /// </summary>
    class ZaznamRadku : SmallBaseObject
    {
      readonly string sqlObjectName;

      public ZaznamRadku(string vazbaNaObjekt, string id) : base(Session.Current.ID)
      {
        sqlObjectName = vazbaNaObjekt;
        ID = id;
      }

      public override string SQLObjectName { get { return sqlObjectName; } }
    }

    /// <summary>
    /// Kliknutí na položku v menu s prohlédnutím přílohy.
    /// </summary>
    protected override void menuNahled_OnItemClick(object sender, CancelEventArgs e)
    {
      if (GridProZobrazeniDat.CurrentDataRow != null)
      {
        // BaseObjekt is the record of the chosen row when the agenda was opened from the agenda list.
        CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystem.ShowPreview(GridProZobrazeniDat.CurrentDataRow["id"].ToString(), BaseObjekt.SQLObjectName);
      }
    }

    /// <summary>
    /// Pokud není voláno ve formuláři či agendě, zobrazí otevřdlo pro přidání přílohy (malé běžně). U formulářů tato
    /// metoda nevyužívaná
    /// </summary>
    /// <param name="_agenda"></param>
    public static void OknoPridatPrilohu(AgendaGrid _agenda, bool allowFileMultiSelect = true)
    {
      // Does nothing when no row is selected in the calling agenda.
      if (_agenda.GridProZobrazeniDat.CurrentDataRow != null)
      {
        string uid = _agenda.GridProZobrazeniDat.CurrentDataRow["id"].ToString();
        SmallBaseObject o = _agenda.GetBusinessObject();
        // Reloads the selected record by its id, so the attachment is bound to the saved record
        // and not to the grid row.
        o = o.ClientLoad(uid);
        
        // An agenda without initialisation only carries BaseObjekt to the form; the form reads it
        // through its own BaseObjekt property.
        AgendaFMSSouborVDB av = new AgendaFMSSouborVDB(NoInitializeEnum.None);
        av.BaseObjekt = o;

        frmFMSSouborVDB f = new frmFMSSouborVDB(av);
        // Lets the caller limit the file dialog to a single file.
        f.AllowFileMultiSelect = allowFileMultiSelect;
        // Lets the form reach the agenda it was opened from.
        f.VolajiciAgenda = _agenda;

        f.ShowAsForm(av);
      }
    }

    public static void OtevriPodagendu(AgendaGridBase _agenda)
    {
      if (_agenda.GridProZobrazeniDat.CurrentDataRow != null)
      {
        string uid = _agenda.GridProZobrazeniDat.CurrentDataRow["id"].ToString();

        System.Collections.Hashtable ht = new System.Collections.Hashtable();
        // Passes the parent record id, so the attachment list is filtered to this record.
        ht.Add("cObjectID", uid);

        SmallBaseObject o = _agenda.GetBusinessObject();
        o = o.ClientLoad(uid);

        // The sub-agenda id includes the record id, so each record gets its own instance, while
        // the XML id is shared so layout settings are shared too.
        AgendaFMSSouborVDB av = new AgendaFMSSouborVDB(_agenda, ht, "PodAgenda_cFMSSouborVDB_" + uid, "PodAgenda_cFMSSouborVDB", "Příložené soubory");
        
       
        av.BaseObjekt = o;
      
        CYVETO.XAMLControls.Utils.TempUtils.SpustPodAgendu(av);
      }
    }

    /// <summary>
    /// Kliknutí na položku menu pro uložení přílohy na disk.
    /// </summary>
    protected override void menuSaveItem_OnItemClick(object sender, CancelEventArgs e)
    {
      if (GridProZobrazeniDat.CurrentDataRow != null)
      {
        // Only the attachment id is passed; the file comes straight from the database.
        CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystem.SaveFileHDD(GridProZobrazeniDat.CurrentDataRow["id"].ToString());
      }
    }

  }
}
