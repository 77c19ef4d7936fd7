/*
 * Represents one attachment record stored through the "_ePriloha" SQL object. The record carries
 * either a link or a file name, descriptive dates, a project id, hash bytes and an optional linked
 * cPrilohaDokument. Loading fills the private fields from a DataRow in
 * FillPropertiesFromDataRowAfterLoadMDA. Saving runs ServerSave, which numbers the attachment
 * within its project and then saves the document and this record in one transaction, writing
 * fields back through FillDataRowFromPropertiesBeforeSaveMDA. The static helpers turn lambda
 * expressions into SQL where clauses and pass them to the inherited generic loaders. Most public
 * properties gate every read and write through IsAccessRead and IsAccessWrite for their column
 * name.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Linq;
using System.Xml.Serialization;

using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// Attachment entity. Its persisted state lives in the DB wrapper fields below, and its public
  /// properties add per-column access checks on top of them.
  /// </summary>
  [Serializable()]
  public class cPriloha : cIsprofinCommunication
  {
    #region Private(s) variable(s)

    private DBString nazevSouboru;
    private DBInt cisloPriloha;
    private DBString popisDokumentu;
    private DBString anotaceDokumentu;
    private DBDateTime datumZverejneniPrilohy;
    private DBDateTime datumPodpisu;
    private DBDateTime datumUcinnosti;
    private DBDateTime datumUkonceniPlatnosti;
    private DBGuid ePrilohaDokument_id;
    private DBString odkaz;
    private DBGuid eProjekt_id;
    /// <summary>
    /// Previous hash. It is written back to the row on save, and it is only replaced on load when
    /// the column is not DBNull.
    /// </summary>
    private byte[] hashMinuly;
    /// <summary>
    /// Current hash. It is only read from the row and is never written back (see
    /// OnlySelectColumns), and no setter exists for it.
    /// </summary>
    private byte[] hashAktualni;
    private DBDateTime exportovano;

    #endregion

    #region Public(s) variable(s)

    /// <summary>
    /// Optional document object behind the attachment. Assigning it keeps ePrilohaDokument_id in
    /// step with the document's ID.
    /// </summary>
    private cPrilohaDokument dokument = null;
    public cPrilohaDokument Dokument
    {
      get { return dokument; }

      set
      {
        dokument = value;

        if (dokument != null)
        {
          // A document without an ID gets a fresh GUID here, so the attachment can store the
          // reference before the document has been saved. The field is assigned directly, which
          // bypasses the access check in the EPrilohaDokument_id setter.
          if (string.IsNullOrEmpty(dokument.ID)) dokument.ID = System.Guid.NewGuid().ToString();
          ePrilohaDokument_id = dokument.ID;
        }
        else ePrilohaDokument_id = (string)null;

      }

    }

    /// <summary>
    /// Fills in a missing attachment number, then saves the linked document and this record
    /// atomically.
    /// </summary>
    public override void ServerSave()
    {

      // The next number is only computed when none is set, so an explicitly assigned CisloPriloha
      // is kept as it is.
      if (CisloPriloha.IsNull)
      {
        int _cislo = 0;

        // Selects this project's row or rows whose cisloPriloha equals the highest cisloPriloha
        // for that project in dbo.isp_ePriloha.
        DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(SQLObjectName, this.SessionId, string.Format("cisloPriloha=(select max(cisloPriloha) from dbo.isp_ePriloha as S where S.EProjekt_id =HL.EProjekt_id) and HL.EProjekt_id= '{0}'", EProjekt_id));
        // With exactly one matching row that holds 3, _cislo becomes 3 and the new number is 4. If
        // no row matches, for example the project's first attachment, _cislo stays 0 and the
        // number is 1.
        if (dt.Rows.Count == 1) _cislo = (int?)dt.Rows[0]["cisloPriloha"] ?? 0;

        CisloPriloha = 1 + _cislo;
      }

      // The document is saved before the attachment row that stores its id, both inside one
      // transaction. Any exception rolls both back and is rethrown to the caller.
      BeginTransaction();
      try
      {
        if (dokument != null) dokument.ServerSave();
        base.ServerSave();
        CommitTransaction();
      }
      catch
      {
        RollbackTransaction();
        throw;
      }
    }


    /// <summary>
    /// Runs the base checks first, then requires a link or a file name. Both may be set only when
    /// they are equal.
    /// </summary>
    public override void CheckBeforeSave()
    {
      base.CheckBeforeSave();

      // Both values present and different is rejected. Both present and equal passes this check.
      if (!Odkaz.IsNull && !NazevSouboru.IsNull) if (!Odkaz.Equals(NazevSouboru)) throw new OnlyMessageBoxException("Je zadán jak odkaz, tak i název souboru");
      // Neither value present is rejected.
      if (Odkaz.IsNull && NazevSouboru.IsNull) throw new OnlyMessageBoxException("Musí být zadán buď odkaz, nebo název souboru");
    }

    #endregion

    #region .ctor

    /// <summary>
    /// Not callable from outside the class. Other code creates instances through the session
    /// constructor.
    /// </summary>
    private cPriloha() { }

    /// <summary>
    /// A new attachment defaults its publication date to the server's current time. Its previous
    /// hash defaults to the one-byte array {1}, so the first save writes that value rather than
    /// null.
    /// </summary>
    public cPriloha(DBGuid sId)
      : base(sId)
    {
      datumZverejneniPrilohy = Enviroment.ServerInfo.Now;
      hashMinuly = new byte[] { 1 };
    }

    #endregion


    /// <summary>
    /// Name used by the inherited load and save logic, and by the record count in GetRecordsCount.
    /// </summary>
    public override string SQLObjectName
    {
      get { return "_ePriloha"; }

    }

    #region .... SetPropertiesFromDataRow

    /// <summary>
    /// One member per persisted column plus ID. Callers use it to choose which values
    /// SetPropertiesFromDataRow should copy.
    /// </summary>
    public enum Properties
    {
      /// <summary>
      /// ID
      /// </summary>
      ID,
      /// <summary>
      /// nazevSouboru
      /// </summary>
      NazevSouboru,
      /// <summary>
      /// cisloPriloha
      /// </summary>
      CisloPriloha,
      /// <summary>
      /// popisDokumentu
      /// </summary>
      PopisDokumentu,
      /// <summary>
      /// anotaceDokumentu
      /// </summary>
      AnotaceDokumentu,
      /// <summary>
      /// datumZverejneniPrilohy
      /// </summary>
      DatumZverejneniPrilohy,
      /// <summary>
      /// datumPodpisu
      /// </summary>
      DatumPodpisu,
      /// <summary>
      /// datumUcinnosti
      /// </summary>
      DatumUcinnosti,
      /// <summary>
      /// datumUkonceniPlatnosti
      /// </summary>
      DatumUkonceniPlatnosti,
      /// <summary>
      /// ePrilohaDokument_id
      /// </summary>
      EPrilohaDokument_id,
      /// <summary>
      /// odkaz
      /// </summary>
      Odkaz,
      /// <summary>
      /// eProjekt_id
      /// </summary>
      EProjekt_id,
      /// <summary>
      /// hashMinuly
      /// </summary>
      HashMinuly,
      /// <summary>
      /// hashAktualni
      /// </summary>
      HashAktualni,
      /// <summary>
      /// exportovano
      /// </summary>
      Exportovano,
    }

    /// <summary>
    /// Passes the chosen subset straight to the base implementation.
    /// </summary>
    public void SetPropertiesFromDataRow(System.Data.DataRow dr, params Properties[] propertiesToSet)
    {
      base.SetPropertiesFromDataRow(dr, propertiesToSet);
    }
    #endregion SetPropertiesFromDataRow
    #region .... FillPropertiesFromDataRow

    /// <summary>
    /// Each column is converted to a string and assigned to its DB wrapper field. The two hash
    /// columns are assigned only when they are not DBNull, so a null hashMinuly leaves the existing
    /// array in place, such as the {1} set by the constructor.
    /// </summary>
    protected override void FillPropertiesFromDataRowAfterLoadMDA(System.Data.DataRow dr)
    {
      nazevSouboru = dr["nazevSouboru"].ToString();
      cisloPriloha = dr["cisloPriloha"].ToString();
      popisDokumentu = dr["popisDokumentu"].ToString();
      anotaceDokumentu = dr["anotaceDokumentu"].ToString();
      datumZverejneniPrilohy = dr["datumZverejneniPrilohy"].ToString();
      datumPodpisu = dr["datumPodpisu"].ToString();
      datumUcinnosti = dr["datumUcinnosti"].ToString();
      datumUkonceniPlatnosti = dr["datumUkonceniPlatnosti"].ToString();
      ePrilohaDokument_id = dr["ePrilohaDokument_id"].ToString();
      odkaz = dr["odkaz"].ToString();
      eProjekt_id = dr["eProjekt_id"].ToString();
      if (dr["hashMinuly"] != DBNull.Value)
        hashMinuly = (byte[])dr["hashMinuly"];
      if (dr["hashAktualni"] != DBNull.Value)
        hashAktualni = (byte[])dr["hashAktualni"];
      exportovano = dr["exportovano"].ToString();
    }

    #endregion FillPropertiesFromDataRow
    #region .... FillDataRowFromProperties

    /// <summary>
    /// Writes every persisted field back to the row except hashAktualni, which is select-only. The
    /// fields are written directly, so no access checks apply here.
    /// </summary>
    protected override void FillDataRowFromPropertiesBeforeSaveMDA(System.Data.DataRow dr)
    {
      dr["nazevSouboru"] = nazevSouboru.Value;
      dr["cisloPriloha"] = cisloPriloha.Value;
      dr["popisDokumentu"] = popisDokumentu.Value;
      dr["anotaceDokumentu"] = anotaceDokumentu.Value;
      dr["datumZverejneniPrilohy"] = datumZverejneniPrilohy.Value;
      dr["datumPodpisu"] = datumPodpisu.Value;
      dr["datumUcinnosti"] = datumUcinnosti.Value;
      dr["datumUkonceniPlatnosti"] = datumUkonceniPlatnosti.Value;
      dr["ePrilohaDokument_id"] = ePrilohaDokument_id.Value;
      dr["odkaz"] = odkaz.Value;
      dr["eProjekt_id"] = eProjekt_id.Value;
      dr["hashMinuly"] = hashMinuly;
      dr["exportovano"] = exportovano.Value;
    }
    #endregion FillDataRowFromProperties


    public override bool JeToModelovanyObjekt
    {
      get { return true; }
    }

    /// <summary>
    /// Pokud je true, pak standardně vyžaduje stored procedure sp_x a ne sp_xx - pokud není nastatveno false
    /// </summary>
    public override bool UseStandard4Procedures { get { return true; } }
    #region ...... Static.....

    /// <summary>
    /// A throwaway instance carries the session id and calls the generic loader. A null _where is
    /// passed through unchanged.
    /// </summary>
    public static List<cPriloha> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
    {
      return new cPriloha(sId).LoadToList<cPriloha>(_where, _addp);
    }
    /// <summary>
    /// Builds the list from an already-filled DataTable instead of querying.
    /// </summary>
    public static List<cPriloha> LoadToList(DBGuid sId, DataTable dataTable)
    {
      return new cPriloha(sId).LoadToList<cPriloha>(dataTable);
    }

    /// <summary>
    /// The expression is translated to a SQL where clause, and parameters may be added to _addp by
    /// reference. The compulsoryRestrictionsOk result is not used by this method.
    /// </summary>
    public static List<cPriloha> LoadToList(DBGuid sId, Expression<Func<cPriloha, bool>> expression, CYVETODataProviderParameters _addp = null)
    {
      bool compulsoryRestrictionsOk;
      var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, out compulsoryRestrictionsOk);
      return new cPriloha(sId).LoadToList<cPriloha>(_where, _addp);
    }
    

    /// <summary>
    /// Counts matching rows through a select-count query on SQLObjectName, using the same
    /// expression translation as LoadToList.
    /// </summary>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<cPriloha, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      bool compulsoryRestrictionsOk;
      var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, out compulsoryRestrictionsOk);
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cPriloha(sId).SQLObjectName, sId, _where, parameters);
    }
    /// <summary>
    /// True when the count is at least 1. The full count query runs regardless.
    /// </summary>
    public static bool ExistsRecords(DBGuid sId, Expression<Func<cPriloha, bool>> expression, CYVETODataProviderParameters parameters = null)
    {
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    /// <summary>
    /// Returns the single match or null. The optional text is passed through unchanged to the base
    /// GetSingleOrNull.
    /// </summary>
    public static cPriloha GetSingleOrNull(DBGuid sId, Expression<Func<cPriloha, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      bool compulsoryRestrictionsOk;
      var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, out compulsoryRestrictionsOk);
      return new cPriloha(sId).GetSingleOrNull<cPriloha>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
    }
    /// <summary>
    /// Like GetSingleOrNull, but also passes a text parameter that is named for the no-match case.
    /// </summary>
    public static cPriloha GetSingle(DBGuid sId, Expression<Func<cPriloha, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      bool compulsoryRestrictionsOk;
      var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, out compulsoryRestrictionsOk);
      return new cPriloha(sId).GetSingle<cPriloha>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    #endregion
    #region .... Vlastnosti a chování objektu
    /// <summary>
    /// HashAktualni is listed as select-only, which matches its missing setter and its absence from
    /// FillDataRowFromPropertiesBeforeSaveMDA.
    /// </summary>
    public override List<string> OnlySelectColumns
    {
      get
      {
        return new List<string>()
        {
          "HashAktualni",
        };
      }
    }


    #region ...... Properties


    /// <summary>
    /// Access-checked pattern shared by the DB properties. The setter throws when write access is
    /// missing, unless the value equals the current one and is not the AccessDeny marker. For
    /// example, reassigning the same file name without write right is a silent no-op. The getter
    /// returns AccessDeny instead of the value when read access is missing.
    /// </summary>
    public DBString NazevSouboru
    {
      set
      {
        if (!(value != DBString.AccessDeny && nazevSouboru.Equals(value)))
        {
          if (!IsAccessWrite("nazevSouboru")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/nazevSouboru)");
        }
        if (IsAccessWrite("nazevSouboru")) nazevSouboru = value;
      }
      get { if (IsAccessRead("nazevSouboru")) return nazevSouboru; else return DBString.AccessDeny; }

    }

    /// <summary>
    /// Same pattern. ServerSave also assigns this property, so automatic numbering needs write
    /// access to cisloPriloha.
    /// </summary>
    public DBInt CisloPriloha
    {
      set
      {
        if (!(value != DBInt.AccessDeny && cisloPriloha.Equals(value)))
        {
          if (!IsAccessWrite("cisloPriloha")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/cisloPriloha)");
        }
        if (IsAccessWrite("cisloPriloha")) cisloPriloha = value;
      }
      get { if (IsAccessRead("cisloPriloha")) return cisloPriloha; else return DBInt.AccessDeny; }

    }

    /// <summary>
    /// Same access-checked pattern for popisDokumentu.
    /// </summary>
    public DBString PopisDokumentu
    {
      set
      {
        if (!(value != DBString.AccessDeny && popisDokumentu.Equals(value)))
        {
          if (!IsAccessWrite("popisDokumentu")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/popisDokumentu)");
        }
        if (IsAccessWrite("popisDokumentu")) popisDokumentu = value;
      }
      get { if (IsAccessRead("popisDokumentu")) return popisDokumentu; else return DBString.AccessDeny; }

    }

    public DBString AnotaceDokumentu
    {
      set
      {
        if (!(value != DBString.AccessDeny && anotaceDokumentu.Equals(value)))
        {
          if (!IsAccessWrite("anotaceDokumentu")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/anotaceDokumentu)");
        }
        if (IsAccessWrite("anotaceDokumentu")) anotaceDokumentu = value;
      }
      get { if (IsAccessRead("anotaceDokumentu")) return anotaceDokumentu; else return DBString.AccessDeny; }

    }

    /// <summary>
    /// Same pattern. The constructor sets the field directly, so the default date is applied
    /// without any access check.
    /// </summary>
    public DBDateTime DatumZverejneniPrilohy
    {
      set
      {
        if (!(value != DBDateTime.AccessDeny && datumZverejneniPrilohy.Equals(value)))
        {
          if (!IsAccessWrite("datumZverejneniPrilohy")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/datumZverejneniPrilohy)");
        }
        if (IsAccessWrite("datumZverejneniPrilohy")) datumZverejneniPrilohy = value;
      }
      get { if (IsAccessRead("datumZverejneniPrilohy")) return datumZverejneniPrilohy; else return DBDateTime.AccessDeny; }

    }

    public DBDateTime DatumPodpisu
    {
      set
      {
        if (!(value != DBDateTime.AccessDeny && datumPodpisu.Equals(value)))
        {
          if (!IsAccessWrite("datumPodpisu")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/datumPodpisu)");
        }
        if (IsAccessWrite("datumPodpisu")) datumPodpisu = value;
      }
      get { if (IsAccessRead("datumPodpisu")) return datumPodpisu; else return DBDateTime.AccessDeny; }

    }

    public DBDateTime DatumUcinnosti
    {
      set
      {
        if (!(value != DBDateTime.AccessDeny && datumUcinnosti.Equals(value)))
        {
          if (!IsAccessWrite("datumUcinnosti")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/datumUcinnosti)");
        }
        if (IsAccessWrite("datumUcinnosti")) datumUcinnosti = value;
      }
      get { if (IsAccessRead("datumUcinnosti")) return datumUcinnosti; else return DBDateTime.AccessDeny; }

    }

    public DBDateTime DatumUkonceniPlatnosti
    {
      set
      {
        if (!(value != DBDateTime.AccessDeny && datumUkonceniPlatnosti.Equals(value)))
        {
          if (!IsAccessWrite("datumUkonceniPlatnosti")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/datumUkonceniPlatnosti)");
        }
        if (IsAccessWrite("datumUkonceniPlatnosti")) datumUkonceniPlatnosti = value;
      }
      get { if (IsAccessRead("datumUkonceniPlatnosti")) return datumUkonceniPlatnosti; else return DBDateTime.AccessDeny; }

    }

    /// <summary>
    /// Same pattern. The Dokument setter writes the field directly, so it does not go through this
    /// check.
    /// </summary>
    public DBGuid EPrilohaDokument_id
    {
      set
      {
        if (!(value != DBGuid.AccessDeny && ePrilohaDokument_id.Equals(value)))
        {
          if (!IsAccessWrite("ePrilohaDokument_id")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/ePrilohaDokument_id)");
        }
        if (IsAccessWrite("ePrilohaDokument_id")) ePrilohaDokument_id = value;
      }
      get { if (IsAccessRead("ePrilohaDokument_id")) return ePrilohaDokument_id; else return DBGuid.AccessDeny; }

    }

    /// <summary>
    /// Same pattern. CheckBeforeSave reads this value through the getter, so missing read access
    /// gives AccessDeny rather than the stored link.
    /// </summary>
    public DBString Odkaz
    {
      set
      {
        if (!(value != DBString.AccessDeny && odkaz.Equals(value)))
        {
          if (!IsAccessWrite("odkaz")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/odkaz)");
        }
        if (IsAccessWrite("odkaz")) odkaz = value;
      }
      get { if (IsAccessRead("odkaz")) return odkaz; else return DBString.AccessDeny; }

    }

    /// <summary>
    /// Same pattern. ServerSave puts this value into the numbering query's where clause.
    /// </summary>
    public DBGuid EProjekt_id
    {
      set
      {
        if (!(value != DBGuid.AccessDeny && eProjekt_id.Equals(value)))
        {
          if (!IsAccessWrite("eProjekt_id")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/eProjekt_id)");
        }
        if (IsAccessWrite("eProjekt_id")) eProjekt_id = value;
      }
      get { if (IsAccessRead("eProjekt_id")) return eProjekt_id; else return DBGuid.AccessDeny; }

    }

    /// <summary>
    /// Plain accessor with no access checks. ReadOnly(true) marks it read-only only for
    /// component-model consumers, while the setter stays usable from code.
    /// </summary>
    [ReadOnly(true)]
    public byte[] HashMinuly
    {
      get { return hashMinuly; }
      set { hashMinuly = value; }
    }
    /// <summary>
    /// Getter only. Its value comes solely from loading a row.
    /// </summary>
    public byte[] HashAktualni
    {
      get { return hashAktualni; }
      // Nedefinováno nastavení HashAktualni
    }

    /// <summary>
    /// Same access-checked pattern for exportovano, which is loaded and saved like the other
    /// columns.
    /// </summary>
    public DBDateTime Exportovano
    {
      set
      {
        if (!(value != DBDateTime.AccessDeny && exportovano.Equals(value)))
        {
          if (!IsAccessWrite("exportovano")) throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_ePriloha/exportovano)");
        }
        if (IsAccessWrite("exportovano")) exportovano = value;
      }
      get { if (IsAccessRead("exportovano")) return exportovano; else return DBDateTime.AccessDeny; }

    }






    #endregion Properties
    #endregion Vlastnosti a chování objektu

  }
}
