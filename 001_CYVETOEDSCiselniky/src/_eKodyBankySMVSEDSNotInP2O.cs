/*
 * Reads bank code rows from table isp_eKodyBanky, aliased HL, and keeps only rows matching the
 * fixed condition smvs = 0. The static entry points each build a throwaway instance and copy extra
 * parameters and a WHERE text onto it. They then call LoadDataFromDataStore and return GetList,
 * both inherited from Base4P2O. Lambda filters become SQL text through
 * CYVETOExpressionVisitorForLoadToList, using the column mapping taken from this type. Counting
 * uses a separate select-count call by procedure name instead of loading rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Objekt pro zobrazování kodyBankyNotInSMVS_EDS
    /// </summary>
    [Serializable]
    public class _eKodyBankySMVSEDSNotInP2O : Base4P2O<_eKodyBankySMVSEDSNotInP2O, SmallBaseObject>
    {
        /// <summary>
        /// The same procedure name is written out again in GetRecordsCount, so both literals must
        /// change together.
        /// </summary>
        protected override string ProcedureName { get { return "_eKodyBankySMVSEDSNotIn"; } }

        #region Parametry

        /// <summary>
        /// These HL.* mappings are what the expression visitor uses to turn a property in a lambda
        /// into a SQL column. Each one must name a column that GetSSWSQLSelectColumns selects under
        /// the HL alias.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }
        [MDASQLSelectColumnMapping("HL.kodBanky")]
        public DBString KodBanky { get; set; }
        [MDASQLSelectColumnMapping("HL.swift")]
        public DBString Swift { get; set; }
        [MDASQLSelectColumnMapping("HL.nazev")]
        public DBString Nazev { get; set; }
        [MDASQLSelectColumnMapping("HL.zkratka")]
        public DBString Zkratka { get; set; }
        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get; set; }
        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get; set; }
        [MDASQLSelectColumnMapping("HL.cStat_id")]
        public DBGuid CStat_id { get; set; }
        [MDASQLSelectColumnMapping("HL.smvs")]
        public DBBool Smvs { get; set; }

        #endregion Parametry

        #region Many params

        /// <summary>
        /// The enum member name becomes the key in the base class, so AdditionalParamsEnum.id is
        /// stored under "id".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        /// <summary>
        /// Reads use the same member-name key as SetAdditionalParam, so a value set with one enum
        /// member is read back with that member.
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }
        #endregion Many params

        #region Stored Procedura

        /// <summary>
        /// The _where text is passed on unchanged as raw SQL. A bare null third argument fits both
        /// public overloads, so callers need a typed value or a named argument.
        /// </summary>
        public static List<_eKodyBankySMVSEDSNotInP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// The order is parameters first, then Where, then the load, then GetList. The load mode
        /// defaults to List. The two message texts only matter in the Single and SingleOrNull modes
        /// chosen by GetSingle and GetSingleOrNull.
        /// </summary>
        private static List<_eKodyBankySMVSEDSNotInP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.List, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            _eKodyBankySMVSEDSNotInP2O o = new _eKodyBankySMVSEDSNotInP2O();
            // A null dictionary simply skips parameter setup.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum ape in _addParams.Keys) o.SetAdditionalParam(ape, _addParams[ape]);
            }
            o.Where = _where;
            o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return o.GetList();
        }

        /// <summary>
        /// The lambda is translated to SQL before loading, instead of passing raw text as the
        /// string overload does.
        /// </summary>
        public static List<_eKodyBankySMVSEDSNotInP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<_eKodyBankySMVSEDSNotInP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.List, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The mapping is read from this type, so properties without a mapping attribute cannot
            // be translated into SQL.
            var fieldsToSelectMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSNotInP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, fieldsToSelectMapping);
            // After translation this calls the string-where overload, so both paths load rows the
            // same way.
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion Stored Procedura

        #region Procedura reprezentovaná parameatrem

        /// <summary>
        /// This uses the typed where-parameter path and takes no additional parameters. It always
        /// loads in List mode.
        /// </summary>
        private static List<_eKodyBankySMVSEDSNotInP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eKodyBankySMVSEDSNotInP2O o = new _eKodyBankySMVSEDSNotInP2O();
            // sessionId must be set before SetWhereStringFromExpressinTree runs, because that
            // method passes sessionId to the expression visitor.
            o.sessionId = sId;
            o.cyvetoOrderByColumns = orderByColumns;
            o.SetWhereStringFromExpressinTree(expression);
            o.CYVETOWhereParams = whereParams;
            o.LoadDataFromDataStore(sId, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.List);
            return o.GetList();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // This repeats the translation done for loading, so a count and a list built from the
            // same lambda use the same WHERE text.
            var fieldsToSelectMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSNotInP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, fieldsToSelectMapping);
            // Enum keys are turned into strings the same way SetAdditionalParam does it. A null
            // dictionary is passed on as null.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyBankySMVSEDSNotIn", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // The result is true for any count of one or more.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static _eKodyBankySMVSEDSNotInP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // SingleOrDefault turns an empty list into null. For example, zero matching rows gives
            // null, while two rows throw if the load returns both.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static _eKodyBankySMVSEDSNotInP2O GetSingle(DBGuid sId, Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single() throws InvalidOperationException when the returned list is empty or holds
            // more than one row.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        #endregion Procedura reprezentovaná parameatrem

        public override bool UkladatPrimoPresSQL { get { return false; } }

        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        /// <summary>
        /// This field is null until it is assigned through CYVETOOrderByColumns or
        /// GetListFromDBStoreNew. GetOrderByString reads the field directly, not the property.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Konstruktor pro objekt _eKodyBankySMVSEDSNotInP2O.CYVETOWhereParamsDef
            /// </summary>
            public CYVETOWhereParamsDef()
                : base()
            { }

            private string id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }

            /// <summary>
            /// Only Id is turned into a condition here. When Id is null, the result stays null and
            /// these parameters add no filter.
            /// </summary>
            public override string GetComposedWhere()
            {
                var strwhere = (string)null;

                // The bound value is Id's string form wrapped in single quotes.
                if (Id.IsNull == false) strwhere = addWhereParamToWhere(strwhere, id_expression, "@id", "'" + Id.ToString() + "'");

                return strwhere;
            }
        }
        /// <summary>
        /// The getter creates an empty instance on first read. The cast works because the setter
        /// only accepts CYVETOWhereParamsDef.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
                
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// Reading this property also makes the backing field non-null, which changes the check
        /// made in GetOrderByString.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();

                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// The translated text is kept in whereFromExpression as well as returned to the caller.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyBankySMVSEDSNotInP2O, bool>> expression)
        {
            var fieldsToSelectMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankySMVSEDSNotInP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, fieldsToSelectMapping);
            return whereFromExpression;
        }

        /// <summary>
        /// Entries keyed None are dropped, and each remaining key becomes a column name through
        /// ToString. Asc maps to "asc", Desc to "desc", and any other value to its name. For
        /// example, {None: Asc, kodBanky: Desc} yields only kodBanky → "desc".
        /// </summary>
        protected override string GetOrderByString()
        {
            var returnString = (string)null;
            // With no order columns set, the result is null and no ordering is added by this
            // method. The CYVETOOrderByColumns getter creates an empty dictionary, so after
            // reading it this check passes with nothing to sort by.
            if (cyvetoOrderByColumns != null)
                returnString = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString())));
            return returnString;
        }

        /// <summary>
        /// Each ColumnName must equal an SSWSQLSelectColumnNamesEnum member name, because order-by
        /// keys become column names through ToString.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "kodBanky", ColumnExpression = "HL.[kodBanky]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "swift", ColumnExpression = "HL.[swift]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "nazev", ColumnExpression = "HL.[nazev]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "zkratka", ColumnExpression = "HL.[zkratka]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "cStat_id", ColumnExpression = "HL.[cStat_id]" }
                , new SSWSQLSelectColumnDetails { ColumnName = "smvs", ColumnExpression = "HL.[smvs]" }
            };
        }

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // The alias HL must match the HL. prefix used in the mappings, the id filter and the
            // fixed condition.
            return new SSWSQLFromAndJoinsDetails { FromDetails = { TableName = "isp_eKodyBanky", Alias = "HL" } };
        }

        public override string GetCYVETOFixedWhereCondition()
        {
            // This fixed condition excludes rows whose smvs flag is set.
            return @"HL.[smvs] = 0";
        }

        /// <summary>
        /// It returns true whatever the input or state.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        #region Prace s enumy

        /// <summary>
        /// Member names serve as parameter keys through ToString. The id member matches the column
        /// of the same name.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None
            , orderby
            , join
            , id
        }

        /// <summary>
        /// None is skipped when ordering. Every other member must match a selected ColumnName, from
        /// kodBanky through smvs.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None
            //from isp_eKodyBanky
            , id
            , lastVersion
            , kodBanky
            , swift
            , nazev
            , zkratka
            , platnostOd
            , platnostDo
            , cStat_id
            , smvs
        }

        #endregion
    }
}
