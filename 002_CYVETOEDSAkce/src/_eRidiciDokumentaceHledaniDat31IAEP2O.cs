/*
 * Loads rows of isp_eRidiciDokumentace joined with reservation, balance-reservation, project,
 * chapter and financial-place tables, and exposes each row as an instance of this class. The
 * static entry points create a throwaway instance and copy named additional parameters and a where
 * clause onto it. The where clause is either a raw string or a lambda translated to SQL with the
 * column mapping of this type. They then call the inherited LoadDataFromDataStore and return its
 * list, while GetRecordsCount and ExistsRecords run a count query instead. The SELECT list, FROM
 * and JOIN parts and ORDER BY come from the overrides near the end, and CYVETOWhereParamsDef
 * composes optional filter conditions in which an id filter replaces all others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.ComponentModel;


namespace CYVETO.EDS.Akce
{
  /// <summary>
  /// The generic base is closed over this class itself, so the inherited loading and list methods
  /// produce instances of this type.
  /// </summary>
  [Serializable]
  public class _eRidiciDokumentaceHledaniDat31IAEP2O : Base4P2O<_eRidiciDokumentaceHledaniDat31IAEP2O, SmallBaseObject>
  {
    /// <summary>
    /// Keys for named parameters passed with a load or count; each key is sent as its enum name, so
    /// AdditionalParamsEnum.stav becomes the string "stav".
    /// </summary>
    public enum AdditionalParamsEnum
    {
      None,
      zpravaTyp,
      existujeRidiciDokument,
      aktualniRok,
      stav,
      orderby,
      join
    }

    /// <summary>
    /// The same procedure name is written out again as a literal in GetRecordsCount, so a rename
    /// must change both places.
    /// </summary>
    protected override string ProcedureName { get { return "_eRidiciDokumentaceHledaniDat31IAE"; } }

    /// <summary>
    /// Callers must pass a typed string or expression as the third argument, because a bare null or
    /// an omitted third argument matches both public overloads and C# cannot choose between them.
    /// </summary>
    public static List<_eRidiciDokumentaceHledaniDat31IAEP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
    {
      return getListFromDBStore(sId, _addParams, _where);
    }

    /// <summary>
    /// Every public loader ends here, and the single-record helpers reach it through the expression
    /// overload with a stricter load definition and their message texts.
    /// </summary>
    private static List<_eRidiciDokumentaceHledaniDat31IAEP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null,
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Default, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      // A fresh instance is used only as a carrier of parameters and loaded data, so no state is
      // shared between calls.
      _eRidiciDokumentaceHledaniDat31IAEP2O o = new _eRidiciDokumentaceHledaniDat31IAEP2O();
      if (_addParams != null)
      {
        // Each key is converted through SetAdditionalParam, which stores it under its enum name; a
        // dictionary cannot hold duplicate keys, so each parameter is set once.
        foreach (AdditionalParamsEnum key in _addParams.Keys) o.SetAdditionalParam(key, _addParams[key]);
      }
      // Assigned even when null, so a load without a filter does not keep a where from an earlier
      // use.
      o.Where = _where;
      o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      return o.GetList();
    }

    /// <summary>
    /// Lets callers filter with a lambda over this type's properties instead of raw SQL text.
    /// </summary>
    public static List<_eRidiciDokumentaceHledaniDat31IAEP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null)
    {
      return getListFromDBStore(sId, _addParams, expression);
    }

    private static List<_eRidiciDokumentaceHledaniDat31IAEP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null,
      SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.Default, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      // The mapping pairs properties of this type with SQL column expressions so the visitor can
      // turn a lambda into a where clause over the HL, RDR and other join aliases.
      Dictionary<string, string> columNameMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat31IAEP2O));
      string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columNameMapping);
      // After translation the call goes through the string overload, so both filter styles share
      // one loading path.
      return getListFromDBStore(sId, _addParams, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    /// <summary>
    /// Typed wrapper that keys the base parameter store by the enum name.
    /// </summary>
    public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
    {
      base.SetAdditionalParam(_param.ToString(), _value);
    }

    /// <summary>
    /// Reads back a value stored by SetAdditionalParam under the same enum name.
    /// </summary>
    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
      return base.GetAdditionalParam(_param.ToString());
    }

    #region New Load to list mechanism (Expression<Func<>>)
    /// <summary>
    /// Builds its filter from CYVETOWhereParamsDef and a lambda and sorts by the given columns,
    /// rather than using additional parameters.
    /// </summary>
    private static List<_eRidiciDokumentaceHledaniDat31IAEP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
      _eRidiciDokumentaceHledaniDat31IAEP2O o = new _eRidiciDokumentaceHledaniDat31IAEP2O();
      // The session id must be set before the expression is translated, because
      // SetWhereStringFromExpressinTree reads this.sessionId.
      o.sessionId = sId;
      // Kept as given; GetOrderByString skips ordering when this stays null.
      o.cyvetoOrderByColumns = orderByColumns;
      o.SetWhereStringFromExpressinTree(expression);
      // Assigning null here resets the params, and the CYVETOWhereParams getter then creates an
      // empty definition on next read.
      o.CYVETOWhereParams = whereParams;
      o.LoadDataFromDataStore(sId);
      return o.GetList();
    }

    /// <summary>
    /// Returns number of records from DB based by where parameter input from expression input
    /// </summary>
    /// <param name="sId">SessionID</param>
    /// <param name="expression">Expression used for where parameters of the sql command to be executed in database</param>
    /// <param name="parameters">Additional input aprameters for the SQL command to be executed</param>
    /// <returns>Number of records from database</returns>
    public static int GetRecordsCount(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      // Uses the same mapping and translation as the list loaders, so a lambda filters a count and
      // a load identically.
      Dictionary<string, string> columNameMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat31IAEP2O));
      string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columNameMapping);
      // The parameter dictionary is rekeyed by enum name, e.g. {stav: "X"} becomes {"stav": "X"};
      // a null dictionary is passed on as null instead of an empty one.
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eRidiciDokumentaceHledaniDat31IAE", sId, sqlWhere, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
    }

    /// <summary>
    /// Checks if exists records from DB based by where parameter input from expression input
    /// </summary>
    /// <param name="sId">SessionID</param>
    /// <param name="expression">Expression used for where parameters of the sql command to be executed in database</param>
    /// <param name="parameters">Additional input aprameters for the SQL command to be executed</param>
    /// <returns>Returns TRUE if any records exists</returns>
    public static bool ExistsRecords(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
      // Decided from the count query alone, so no rows are materialised.
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    /// <summary>
    /// Returns single record or null from list of records from DB returned by where parameter input from expression input
    /// </summary>
    /// <param name="sId">SessionID</param>
    /// <param name="expression">Expression used for where parameters of the sql command to be executed in database</param>
    /// <param name="parameters">Additional input aprameters for the SQL command to be executed</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException">Text used for Messagebox exception if more than 1 record is loaded</param>
    /// <returns>Returns single instance of <see cref="_eRidiciDokumentaceHledaniDat31IAEP2O"/> or null</returns>
    public static _eRidiciDokumentaceHledaniDat31IAEP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
    {
      // SingleOrDefault returns null for an empty list and throws if the list still holds more
      // than one item.
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlyOneRecordAllowed_ElseNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }

    /// <summary>
    /// Returns single record from list of records from DB returned by where parameter input from expression input
    /// Throws exception if records count &lt;&gt; 1
    /// </summary>
    /// <param name="sId">SessionID</param>
    /// <param name="expression">Expression used for where parameters of the sql command to be executed in database</param>
    /// <param name="parameters">Additional input aprameters for the SQL command to be executed</param>
    /// <param name="textProViceZaznamuOnlyMessageBoxException">Text used for Messagebox exception if more than 1 record is loaded</param>
    /// <param name="textProNullOnlyMessageBoxException">Text used for Messagebox exception if no record is loaded</param>
    /// <returns>Returns single instance of <see cref="_eRidiciDokumentaceHledaniDat31IAEP2O"/></returns>
    public static _eRidiciDokumentaceHledaniDat31IAEP2O GetSingle(DBGuid sId, Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
      // Single throws unless the returned list holds exactly one item.
      return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlyOneRecordAllowed_ElseException, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
    }
    #endregion New Load to list mechanism (Expression<Func<>>)

    /// <summary>
    /// Fixed to false for this type, together with the two overrides below.
    /// </summary>
    public override bool UkladatPrimoPresSQL 
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// No accounting-year restriction is requested for this query.
    /// </summary>
    public override bool GetCYVETOUseUcetniRok()
    {
      return false;
    }

    /// <summary>
    /// Rows are selected without DISTINCT, so duplicates produced by the joins stay in the result.
    /// </summary>
    public override bool GetCYVETOUseSelectDistinct()
    {
      return false;
    }

    /// <summary>
    /// From here on each property is tagged with the SQL expression of its column under the join
    /// aliases from GetSSWSQLFromAndJoins, where HL is isp_eRidiciDokumentace.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }

    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }

    [MDASQLSelectColumnMapping("HL.cisloJednaci")]
    public DBString CisloJednaci { get; set; }

    [MDASQLSelectColumnMapping("HL.datumSchvaleni")]
    public DBDateTime DatumSchvaleni { get; set; }

    [MDASQLSelectColumnMapping("HL.datumUlozeni")]
    public DBDateTime DatumUlozeni { get; set; }

    [MDASQLSelectColumnMapping("HL.podminky")]
    public DBString Podminky { get; set; }

    [MDASQLSelectColumnMapping("HL.poradi")]
    public DBInt Poradi { get; set; }

    [MDASQLSelectColumnMapping("HL.poskytovatel")]
    public DBString Poskytovatel { get; set; }

    [MDASQLSelectColumnMapping("HL.rok")]
    public DBInt Rok { get; set; }

    [MDASQLSelectColumnMapping("HL.rozhodnutiHodnoceni")]
    public DBString RozhodnutiHodnoceni { get; set; }

    [MDASQLSelectColumnMapping("HL.schvalil")]
    public DBString Schvalil { get; set; }

    [MDASQLSelectColumnMapping("HL.schvalilFunkce")]
    public DBString SchvalilFunkce { get; set; }

    [MDASQLSelectColumnMapping("HL.typRD")]
    public DBString TypRD { get; set; }

    [MDASQLSelectColumnMapping("HL.typRDNazev")]
    public DBString TypRDNazev { get; set; }

    [MDASQLSelectColumnMapping("HL.vypracovalUtvar")]
    public DBString VypracovalUtvar { get; set; }

    [MDASQLSelectColumnMapping("HL.vypracoval")]
    public DBString Vypracoval { get; set; }

    [MDASQLSelectColumnMapping("HL.vypracovalEmail")]
    public DBString VypracovalEmail { get; set; }

    [MDASQLSelectColumnMapping("HL.vypracovalTelefon")]
    public DBString VypracovalTelefon { get; set; }

    [MDASQLSelectColumnMapping("HL.platnyProVyhodnoceni")]
    public DBBool PlatnyProVyhodnoceni { get; set; }

    [MDASQLSelectColumnMapping("HL.typFinancovani")]
    public DBString TypFinancovani { get; set; }

    [MDASQLSelectColumnMapping("HL.tiskPodminky")]
    public DBBool TiskPodminky { get; set; }

    [MDASQLSelectColumnMapping("HL.cStredisko_id")]
    public DBGuid CStredisko_id { get; set; }

    [MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
    public DBGuid EKodyPoskytovatel_id { get; set; }

    [MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id")]
    public DBGuid EKodyTypuProjektu_id { get; set; }

    [MDASQLSelectColumnMapping("HL.eProjekt_id")]
    public DBGuid EProjekt_id { get; set; }

    /// <summary>
    /// Held as a plain byte array rather than one of the DB wrapper types used by the other
    /// properties.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.hashbyteCol")]
    public byte[] HashbyteCol { get; set; }

    /// <summary>
    /// This and the following properties come from the joined RDR, RDBR, PR, KK and KFM tables;
    /// KTP, KFMS and DHN are joined without a property of their own.
    /// </summary>
    [MDASQLSelectColumnMapping("RDR.id")]
    public DBGuid ERidiciDokumentaceRezervace_id { get; set; }
    [MDASQLSelectColumnMapping("RDR.rezervaceCisloEkis")]
    public DBString RezervaceCisloEkis { get; set; }

    [MDASQLSelectColumnMapping("RDBR.radekCisloEkis")]
    public DBString RadekCisloEkis { get; set; }

    [MDASQLSelectColumnMapping("PR.cisloEDS")]
    public DBString CisloEDS { get; set; }

    [MDASQLSelectColumnMapping("KK.kodKapitola")]
    public DBString KodKapitola { get; set; }

    [MDASQLSelectColumnMapping("KFM.kod")]
    public DBString CRSPKodyFinancniMisto_kod { get; set; }


    #region TriPodminky

    /// <summary>
    /// Created lazily, so reading never yields null and callers can set filter properties directly.
    /// </summary>
    public CYVETOWhereParamsDef CYVETOWhereParams
    {
      get
      {
        if (this.cyvetoWhereParams == null) this.cyvetoWhereParams = new CYVETOWhereParamsDef();
        // The stored value is cast to the nested definition type, so only a CYVETOWhereParamsDef
        // should be assigned through the setter.
        return (CYVETOWhereParamsDef)this.cyvetoWhereParams;
      }
      set
      {
        this.cyvetoWhereParams = value;
      }
    }

    /// <summary>
    /// Created lazily on read, whereas GetOrderByString reads the backing field and orders nothing
    /// while it is still null.
    /// </summary>
    public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
    {
      get
      {
        if (this.cyvetoOrderByColumns == null) this.cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
        return this.cyvetoOrderByColumns;
      }
      set
      {
        this.cyvetoOrderByColumns = value;
      }
    }

    /// <summary>
    /// Holds optional filters; GetComposedWhere adds a condition only for each property that is not
    /// null.
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
    {
      #region Constructors, Variables
      /// <summary>
      /// Each of the four filters starts from a null string, so a new definition adds no condition
      /// until a property is set.
      /// </summary>
      public CYVETOWhereParamsDef()
      {
        //force default values
        this.ZpravaTyp = (DBString)(string)null;
        this.ExistujeRidiciDokument = (DBBool)(string)null;
        this.AktualniRok = (DBBool)(string)null;
        this.Stav = (DBString)(string)null;
      }

      #endregion Constructors, Variables

      /// <summary>
      /// Needs the KFM join; the SQL function receives the report type and the financial-place code
      /// and the row passes when it returns 1.
      /// </summary>
      private string zpravaTyp_expression
      {
        get
        {
          return "dbo.fnc_IsIAEZpravaOdberatelFinancniMisto(@zpravaTyp, KFM.kod) = 1";
        }
      }
      [DefaultValue(null)]
      public DBString ZpravaTyp
      {
        get;
        set;
      }

      private string existujeRidiciDokument_expression
      {
        get
        {
          // A row passes when its project type's statniRozpocet is not A, or when the same project
          // has a later document (higher poradi) that is unapproved and whose type code is neither
          // EA8 nor EP8.
          return "(KTP.statniRozpocet != ''A'' or EXISTS(select * from isp_eRidiciDokumentace as RD inner join isp_eKodyTypuProjektu as KT on (RD.eKodyTypuProjektu_id = KT.id) where RD.eProjekt_id = HL.eProjekt_id and RD.poradi > HL.poradi and RD.datumSchvaleni is null and (KT.kodTypProjektu != ''EA8'' and KT.kodTypProjektu != ''EP8'')))";


        }
      }
      [DefaultValue(null)]
      public DBBool ExistujeRidiciDokument
      {
        get;
        set;
      }

      private string aktualniRok_expression
      {
        get
        {
          // Keeps only documents whose year equals the year that the SQL function returns for the
          // project's chapter.
          return "HL.rok = dbo.fnc__eGetRokKapitola(PR.eKodyKapitola_id)";
        }
      }
      [DefaultValue(null)]
      public DBBool AktualniRok
      {
        get;
        set;
      }

      private string stav_expression
      {
        get
        {
          // Filters on the reservation state in the RDR join, so it applies per reservation row,
          // not per document.
          return "RDR.stav = @stav";
        }
      }
      [DefaultValue(null)]
      public DBString Stav
      {
        get;
        set;
      }

      /// <summary>
      /// Used alone when Id is set, because GetComposedWhere then skips every other filter.
      /// </summary>
      private string id_expression
      {
        get
        {
          return "HL.[id] = @id";
        }
      }

      /// <summary>
      /// If where "id" else all defined where paramters.
      /// </summary>
      /// <returns></returns>
      public override string GetComposedWhere()
      {
        // Stays null when no filter is set, which means no composed condition at all.
        string retval = null;

        // The id is placed in quotes without escaping, e.g. HL.[id] = @id with @id set to the id
        // string in single quotes.
        if (!this.Id.IsNull) retval = addWhereParamToWhere(retval, id_expression, "@id", "'" + Id.ToString() + "'");
        else
        {
          // Single quotes in the value are doubled before quoting, so O'Neil becomes 'O''Neil'.
          if (!this.ZpravaTyp.IsNull) retval = addWhereParamToWhere(retval, zpravaTyp_expression, "@zpravaTyp", "'" + ZpravaTyp.ToString().Replace("'", "''") + "'");
          // The flag is passed as 1 for true and 0 for false; the condition text itself has no
          // @existujeRidiciDokument placeholder.
          if (!this.ExistujeRidiciDokument.IsNull) retval = addWhereParamToWhere(retval, existujeRidiciDokument_expression, "@existujeRidiciDokument", ExistujeRidiciDokument.IsTrue ? "1" : "0");
          if (!this.AktualniRok.IsNull) retval = addWhereParamToWhere(retval, aktualniRok_expression, "@aktualniRok", AktualniRok.IsTrue ? "1" : "0");
          // Same quoting as ZpravaTyp: embedded quotes are doubled and the whole value is wrapped
          // in single quotes.
          if (!this.Stav.IsNull) retval = addWhereParamToWhere(retval, stav_expression, "@stav", "'" + Stav.ToString().Replace("'", "''") + "'");
        }

        return retval;
      }
    }

    /// <summary>
    /// Called by the base class when building SQL; a null result means no ORDER BY from this
    /// object.
    /// </summary>
    protected override string GetOrderByString() //Base4P2O method
    {
      string retval = null;

      // Example: {rok: DESC, None: ASC} gives {"rok": "desc"}, because None keys are dropped, ASC
      // and DESC become lowercase, and any other enum value is passed on by its name.
      if (this.cyvetoOrderByColumns != null) retval = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.ASC ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.DESC ? "desc" : v.Value.ToString())));
      return retval;
    }
    #endregion TriPodminky

    //Tady prace s columns
    /// <summary>
    /// Names of the columns which can be used to construct SQL select. I.e. in "OrderBy" of "GetListFromDBStoreNew" method
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum
    {
      /// <summary>
      /// Placeholder dropped from ordering; every other member matches by name a ColumnName in
      /// GetSSWSQLSelectColumns.
      /// </summary>
      None,
      id,
      lastVersion,
      cisloJednaci,
      datumSchvaleni,
      datumUlozeni,
      podminky,
      poradi,
      poskytovatel,
      rok,
      rozhodnutiHodnoceni,
      schvalil,
      schvalilFunkce,
      typRD,
      typRDNazev,
      vypracovalUtvar,
      vypracoval,
      vypracovalEmail,
      vypracovalTelefon,
      platnyProVyhodnoceni,
      typFinancovani,
      tiskPodminky,
      cStredisko_id,
      eKodyPoskytovatel_id,
      eKodyTypuProjektu_id,
      eProjekt_id,
      hashbyteCol,
      eRidiciDokumentaceRezervace_id,
      rezervaceCisloEkis,
      radekCisloEkis,
      cisloEDS,
      kodKapitola,
      cRSPKodyFinancniMisto_kod

    }

    /// <summary>
    /// Backing field for CYVETOOrderByColumns; null means no ordering.
    /// </summary>
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
    /// <summary>
    /// Metoda nastavujici slovnik s definici pro where z Expression&lt;Func&lt;_eRidiciDokumentaceHledaniDat31IAEP2O, bool&gt;&gt;
    /// </summary>
    /// <param name="expression">Expression&lt;Func&lt;_eRidiciDokumentaceHledaniDat31IAEP2O, bool&gt;&gt;</param>
    /// <returns>Returns string where</returns>
    protected string SetWhereStringFromExpressinTree(Expression<Func<_eRidiciDokumentaceHledaniDat31IAEP2O, bool>> expression)
    {
      // Same translation as in the static loaders, but the result is stored on the instance so the
      // load picks it up.
      Dictionary<string, string> columNameMapping = GetMDASQLSelectColumnMapping(typeof(_eRidiciDokumentaceHledaniDat31IAEP2O));
      // Reads this.sessionId, so the session must be assigned before this call, as
      // GetListFromDBStoreNew does.
      this.whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, columNameMapping);
      return this.whereFromExpression;
    }

    /// <summary>
    /// Builds a new list on each call, and two entries also set an alias equal to their column
    /// name.
    /// </summary>
    public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
    {
      return new List<SSWSQLSelectColumnDetails>()
      {
        new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
        new SSWSQLSelectColumnDetails { ColumnName = "cisloJednaci", ColumnExpression = "HL.[cisloJednaci]" },
        new SSWSQLSelectColumnDetails { ColumnName = "datumSchvaleni", ColumnExpression = "HL.[datumSchvaleni]" },
        new SSWSQLSelectColumnDetails { ColumnName = "datumUlozeni", ColumnExpression = "HL.[datumUlozeni]" },
        new SSWSQLSelectColumnDetails { ColumnName = "podminky", ColumnExpression = "HL.[podminky]" },
        new SSWSQLSelectColumnDetails { ColumnName = "poradi", ColumnExpression = "HL.[poradi]" },
        new SSWSQLSelectColumnDetails { ColumnName = "poskytovatel", ColumnExpression = "HL.[poskytovatel]" },
        new SSWSQLSelectColumnDetails { ColumnName = "rok", ColumnExpression = "HL.[rok]" },
        new SSWSQLSelectColumnDetails { ColumnName = "rozhodnutiHodnoceni", ColumnExpression = "HL.[rozhodnutiHodnoceni]" },
        new SSWSQLSelectColumnDetails { ColumnName = "schvalil", ColumnExpression = "HL.[schvalil]" },
        new SSWSQLSelectColumnDetails { ColumnName = "schvalilFunkce", ColumnExpression = "HL.[schvalilFunkce]" },
        new SSWSQLSelectColumnDetails { ColumnName = "typRD", ColumnExpression = "HL.[typRD]" },
        new SSWSQLSelectColumnDetails { ColumnName = "typRDNazev", ColumnExpression = "HL.[typRDNazev]" },
        new SSWSQLSelectColumnDetails { ColumnName = "vypracovalUtvar", ColumnExpression = "HL.[vypracovalUtvar]" },
        new SSWSQLSelectColumnDetails { ColumnName = "vypracoval", ColumnExpression = "HL.[vypracoval]" },
        new SSWSQLSelectColumnDetails { ColumnName = "vypracovalEmail", ColumnExpression = "HL.[vypracovalEmail]" },
        new SSWSQLSelectColumnDetails { ColumnName = "vypracovalTelefon", ColumnExpression = "HL.[vypracovalTelefon]" },
        new SSWSQLSelectColumnDetails { ColumnName = "platnyProVyhodnoceni", ColumnExpression = "HL.[platnyProVyhodnoceni]" },
        new SSWSQLSelectColumnDetails { ColumnName = "typFinancovani", ColumnExpression = "HL.[typFinancovani]" },
        new SSWSQLSelectColumnDetails { ColumnName = "tiskPodminky", ColumnExpression = "HL.[tiskPodminky]" },
        new SSWSQLSelectColumnDetails { ColumnName = "cStredisko_id", ColumnExpression = "HL.[cStredisko_id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "eKodyPoskytovatel_id", ColumnExpression = "HL.[eKodyPoskytovatel_id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "eKodyTypuProjektu_id", ColumnExpression = "HL.[eKodyTypuProjektu_id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "eProjekt_id", ColumnExpression = "HL.[eProjekt_id]" },
        new SSWSQLSelectColumnDetails { ColumnName = "hashbyteCol", ColumnExpression = "HL.[hashbyteCol]" },
        new SSWSQLSelectColumnDetails { ColumnName = "eRidiciDokumentaceRezervace_id", ColumnAlias = "eRidiciDokumentaceRezervace_id", ColumnExpression = "RDR.id" },
        new SSWSQLSelectColumnDetails { ColumnName = "rezervaceCisloEkis", ColumnExpression = "RDR.rezervaceCisloEkis" },
        new SSWSQLSelectColumnDetails { ColumnName = "radekCisloEkis", ColumnExpression = "RDBR.radekCisloEkis" },
        new SSWSQLSelectColumnDetails { ColumnName = "cisloEDS", ColumnExpression = "PR.cisloEDS" },
        new SSWSQLSelectColumnDetails { ColumnName = "kodKapitola", ColumnExpression = "KK.kodKapitola" },
        new SSWSQLSelectColumnDetails { ColumnName = "cRSPKodyFinancniMisto_kod", ColumnAlias = "cRSPKodyFinancniMisto_kod", ColumnExpression = "KFM.kod" }
      };
    }

    /// <summary>
    /// Every join is inner except KTP and DHN, so a document appears only when it has a
    /// reservation, a balance reservation, a project, a chapter and a financial place, once per
    /// matching join combination.
    /// </summary>
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
    {
      return new SSWSQLFromAndJoinsDetails()
      {
        FromDetails = { TableName = "isp_eRidiciDokumentace", Alias = "HL" },
        JoinsDetails = 
        {
          { "RDR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eRidiciDokumentaceRezervace", Alias = "RDR", Conditions = "HL.id = RDR.eRidiciDokumentace_id" } },
          { "RDBR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eRidiciDokumentaceBilanceRezervace", Alias = "RDBR", Conditions = "RDR.id = RDBR.eRidiciDokumentaceRezervace_id" } },
          { "PR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eProjekt", Alias = "PR", Conditions = "HL.eProjekt_id = PR.id" } },
          { "KK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyKapitola", Alias = "KK", Conditions = "(PR.eKodyKapitola_id = KK.id)" } },
          { "KTP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "isp_eKodyTypuProjektu", Alias = "KTP", Conditions = "PR.eKodyTypuProjektu_id = KTP.id" } },
          { "KFMS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "isp_eKodyFinancniMistoStredisko", Alias = "KFMS", Conditions = "HL.cStredisko_id = KFMS.cStredisko_id" } },
          { "KFM", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = false, TableName = "cRSPKodyFinancniMisto", Alias = "KFM", Conditions = "KFMS.cRSPKodyFinancniMisto_id = KFM.id" } },
          { "DHN", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName = "cIAEDataHash", Alias = "DHN", Conditions = "DHN.objektRadekID = HL.id and DHN.objekt = ''RezervaceUkonceni''" } }
        }
      };
    }


    /// <summary>
    /// If write not empty string then this permanent where will serve as basic where and will be added to constructed where
    /// </summary>
    /// <returns></returns>
    public override string GetCYVETOFixedWhereCondition()
    {
      // Null adds no fixed condition, so only the composed and expression filters restrict the
      // rows.
      return null;
    }
  }
}
