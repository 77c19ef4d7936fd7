using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Akce
{
    [Serializable]
    public class _eProjektUcastnikPagedP2O : Base4P2O<_eProjektUcastnikPagedP2O, CYVETO.CYVETOFramework.SmallBaseObject>
    {
        /// <summary>
        /// Name of the data-store procedure that backs this object; GetRecordsCount passes the same
        /// name as a literal, so the two must be kept in step.
        /// </summary>
        protected override string ProcedureName { get { return "_eProjektUcastnikPaged"; } }

        #region static methods

        public static List<_eProjektUcastnikPagedP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eProjektUcastnikPagedP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Enum keys are turned into their names, e.g. AdditionalParamsEnum.eProjekt_id becomes
            // the string "eProjekt_id", which must match the parameter name the procedure expects.
            return getListFromDBStore(sId,
                _addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value),
                _where);
        }
        private static List<_eProjektUcastnikPagedP2O> getListFromDBStore(DBGuid sId, Dictionary<string, object> _addParams = null, string _where = null, CYVETOFramework.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = CYVETOFramework.SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnZeroOrManyRecordAllowed, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eProjektUcastnikPagedP2O bo = new _eProjektUcastnikPagedP2O();
            // Each additional param is set before Where and before loading, because
            // LoadDataFromDataStore reads both from the instance.
            if (_addParams != null)
                foreach (var param in _addParams)
                    bo.SetAdditionalParam(param.Key, param.Value);
            bo.Where = _where;
            bo.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return bo.GetList();
        }

        public static List<_eProjektUcastnikPagedP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eProjektUcastnikPagedP2O.AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, CYVETOFramework.SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnZeroOrManyRecordAllowed, null, null);
        }

        private static List<_eProjektUcastnikPagedP2O> getListFromDBStore(DBGuid sId, Dictionary<_eProjektUcastnikPagedP2O.AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null, CYVETOFramework.SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = CYVETOFramework.SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnZeroOrManyRecordAllowed, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikPagedP2O));
            var cyvetoPars = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null :  _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));
            // The expression visitor may add its own generated parameters to cyvetoPars through
            // the ref argument, so the caller's additional params and the expression's parameters
            // end up in one collection passed on together.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref cyvetoPars, mapping, false);

            return getListFromDBStore(sId,
                cyvetoPars,
                sqlWhere,
                loadToListDefinition,
                textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Provádí nastavení hodnot tzv. mimoběžných parametrů, jejchž název není v ryzí podobě zapsán v SQL textu,
        /// ale je nahrazen názvem bezprostředně odpovídajícím desinenci name-value paru v SQL textu
        /// </summary>
        /// <param name="_param">výčtový datový typ, definující název parametru</param>
        /// <param name="_value">hodnota, která se má na zvolený parametr navázat</param>
        public void SetAdditionalParam(_eProjektUcastnikPagedP2O.AdditionalParamsEnum _param, object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        public object GetAdditionalParam(_eProjektUcastnikPagedP2O.AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }

        private static List<_eProjektUcastnikPagedP2O> GetListFromDBStoreNew(DBGuid sId, _eProjektUcastnikPagedP2O.CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eProjektUcastnikPagedP2O bo = new _eProjektUcastnikPagedP2O();
            // The session id is stored before SetWhereStringFromExpressinTree runs, because that
            // method reads base.sessionId while translating the expression.
            bo.sessionId = sId;
            bo.cyvetoOrderByColumns = orderByColumns;
            bo.SetWhereStringFromExpressinTree(expression);
            bo.CYVETOWhereParams = whereParams;
            bo.LoadDataFromDataStore(sId);
            return bo.GetList();
        }

        

        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression = null, Dictionary<_eProjektUcastnikPagedP2O.AdditionalParamsEnum, object> parameters = null)
        {
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikPagedP2O));
            var cyvetoPars = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref cyvetoPars, mapping, false);

            // The count is run with the cyvetoPars returned by GetSQLWhere above, so parameters
            // produced while translating the expression are passed to this call.
            return CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektUcastnikPaged", sId, sqlWhere, cyvetoPars);
        }

        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression, Dictionary<_eProjektUcastnikPagedP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Runs a full count instead of stopping at the first match, so its cost grows with the
            // filtered row count.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static _eProjektUcastnikPagedP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression, Dictionary<_eProjektUcastnikPagedP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // ReturnZeroOrOneRecordAllowed has the load step enforce the limit, with the optional
            // message used when more than one row comes back; SingleOrDefault then yields null on
            // an empty result.
            return getListFromDBStore(sId, parameters, expression, CYVETOFramework.SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnZeroOrOneRecordAllowed, textProViceZaznamuOnlyMessageBoxException, null).SingleOrDefault();
        }

        public static _eProjektUcastnikPagedP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression, Dictionary<_eProjektUcastnikPagedP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // ReturnExactlyOneRecordAllowed covers both the too-many and the empty case, each with
            // its own optional message, before Single takes the only element.
            return getListFromDBStore(sId, parameters, expression, CYVETOFramework.SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnExactlyOneRecordAllowed, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        #endregion

        public override bool UkladatPrimoPresSQL { get { return false; } }

        public DataPaging Paging { get { return paging; } set { paging = value; } }

        public override bool GetCYVETOUseUcetniRok() { return false; }

        public override bool GetCYVETOUseSelectDistinct() { return false; }


        Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;        

        /// <summary>
        /// Záznam , obsahující volitelné parametry (šablona for generování filtračních podmínek WHERE)
        /// </summary>
        /// <remarks>
        /// Set stejnojmenné property  je možné provádět s libovolnou instancí.
        /// </remarks>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            // Lazily creates an empty parameter record so callers can set single fields without a
            // null check; the cast relies on the base field only ever holding a
            // CYVETOWhereParamsDef.
            get { if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef(); return (CYVETOWhereParamsDef)cyvetoWhereParams; }
            set { cyvetoWhereParams = value; }
        }


        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eProjektUcastnikPagedP2O, bool>> expression)
        {
            var mapping = CYVETO.CYVETOFramework.Base4P2O<_eProjektUcastnikPagedP2O, CYVETOFramework.SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikPagedP2O));
            CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null;
            // Parameters produced while translating the expression are copied into the instance's
            // additional params, so the generated WHERE text and its parameter values travel
            // together into LoadDataFromDataStore.
            whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, base.sessionId, ref parameters, mapping, false);
            if (parameters != null)
                foreach (KeyValuePair<string, object> p in parameters)
                    base.SetAdditionalParam(p.Key, p.Value);

            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            string result = null;
            // Only the backing field is checked, not the property, so reading
            // CYVETOOrderByColumns beforehand creates an empty dictionary and the base then gets
            // an empty ordering instead of null.
            if (cyvetoOrderByColumns != null)
                result = base.getOrderByString(cyvetoOrderByColumns
                    .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                    .ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.ASC ? "asc" : v.Value == CYVETOOrderByAscDescEnum.DESC ? "desc" : v.Value.ToString()));

            return result;
        }

        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // ColumnName values must match the SSWSQLSelectColumnNamesEnum member names, since
            // GetOrderByString builds its ORDER BY keys from those names.
            return new List<CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails>()
            {
                new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "id", ColumnExpression = @"HL.[id]"},
                new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "lastVersion", ColumnExpression = @"HL.[lastVersion]"},
                new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "obchodniJmeno", ColumnExpression = @"HL.[obchodniJmeno]"},
                new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "datumNarozeni", ColumnExpression = @"HL.[datumNarozeni]"},
            };
        }

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            var fromAndJoinClausule = new SSWSQLFromAndJoinsDetails();
            // The HL alias is hard-coded into the select columns, the mapping attributes and the
            // WHERE templates, so renaming it means changing every one of them.
            fromAndJoinClausule.FromDetails.TableName = @"isp_eProjektUcastnik";
            fromAndJoinClausule.FromDetails.Alias = @"HL";

            return fromAndJoinClausule;
        }

        public override string GetCYVETOFixedWhereCondition() { return null; }

        #region mapped columns

        /// <summary>
        /// The mapping text is what the expression visitor puts into the SQL when a lambda uses
        /// this property, so it has to stay a valid column of the HL source.
        /// </summary>
        [MDASQLSelectColumnMapping(@"HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping(@"HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping(@"HL.obchodniJmeno")]
        public DBString ObchodniJmeno { get; set; }

        [MDASQLSelectColumnMapping(@"HL.datumNarozeni")]
        public DBDateTime DatumNarozeni { get; set; }

        #endregion mapped columns

        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        #region used parameters

        /// <summary>
        /// Výčtový datový typ pro tzv. mimoběžné parametry, jejichž název není v ryzí podobě zapsán v SQL textu,
        /// ale je nahrazen názvem bezprostředně odpovídajícím desinenci name-value paru v SQL textu
        /// </summary>
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// None is a placeholder member so that the default value of the enum names no real
            /// parameter.
            /// </summary>
            None,
            /// <summary> 
            /// Komplet paging podminka pro vice radkovy plugin nezbytny pouze u stored procedur se schematem OPENROWSET, TopTable, WITH (CTE)
            /// příklad:
            /// Id >= (SELECT Id FROM 
            /// (SELECT ROW_NUMBER() OVER(ORDER BY Date ASC) AS nr, Id FROM dbo.BasePlan) AS Source WHERE nr = @firstRow) 
            /// AND Id <= (SELECT Id FROM 
            /// (SELECT ROW_NUMBER() OVER(ORDER BY Date ASC) AS nr, Id FROM dbo.BasePlan) AS Source WHERE nr = @lastRow)
            /// </summary>
            orderby,
            /// <summary>
            /// These names are used as parameter keys through ToString, so renaming a member
            /// changes the key that gets sent.
            /// </summary>
            join, pageNumber, rowsPerPage, eProjekt_id
        }

        public enum SSWSQLSelectColumnNamesEnum
        {
            /// <summary>
            /// Member names double as column names for ORDER BY; None is filtered out there.
            /// </summary>
            None, id, lastVersion, obchodniJmeno, datumNarozeni
        }

        [Serializable]
        public class CYVETOWhereParamsDef : CYVETO.CYVETOFramework.SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                // -1 in PageNumber and RowsPerPage marks paging as unset; the DefaultValue
                // attributes below must stay equal to these constructor values.
                PageNumber = -1;
                RowsPerPage = -1;
                EProjekt_id = (string)null;
            }
            [System.ComponentModel.DefaultValue(-1)]
            public CYVETOFramework.DBInt PageNumber { get; set; }
            [System.ComponentModel.DefaultValue(-1)]
            public CYVETOFramework.DBInt RowsPerPage { get; set; }
            /// <summary>
            /// SQL 'where' výraz, reprezentující filtrační podmínku 'id' atributu EProjekt  (idLogin)
            /// </summary>
            string eProjekt_id_expression { get { return @"HL.[eProjekt_id]=@eProjekt_id"; } }
            [System.ComponentModel.DefaultValue((string)null)]
            public CYVETO.CYVETOFramework.DBGuid EProjekt_id { get; set; }
            string id_expression { get { return @"HL.[id] = @id"; } }
            public override string GetComposedWhere()
            {
                string result = null;
                // Id takes precedence: when it is set, the EProjekt_id filter is ignored entirely,
                // so a record lookup never also narrows by project. With neither set, the result
                // is null and no filter is added.
                if (!Id.IsNull) result = addWhereParamToWhere(result, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                    if (!EProjekt_id.IsNull) result = addWhereParamToWhere(result, eProjekt_id_expression, "@eProjekt_id", "'" + EProjekt_id.ToString() + "'");

                }
                return result;
            }
        }

        #endregion parameters
    }
}
