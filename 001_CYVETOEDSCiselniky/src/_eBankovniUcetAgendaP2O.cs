/*
 * Loads rows of table isp_eBankovniUcet, left-joined to cMena for its code, into objects of this
 * class through the Base4P2O base. The static methods are the entry points: a lambda predicate
 * becomes a SQL WHERE string via the MDASQLSelectColumnMapping attributes on the properties, extra
 * parameters are copied into a fresh instance, and that instance loads the data and returns the
 * list. Count and existence checks use a separate row-count call with the same name string as
 * ProcedureName. The instance overrides give the base the select columns, FROM/JOIN, ORDER BY and
 * the nested where-parameters class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class _eBankovniUcetAgendaP2O : Base4P2O<_eBankovniUcetAgendaP2O, SmallBaseObject>
    {
        #region constructor

        public _eBankovniUcetAgendaP2O()
        {
        }

        #endregion constructor

        #region additional params

        /// <summary>
        /// Each member name becomes the string key via ToString, so renaming a member changes the
        /// key the base sees; None is a member like any other and is not filtered here.
        /// </summary>
        public enum AdditionalParamsEnum { None, eKodyBanky_id, orderby, join }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }

        #endregion additional params

        #region ProcedureName

        /// <summary>
        /// The same literal is passed directly in GetRecordsCount, so changing one without the
        /// other makes counts query something different from lists.
        /// </summary>
        protected override String ProcedureName
        {
            get
            {
                return "_eBankovniUcetAgenda";
            }
        }

        #endregion ProcedureName

        #region GetListFromDBStore 1 parametr
        /// <summary>
        /// Uses LoadToListDefinitionEnum.All and no message texts, so any number of rows, including
        /// zero, comes back as a list.
        /// </summary>
        public static List<_eBankovniUcetAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, String _where = null)
        {
            return GetListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
        }

        /// <summary>
        /// Each call builds a new instance, so parameters, WHERE and loaded rows never carry over
        /// between calls; the WHERE and parameters must be set before LoadDataFromDataStore, and
        /// GetList reads what that load filled in.
        /// </summary>
        static List<_eBankovniUcetAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, String _where = null,SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            _eBankovniUcetAgendaP2O res_P2O = new _eBankovniUcetAgendaP2O();
            //prenos parametru z parametru do vnitrni promenne
            if (_addParams != null)
            {
                // A null dictionary skips this loop; dictionary keys are unique, so no parameter
                // is set twice.
                foreach (var _param_key in _addParams.Keys)
                    res_P2O.SetAdditionalParam(_param_key, _addParams[_param_key]);
            }

            res_P2O.Where = _where;

            // The definition (All, Single or SingleOrNull) and the two message texts are handed to
            // the base load, which applies the row-count rule for the chosen definition.
            res_P2O.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

            return res_P2O.GetList();
        }
        #endregion GetListFromDBStore 1 parametr

        #region GetListFromDBStore 2 parametry
        /// <summary>
        /// Same as the string overload, but the filter is a predicate that is translated to SQL
        /// first.
        /// </summary>
        public static List<_eBankovniUcetAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression = null)
        {
            return GetListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.All, null, null);
        }

        static List<_eBankovniUcetAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams, Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.All, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            // Maps property names to SQL expressions from the attributes below, e.g. Ucet to
            // "HL.ucet" and Mena to "ME.kod", so a predicate on Mena filters on the joined table.
            Dictionary<String, String> mdaSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eBankovniUcetAgendaP2O));
            // A null expression is passed through to the translator together with the session id.
            String _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);
            return GetListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion GetListFromDBStore 2 parametry

        #region new methods GetListFromDBStore, GetCount
        /// <summary>
        /// Order matters: sessionId is assigned first because SetWhereStringFromExpressinTree reads
        /// that field, not the sId argument.
        /// </summary>
        static List<_eBankovniUcetAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eBankovniUcetAgendaP2O newP2O = new _eBankovniUcetAgendaP2O();

            newP2O.sessionId = sId;
            newP2O.cyvetoOrderByColumns = orderByColumns;
            newP2O.SetWhereStringFromExpressinTree(expression);
            newP2O.CYVETOWhereParams = whereParams;

            newP2O.LoadDataFromDataStore(sId);
            return newP2O.GetList();
        }

        /// <summary>
        /// Enum parameter keys are turned into strings the same way as in SetAdditionalParam; a
        /// null dictionary stays null rather than becoming an empty one.
        /// </summary>
        public static Int32 GetRecordsCount(DBGuid sId, Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            Dictionary<String, String> mdaSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eBankovniUcetAgendaP2O));
            String _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaSQLSelectColumnMapping);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eBankovniUcetAgenda", sId, _where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// True when the count is at least one; it runs a count query instead of loading rows.
        /// </summary>
        public static Boolean ExistsRecords(DBGuid sId, Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Zero rows give null through SingleOrDefault; with more than one row, SingleOrDefault
        /// throws InvalidOperationException if the base load has not already raised its own error.
        /// </summary>
        public static _eBankovniUcetAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, String textProViceZaznamuOnlyMessageBoxException = null)
        {
            return GetListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Single throws InvalidOperationException on zero or several rows unless the base load
        /// with LoadToListDefinitionEnum.Single stops earlier.
        /// </summary>
        public static _eBankovniUcetAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            return GetListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
        #endregion new methods GetListFromDBStore, GetCount

        #region Attribute
        /// <summary>
        /// The attribute text is what predicates on this property translate to, so it must stay
        /// consistent with the alias HL in GetSSWSQLFromAndJoins.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping("HL.ucet")]
        public DBString Ucet { get; set; }

        [MDASQLSelectColumnMapping("HL.hlavniUcet")]
        public DBBool HlavniUcet { get; set; }

        [MDASQLSelectColumnMapping("HL.poznamka")]
        public DBString Poznamka { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyBanky_id")]
        public DBGuid EKodyBanky_id { get; set; }

        [MDASQLSelectColumnMapping("HL.cMena_id")]
        public DBGuid CMena_id { get; set; }

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get; set; }

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get; set; }

        /// <summary>
        /// Comes from the left-joined ME alias, so it is SQL NULL when cMena_id has no matching
        /// cMena row.
        /// </summary>
        [MDASQLSelectColumnMapping("ME.kod")]
        public DBString Mena { get; set; }
        #endregion Attribute

        #region overrides uaktualnuje se zvlast pro kazdou tridu
        public override bool UkladatPrimoPresSQL { get { return false; } }
        #endregion overrides

        #region overrides automatcky generovane podle DDL funkce
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }
        #endregion

        #region CYVETOWhereParamsDef Class
        /// <summary>
        /// Holds optional filter values and turns the ones that are set into a WHERE fragment in
        /// GetComposedWhere.
        /// </summary>
        [Serializable()]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                // Starts as a null DBGuid so IsNull is true and the filter stays off until a
                // caller assigns a value.
                EKodyBanky_id = (DBGuid)(string)null;
            }

            #region what_is
            [DefaultValue(null)]
            public DBGuid EKodyBanky_id { get; set; }
            private String eKodyBanky_id_expression
            {
                get
                {
                    return "HL.eKodyBanky_id = @eKodyBanky_id";
                }
            }
            #endregion

            #region what_primary_key


            private String id_expression
            {
                get
                {
                    return "HL.[id] = @id";
                }
            }
            #endregion


            #region GetComposedWhere
            public override string GetComposedWhere()
            {
                string composedWhere = null;

                //where zabezpecujici jedinecnost radku
                if (!Id.IsNull)
                    composedWhere = addWhereParamToWhere(composedWhere, id_expression, "@id", "'" + Id + "'");
                else 
                {
                    //where filtry
                        if (!EKodyBanky_id.IsNull) composedWhere = addWhereParamToWhere(composedWhere, eKodyBanky_id_expression, "@eKodyBanky_id", "'" + EKodyBanky_id + "'");
                }

                return composedWhere;
            }
            #endregion
        }
        #endregion

        #region zakladni settings pro CYVETO queries
        /// <summary>
        /// Created on first read, so callers can assign filter properties without null checks; the
        /// setter may still store null, which the next get replaces with a fresh empty instance.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Try to Create Location Variable
                if (!(cyvetoWhereParams != null))
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                // The cast holds only while the setter is the sole writer of this field; the
                // setter accepts only CYVETOWhereParamsDef.
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }

            set
            {
                cyvetoWhereParams = value;
            }
        }

        #region Order by

        /// <summary>
        /// Member names are used as the ORDER BY column names via ToString and match the ColumnName
        /// values in GetSSWSQLSelectColumns; None is dropped when the ORDER BY string is built.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum { None, id, lastVersion, ucet, hlavniUcet, poznamka, eKodyBanky_id, cMena_id, platnostOd, platnostDo, mena }

        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// The getter creates an empty dictionary, so callers can add entries directly;
        /// GetOrderByString reads the field, so an untouched property yields a null ORDER BY.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }
        #endregion Order by
        #endregion zakladni settings pro CYVETO queries

        /// <summary>
        /// Reads the sessionId field, stores the translated WHERE in whereFromExpression for the
        /// base to use and also returns it.
        /// </summary>
        protected String SetWhereStringFromExpressinTree(Expression<Func<_eBankovniUcetAgendaP2O, bool>> expression)
        {
            Dictionary<String, String> mdaSQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eBankovniUcetAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mdaSQLSelectColumnMapping);
            return whereFromExpression;
        }

        #region order by

        //CYVETO order by
        protected override string GetOrderByString()
        {
            // Example: {ucet: Desc, None: Asc} becomes {"ucet": "desc"}; any enum value other than
            // Asc or Desc is passed as its own name. No dictionary gives null.
            string orderBy = null;
            //hodnoty se inicializji do promenne cyvetoOrderByColumns
            if (cyvetoOrderByColumns != null)
                orderBy = base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));
            return orderBy;
        }
        #endregion order by

        #region CYVETO SELECT cast selectu
        /// <summary>
        /// Vraci seznam sloupcu pro select.
        /// </summary>
        /// <returns></returns>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // The names here are the result column names; only mena has an alias, because its
            // expression comes from the joined ME table rather than HL.
            return new List<SSWSQLSelectColumnDetails>()
            {
                new SSWSQLSelectColumnDetails() {ColumnName = "id", ColumnExpression = "HL.[id]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "ucet", ColumnExpression = "HL.[ucet]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "hlavniUcet", ColumnExpression = "HL.[hlavniUcet]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "poznamka", ColumnExpression = "HL.[poznamka]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "eKodyBanky_id", ColumnExpression = "HL.[eKodyBanky_id]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "cMena_id", ColumnExpression = "HL.[cMena_id]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]"},
                new SSWSQLSelectColumnDetails() {ColumnName = "mena", ColumnAlias = "mena", ColumnExpression="ME.kod"},
            };
        }
        #endregion CYVETO SELECT

        #region CYVETO from and joiny 
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // The left join keeps account rows whose cMena_id is null or unmatched; the alias keys
            // HL and ME must match the prefixes used in the column expressions and mapping
            // attributes.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails =
                {
                    TableName = "isp_eBankovniUcet",
                    Alias = "HL",

                },
                JoinsDetails =
                {
                   {"ME", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true, TableName = "cMena", Alias="ME", Conditions="HL.cMena_id = ME.id"}
},
                }
            };
        }
        #endregion CYVETO from and joiny 


        #region Pevny WHERE
        /// <summary>
        /// Musi se implementovat pokud ma hlavni from pevny where.
        /// </summary>
        /// <returns></returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Null means the main FROM adds no fixed condition, so only the composed and
            // expression WHERE parts apply.
            return null;
        }
        #endregion Pevny WHERE



        

        #region P2O Expressions

        /// <summary>
        /// Returns true for every instance regardless of its data.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }

        #endregion P2DO
    }
}
