/*
 * Loads rows of the isp_eKodySKP table, aliased HL, into lists of this data object through the
 * Base4P2O framework. Callers pass either a raw SQL where string or a LINQ expression. The
 * expression is turned into SQL through the column mappings declared on the properties, and both
 * paths end in the string-based getListFromDBStore, which configures a fresh instance, loads it
 * and returns its list. GetRecordsCount, ExistsRecords, GetSingle and GetSingleOrNull build on the
 * same translation. The nested where-params class, the column-name enum and the select, from and
 * order-by overrides describe the query shape that the base class assembles.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

using CYVETO.CYVETOFramework;


namespace CYVETO.EDS.Ciselniky {
  /// <summary>
  /// P2 data object
  /// </summary>
  [Serializable()]
  public class _eKodySKPAgendaP2O : Base4P2O<_eKodySKPAgendaP2O, SmallBaseObject> {

    /// <summary>
    /// GetRecordsCount repeats this same name as a literal, so renaming it here means changing it
    /// there too.
    /// </summary>
    protected override String ProcedureName {
      get {
        return "_eKodySKPAgenda";
      }
    }

    //if primo pres SQL then must override UkladatPrimoPresSQL to = true and SaveToDataStore
    public override Boolean UkladatPrimoPresSQL {
      get {
        return false;
      }
    }
    public override Boolean GetCYVETOUseUcetniRok() {
      return false;
    }
    public override Boolean GetCYVETOUseSelectDistinct() {
      return false;
    }

    #region data objects properties
    /// <summary>
    /// These mapping attributes are what GetMDASQLSelectColumnMapping reads to turn expression
    /// members into SQL columns, and every one relies on the HL alias set in GetSSWSQLFromAndJoins.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }
    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }
    /// <summary>
    /// Has no mapping attribute; its value comes from the computed select column aliased
    /// treeViewText in GetSSWSQLSelectColumns.
    /// </summary>
    public DBString TreeViewText { get; set; }
    [MDASQLSelectColumnMapping("HL.klasifikace")]
    public DBString Klasifikace { get; set; }
    [MDASQLSelectColumnMapping("HL.kod")]
    public DBString Kod { get; set; }
    [MDASQLSelectColumnMapping("HL.nazev")]
    public DBString Nazev { get; set; }
    [MDASQLSelectColumnMapping("HL.uroven")]
    public DBString Uroven { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodySKP_id")]
    public DBGuid EKodySKP_id { get; set; }
    [MDASQLSelectColumnMapping("HL.platnostOd")]
    public DBDateTime PlatnostOd { get; set; }
    [MDASQLSelectColumnMapping("HL.platnostDo")]
    public DBDateTime PlatnostDo { get; set; }
    #endregion

    /// <summary>
    /// Returns true for every instance, whatever the loaded record holds.
    /// </summary>
    public Boolean CYVETOExpressionIsAktual() {
      return true; // v DB view je v navratovem recordu s vetou aktualniIs
    }

    #region static ...

    /// <summary>
    /// Members reach the base class only as their ToString names, through SetAdditionalParam and
    /// GetRecordsCount, so renaming a member changes the parameter key that is sent.
    /// </summary>
    public enum AdditionalParamsEnum {
      None,

      orderby,
      join,

      // ----- ----- ----- orderby params
      id,
    } // AdditionalParamsEnum

    #region get list from
    /// <summary>
    /// get list of data objects from database
    /// </summary>
    /// <param name="sId">sessionId</param>
    /// <returns>list of data objects</returns>
    public static List<_eKodySKPAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, String _where = null) {
      return getListFromDBStore(sId, _addParams, _where);
    }
    /// <summary>
    /// Every load path ends here: a throwaway instance carries the parameters, the where text and
    /// the load definition, and its loaded list is returned. A null _where passes straight through
    /// as Where.
    /// </summary>
    private static List<_eKodySKPAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, String _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition =  SmallBaseObjectUtils.LoadToListDefinitionEnum.returnSomeRecords, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null) {
      _eKodySKPAgendaP2O objListEntity = new _eKodySKPAgendaP2O();
      // Each entry goes through the enum overload below, which keys it by the member name, for
      // example AdditionalParamsEnum.orderby becomes "orderby".
      if (_addParams != null)
        foreach (var p in _addParams.Keys)
          objListEntity.SetAdditionalParam(p, _addParams[p]);

      objListEntity.Where = _where;
      objListEntity.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
      return objListEntity.GetList();
    }
    /// <summary>
    /// get list of data objects from database
    /// </summary>
    /// <param name="sId">sessionId</param>
    /// <returns>list of data objects</returns>
    public static List<_eKodySKPAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression = null) {
      // The expression argument has the expression type, so this resolves to the private
      // expression overload and not to the string one.
      return getListFromDBStore(sId, _addParams, expression);
    }
    private static List<_eKodySKPAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.returnSomeRecords, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null) {
      // Builds the property-to-column map from the attributes, so the visitor can write, for
      // example, x.Kod as HL.kod in the resulting where string.
      var colsMapping = Base4P2O<_eKodySKPAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodySKPAgendaP2O));
      string w = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, colsMapping);
      // The translated string sends the call to the string overload, so both public entry points
      // share a single load routine.
      return getListFromDBStore(sId, _addParams, w, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

 
    #endregion get list from

    public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value) {
      base.SetAdditionalParam(_param.ToString(), _value);
    }
    public Object GetAdditionalParam(AdditionalParamsEnum _param) {
      return base.GetAdditionalParam(_param.ToString());
    }
    #endregion of static ...

    #region new methods
    // ================================================================================================

    /// <summary>
    /// the static method GetListFromDBStoreNew have to have same signature as GetListFromDBStore in this current object
    /// </summary>
    /// <param name="sId"></param>
    /// <param name="whereParams"></param>
    /// <param name="expression"></param>
    /// <param name="orderByColumns"></param>
    /// <returns></returns>
    private static List<_eKodySKPAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null) {
      _eKodySKPAgendaP2O retObj = new _eKodySKPAgendaP2O();
      // sessionId is set before SetWhereStringFromExpressinTree because that method passes
      // sessionId to the expression visitor.
      retObj.sessionId = sId;
      retObj.cyvetoOrderByColumns = orderByColumns;
      retObj.SetWhereStringFromExpressinTree(expression);
      retObj.CYVETOWhereParams = whereParams;
      retObj.LoadDataFromDataStore(sId);
      return retObj.GetList();
    }


    public static Int32 GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression = null, Dictionary<AdditionalParamsEnum, Object> parameters = null) {
      var colsMapping = Base4P2O<_eKodySKPAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodySKPAgendaP2O));
      string w = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, colsMapping);
      // A null parameters dictionary is passed as null. Otherwise its enum keys are converted to
      // their names before the provider parameters are built.
      return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodySKPAgenda", sId, w, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
    }

    public static Boolean ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null) {
      // True when the count query returns at least one row.
      return GetRecordsCount(sId, expression, parameters) > 0;
    }

    public static _eKodySKPAgendaP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, String textProViceZaznamuOnlyMessageBoxException = null) {
      // Loads with the SingleOrNull definition, then SingleOrDefault turns an empty list into
      // null.
      return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }

    public static _eKodySKPAgendaP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null) {
      // Loads with the Single definition and its two message texts, then Single() also throws on
      // an empty or multi-row list.
      return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
    }
    public CYVETOWhereParamsDef CYVETOWhereParams {
      get {
        // Lazily creates an empty params object, so the getter returns a non-null value even after
        // the setter stored null.
        if (cyvetoWhereParams == null)
          cyvetoWhereParams = new CYVETOWhereParamsDef();
        // The backing field is cast to this nested type, so anything assigned to it elsewhere has
        // to be a CYVETOWhereParamsDef.
        return (CYVETOWhereParamsDef)cyvetoWhereParams;
      }
      set {
        cyvetoWhereParams = value;
      }
    }

    [Serializable()]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase {
      public CYVETOWhereParamsDef() {
      }

      #region where condition definition
      private String id_expression {
        get {
          return "HL.[id] = @id";
        }
      }

      public override String GetComposedWhere() {
        String whereRetVal = null;
         // With Id set, the id condition is added with @id bound to the Id text wrapped in single
         // quotes. With Id null, no condition is added and the method returns null.
         if (!Id.IsNull) { whereRetVal = addWhereParamToWhere(whereRetVal, id_expression, "@id", "'" + Id.ToString() + "'"); }
         else {}
        return whereRetVal;
      }
      #endregion
    }
    public enum SSWSQLSelectColumnNamesEnum {
      /// <summary>
      /// The names are passed as SQL column names in GetOrderByString and match the ColumnName or
      /// ColumnAlias values in GetSSWSQLSelectColumns. None is filtered out there.
      /// </summary>
      None,
      id,lastVersion,treeViewText,klasifikace,kod,nazev,uroven,eKodySKP_id,platnostOd,platnostDo,
    }
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
    public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns {
      get {
        // The getter creates the dictionary on first use, so callers can add entries without
        // assigning one first.
        if (cyvetoOrderByColumns == null)
          cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
        return cyvetoOrderByColumns;
      }
      set {
        cyvetoOrderByColumns = value;
      }
    }
    /// <summary>
    /// Stores the translated text in whereFromExpression for the base load and also returns it.
    /// </summary>
    protected String SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eKodySKPAgendaP2O, Boolean>> expression) {
      var colsMapping = Base4P2O<_eKodySKPAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodySKPAgendaP2O));
      whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, colsMapping);
      return whereFromExpression;
    }

    /// <summary>
    /// Example: the entries {kod: Desc, None: Asc} become {"kod": "desc"}. Values other than Asc or
    /// Desc pass through under their enum name. With no dictionary set, the method returns null.
    /// </summary>
    protected override String GetOrderByString() {
      String cyvetoOrderByColumnFromSetup = null;
      // Reads the field, not the CYVETOOrderByColumns property, so asking for the order string
      // never creates an empty dictionary.
      if (cyvetoOrderByColumns != null)
        cyvetoOrderByColumnFromSetup = base.getOrderByString(
        cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
        .ToDictionary(k => k.Key.ToString()
        , v => v.Value == CYVETOOrderByAscDescEnum.Asc
        ? "asc"
        : v.Value == CYVETOOrderByAscDescEnum.Desc
        ? "desc"
        : v.Value.ToString()));

      return cyvetoOrderByColumnFromSetup;
    }
    public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() {
      // The treeViewText column is the only entry with an alias instead of a name, because it is
      // an expression built from HL.kod and HL.nazev rather than a stored column.
      return new List<SSWSQLSelectColumnDetails>(){
new SSWSQLSelectColumnDetails(){ColumnName="id",ColumnExpression="HL.[id]"},new SSWSQLSelectColumnDetails(){ColumnName="lastVersion",ColumnExpression="HL.[lastVersion]"},new SSWSQLSelectColumnDetails(){ColumnAlias="treeViewText",ColumnExpression="HL.kod + isNull('' - '' + HL.nazev, '''')"},new SSWSQLSelectColumnDetails(){ColumnName="klasifikace",ColumnExpression="HL.[klasifikace]"},new SSWSQLSelectColumnDetails(){ColumnName="kod",ColumnExpression="HL.[kod]"},new SSWSQLSelectColumnDetails(){ColumnName="nazev",ColumnExpression="HL.[nazev]"},new SSWSQLSelectColumnDetails(){ColumnName="uroven",ColumnExpression="HL.[uroven]"},new SSWSQLSelectColumnDetails(){ColumnName="eKodySKP_id",ColumnExpression="HL.[eKodySKP_id]"},new SSWSQLSelectColumnDetails(){ColumnName="platnostOd",ColumnExpression="HL.[platnostOd]"},new SSWSQLSelectColumnDetails(){ColumnName="platnostDo",ColumnExpression="HL.[platnostDo]"},};
    }
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() {
      // The HL alias set here is the prefix used by the property mappings, the select columns and
      // the id where expression.
      return new SSWSQLFromAndJoinsDetails() {
      	FromDetails = {TableName = "isp_eKodySKP",Alias = "HL"},
      };
    }
    
    /// <summary>
    /// Returning null adds no fixed condition, so only the caller's where, expression or params
    /// restrict the rows.
    /// </summary>
    public override String GetCYVETOFixedWhereCondition() {
      return null;
    }

    // ================================================================================================
    #endregion new methods
  }
}
