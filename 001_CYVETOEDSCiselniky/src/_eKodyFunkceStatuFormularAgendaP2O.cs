/*
 * Loads records of the _eKodyFunkceStatuFormularAgenda data source into typed objects, counts
 * them, or fetches exactly one. Every load creates a fresh instance of the class and uses it as
 * the loader. Callers give filters as LINQ expressions, raw WHERE text or enum-keyed extra
 * parameters. The expression paths turn the predicate into SQL WHERE text plus parameters, using
 * the property-to-column map from the MDASQLSelectColumnMapping attributes. The SELECT columns,
 * the FROM and JOIN clauses, ORDER BY and the nested where-parameter class describe the query that
 * the base loader runs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using System.ComponentModel;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class _eKodyFunkceStatuFormularAgendaP2O : Base4P2O<_eKodyFunkceStatuFormularAgendaP2O, SmallBaseObject>
    {
        #region attributes
        protected override string ProcedureName
        {
            get
            {
                return "_eKodyFunkceStatuFormularAgenda";
            }
        }

        /// <summary>
        /// Turns the enum keys into their member names, so AdditionalParamsEnum.projektEDS becomes
        /// the key "projektEDS", and passes the WHERE text through unchanged.
        /// </summary>
        public static List<_eKodyFunkceStatuFormularAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value), _where);
        }

        private static List<_eKodyFunkceStatuFormularAgendaP2O> getListFromDBStore(DBGuid sId,
            Dictionary<string, object> _addParams = null, string _where = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadAllObjects,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // This instance only carries the parameters, the WHERE text and the loaded rows;
            // GetList afterwards returns what LoadDataFromDataStore filled in.
            _eKodyFunkceStatuFormularAgendaP2O parentObject = new _eKodyFunkceStatuFormularAgendaP2O();

            if (_addParams != null)
            {
                foreach (KeyValuePair<string, object> param in _addParams)
                {
                    parentObject.SetAdditionalParam(param.Key, param.Value);
                }
            }

            // Both Where and the extra parameters must be set before LoadDataFromDataStore,
            // because the load reads them.
            parentObject.Where = _where;
            parentObject.LoadDataFromDataStore(sId, loadToListDefinition
                , textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException
            );

            return parentObject.GetList();
        }


        public static List<_eKodyFunkceStatuFormularAgendaP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression = null)
        {
            // Uses LoadAllObjects with no message texts, so an empty result gives an empty list
            // rather than an error.
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadAllObjects, null, null);
        }

        private static List<_eKodyFunkceStatuFormularAgendaP2O> getListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadAllObjects,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null
            )
        {
            //slozeni SQL dotazu
            Dictionary<string, string> aInfoAboutMDASQLMappings = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuFormularAgendaP2O));

            //kompletne prekopirovano viz base class
            CYVETODataCommunication.CYVETODataProviderParameters parameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));

            //metodu lze nazvat podle contextu LoadToList atd. !!!
            string sWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, aInfoAboutMDASQLMappings, false);

            // The third argument is a string, so this call goes to the string-keyed overload
            // above, which copies the parameters collected by the visitor into the loader.
            return getListFromDBStore(sId,
                parameters,
                sWhere,
                loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException
                );
        }

        /// <summary>
        /// Stores the value under the enum member's name, for example id becomes "id", so it sits
        /// in the same string-keyed store that the other overloads fill.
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
        /// The order of steps matters: sessionId must be set before
        /// SetWhereStringFromExpressinTree, because that method passes sessionId to the expression
        /// visitor. The where-parameter object is assigned after the expression has been turned
        /// into WHERE text.
        /// </summary>
        private static List<_eKodyFunkceStatuFormularAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression = null,
             Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
            )
        {
            _eKodyFunkceStatuFormularAgendaP2O myObject = new _eKodyFunkceStatuFormularAgendaP2O();
            myObject.sessionId = sId;
            myObject.cyvetoOrderByColumns = orderByColumns;

            myObject.SetWhereStringFromExpressinTree(expression);

            myObject.CYVETOWhereParams = whereParams;

            myObject.LoadDataFromDataStore(sId);

            return myObject.GetList();
        }

        /// <summary>
        /// Builds the WHERE clause the same way as the list loaders but asks only for a row count.
        /// The name given to the count call equals ProcedureName, so the count and the list query
        /// the same source.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            //slozeni SQL dotazu
            Dictionary<string, string> aInfoAboutMDASQLMappings = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuFormularAgendaP2O));
            var ssdpParams = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
            string sWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref ssdpParams, aInfoAboutMDASQLMappings, false);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr( "_eKodyFunkceStatuFormularAgenda", sId, sWhere, ssdpParams );
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // A count of zero gives false. Any positive count gives true, however many rows match.
            return _eKodyFunkceStatuFormularAgendaP2O.GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// With the SingleOrNull definition, an empty result gives null through SingleOrDefault. If
        /// more than one item comes back to this point, SingleOrDefault throws
        /// InvalidOperationException.
        /// </summary>
        public static _eKodyFunkceStatuFormularAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static _eKodyFunkceStatuFormularAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws InvalidOperationException when the returned list is empty or holds
            // more than one item, so the result is never null.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        public override bool UkladatPrimoPresSQL //ukladani obejktu pro p2o
        {
            get { return false; }
        }

        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
		}

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        /// <summary>
        /// The getter creates an empty CYVETOWhereParamsDef on first read, so callers can set
        /// filter properties without a null check. The cast requires the base field to hold this
        /// nested type.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();

                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        #region CYVETOOrderBy
        /// <summary>
        /// Stays null until something is assigned, and GetOrderByString reads this field and not
        /// the property. Reading the property creates and stores an empty dictionary.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        //nepouzivat obecne, jen na uplnem vrchu, v TableControlech a v rezimu Load To List
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        #endregion

        #region CYVETOWhere

        /// <summary>
        /// The visitor gets null parameters by reference and may fill them. Every returned pair is
        /// copied into the extra parameters, so the WHERE text and its values travel together to
        /// the load. The text is also kept in whereFromExpression.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyFunkceStatuFormularAgendaP2O, bool>> expression)
        {
            //slozeni SQL dotazu
            Dictionary<string, string> aInfoAboutMDASQLMappings = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuFormularAgendaP2O));
            CYVETODataCommunication.CYVETODataProviderParameters parametersToReturn = null;
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref parametersToReturn, aInfoAboutMDASQLMappings, false);
            if (parametersToReturn != null)
                foreach (KeyValuePair<string, object> param in parametersToReturn)
                    this.SetAdditionalParam(param.Key, param.Value);

            return whereFromExpression;
        }

        #endregion

        #region CustomCRUDSelectAndJoins
        /// <summary>
        /// Returns null when no ordering has been assigned. Otherwise it drops the None key and
        /// maps ASC to "asc" and DESC to "desc"; any other value is written as its enum name.
        /// Example: {kod: ASC, None: DESC, popis: DESC} becomes {"kod": "asc", "popis": "desc"}.
        /// </summary>
        protected override string GetOrderByString()
        {
            string resultOrderBy = null;

            if (cyvetoOrderByColumns != null)
                resultOrderBy =
                    getOrderByString(cyvetoOrderByColumns
                        .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None )
                        .ToDictionary(k => k.Key.ToString(),
                            v =>
                                v.Value == CYVETOOrderByAscDescEnum.ASC
                                    ? "asc"
                                    : (v.Value == CYVETOOrderByAscDescEnum.DESC ? "desc" : v.Value.ToString())
                        ));

            return resultOrderBy;
        }
        /// <summary>
        /// Each ColumnName here must equal a member name of SSWSQLSelectColumnNamesEnum, because
        /// ordering keys are built with ToString on that enum.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>
                    {
                        #region columns
                        //v formularu je nutne id, ctecka si vyhodnoti pro jakou tabulku je to id, jinak by se pri selectu vypustilo

                        new SSWSQLSelectColumnDetails{ ColumnName = "id", ColumnExpression = "HL.[id]"}
                        , new SSWSQLSelectColumnDetails{ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}
                        , new SSWSQLSelectColumnDetails{ ColumnName = "kod", ColumnExpression = "HL.[kod]"}
                        , new SSWSQLSelectColumnDetails{ ColumnName = "popis", ColumnExpression = "HL.[popis]"}
                        , new SSWSQLSelectColumnDetails{ ColumnName = "poskytovatel", ColumnExpression = "KP.poskytovatel"}
                        #endregion
                    };
		}

        /// <summary>
        /// Both joins are inner joins (IsLeftJoin false). A record is returned only when it has a
        /// matching provider row in KP and at least one matching row in KFS. Each matching KFS row
        /// gives its own result row, since GetCYVETOUseSelectDistinct returns false.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails
                {
                    FromDetails = { TableName = "isp_eKodyFunkceStatu", Alias = "HL" }
                    ,
                    JoinsDetails =
                        {
                            {"KP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "isp_eKodyPoskytovatel", Alias = "KP", Conditions = "HL.eKodyPoskytovatel_id = KP.id" }},
                            {"KFS", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "isp_eKodyFunkceStatuSpravce", Alias = "KFS", Conditions = "KFS.eKodyFunkceStatu_id = HL.id" }},
                        }
                };
        }


        /// <summary>
        /// Returns null, so no fixed condition is added beyond the caller's filters.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }
        #endregion
        #endregion


        #region P2O

        #region columns

        /// <summary>
        /// Backing fields for the loaded columns. Each one is exposed through a property whose
        /// attribute names the SQL expression used when a predicate on that property is translated.
        /// </summary>
        private DBGuid id;
        private DBInt lastVersion;
        private DBString kod;
        private DBString popis;
        private DBString poskytovatel;

        /// <summary>
        /// The mapped text must match the column expressions in GetSSWSQLSelectColumns and the
        /// aliases in GetSSWSQLFromAndJoins, or translated predicates would point at columns the
        /// query does not have.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get { return this.id; }
            set { this.id = value; }
        }
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return this.lastVersion; }
            set { this.lastVersion = value; }
        }
        [MDASQLSelectColumnMapping("HL.kod")]
        public DBString Kod
        {
            get { return this.kod; }
            set { this.kod = value; }
        }
        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis
        {
            get { return this.popis; }
            set { this.popis = value; }
        }
        /// <summary>
        /// This column comes from the joined KP table, not from HL, so a filter on Poskytovatel is
        /// a filter on the provider table.
        /// </summary>
        [MDASQLSelectColumnMapping("KP.poskytovatel")]
        public DBString Poskytovatel
        {
            get { return this.poskytovatel; }
            set { this.poskytovatel = value; }
        }
        #endregion

        /// <summary>
        /// Always returns true; no state of the object is checked.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Holds optional typed filters and turns the ones that are set into one WHERE string. Each
        /// expression text has a named placeholder, and that placeholder is replaced with a quoted
        /// literal.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            private DBGuid cUzivatel_ID;
            private DBString projektEDS;

            /// <summary>
            /// The (string)null casts give each field a null DB value, so IsNull is true until a
            /// caller sets a value and GetComposedWhere leaves that filter out.
            /// </summary>
            public CYVETOWhereParamsDef()
            {
                CUzivatel_ID = (DBGuid)(string)null;
                ProjektEDS = (DBString)(string)null;
            }

            /// <summary>
            /// This text is written without a table alias, so cUzivatel_ID must resolve to a single
            /// column among the joined tables.
            /// </summary>
            private string cUzivatel_ID_expression
            {
                get { return "cUzivatel_ID=@cUzivatel_ID"; }
            }

            [DefaultValue((string)null)]
            public DBGuid CUzivatel_ID
            {
                get { return this.cUzivatel_ID; }
                set { this.cUzivatel_ID = value; }
            }

            /// <summary>
            /// Matches against the column typ, not a column named projektEDS.
            /// </summary>
            private string projektEDS_expression
            {
                get { return "typ=@projektEDS"; }
            }

            [DefaultValue((string)null)]
            public DBString ProjektEDS
            {
                get { return this.projektEDS; }
                set { this.projektEDS = value; }
            }

            private string id_expression
            {
                get { return "HL.[id] = @id"; }
            }

            /// <summary>
            /// Starts from null, and every filter that is set is added through
            /// addWhereParamToWhere. When no filter is set, the result stays null.
            /// </summary>
            public override string GetComposedWhere()
            {
                string where = null;

                // A set Id takes priority: only the id condition is used, and CUzivatel_ID and
                // ProjektEDS are ignored even when they are set.
                if (!Id.IsNull)
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                    if (!CUzivatel_ID.IsNull)
                        where = addWhereParamToWhere(where, cUzivatel_ID_expression, "@cUzivatel_ID", "'" + CUzivatel_ID.ToString() + "'");
                    // Single quotes inside the value are doubled before it is wrapped in quotes,
                    // so a'b becomes 'a''b' inside the condition.
                    if (!ProjektEDS.IsNull)
                        where = addWhereParamToWhere(where, projektEDS_expression, "@projektEDS", "'" + ProjektEDS.ToString().Replace("'", "''") + "'");
                }

                return where;
            }
        }

        /// <summary>
        /// Member names are used as the string keys of the extra parameters, so renaming a member
        /// changes the key sent to the data layer.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            cUzivatel_ID,
            projektEDS,
            orderby,
            join,
            id
        }

        /// <summary>
        /// None marks no column and is filtered out of ORDER BY. The other names must stay
        /// identical to the ColumnName values in GetSSWSQLSelectColumns.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            kod,
            popis,
            poskytovatel
        }
    }
}
