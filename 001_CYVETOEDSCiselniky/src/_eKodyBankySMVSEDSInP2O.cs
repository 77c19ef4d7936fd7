/*
 * Loads rows of a bank-code list from a data store, filtered by a fixed condition on the smvs
 * column, as a list, a single row, a count or an existence check. Every static entry point builds
 * a fresh instance that carries the query state, either additional parameters plus a where string
 * or where parameters plus an order-by dictionary. It then calls LoadDataFromDataStore and returns
 * GetList. Lambda filters are turned into SQL by CYVETOExpressionVisitorForLoadToList using the
 * type's column mapping, so they end up on the same string-where path. The overrides below supply
 * the column list, the table with alias HL, the fixed where condition and the order-by string that
 * the base class assembles into the select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{
 /// <summary>
 /// Each instance is both a query carrier and a row: the static loaders fill one instance and take
 /// rows from its GetList.
 /// </summary>
 [Serializable]
 public class _eKodyBankySMVSEDSInP2O : Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>
 {
  #region Definice sloupcu a tabulek pro QueryDefinition; rozpracovane, nepouzite

  /// <summary>
  /// These HL column mappings make up the mapping that GetMDASQLSelectColumnMapping builds for this
  /// type, which the lambda overloads pass to the expression visitor; a property without a mapping
  /// cannot be used in a lambda filter.
  /// </summary>
  [MDASQLSelectColumnMapping("HL.id")] 
  public CYVETO.CYVETOFramework.DBGuid Id { get; set; }

  [MDASQLSelectColumnMapping("HL.lastVersion")] 
  public CYVETO.CYVETOFramework.DBInt LastVersion { get; set; }

  [MDASQLSelectColumnMapping("HL.kodBanky")] 
  public CYVETO.CYVETOFramework.DBString KodBanky { get; set; }

  [MDASQLSelectColumnMapping("HL.swift")] 
  public CYVETO.CYVETOFramework.DBString Swift { get; set; }

  [MDASQLSelectColumnMapping("HL.nazev")] 
  public CYVETO.CYVETOFramework.DBString Nazev { get; set; }

  [MDASQLSelectColumnMapping("HL.zkratka")] 
  public CYVETO.CYVETOFramework.DBString Zkratka { get; set; }

  [MDASQLSelectColumnMapping("HL.platnostOd")] 
  public CYVETO.CYVETOFramework.DBDateTime PlatnostOd { get; set; }

  [MDASQLSelectColumnMapping("HL.platnostDo")] 
  public CYVETO.CYVETOFramework.DBDateTime PlatnostDo { get; set; }

  [MDASQLSelectColumnMapping("HL.cStat_id")] 
  public CYVETO.CYVETOFramework.DBGuid CStat_id { get; set; }

  [MDASQLSelectColumnMapping("HL.smvs")] 
  public CYVETO.CYVETOFramework.DBBool Smvs { get; set; }

  /// <summary>
  /// GetRecordsCount passes the same name as a literal, so a rename must change both places.
  /// </summary>
  protected override string ProcedureName
  {
   get
   {
    return "_eKodyBankySMVSEDSIn";
   }
  }

  #endregion /Definice sloupcu a tabulek pro QueryDefinition; rozpracovane, nepouzite

  #region Standardni funkce volane zvenku - GetList, ???

 /// <summary>
 /// Slouzi k ziskani seznamu samostatnych objektu. Provadi se select ze serveru podle parametru uvedenych ve volajici metode nebo jejich defaultnich hodnot
 /// </summary>
 /// <param name="sId">Identifikace sezeni, ktere bylo vytvoreno operaci LogIn</param>
 /// <param name="_addParams">Parametry, ktere se preji pri spusteni selectu na server. Mohou modifikovat vysledek, v CYVETO se puzivaji v modifikacich samostatnych objektu.</param>
 /// <param name="_where">What... to pravidlo s vyberem dat bez where</param>
 /// <returns>Fukce vraci vzdy seznam objektu (mozna prazdny).</returns>
 /// <remarks>Pouziti ve win aplikaci:<br/>
 /// <pre>
 ///   //Nasledujici prikaz je tranzitni do ukazky pouziti filtru v jednolozkovem seznamu<br/>
 ///   //Pouziti skutecneho coding-standardu musi byt nahrazeno prikazem  List&lt;[Neco]P2O&gt; pole = new [Neco]P2O.GetListFromDBStore( [Neco])<br/>
 /// 
 ///   <pre>
 /// 	   List&lt;[Neco]FilterBrowserP2O&gt; bla = _eKodyBankySMVSEDSInP2O.GetListFromDBStore(CYVETOSession.SessionId == null ? ((DBGuid)Guid.NewGuid()) : CYVETOSession.SessionId,
 /// 		_eKodyBankySMVSEDSInP2O.New&lt;AdditionalParamsEnum, object&gt;(AdditionalParamsEnum.pomocneID, filtr.
 /// 		filterGuid.DBGuidValue.IsNull ? null : filtr.filterGuid.DBGuidValue.ToString()));<br/>
 /// 	</pre>
 ///   //Ukazka pouziti:<br/>
 ///   <br/>
 ///   // pokud nepotrebuju hledat pomoci parametru - nemusim definovat nic z AdditonalParams a ani to nepredavat:<br/>
 ///   this.ASeznam = new RadSheetCols(CYVETOLogin.SessionIdGuid,i_ASeznam, null);<br/>
 ///   GetPanelFinancKVDAD1ColsF1P2O.CislaDokladuCsbDataSource = VolbaDokP2O.GetListFromDBStore(CYVETOLogin.SessionIdGuid, null, @"(mdasql_VolbaDok.typDokl IN ([SEZNAMP2O]))");<br/>
 ///   <br/>
 ///   //pokud potrebuju hledat nejake veci, ktere nemam na obrazovce - nejspis to pouziju takhle:<br/>
 ///   this.tsBlok.DataSource = _eKodyBankySMVSEDSInP2O.GetListFromDBStore(1, new Dictionary&lt;_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum, object&gt;() { {_eKodyBankySMVSEDSInP2O.AdditionalParamsEnum.akcid, 2 }});<br/>
 /// </pre>
 /// </remarks>
 public static List<_eKodyBankySMVSEDSInP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
 {
  // Only forwards to the private loader, leaving the single-row definition at None so no
  // single-row check applies.
  return getListFromDBStore(sId, _addParams, _where);
 }

 private static List<_eKodyBankySMVSEDSInP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, 
  string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
 {
  // The additional parameters must be stored on the instance before LoadDataFromDataStore, because
  // the load reads them from the instance.
  _eKodyBankySMVSEDSInP2O result = new _eKodyBankySMVSEDSInP2O();
  if (_addParams != null)
  {
   foreach (AdditionalParamsEnum item in _addParams.Keys)
   {
    result.SetAdditionalParam(item, _addParams[item]);
   }
  }

  result.Where = _where; // pro zapouzdreni sloupce addparams a get set
  // The single-row definition and the two message texts are passed through unchanged, so GetSingle
  // and GetSingleOrNull reuse this path with their own definition.
  result.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException, null);
  return result.GetList();
 }

    public static List<_eKodyBankySMVSEDSInP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null)
    {
        return getListFromDBStore(sId, _addParams, expression);
    }

    private static List<_eKodyBankySMVSEDSInP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null,
     SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
     string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
        // The lambda is turned into SQL text here and handed to the string overload, so both
        // public list overloads end in one load routine.
        var sqlSelectColumnMapping = Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSInP2O));
        string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, sqlSelectColumnMapping);
        return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    /// <summary>
    /// Overloadnuta metoda, ktera nastvuje dodane hodnoty do parametru CYVETOShared trid
    /// </summary>
    /// <param name="_param">AdditionalParamsEnum - hodnota nastavovaneho parametru</param>
    /// <param name="_value">object to settnuti do kolekce</param>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
        // The enum member's name becomes the string key, for example
        // AdditionalParamsEnum.pomocneID is stored under "pomocneID".
        base.SetAdditionalParam(_param.ToString(), _value);
    }

    /// <summary>
    /// Overloadnuta metoda, ktera dostava hodnoty ulozene v parametru CYVETOShared trid
    /// </summary>
    /// <param name="_param">AdditionalParamsEnum - hodnota pozadovaneho parametru</param>
    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
        // Reads by the same name-as-key rule as SetAdditionalParam, so a value set through the
        // enum is found by the enum.
        return base.GetAdditionalParam(_param.ToString());
    }

    /// <summary>
    /// This path builds its where from CYVETOWhereParams and the expression tree instead of
    /// AdditionalParams, and it allows ordering by column.
    /// </summary>
    private static List<_eKodyBankySMVSEDSInP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null,
     Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
        _eKodyBankySMVSEDSInP2O result = new _eKodyBankySMVSEDSInP2O();
        // sessionId has to be set before SetWhereStringFromExpressinTree, which passes it to the
        // expression visitor.
        result.sessionId = sId;
        result.cyvetoOrderByColumns = orderByColumns;
        result.SetWhereStringFromExpressinTree(expression);
        // Passing null is allowed; the CYVETOWhereParams getter then creates an empty definition
        // when it is next read.
        result.CYVETOWhereParams = whereParams;
        result.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null, null);
        return result.GetList();
    }

    public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
        var sqlSelectColumnMapping = Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSInP2O));
        string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, sqlSelectColumnMapping);
        // Enum keys are turned into their names before conversion to provider parameters, for
        // example {pomocneID: x} becomes {"pomocneID": x}; a null dictionary stays null.
        return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyBankySMVSEDSIn", sId, where,
            CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
    }

    public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
        // Runs a count query instead of loading rows, so it is true for any count of one or more.
        return GetRecordsCount(sId, expression, parameters) > 0;
    }

    public static _eKodyBankySMVSEDSInP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
     string textProViceZaznamuOnlyMessageBoxException = null)
    {
        // SingleOrDefault returns null on an empty list and throws InvalidOperationException if
        // the list holds more than one row.
        return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException, null).SingleOrDefault();
    }

    public static _eKodyBankySMVSEDSInP2O GetSingle(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
     string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
        // Single throws InvalidOperationException on an empty list and on more than one row; the
        // two texts go to the loader for those cases.
        return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
    }

    #endregion /Standardni funkce volane zvenku - GetList, ???

 #region New Nastroje

    /// <summary>
    /// Where parameters for the GetListFromDBStoreNew path, composed into SQL by GetComposedWhere.
    /// </summary>
    [Serializable]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
    {
        public CYVETOWhereParamsDef()
        {
            // Sets PomocneID from a null string, so GetComposedWhere can read PomocneID.IsNull on
            // a freshly built instance.
            PomocneID = (DBGuid)(string)null;
        }

        private string pomocneID_expression
        {
            get
            {
                return "HL.[smvs] = 1";
            }
        }

        [System.ComponentModel.DefaultValueAttribute(null)]
        public DBGuid PomocneID { get; set; }

        private string id_expression
        {
            get
            {
                return "HL.[id] = @id";
            }
        }

        /// <summary>
        /// Id takes precedence: when Id and PomocneID are both set, only the id condition is added,
        /// and PomocneID counts only when Id is null. With neither set the result is null.
        /// </summary>
        public override string GetComposedWhere()
        {
            string retStr = null;

            // The value is quoted as a string literal, so the id condition compares HL.[id] with
            // the quoted text of the Guid.
            if (Id.IsNull == false)
                retStr = base.addWhereParamToWhere(retStr, id_expression, "@id", "'" + Id.ToString() + "'");
            else
                if (PomocneID.IsNull == false)
                    retStr = base.addWhereParamToWhere(retStr, pomocneID_expression, "@pomocneID", "'" + PomocneID.ToString() + "'");

            return retStr;
        }
    }

    #region Pomocne kody, header

    /// <summary>
    /// konstanta s nazvem pouzivanym do kombinace: OP_[nazevComa] ([XXXXP2O])
    /// </summary>
    public enum AdditionalParamsEnum
    {
        /// <summary>
        /// Member names are used as string parameter keys, so renaming a member changes the key
        /// sent to the data store.
        /// </summary>
        None,
        pomocneID,
        orderby,
        join,
        id
    }

    /// <summary>
    /// Names other than None match the ColumnName values in GetSSWSQLSelectColumns, because
    /// GetOrderByString sends them as strings.
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum
    {
        None,
        id,
        lastVersion,
        kodBanky,
        swift,
        nazev,
        zkratka,
        platnostOd,
        platnostDo,
        cStat_id,
        smvs
    }
    /// <summary>
    /// Shared by GetListFromDBStoreNew, the CYVETOOrderByColumns property and GetOrderByString;
    /// while it is null the query gets no order-by string.
    /// </summary>
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

    #endregion /Pomocne kody, header

    /// <summary>
    /// Fixed overrides read by the base class; this one and the two after it return false for every
    /// instance.
    /// </summary>
    public override bool UkladatPrimoPresSQL
    {
        get
        {
            return false;
        }
    }

    public override bool GetCYVETOUseUcetniRok()
    {
        return false;
    }

    public override bool GetCYVETOUseSelectDistinct()
    {
        return false;
    }

    #region Tvorba Where stringu

    /// <summary>
    /// The getter creates an empty CYVETOWhereParamsDef on first read, so callers never receive
    /// null. Assigning null resets it to that empty definition on the next read.
    /// </summary>
    public CYVETOWhereParamsDef CYVETOWhereParams { get { if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef(); return (CYVETOWhereParamsDef)cyvetoWhereParams; } set { cyvetoWhereParams = value; } }

    /// <summary>
    /// Plugin
    /// </summary>
    public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns { get { if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum,CYVETOOrderByAscDescEnum>(); return cyvetoOrderByColumns; } set { cyvetoOrderByColumns = value; } }

    protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyBankySMVSEDSInP2O, bool>> expression)
    {
        var sqlSelectColumnMapping = Base4P2O<_eKodyBankySMVSEDSInP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSInP2O));
        // The result is both stored in whereFromExpression and returned, and it depends on
        // sessionId set beforehand.
        whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, sqlSelectColumnMapping);
        return whereFromExpression;
    }

    protected override string GetOrderByString()
    {
        string retStr = null;
        // Reads the field rather than the property, so it does not create an empty dictionary just
        // to read it.
        if (cyvetoOrderByColumns != null)
            retStr = base.getOrderByString(cyvetoOrderByColumns.Where(p=>p.Key!=SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value==CYVETOOrderByAscDescEnum.asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.desc ? "desc" : v.Value.ToString()));
        return retStr;
    }

    #endregion /Tvorba Where stringu

    #region Definice sloupcu a tabulek pro plugin
    /// <summary>
    /// ColumnName values must match SSWSQLSelectColumnNamesEnum and the HL mappings above, or
    /// ordering and lambda filters refer to columns missing from the select.
    /// </summary>
    public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
    {
        return new List<SSWSQLSelectColumnDetails>()
        {
            new SSWSQLSelectColumnDetails {ColumnName = "id", ColumnExpression = "HL.[id]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "kodBanky", ColumnExpression = "HL.[kodBanky]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "swift", ColumnExpression = "HL.[swift]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "nazev", ColumnExpression = "HL.[nazev]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "zkratka", ColumnExpression = "HL.[zkratka]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "cStat_id", ColumnExpression = "HL.[cStat_id]"}, 
            new SSWSQLSelectColumnDetails {ColumnName = "smvs", ColumnExpression = "HL.[smvs]"}
        };
    }

    /// <summary>
    /// The alias HL set here is the one every column expression and where expression in this class
    /// refers to.
    /// </summary>
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
    {
        return new SSWSQLFromAndJoinsDetails
        {
            FromDetails = { TableName = "isp_eKodyBanky", Alias = "HL" },
        };
    }

    /// <summary>
    /// Applied by the base class to every load from this type, so rows with smvs other than 1 are
    /// never returned; it is the same text as pomocneID_expression.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition()
    {
        return "HL.[smvs] = 1";
    }

    #endregion /Definice sloupcu a tabulek pro plugin
    #region CYVETOExpression metody

    /// <summary>
    /// Returns true for every instance, whatever its data.
    /// </summary>
    public bool CYVETOExpressionIsAktual()
    {

        return true;
    }
    #endregion /CYVETOExpression metody

 #endregion /New Nastroje

 }
}
