/*
 * Loads rows of isp_eUcastnikIdentifikaceOsob into typed objects, with the HL columns plus three
 * codes read through left joins. Callers pass a session id, an optional LINQ predicate and
 * optional extra parameters. The predicate is turned into SQL WHERE text using the HL-prefixed
 * column mapping, and the WHERE text and parameters are set on a fresh instance, which loads from
 * the store and returns its list. Count, existence and single-row lookups reuse this path; the
 * count uses a select-count call keyed by the same procedure name. The class also supplies its
 * SELECT columns, FROM and joins, optional ORDER BY and a nested where-parameter type, from which
 * the base class builds the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;using System.Text;
using System.Runtime.Serialization;using System.Linq.Expressions;using System.Linq;using System.Web;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.ComponentModel;

namespace CYVETO.EDS.Akce{
    [Serializable]
    public class isp_eUcastnikIdentifikaceOsobAgendaP2O :  Base4P2O<isp_eUcastnikIdentifikaceOsobAgendaP2O, SmallBaseObject>
{
    /// <summary>
    /// The base load uses this name. GetRecordsCount repeats the same literal, so both must change
    /// together.
    /// </summary>
    protected override string ProcedureName { get { return "isp_eUcastnikIdentifikaceOsobAgenda"; } }
    
    /// <summary>
    /// Public entry for callers that already hold WHERE text. Each enum key becomes its name, so
    /// AdditionalParamsEnum.eProjekt_id is sent as "eProjekt_id". A null dictionary stays null and
    /// no extra parameters are set.
    /// </summary>
    public static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
    {
        return getListFromDBStore(sId, _addParams != null ? _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value) : null, _where);
    }
    /// <summary>
    /// Every list load ends here. Because a new instance is built per call, no parameters, WHERE
    /// text or loaded rows carry over between calls.
    /// </summary>
    private static List <isp_eUcastnikIdentifikaceOsobAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<string, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadToListAsIs, 
        string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
        var object4DBStore = new isp_eUcastnikIdentifikaceOsobAgendaP2O();
        // The null check is needed: iterating a null dictionary would throw, and callers pass null
        // when they have no extra parameters.
        if (_addParams != null)
        foreach (var item in _addParams)
            object4DBStore.SetAdditionalParam(item.Key, item.Value);
        // This is assigned even when null, so a null WHERE leaves only the conditions the base
        // class adds itself.
        object4DBStore.Where = _where;
        // The load mode decides how the row count is checked. The two texts go to that check for
        // the too-many-rows and no-row cases, and the default LoadToListAsIs skips it.
        object4DBStore.LoadDataFromDataStore(sId, loadToListDefinition,  textProViceZaznamuOnlyMessageBoxException,textProNullOnlyMessageBoxException);
        return object4DBStore.GetList();
    }
    /// <summary>
    /// Use this overload with a lambda predicate. The string overload takes raw WHERE text instead.
    /// Both end in the same private loader with the as-is load mode.
    /// </summary>
    public static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null)
    {
        return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadToListAsIs);
    }
    /// <summary>
    /// Turns the predicate into WHERE text and parameters, then hands off to the string-based
    /// loader. GetSingle and GetSingleOrNull use it to pass their stricter load modes.
    /// </summary>
    private static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null,
        SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadToListAsIs,
        string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
    {
        // This maps entity properties to the SQL expressions the visitor may write into the WHERE
        // text, such as EProjekt_id to "HL.eProjekt_id".
        var mapping = GetMDASQLSelectColumnMapping(typeof(isp_eUcastnikIdentifikaceOsobAgendaP2O));
        // The caller's enum-keyed parameters are turned into a provider parameter collection
        // first, so the visitor can add its own parameters to the same set.
        var dict4Where = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams != null ? _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value) : null);
        // dict4Where is passed by ref, so the visitor may add to or replace it. The collection
        // passed on below therefore holds both the caller's parameters and those the visitor made
        // from the predicate.
        var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref dict4Where, mapping);
        return getListFromDBStore(sId, dict4Where, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }

    /// <summary>
    /// Typed wrapper over the string-keyed base store. The enum name is the key, so a get with the
    /// same enum value reads what a set with it wrote.
    /// </summary>
    public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
    {
        base.SetAdditionalParam(_param.ToString(), _value);
    }
    public object GetAdditionalParam(AdditionalParamsEnum _param)
    {
        return base.GetAdditionalParam(_param.ToString());
    }
    /// <summary>
    /// Loads through the instance fields rather than additional params: session, order-by columns,
    /// WHERE text from the predicate and the nested where-params object. The order matters.
    /// sessionId must be set before SetWhereStringFromExpressinTree, which passes it to the
    /// expression visitor.
    /// </summary>
    private static List<isp_eUcastnikIdentifikaceOsobAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null,
               Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
    {
        var object4DBStore = new isp_eUcastnikIdentifikaceOsobAgendaP2O();
        object4DBStore.sessionId = sId;
        object4DBStore.cyvetoOrderByColumns = orderByColumns;
        // This sets whereFromExpression and copies any parameters the visitor makes into the
        // additional params. It must run before LoadDataFromDataStore, or the load sees no
        // predicate.
        object4DBStore.SetWhereStringFromExpressinTree(expression);
        object4DBStore.CYVETOWhereParams = whereParams;
        object4DBStore.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadToListAsIs);
        return object4DBStore.GetList();
    }
    /// <summary>
    /// Builds the WHERE text and parameters exactly as the list loader does, but asks the store for
    /// a row count instead of rows. A null predicate and a null dictionary are passed on as they
    /// are.
    /// </summary>
    public static Int32 GetRecordsCount(DBGuid sId, Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
        var mapping = GetMDASQLSelectColumnMapping(typeof(isp_eUcastnikIdentifikaceOsobAgendaP2O));
        var dict4Where = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters != null ? parameters.ToDictionary(k => k.Key.ToString(), v => v.Value) : null);
        var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref dict4Where, mapping);
        // The literal must match ProcedureName; otherwise counts and lists would query different
        // sources.
        return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("isp_eUcastnikIdentifikaceOsobAgenda", sId, _where, dict4Where);
    }
    /// <summary>
    /// True when the count is 1 or more. It runs a count query and loads no rows.
    /// </summary>
    public static Boolean ExistsRecords(DBGuid sId, Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
    {
        return GetRecordsCount(sId, expression, parameters) > 0;
    }
    /// <summary>
    /// The load mode is AssertIfNotNullOnlyOne and the message text covers the many-rows case. On
    /// top of that, LINQ SingleOrDefault returns null for an empty list and throws
    /// InvalidOperationException when the list holds two or more items.
    /// </summary>
    public static isp_eUcastnikIdentifikaceOsobAgendaP2O GetSingleOrNull(DBGuid sId,
        Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression,
        Dictionary<AdditionalParamsEnum, object> parameters = null,
        string textProViceZaznamuOnlyMessageBoxException = null)
    {
        return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.AssertIfNotNullOnlyOne, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
    }
    /// <summary>
    /// The load mode is AssertIfNullOrNotFirstOnlyOne and takes texts for both the many-rows and
    /// no-row cases. LINQ Single then throws InvalidOperationException when the list is empty or
    /// holds more than one item, so a non-null object comes back only for exactly one row.
    /// </summary>
    public static isp_eUcastnikIdentifikaceOsobAgendaP2O GetSingle(DBGuid sId,
        Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression,
        Dictionary<AdditionalParamsEnum, object> parameters = null,
        string textProViceZaznamuOnlyMessageBoxException = null,
        string textProNullOnlyMessageBoxException = null)
    {
        return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.AssertIfNullOrNotFirstOnlyOne, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
    }
    /// <summary>
    /// Keys for the additional params. Each member is sent by name via ToString, so renaming a
    /// member changes the key the store receives.
    /// </summary>
    public enum AdditionalParamsEnum
    {
        None,
        orderby,
        join,
        
        
        eProjekt_id

    }
    /// <summary>
    /// Fixed to false for this class; nothing here sets it at runtime.
    /// </summary>
    public override Boolean UkladatPrimoPresSQL { get { return false; } }
    /// <summary>
    /// Fixed to false, like the overrides next to it.
    /// </summary>
    public override Boolean GetCYVETOUseUcetniRok()
    {
        return false;
    }
    /// <summary>
    /// Fixed to false, like the overrides next to it.
    /// </summary>
    public override Boolean GetCYVETOUseSelectDistinct()
    {
        return false;
    }
    [Serializable]
    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
    {
        /// <summary>
        /// Starts with a null EProjekt_id, so a new object adds no project filter until a value is
        /// assigned. The cast of a null string is how a null DBGuid is formed here.
        /// </summary>
        public CYVETOWhereParamsDef() { EProjekt_id = (DBGuid)(String)null; }
        private string eProjekt_id_expression
        {
            get
            {
                return "HL.[eProjekt_id]=@eProjekt_id" ;
            }
        }
        /// <summary>
        /// The DefaultValue attribute declares null, which matches the value the constructor sets.
        /// </summary>
        [System.ComponentModel.DefaultValue((string)null)]
        public DBGuid EProjekt_id { get; set; }
        
        private string id_expression
        {
            get
            {
                return "HL.[id] = @id";
            }
        }
        public override string GetComposedWhere()
        {
            String _where = null;
            if (!Id.IsNull)
                _where = addWhereParamToWhere(_where, id_expression, "@id", "'" + Id.ToString() + "'");
            else
            {
        if (!EProjekt_id.IsNull)
            _where = addWhereParamToWhere(_where, eProjekt_id_expression, "@eProjekt_id", "'" + EProjekt_id.ToString() + "'");
            }
            return _where;
        }
    }
    

    /// <summary>
    /// The getter creates a default CYVETOWhereParamsDef on first access, so it never returns
    /// null. The cast assumes that anything assigned to the base field is of this type.
    /// </summary>
    public CYVETOWhereParamsDef CYVETOWhereParams { get { if(cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef(); return (CYVETOWhereParamsDef)cyvetoWhereParams; } set { cyvetoWhereParams = value; } }
    /// <summary>
    /// Null until assigned. GetListFromDBStoreNew assigns it directly, and GetOrderByString treats
    /// null as no ORDER BY.
    /// </summary>
    private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

    /// <summary>
    /// Reading this getter creates an empty dictionary. After that, GetOrderByString passes an
    /// empty set to getOrderByString instead of returning null.
    /// </summary>
    public Dictionary<SSWSQLSelectColumnNamesEnum,CYVETOOrderByAscDescEnum> CYVETOOrderByColumns { get { if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); return cyvetoOrderByColumns; } set { cyvetoOrderByColumns = value; } }

    /// <summary>
    /// Uses the instance's sessionId, so set it before calling. The WHERE text is kept in
    /// whereFromExpression and also returned. Any parameters the visitor creates are copied into
    /// the string-keyed additional params, so they travel with the load.
    /// </summary>
    protected string SetWhereStringFromExpressinTree(Expression<Func<isp_eUcastnikIdentifikaceOsobAgendaP2O, bool>> expression)
    {
        var mapping = GetMDASQLSelectColumnMapping(typeof(isp_eUcastnikIdentifikaceOsobAgendaP2O));
        // This starts as null. The visitor fills it through ref only when the predicate needs
        // parameters, which is why the null check below is needed.
        CYVETODataCommunication.CYVETODataProviderParameters dataProviderParameters = null;
        whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref dataProviderParameters, mapping);
        if (dataProviderParameters != null)
        {
            foreach (var item in dataProviderParameters)
                base.SetAdditionalParam(item.Key, item.Value);
        }
        return whereFromExpression;
    }


    /// <summary>
    /// Builds the ORDER BY from cyvetoOrderByColumns. Entries keyed None are dropped. Asc maps to
    /// "asc" and Desc to "desc", and any other value is passed on as its enum name. When the field
    /// was never assigned, the result is null; only the public getter creates an empty dictionary.
    /// </summary>
    protected override string GetOrderByString()
    {
        String _orderByString = null;
        // Example: {prijmeni: Asc, None: Desc} becomes {"prijmeni": "asc"}. The None entry is
        // dropped, and the key is the enum name, which matches the column name in the select list.
        if (cyvetoOrderByColumns != null)
            _orderByString = getOrderByString(cyvetoOrderByColumns
                                                    .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                                                    .ToDictionary(
                                                          k => k.Key.ToString(),
                                                          v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()
                                              ));
        return _orderByString;
    }

    /// <summary>
    /// Plain columns set ColumnName. Computed ones set ColumnAlias over a dbo.fnc_nazevZkratky
    /// call, and each "Long" column is paired with the raw code column after it. Inside @-strings
    /// only double quotes are escaped, so the doubled single quotes stay doubled in the SQL text. A
    /// new column must be added here, to SSWSQLSelectColumnNamesEnum and as a property.
    /// </summary>
    public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
    {
        return new List<SSWSQLSelectColumnDetails>
			{
                new SSWSQLSelectColumnDetails
				{
					// Column names match the property names with only the first letter's case
					// changed, such as id and Id, or poradoveCislo and PoradoveCislo.
					ColumnName = "id",
					ColumnExpression = @"HL.[id]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "lastVersion",
					ColumnExpression = @"HL.[lastVersion]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnAlias = @"kodVztahuOsobaUcastnikLong", 
					ColumnExpression = @"dbo.fnc_nazevZkratky(''cDOUcastnikIdentifikaceOsob'',''kodVztahuOsobaUcastnik'', HL.[kodVztahuOsobaUcastnik])"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodVztahuOsobaUcastnik",
					ColumnExpression = @"HL.[kodVztahuOsobaUcastnik]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "poradoveCislo",
					ColumnExpression = @"HL.[poradoveCislo]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnAlias = @"statutarniOrganLong", 
					ColumnExpression = @"dbo.fnc_nazevZkratky(''DropDown'',''SeznamAnoNe'', HL.[statutarniOrgan])"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "statutarniOrgan",
					ColumnExpression = @"HL.[statutarniOrgan]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "podil",
					ColumnExpression = @"HL.[podil]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "ic",
					ColumnExpression = @"HL.[ic]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "dic",
					ColumnExpression = @"HL.[dic]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "rodneCislo",
					ColumnExpression = @"HL.[rodneCislo]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "datumNarozeni",
					ColumnExpression = @"HL.[datumNarozeni]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "icZahranici",
					ColumnExpression = @"HL.[icZahranici]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "obchodniJmeno",
					ColumnExpression = @"HL.[obchodniJmeno]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "jmeno",
					ColumnExpression = @"HL.[jmeno]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "prijmeni",
					ColumnExpression = @"HL.[prijmeni]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "titulPred",
					ColumnExpression = @"HL.[titulPred]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "titulZa",
					ColumnExpression = @"HL.[titulZa]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "eKodyPravniForma_id",
					ColumnExpression = @"HL.[eKodyPravniForma_id]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "datumVzniku",
					ColumnExpression = @"HL.[datumVzniku]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "datumZaniku",
					ColumnExpression = @"HL.[datumZaniku]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "datumZapisu",
					ColumnExpression = @"HL.[datumZapisu]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "datumVymazu",
					ColumnExpression = @"HL.[datumVymazu]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "eKodyUzemi_id",
					ColumnExpression = @"HL.[eKodyUzemi_id]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "cStat_id",
					ColumnExpression = @"HL.[cStat_id]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevObce",
					ColumnExpression = @"HL.[nazevObce]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "dorucovaciPosta",
					ColumnExpression = @"HL.[dorucovaciPosta]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "cisloPopisne",
					ColumnExpression = @"HL.[cisloPopisne]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "cisloEvidencni",
					ColumnExpression = @"HL.[cisloEvidencni]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "cisloOrientacni",
					ColumnExpression = @"HL.[cisloOrientacni]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "ulice",
					ColumnExpression = @"HL.[ulice]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodRS",
					ColumnExpression = @"HL.[kodRS]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevRS",
					ColumnExpression = @"HL.[nazevRS]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodKraje",
					ColumnExpression = @"HL.[kodKraje]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevKraje",
					ColumnExpression = @"HL.[nazevKraje]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodVUSC",
					ColumnExpression = @"HL.[kodVUSC]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevVUSC",
					ColumnExpression = @"HL.[nazevVUSC]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodOkresu",
					ColumnExpression = @"HL.[kodOkresu]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevOkresu",
					ColumnExpression = @"HL.[nazevOkresu]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodORP",
					ColumnExpression = @"HL.[kodORP]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevORP",
					ColumnExpression = @"HL.[nazevORP]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodPOU",
					ColumnExpression = @"HL.[kodPOU]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodObce",
					ColumnExpression = @"HL.[kodObce]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodNadOkresu",
					ColumnExpression = @"HL.[kodNadOkresu]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodStatusObce",
					ColumnExpression = @"HL.[kodStatusObce]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodSOP",
					ColumnExpression = @"HL.[kodSOP]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevSOP",
					ColumnExpression = @"HL.[nazevSOP]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodMOP",
					ColumnExpression = @"HL.[kodMOP]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevMOP",
					ColumnExpression = @"HL.[nazevMOP]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodMOMC",
					ColumnExpression = @"HL.[kodMOMC]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevMOMC",
					ColumnExpression = @"HL.[nazevMOMC]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodCastiObce",
					ColumnExpression = @"HL.[kodCastiObce]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevCastiObce",
					ColumnExpression = @"HL.[nazevCastiObce]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "psc",
					ColumnExpression = @"HL.[psc]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "eProjekt_id",
					ColumnExpression = @"HL.[eProjekt_id]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "nazevPOU",
					ColumnExpression = @"HL.[nazevPOU]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnAlias = @"pravnickaOsobaLong", 
					ColumnExpression = @"dbo.fnc_nazevZkratky(''DropDown'',''SeznamAnoNe'', HL.[pravnickaOsoba])"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "pravnickaOsoba",
					ColumnExpression = @"HL.[pravnickaOsoba]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "hashMinuly",
					ColumnExpression = @"HL.[hashMinuly]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "hashAktualni",
					ColumnExpression = @"HL.[hashAktualni]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "exportovano",
					ColumnExpression = @"HL.[exportovano]"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "ST_", ColumnAlias = "ST_",
					ColumnExpression = @"ST.kodStatu"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodPravniForma",
					ColumnExpression = @"KPF.kodPravniForma"
				},new SSWSQLSelectColumnDetails
				{
					ColumnName = "kodUzemi",
					ColumnExpression = @"KU.kodUzemi"
				}
            };
    }

    /// <summary>
    /// Names used to pick ORDER BY columns. GetOrderByString sends each name as text, so every
    /// member except None must match a ColumnName or ColumnAlias in GetSSWSQLSelectColumns. None is
    /// the placeholder that GetOrderByString drops.
    /// </summary>
    public enum SSWSQLSelectColumnNamesEnum
    {
        None, id, lastVersion, kodVztahuOsobaUcastnikLong, kodVztahuOsobaUcastnik, poradoveCislo, statutarniOrganLong, statutarniOrgan, podil, ic, dic, rodneCislo, datumNarozeni, icZahranici, obchodniJmeno, jmeno, prijmeni, titulPred, titulZa, eKodyPravniForma_id, datumVzniku, datumZaniku, datumZapisu, datumVymazu, eKodyUzemi_id, cStat_id, nazevObce, dorucovaciPosta, cisloPopisne, cisloEvidencni, cisloOrientacni, ulice, kodRS, nazevRS, kodKraje, nazevKraje, kodVUSC, nazevVUSC, kodOkresu, nazevOkresu, kodORP, nazevORP, kodPOU, kodObce, kodNadOkresu, kodStatusObce, kodSOP, nazevSOP, kodMOP, nazevMOP, kodMOMC, nazevMOMC, kodCastiObce, nazevCastiObce, psc, eProjekt_id, nazevPOU, pravnickaOsobaLong, pravnickaOsoba, hashMinuly, hashAktualni, exportovano, ST_, kodPravniForma, kodUzemi
    };

    /// <summary>
    /// HL is the main table, and every column expression above is qualified with one of these
    /// aliases. The three joins are LEFT joins, so a row with a null or unmatched cStat_id,
    /// eKodyPravniForma_id or eKodyUzemi_id is still returned, with ST_, KodPravniForma or KodUzemi
    /// null. Each dictionary key matches its join's alias.
    /// </summary>
    public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
    {
            return new SSWSQLFromAndJoinsDetails
		    {
			    FromDetails = { TableName = "isp_eUcastnikIdentifikaceOsob", Alias = "HL" },
			    JoinsDetails = {
                    { "ST", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "cStat", Alias = "ST", Conditions = @"HL.cStat_id = ST.id" } },
                    { "KPF", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyPravniForma", Alias = "KPF", Conditions = @"HL.eKodyPravniForma_id = KPF.id" } },
                    { "KU", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyUzemi", Alias = "KU", Conditions = @"HL.eKodyUzemi_id = KU.id" } }
			    }
		    };
    }

    /// <summary>
    /// No fixed condition is added; only conditions from the expression, the additional params and
    /// CYVETOWhereParams restrict the rows.
    /// </summary>
    public override string GetCYVETOFixedWhereCondition()
    {
        return null;
    }
    #region dbcolumns
    /// <summary>
    /// The string in each mapping attribute is what an expression predicate on that property is
    /// rewritten to, such as x.Id becoming HL.id.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.id")]
    public DBGuid Id { get; set; }
    [MDASQLSelectColumnMapping("HL.lastVersion")]
    public DBInt LastVersion { get; set; }
    /// <summary>
    /// Unlike its neighbours, this computed value from the select list carries no
    /// MDASQLSelectColumnMapping attribute.
    /// </summary>
    public DBString KodVztahuOsobaUcastnikLong { get; set; }
    [MDASQLSelectColumnMapping("HL.kodVztahuOsobaUcastnik")]
    public DBString KodVztahuOsobaUcastnik { get; set; }
    [MDASQLSelectColumnMapping("HL.poradoveCislo")]
    public DBInt PoradoveCislo { get; set; }
    /// <summary>
    /// Computed from statutarniOrgan in the select list, and like KodVztahuOsobaUcastnikLong it has
    /// no mapping attribute.
    /// </summary>
    public DBString StatutarniOrganLong { get; set; }
    [MDASQLSelectColumnMapping("HL.statutarniOrgan")]
    public DBString StatutarniOrgan { get; set; }
    /// <summary>
    /// Decimal column. A predicate on this property is compared against HL.podil.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.podil")]
    public DBDecimal Podil { get; set; }
    [MDASQLSelectColumnMapping("HL.ic")]
    public DBString Ic { get; set; }
    [MDASQLSelectColumnMapping("HL.dic")]
    public DBString Dic { get; set; }
    [MDASQLSelectColumnMapping("HL.rodneCislo")]
    public DBString RodneCislo { get; set; }
    [MDASQLSelectColumnMapping("HL.datumNarozeni")]
    public DBDateTime DatumNarozeni { get; set; }
    [MDASQLSelectColumnMapping("HL.icZahranici")]
    public DBString IcZahranici { get; set; }
    [MDASQLSelectColumnMapping("HL.obchodniJmeno")]
    public DBString ObchodniJmeno { get; set; }
    [MDASQLSelectColumnMapping("HL.jmeno")]
    public DBString Jmeno { get; set; }
    [MDASQLSelectColumnMapping("HL.prijmeni")]
    public DBString Prijmeni { get; set; }
    [MDASQLSelectColumnMapping("HL.titulPred")]
    public DBString TitulPred { get; set; }
    [MDASQLSelectColumnMapping("HL.titulZa")]
    public DBString TitulZa { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyPravniForma_id")]
    public DBGuid EKodyPravniForma_id { get; set; }
    [MDASQLSelectColumnMapping("HL.datumVzniku")]
    public DBDateTime DatumVzniku { get; set; }
    [MDASQLSelectColumnMapping("HL.datumZaniku")]
    public DBDateTime DatumZaniku { get; set; }
    [MDASQLSelectColumnMapping("HL.datumZapisu")]
    public DBDateTime DatumZapisu { get; set; }
    [MDASQLSelectColumnMapping("HL.datumVymazu")]
    public DBDateTime DatumVymazu { get; set; }
    [MDASQLSelectColumnMapping("HL.eKodyUzemi_id")]
    public DBGuid EKodyUzemi_id { get; set; }
    [MDASQLSelectColumnMapping("HL.cStat_id")]
    public DBGuid CStat_id { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevObce")]
    public DBString NazevObce { get; set; }
    [MDASQLSelectColumnMapping("HL.dorucovaciPosta")]
    public DBString DorucovaciPosta { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloPopisne")]
    public DBInt CisloPopisne { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloEvidencni")]
    public DBInt CisloEvidencni { get; set; }
    [MDASQLSelectColumnMapping("HL.cisloOrientacni")]
    public DBString CisloOrientacni { get; set; }
    [MDASQLSelectColumnMapping("HL.ulice")]
    public DBString Ulice { get; set; }
    [MDASQLSelectColumnMapping("HL.kodRS")]
    public DBString KodRS { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevRS")]
    public DBString NazevRS { get; set; }
    [MDASQLSelectColumnMapping("HL.kodKraje")]
    public DBString KodKraje { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevKraje")]
    public DBString NazevKraje { get; set; }
    [MDASQLSelectColumnMapping("HL.kodVUSC")]
    public DBString KodVUSC { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevVUSC")]
    public DBString NazevVUSC { get; set; }
    [MDASQLSelectColumnMapping("HL.kodOkresu")]
    public DBString KodOkresu { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevOkresu")]
    public DBString NazevOkresu { get; set; }
    [MDASQLSelectColumnMapping("HL.kodORP")]
    public DBString KodORP { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevORP")]
    public DBString NazevORP { get; set; }
    [MDASQLSelectColumnMapping("HL.kodPOU")]
    public DBString KodPOU { get; set; }
    [MDASQLSelectColumnMapping("HL.kodObce")]
    public DBString KodObce { get; set; }
    [MDASQLSelectColumnMapping("HL.kodNadOkresu")]
    public DBString KodNadOkresu { get; set; }
    [MDASQLSelectColumnMapping("HL.kodStatusObce")]
    public DBString KodStatusObce { get; set; }
    [MDASQLSelectColumnMapping("HL.kodSOP")]
    public DBString KodSOP { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevSOP")]
    public DBString NazevSOP { get; set; }
    [MDASQLSelectColumnMapping("HL.kodMOP")]
    public DBString KodMOP { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevMOP")]
    public DBString NazevMOP { get; set; }
    [MDASQLSelectColumnMapping("HL.kodMOMC")]
    public DBString KodMOMC { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevMOMC")]
    public DBString NazevMOMC { get; set; }
    [MDASQLSelectColumnMapping("HL.kodCastiObce")]
    public DBString KodCastiObce { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevCastiObce")]
    public DBString NazevCastiObce { get; set; }
    [MDASQLSelectColumnMapping("HL.psc")]
    public DBString Psc { get; set; }
    [MDASQLSelectColumnMapping("HL.eProjekt_id")]
    public DBGuid EProjekt_id { get; set; }
    [MDASQLSelectColumnMapping("HL.nazevPOU")]
    public DBString NazevPOU { get; set; }
    /// <summary>
    /// Computed from pravnickaOsoba, and like the other "Long" values it has no mapping attribute.
    /// </summary>
    public DBString PravnickaOsobaLong { get; set; }
    [MDASQLSelectColumnMapping("HL.pravnickaOsoba")]
    public DBString PravnickaOsoba { get; set; }
    /// <summary>
    /// Raw byte arrays rather than a DB wrapper type, so a missing value is a null reference.
    /// </summary>
    [MDASQLSelectColumnMapping("HL.hashMinuly")]
    public Byte[] HashMinuly { get; set; }
    [MDASQLSelectColumnMapping("HL.hashAktualni")]
    public Byte[] HashAktualni { get; set; }
    [MDASQLSelectColumnMapping("HL.exportovano")]
    public DBDateTime Exportovano { get; set; }
    /// <summary>
    /// Read from the joined cStat table. It is null when the left join finds no match.
    /// </summary>
    [MDASQLSelectColumnMapping("ST.kodStatu")]
    public DBString ST_ { get; set; }
    /// <summary>
    /// Read from isp_eKodyPravniForma through the KPF join, and null when eKodyPravniForma_id has
    /// no match.
    /// </summary>
    [MDASQLSelectColumnMapping("KPF.kodPravniForma")]
    public DBString KodPravniForma { get; set; }
    /// <summary>
    /// Read from isp_eKodyUzemi through the KU join, and null when eKodyUzemi_id has no match.
    /// </summary>
    [MDASQLSelectColumnMapping("KU.kodUzemi")]
    public DBString KodUzemi { get; set; }
    #endregion
}}
