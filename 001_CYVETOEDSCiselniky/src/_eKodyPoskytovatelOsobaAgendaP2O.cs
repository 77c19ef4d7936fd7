/*
 * Loads rows of isp_eKodyPoskytovatelOsoba, aliased HL, into typed objects, and can also count
 * them or test whether any exist, on top of Base4P2O. Callers filter in one of three ways: with a
 * raw SQL where string, with a lambda turned into SQL through the column mapping built from the
 * MDASQLSelectColumnMapping attributes, or with CYVETOWhereParamsDef, which builds a clause from
 * an id or a parent eKodyPoskytovatel_id. Each static query creates a fresh instance and sets its
 * parameters, where text and options on it. It then calls LoadDataFromDataStore and returns
 * GetList. The overrides supply the select list, FROM clause and ordering, so the enum names,
 * select column names and attribute mappings must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
#region P2O
    [Serializable]
    public class _eKodyPoskytovatelOsobaAgendaP2O
        : Base4P2O<_eKodyPoskytovatelOsobaAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// Names used as ORDER BY keys through ToString in GetOrderByString, so each name except
        /// None must equal a ColumnName or ColumnAlias in GetSSWSQLSelectColumns.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
              id
            , lastVersion
            , utvar
            , schvalil
            , funkce
            , vypracoval
            , email
            , telefon
            , eKodyPoskytovatel_id
            , unqCheckSum
            , platnost
        }

        /// <summary>
        /// Keys of the additional parameters; each is passed on as its name, so orderby is stored
        /// under the text "orderby".
        /// </summary>
        public enum AdditionalParamsEnum
        {
              None
            , idObjektu
            , orderby
            , join
        }




        /// <summary>
        /// GetRecordsCount repeats this literal instead of reading the property, so a rename must
        /// change both places.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "_eKodyPoskytovatelOsobaAgenda"; }
        }


        #region static methods to retrieve List, Record... via params rather than CYVETOWhereParams

        /// <summary>
        /// Filters with a raw SQL where string that is used as given; a null string adds no filter
        /// from this call.
        /// </summary>
        public static List<_eKodyPoskytovatelOsobaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// Shared worker for every list and single-record query. It copies the additional
        /// parameters onto a new instance, sets the where text, and loads with the chosen load
        /// definition and message texts before returning the loaded list.
        /// </summary>
        private static List<_eKodyPoskytovatelOsobaAgendaP2O> getListFromDBStore(
              DBGuid sId
            , Dictionary<AdditionalParamsEnum, object> _addParams = null
            , string _where = null
            , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.databaseloadtolist
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null
            )
        {
            _eKodyPoskytovatelOsobaAgendaP2O item = new _eKodyPoskytovatelOsobaAgendaP2O();

            if (_addParams != null)
                //nastavime vsechny addParams
                foreach (AdditionalParamsEnum k in _addParams.Keys)
                    item.SetAdditionalParam(k, _addParams[k]);

            item.Where = _where; //nepouziva se expressiontree, ale string where

            item.LoadDataFromDataStore(
                  sId
                , loadToListDefinition
                , textProViceZaznamuOnlyMessageBoxException
                , textProNullOnlyMessageBoxException
                );            

            return item.GetList();
        }


        /// <summary>
        /// Same as the string overload, but the filter is a lambda over this type that is first
        /// converted to SQL.
        /// </summary>
        public static List<_eKodyPoskytovatelOsobaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<_eKodyPoskytovatelOsobaAgendaP2O> getListFromDBStore(
              DBGuid sId
            , Dictionary<AdditionalParamsEnum, object> _addParams = null
            , Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null
            , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.databaseloadtolist
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null
            )
        {
            // The mapping from the property attributes tells the expression converter which SQL
            // column each property stands for, e.g. Email becomes HL.email.
            Dictionary<string, string> dict = CYVETO.CYVETOFramework.Base4P2O<_eKodyPoskytovatelOsobaAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyPoskytovatelOsobaAgendaP2O));
            Expression node = expression;
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(node, sId, dict);

            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }



        /// <summary>
        /// Stores under the enum name, so SetAdditionalParam(AdditionalParamsEnum.join, x) and
        /// GetAdditionalParam(AdditionalParamsEnum.join) use the key "join".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }

        #endregion //static methods to retrieve List, Record... via params rather than CYVETOWhereParams

        #region static methods to retrieve List, Record... CYVETOWhereParams - NEW advanced

        /// <summary>
        /// Typed where parameters for the CYVETOWhereParams property; GetComposedWhere turns them
        /// into the SQL condition.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                // Starts IdObjektu as a null DBGuid so a fresh instance answers IsNull in
                // GetComposedWhere; the DefaultValue attribute below is metadata only and sets
                // nothing.
                IdObjektu = (DBGuid)(string)null;
            }

            /// <summary>
            /// Has no HL prefix, unlike id_expression; the bare column name resolves only while no
            /// joined table has a column of the same name.
            /// </summary>
            private string idObjektu_expression { get { return @"eKodyPoskytovatel_id = @idObjektu"; } }
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid IdObjektu { get; set; }
            private string id_expression { get { return @"HL.[id] = @id"; } }

            public override string GetComposedWhere()
            {
                string l_where = null;

                if (!Id.IsNull)
                    l_where = addWhereParamToWhere(l_where
                          , id_expression
                          , "@id", "'" + Id.ToString() + "'");
                else
                    //pokud je v id totiz null, test na jine parametry 
                    //to musi zustat v else, z duvodu opacneho testu pokud|if nebude v id hodnota
                    {
                        if (!IdObjektu.IsNull)
                            l_where = addWhereParamToWhere(l_where
                                  , idObjektu_expression
                                  , "@idObjektu", "'" + IdObjektu.ToString() + "'");
                    }
                return l_where;
            }
        }

        /// <summary>
        /// Null until set; GetOrderByString reads this field directly, so while it is null no
        /// ordering columns are passed on.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        public _eKodyPoskytovatelOsobaAgendaP2O()
            : base()
        {
        }

        /// <summary>
        /// Builds its query from where parameters, a lambda and ordering together, unlike the
        /// overloads above.
        /// </summary>
        private static List<_eKodyPoskytovatelOsobaAgendaP2O> GetListFromDBStoreNew(
              DBGuid sId
            , CYVETOWhereParamsDef whereParams = null
            , Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null
            , Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
            )
        {
            _eKodyPoskytovatelOsobaAgendaP2O item = new _eKodyPoskytovatelOsobaAgendaP2O();
            // sessionId must be set before SetWhereStringFromExpressinTree, which passes it to the
            // expression converter.
            item.sessionId = sId;
            item.cyvetoOrderByColumns = orderByColumns;
            item.SetWhereStringFromExpressinTree(expression);
            item.CYVETOWhereParams = whereParams;

            item.LoadDataFromDataStore(sId);

            return item.GetList();
        }

        /// <summary>
        /// Converts the lambda to SQL the same way the list queries do; a null parameters
        /// dictionary is passed on as null rather than as an empty dictionary.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<string, string> dict = CYVETO.CYVETOFramework.Base4P2O<_eKodyPoskytovatelOsobaAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyPoskytovatelOsobaAgendaP2O));
            Expression node = expression;
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(node, sId, dict);

            // The count runs against the same procedure name as ProcedureName. It uses only the
            // expression and the parameters; CYVETOWhereParams and ordering play no part here.
            return
                CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                    "_eKodyPoskytovatelOsobaAgenda", sId, where
                    , CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters != null ? parameters.ToDictionary(k => k.Key.ToString(), v => v.Value) : null)
                    );
        }

        /// <summary>
        /// True when the count is 1 or more; this runs a full count, not a lookup that stops early.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }


        /// <summary>
        /// Loads with databaseordefault, then SingleOrDefault returns null for an empty list and
        /// throws InvalidOperationException when more than one row comes back.
        /// </summary>
        public static _eKodyPoskytovatelOsobaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId
                , parameters
                , expression
                , SmallBaseObjectUtils.LoadToListDefinitionEnum.databaseordefault
                , textProViceZaznamuOnlyMessageBoxException
                ).SingleOrDefault();
        }

        /// <summary>
        /// Loads with databasesingle and both message texts; Single then throws
        /// InvalidOperationException unless exactly one item is in the list.
        /// </summary>
        public static _eKodyPoskytovatelOsobaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            return getListFromDBStore(sId
                , parameters
                , expression
                , SmallBaseObjectUtils.LoadToListDefinitionEnum.databasesingle
                , textProViceZaznamuOnlyMessageBoxException
                , textProNullOnlyMessageBoxException
                ).Single();
        }


        /// <summary>
        /// Fixed switches of this type; each returns false.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }
        public override bool GetCYVETOUseUcetniRok() { return false; }
        public override bool GetCYVETOUseSelectDistinct() { return false; }

        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // The shared base field is created lazily, and the getter casts it to this nested
                // type. A value assigned through the setter is therefore expected to be a
                // CYVETOWhereParamsDef. Assigning null makes the next read create fresh, empty
                // parameters.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (_eKodyPoskytovatelOsobaAgendaP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        /// <summary>
        /// Reading this property creates an empty dictionary when none exists. After that,
        /// GetOrderByString sees a non-null but empty dictionary instead of null.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Stores the converted SQL in whereFromExpression and also returns it; a null lambda is
        /// passed to the converter as is.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyPoskytovatelOsobaAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> dict = CYVETO.CYVETOFramework.Base4P2O<_eKodyPoskytovatelOsobaAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyPoskytovatelOsobaAgendaP2O));
            Expression node = expression;
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(node, sessionId, dict);

            return whereFromExpression;
        }

        /// <summary>
        /// Drops the None key, then turns each entry into column name and direction text. Example:
        /// {None: asc, email: desc} gives {"email": "desc"}. A direction other than asc or desc is
        /// passed as its enum name.
        /// </summary>
        protected override string GetOrderByString()
        {
            string retVal = null;
            if (cyvetoOrderByColumns != null)
                retVal = getOrderByString(cyvetoOrderByColumns.Where<KeyValuePair<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>>(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => ((v.Value == CYVETOOrderByAscDescEnum.asc) ? "asc" : ((v.Value == CYVETOOrderByAscDescEnum.desc) ? "desc" : v.Value.ToString()))));


            return retVal;
        }

        /// <summary>
        /// Ten columns come from HL under their own names. platnost is set through ColumnAlias
        /// instead of ColumnName, and its expression is a constant rather than a table column.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "utvar", ColumnExpression = "HL.[utvar]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "schvalil", ColumnExpression = "HL.[schvalil]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "funkce", ColumnExpression = "HL.[funkce]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "vypracoval", ColumnExpression = "HL.[vypracoval]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "email", ColumnExpression = "HL.[email]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "telefon", ColumnExpression = "HL.[telefon]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "eKodyPoskytovatel_id", ColumnExpression = "HL.[eKodyPoskytovatel_id]"}
                
                , new SSWSQLSelectColumnDetails { ColumnName = "unqCheckSum", ColumnExpression = "HL.[unqCheckSum]"}
                
                , new SSWSQLSelectColumnDetails { ColumnAlias = "platnost", ColumnExpression = "''P''"}
            };
        }

        /// <summary>
        /// The HL alias set here is the one every select expression, id_expression and the column
        /// mapping attributes refer to.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eKodyPoskytovatelOsoba", Alias = "HL" }
            };
        }

        /// <summary>
        /// No fixed condition is added to the where clause for this type.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        /// <summary>
        /// Each attribute gives the SQL the expression converter writes for the property. These use
        /// HL.id style, while the select list uses bracketed HL.[id].
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping("HL.utvar")]
        public DBString Utvar { get; set; }

        [MDASQLSelectColumnMapping("HL.schvalil")]
        public DBString Schvalil { get; set; }

        [MDASQLSelectColumnMapping("HL.funkce")]
        public DBString Funkce { get; set; }

        [MDASQLSelectColumnMapping("HL.vypracoval")]
        public DBString Vypracoval { get; set; }

        [MDASQLSelectColumnMapping("HL.email")]
        public DBString Email { get; set; }

        [MDASQLSelectColumnMapping("HL.telefon")]
        public DBString Telefon { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
        public DBGuid EKodyPoskytovatel_id { get; set; }

        [MDASQLSelectColumnMapping("HL.unqCheckSum")]
        public DBInt UnqCheckSum { get; set; }

        /// <summary>
        /// Maps to the same constant expression as the platnost select column, not to a column of
        /// HL.
        /// </summary>
        [MDASQLSelectColumnMapping("''P''")]
        public DBString Platnost { get; set; }

        #endregion //static methods to retrieve List, Record... CYVETOWhereParams - NEW advanced

    }
#endregion P2O
    }
