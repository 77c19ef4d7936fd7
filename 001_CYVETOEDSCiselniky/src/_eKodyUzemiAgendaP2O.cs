/*
 * Reads rows of table isp_eKodyUzemi, aliased HL, into lists of _eKodyUzemiAgendaP2O objects
 * through the Base4P2O base class. Callers filter with either a raw SQL where string or a LINQ
 * expression. An expression is turned into SQL by CYVETOExpressionVisitorForLoadToList, using the
 * column mapping taken from this type, and then follows the string path. That path fills a fresh
 * instance with additional params and Where, loads it, and returns GetList. The overrides further
 * down give the select columns, the from clause, the order-by text and the composed where for the
 * query.
 */
using System;
using System.Linq;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.Collections.Generic;

#region Using directives for custom code
#endregion
namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class _eKodyUzemiAgendaP2O : Base4P2O<_eKodyUzemiAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// The same literal is passed to the select-count call in GetRecordsCount, so a rename must
        /// change both places.
        /// </summary>
        protected override string ProcedureName { get { return "_eKodyUzemiAgenda"; } }

        /// <summary>
        /// Uses LoadToListDefinitionEnum.None, so no single-record or non-null check is asked of
        /// the load.
        /// </summary>
        public static List<_eKodyUzemiAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
        }
        /// <summary>
        /// Every loader ends here. Each call builds its own instance, so params and Where never
        /// carry over between calls. The two message texts are passed to LoadDataFromDataStore
        /// unchanged.
        /// </summary>
        static List<_eKodyUzemiAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eKodyUzemiAgendaP2O p2o = new _eKodyUzemiAgendaP2O();
            // A null dictionary means no additional param is set on the instance.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum apEnum in _addParams.Keys)
                    p2o.SetAdditionalParam(apEnum, _addParams[apEnum]);
            }
            //naplneni where
            p2o.Where = _where;

            // Runs only after the params and Where are set on this instance. GetList then returns
            // what this load put into it.
            p2o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return p2o.GetList();
        }

        /// <summary>
        /// A bare null third argument fits both this overload and the string one, so the call is
        /// ambiguous. Callers must pass a typed value or a named argument.
        /// </summary>
        public static List<_eKodyUzemiAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null,
                    System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
        }

        static List<_eKodyUzemiAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null,
                    SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyUzemiAgendaP2O));
            // The generated where text is then handled exactly like a caller-supplied string.
            string tmpWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);
            return getListFromDBStore(sId, _addParams, tmpWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The enum member name becomes the key; AdditionalParamsEnum.orderby is stored under
            // "orderby".
            SetAdditionalParam(_param.ToString(), _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return GetAdditionalParam(_param.ToString());
        }


        /// <summary>
        /// sessionId must be set before SetWhereStringFromExpressinTree, because that method reads
        /// it. The order-by dictionary goes into the field that GetOrderByString reads.
        /// </summary>
        static List<_eKodyUzemiAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eKodyUzemiAgendaP2O p2o = new _eKodyUzemiAgendaP2O();
            p2o.sessionId = sId;
            p2o.cyvetoOrderByColumns = orderByColumns;
            p2o.SetWhereStringFromExpressinTree(expression);
            p2o.CYVETOWhereParams = whereParams;
            p2o.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);
            return p2o.GetList();
        }

        /// <summary>
        /// Builds the where clause the same way the list loaders do. Parameter keys become enum
        /// member names, and a null dictionary is passed on as null.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            var columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyUzemiAgendaP2O));
            string tmpWhere = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyUzemiAgenda", sId, tmpWhere, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True only when the count query returns more than zero.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// An empty list gives null. SingleOrDefault still throws if the returned list holds more
        /// than one element.
        /// </summary>
        public static _eKodyUzemiAgendaP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ReturnsFirstRecordOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Single throws InvalidOperationException when the returned list is empty or holds more
        /// than one element.
        /// </summary>
        public static _eKodyUzemiAgendaP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.AssertNotNull, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        public override bool UkladatPrimoPresSQL
        {
            get
            {
                return false;
            }
        }

        #region additional params

        /// <summary>
        /// Member names, not numeric values, are sent as parameter keys, so renaming a member
        /// changes the key.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,
	        id
        }

        #endregion additional params

        #region implementovane metody
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }
        #endregion implementovane metody

        #region implementace nove SqlWhere

        /// <summary>
        /// Builds a where clause from typed filter values. Only Id is handled here, and it comes
        /// from SSWSQLWhereParamsBase, since a nested class cannot read the outer instance's Id.
        /// </summary>
        [Serializable]
	    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
                : base()
            {
            }

            string id_expression { get { return "HL.[id] = @id"; } }

            public override string GetComposedWhere()
            {
                string tmpWhere = null;
                // A null Id adds no condition, and the method returns null. Otherwise the Id text
                // is wrapped in single quotes for @id.
                if (!Id.IsNull)
                    tmpWhere = addWhereParamToWhere(tmpWhere, id_expression, "@id", "'" + Id.ToString() + "'");
                
                return tmpWhere;
            }
        }


        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            // The getter never returns null, because it creates and stores an empty definition on
            // first use. If the shared field holds a different SSWSQLWhereParamsBase subtype, the
            // cast throws.
            get { return cyvetoWhereParams == null ? (CYVETOWhereParamsDef)(cyvetoWhereParams = new CYVETOWhereParamsDef()) : (CYVETOWhereParamsDef)cyvetoWhereParams; }
            set { cyvetoWhereParams = value; }
        }

        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            // Reading this property creates an empty dictionary, so GetOrderByString then gets
            // past its null check with nothing to sort by.
            get { return cyvetoOrderByColumns == null ? cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>() : cyvetoOrderByColumns; }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// Stores the translated where in whereFromExpression as well as returning it, and uses the
        /// current sessionId.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eKodyUzemiAgendaP2O, bool>> expression)
        {
            var columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyUzemiAgendaP2O));
            this.whereFromExpression = Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnMapping);
            return this.whereFromExpression;
        }

        Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Names must match the select ColumnName or ColumnAlias values, because GetOrderByString
        /// sends them through ToString.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,lastVersion,treeViewText,kodUzemi,nazev,uroven,eKodyUzemi_id,platnostOd,platnostDo        }

        /// <summary>
        /// Entries keyed None are dropped, and Asc and Desc map to "asc" and "desc"; other values
        /// pass through ToString. For example, {kodUzemi: Asc, None: Desc} becomes {"kodUzemi":
        /// "asc"}. A null field gives a null result.
        /// </summary>
        protected override string GetOrderByString()
        {
            string result = null;

            if (cyvetoOrderByColumns != null)
            {
                result = base.getOrderByString(
                    cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(
                    k => k.Key.ToString(),
                    v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));
            }

            return result;
        }

        /// <summary>
        /// Column order and names set the select list. treeViewText is a computed expression that
        /// joins kodUzemi and nazev and is named by ColumnAlias rather than ColumnName. It is the
        /// only column whose property has no MDASQLSelectColumnMapping attribute.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails> {

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "id",
                ColumnExpression = "HL.[id]"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "lastVersion",
                ColumnExpression = "HL.[lastVersion]"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnAlias = "treeViewText",
                ColumnExpression = @"HL.kodUzemi + isNull('' - '' + HL.nazev, '''')"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "kodUzemi",
                ColumnExpression = "HL.[kodUzemi]"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "nazev",
                ColumnExpression = "HL.[nazev]"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "uroven",
                ColumnExpression = "HL.[uroven]"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "eKodyUzemi_id",
                ColumnExpression = "HL.[eKodyUzemi_id]"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "platnostOd",
                ColumnExpression = "HL.[platnostOd]"
            },

            new SSWSQLSelectColumnDetails
            {
                ColumnName = "platnostDo",
                ColumnExpression = "HL.[platnostDo]"
            }        };
        }


        /// <summary>
        /// Every column expression and id_expression refers to alias HL, so the alias must stay the
        /// same here.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails
            {
                FromDetails = { TableName = "isp_eKodyUzemi", Alias = "HL" },
            };
        }

        /// <summary>
        /// Null means no fixed condition is added to the query.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        #endregion implementace nove SqlWhere

        /// <summary>
        /// Each MDASQLSelectColumnMapping attribute ties a property to an HL column for expression
        /// translation. TreeViewText has none.
        /// </summary>
        private DBGuid id;
	    [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get { return id; } set { id = value; } }
        private DBInt lastVersion;
	    [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get { return lastVersion; } set { lastVersion = value; } }
        private DBString treeViewText;
	    public DBString TreeViewText { get { return treeViewText; } set { treeViewText = value; } }
        private DBString kodUzemi;
	    [MDASQLSelectColumnMapping("HL.kodUzemi")]
        public DBString KodUzemi { get { return kodUzemi; } set { kodUzemi = value; } }
        private DBString nazev;
	    [MDASQLSelectColumnMapping("HL.nazev")]
        public DBString Nazev { get { return nazev; } set { nazev = value; } }
        private DBInt uroven;
	    [MDASQLSelectColumnMapping("HL.uroven")]
        public DBInt Uroven { get { return uroven; } set { uroven = value; } }
        private DBGuid eKodyUzemi_id;
	    [MDASQLSelectColumnMapping("HL.eKodyUzemi_id")]
        public DBGuid EKodyUzemi_id { get { return eKodyUzemi_id; } set { eKodyUzemi_id = value; } }
        private DBDateTime platnostOd;
	    [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get { return platnostOd; } set { platnostOd = value; } }
        private DBDateTime platnostDo;
	    [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get { return platnostDo; } set { platnostDo = value; } }

        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        #region Methods and Properties for custom code
        #endregion
    } //end of class
}
