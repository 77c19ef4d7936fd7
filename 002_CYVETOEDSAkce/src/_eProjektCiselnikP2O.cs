/*
 * Reads project codelist rows from the isp_eProjekt table (alias HL) as _eProjektCiselnikP2O
 * objects through the Base4P2O framework. Every static entry point creates a fresh instance, loads
 * it with additional parameters, a WHERE string, ordering or where-params, then calls
 * LoadDataFromDataStore and returns GetList. A lambda filter is turned into SQL by
 * CYVETOExpressionVisitorForLoadToList. It uses the column mapping taken from the
 * MDASQLSelectColumnMapping attributes on the properties at the end, and any SQL parameters it
 * produces go along with the query. The overrides supply the SELECT columns, the FROM table,
 * ordering, the composed WHERE and the visibility declaration.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.ComponentModel;
using System.Linq;

using System.Linq.Expressions;
using System.Collections.Generic;

using CYVETO.CYVETOFramework;
using CYVETO.Sys;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Each loaded row is one instance. A separate instance acts as the loader and holds the query
    /// settings.
    /// </summary>
    [Serializable]
    public class _eProjektCiselnikP2O : Base4P2O<_eProjektCiselnikP2O, SmallBaseObject>
    {
        
        #region Konstany objektu

        /// <summary>
        /// Paint-keys pro property CYVETOOrderByColumns
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            /// <summary>
            /// None is the placeholder entry. GetOrderByString drops it, so it never reaches ORDER
            /// BY.
            /// </summary>
            None,
            id,
            lastVersion,
            cisloZadosti,
            cisloEDS,
            strukturalniFond,
            nazev,
        }
 
        /// <summary>
        /// Paint-keys pro AdditionalParams
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,
            nenastavovatViditelnost,
            cUzivatel_id_pouzeProViditelnost,
        }
        #endregion
        
        /// <summary>
        /// The same literal is passed to the row count call in GetRecordsCount, so both must change
        /// together.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "_eProjektCiselnik"; }
        }

        /// <summary>
        /// Enum keys become their member names, for example AdditionalParamsEnum.orderby becomes
        /// the string key "orderby". A null dictionary stays null.
        /// </summary>
        public static List<_eProjektCiselnikP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams != null ? _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value) : null, _where);
        }

        /// <summary>
        /// The list is loaded into a new instance on each call, so parameters and WHERE text from
        /// one call never carry into another.
        /// </summary>
        static private List<_eProjektCiselnikP2O> getListFromDBStore(DBGuid sId, Dictionary<string, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.SelectAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eProjektCiselnikP2O obj = new _eProjektCiselnikP2O();
            if (_addParams != null)
            {
                // Keys arrive from a dictionary, so each parameter name is set at most once here.
                foreach (KeyValuePair<string, object> iParam in _addParams) obj.SetAdditionalParam(iParam.Key, iParam.Value);
            }
            obj.Where = _where; //kvůli kompatibilitě - rozbilo by to metody, které by měly být speciální/vstupující do rozšiřitelného WHERE
            // loadToListDefinition picks SelectAll, SelectSingleOrDefault or Single, and the two
            // texts are passed along for the more-than-one and null cases.
            obj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return obj.GetList();
        }

        public static List<_eProjektCiselnikP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eProjektCiselnikP2O, bool>> expression = null)
        {
            // The enum-keyed dictionary is passed as is to the expression overload below, which
            // converts the keys itself.
            return getListFromDBStore(sId, _addParams, expression);
        }

        static private List<_eProjektCiselnikP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eProjektCiselnikP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.SelectAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Maps property names to HL column expressions, so the visitor can put a property
            // reference from the lambda into the SQL.
            Dictionary<string, string> colNames = GetMDASQLSelectColumnMapping(typeof(_eProjektCiselnikP2O));
            var cyvetoDP = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams != null ? _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value) : null);
            // Translating the expression can add SQL parameters to cyvetoDP through the ref
            // argument. The WHERE text and these parameters then travel together, so the
            // placeholders in sqlWhere have their values.
            var sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref cyvetoDP, colNames);
            // The translated WHERE and the merged parameters then follow the same path as a plain
            // string WHERE.
            return getListFromDBStore(sId, cyvetoDP, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #region AdditionalParam popis
        /// <summary>
        /// Asi je to takový fix pro lidi co pokračují a nevědí jak to funuguje
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_value"></param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value) { base.SetAdditionalParam(_param.ToString(), _value); }
        #endregion

        #region AdditionalParam popis
        /// <summary>
        /// Asi je to takový fix pro lidi co pokračují a nevědí jak to funuguje
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_value"></param>
        public object GetAdditionalParam(AdditionalParamsEnum _param) { return base.GetAdditionalParam(_param.ToString()); }
        #endregion

        /// <summary>
        /// sessionId is set before SetWhereStringFromExpressinTree because that method passes
        /// sessionId to the expression visitor. Leaves loadToListDefinition at the framework's
        /// default.
        /// </summary>
        static private List<_eProjektCiselnikP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null,
            Expression<Func<_eProjektCiselnikP2O, bool>> expression = null,
            Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eProjektCiselnikP2O obj = new _eProjektCiselnikP2O();
            obj.sessionId = sId;
            obj.cyvetoOrderByColumns = orderByColumns;
            obj.SetWhereStringFromExpressinTree(expression);
            obj.CYVETOWhereParams = whereParams;
            obj.LoadDataFromDataStore(sId);
            return obj.GetList();
        }

        /// <summary>
        /// Builds the WHERE and parameters the same way as the list path, but asks the data store
        /// only for the number of matching rows.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eProjektCiselnikP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> colNames = GetMDASQLSelectColumnMapping(typeof(_eProjektCiselnikP2O));
            var cyvetoDP = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters != null ? parameters.ToDictionary(k => k.Key.ToString(), v => v.Value) : null);
            var sqlWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref cyvetoDP, colNames);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektCiselnik", sId, sqlWhere, cyvetoDP);
        }

        /// <summary>
        /// Returns true when the count is at least one, without loading any rows.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eProjektCiselnikP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// SelectSingleOrDefault goes to the loader along with the text for the more-than-one case.
        /// LINQ SingleOrDefault then returns null for an empty list and throws for more than one
        /// item.
        /// </summary>
        public static _eProjektCiselnikP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eProjektCiselnikP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SelectSingleOrDefault, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Uses LoadToListDefinition Single with both texts. LINQ Single then throws when the list
        /// is empty or holds more than one item.
        /// </summary>
        public static _eProjektCiselnikP2O GetSingle(DBGuid sId, Expression<Func<_eProjektCiselnikP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        public override bool UkladatPrimoPresSQL
        {
            get { return false; }
        }

        #region P2O objekty - nově standardizované metody pro CYVETO.CYVETOFramework.Base4P2O<T> objekty 
        /// <summary>
        /// CYVETO parametry pro where výrazy, které lze dosadit pro knihovnu P2O/MDA do rozšířitelného WHERE
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Created on first read. Per the note, its default values are set in the
                // CYVETOWhereParamsDef constructor.
                if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef(); // nastavení hodnot proběhne v konstruktoru WhereParamsDef typu objektu
                // The backing field is declared outside this class, so the cast expects it to hold
                // a CYVETOWhereParamsDef.
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// Stays null until the property getter or GetListFromDBStoreNew sets it. GetOrderByString
        /// reads this field directly and returns null while it is null.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Sešup pro řazení získaných záznamů - názvy sloupců jsou definovány v enumu SSWSQLSelectColumnNamesEnum
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Created when first read, so callers can add entries straight into the returned
                // dictionary.
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// Nastaveni Filtru
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eProjektCiselnikP2O, bool>> expression)
        {
            Dictionary<string, string> colNames = GetMDASQLSelectColumnMapping(typeof(_eProjektCiselnikP2O));
            // Starts as null. The visitor may fill it through the ref argument when the expression
            // needs SQL parameters.
            CYVETODataCommunication.CYVETODataProviderParameters cyvetoDPToAdd = null;
            // The result goes into whereFromExpression, which is kept on the instance and also
            // returned.
            whereFromExpression = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref cyvetoDPToAdd, colNames);
            if (cyvetoDPToAdd != null)
            {
                // Copies every parameter the visitor produced into the additional params, so the
                // placeholders in whereFromExpression get their values at load time.
                foreach (KeyValuePair<string, object> iParam in cyvetoDPToAdd) base.SetAdditionalParam(iParam.Key, iParam.Value);
            }
            return whereFromExpression;
        }


        protected override string GetOrderByString()
        {
            string orderByStr = null;
            if (cyvetoOrderByColumns != null)
            {
                // Example: {nazev: Asc, None: Desc, id: Desc} becomes {"nazev": "asc", "id":
                // "desc"}. Any other direction value is passed through as its member name. The
                // keys match the ColumnName values in GetSSWSQLSelectColumns.
                orderByStr = getOrderByString(cyvetoOrderByColumns
                    .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                    .ToDictionary(
                        k => k.Key.ToString()
                        ,
                        v =>
                            v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc"
                        : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc"
                        :
                        v.Value.ToString()));
            }
            return orderByStr;
        }


        /// <summary>
        /// Holds the where-parameters that GetComposedWhere and GetViditelnostDeclaration turn into
        /// SQL.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            [DefaultValue(false)]
            public DBBool NenastavovatViditelnost { get; set; }

            private string id_expression { get { return "HL.[id] = @id"; } }
            [DefaultValue(null)]
            public DBGuid CUzivatel_id_pouzeProViditelnost { get; set; }
            /// <summary>
            /// Visibility rows are matched against the cStredisko_id column of the main table.
            /// </summary>
            protected override string viditelnostColumnExpression { get { return "HL.[cStredisko_id]"; } }

            public CYVETOWhereParamsDef()
            {
                // Sets the same defaults as the DefaultValue attributes: visibility is not
                // switched off, and there is no user restriction.
                NenastavovatViditelnost = (DBBool)false; CUzivatel_id_pouzeProViditelnost = (DBGuid)(string)null;
            }

            public override string GetComposedWhere()
            {
                string composedWhere = null;

                // Id is the only filter handled here. For an Id of X, the value given for @id is
                // the quoted text 'X'. With a null Id, composedWhere stays null.
                if (!Id.IsNull) composedWhere = addWhereParamToWhere(composedWhere, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                }

                return composedWhere;
            }

            #region Nastavování viditelnosti

            /// <summary>
            /// Builds the visibility declaration with the "EDS" key and the optional user id, which
            /// may be null.
            /// </summary>
            public override string GetViditelnostDeclaration() { return getViditelnostDeclaration("EDS", CUzivatel_id_pouzeProViditelnost); }

            #endregion
        }

        /// <summary>
        /// Returns false, so no accounting-year condition is asked for.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok() { return false; }
        /// <summary>
        /// Returns true, so the framework is asked for SELECT DISTINCT.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct() { return true; }

        #region CYVETO SELECT
        /// <summary>
        /// The six ColumnName values are the same as the SSWSQLSelectColumnNamesEnum members other
        /// than None, and ordering depends on that. Renaming one means renaming the other too.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>
            {
                new SSWSQLSelectColumnDetails {ColumnName = "id", ColumnExpression = "HL.[id]"},
                new SSWSQLSelectColumnDetails {ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
                new SSWSQLSelectColumnDetails {ColumnName = "cisloZadosti", ColumnExpression = "HL.[cisloZadosti]"},
                new SSWSQLSelectColumnDetails {ColumnName = "cisloEDS", ColumnExpression = "HL.[cisloEDS]"},
                new SSWSQLSelectColumnDetails {ColumnName = "strukturalniFond", ColumnExpression = "HL.[strukturalniFond]"},
                new SSWSQLSelectColumnDetails {ColumnName = "nazev", ColumnExpression = "HL.[nazev]"},

            };
        }

        /// <summary>
        /// Only the main table with alias HL is set. Every column and where expression in this
        /// class relies on that alias.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            SSWSQLFromAndJoinsDetails joinDetails = new SSWSQLFromAndJoinsDetails();

            joinDetails.FromDetails.TableName = "isp_eProjekt";
            joinDetails.FromDetails.Alias = "HL";

            return joinDetails;
        }
        #endregion

        /// <summary>
        /// Returns null: no fixed condition is added on top of the composed WHERE.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition() { return null; }
        #endregion

        #region P2O - definice atributů pro jednotlivé sloupce a vlastnosti

        /// <summary>
        /// GetMDASQLSelectColumnMapping reads these attributes, so a lambda on Id is translated to
        /// HL.id.
        /// </summary>
        [Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloZadosti")]
        public DBString CisloZadosti { get; set; }

        [Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloEDS")]
        public DBString CisloEDS { get; set; }

        [Sys.SQLUtils.MDASQLSelectColumnMapping("HL.strukturalniFond")]
        public DBString StrukturalniFond { get; set; }

        [Sys.SQLUtils.MDASQLSelectColumnMapping("HL.nazev")]
        public DBString Nazev { get; set; }

        #endregion

    }
}
