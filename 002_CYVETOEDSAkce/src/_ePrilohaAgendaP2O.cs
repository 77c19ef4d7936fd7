/*
 * Loads rows of the isp_ePriloha table, aliased HL, into instances of this class through the
 * framework's data-store layer. Callers use the static methods. Enum-keyed extra parameters are
 * converted to name-keyed ones. A LINQ predicate is translated into an SQL WHERE fragment using
 * the column mappings declared on the properties. A temporary instance is then loaded and its list
 * returned. Counting goes through a select-count call with the same "_ePrilohaAgenda" name that
 * ProcedureName returns, and the overrides supply the SELECT list, FROM clause, ordering and
 * filter pieces to the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.Linq.Expressions;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Each property's mapping attribute names an HL column, and the same column names appear in
    /// GetSSWSQLSelectColumns and SSWSQLSelectColumnNamesEnum, so adding or renaming a column means
    /// changing all three together.
    /// </summary>
    [Serializable]
    public class _ePrilohaAgendaP2O : Base4P2O<_ePrilohaAgendaP2O, SmallBaseObject>
    {
        #region definice sloupcù

        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping("HL.nazevSouboru")]
        public DBString NazevSouboru { get; set; }

        [MDASQLSelectColumnMapping("HL.cisloPriloha")]
        public DBInt CisloPriloha { get; set; }

        [MDASQLSelectColumnMapping("HL.popisDokumentu")]
        public DBString PopisDokumentu { get; set; }

        [MDASQLSelectColumnMapping("HL.anotaceDokumentu")]
        public DBString AnotaceDokumentu { get; set; }

        [MDASQLSelectColumnMapping("HL.datumZverejneniPrilohy")]
        public DBDateTime DatumZverejneniPrilohy { get; set; }

        [MDASQLSelectColumnMapping("HL.datumPodpisu")]
        public DBDateTime DatumPodpisu { get; set; }

        [MDASQLSelectColumnMapping("HL.datumUcinnosti")]
        public DBDateTime DatumUcinnosti { get; set; }

        [MDASQLSelectColumnMapping("HL.datumUkonceniPlatnosti")]
        public DBDateTime DatumUkonceniPlatnosti { get; set; }

        [MDASQLSelectColumnMapping("HL.ePrilohaDokument_id")]
        public DBGuid EPrilohaDokument_id { get; set; }

        [MDASQLSelectColumnMapping("HL.odkaz")]
        public DBString Odkaz { get; set; }

        [MDASQLSelectColumnMapping("HL.eProjekt_id")]
        public DBGuid EProjekt_id { get; set; }

        /// <summary>
        /// The two hash columns are plain byte arrays rather than DB wrapper types, so they have no
        /// IsNull test and are checked against null directly.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.hashMinuly")]
        public Byte [] HashMinuly { get; set; }

        [MDASQLSelectColumnMapping("HL.hashAktualni")]
        public Byte [] HashAktualni { get; set; }

        [MDASQLSelectColumnMapping("HL.exportovano")]
        public DBDateTime Exportovano { get; set; }

        #endregion

        #region pøetížené metody a atributy tøídy

        /// <summary>
        /// This literal is the same one GetRecordsCount passes for counting, so changing it here
        /// without changing it there would make lists and counts read different sources.
        /// </summary>
        protected override string ProcedureName
        {
            get
            {
                //vrací název procedury v DataStore
                return "_ePrilohaAgenda";
            }
        }
				
        /// <summary>
        /// Staticka metoda vraci naplneny seznam. Metoda predpoklada, ze autorizace je jiz realizovana
        /// </summary>
        /// <returns>Seznam naplnenych objektu, v pripade chyby v objektu cyvetoErrorCode == 1</returns>
        public static List<_ePrilohaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Enum keys become their member names, e.g. AdditionalParamsEnum.eProjekt_id becomes
            // "eProjekt_id", because the loader takes string keys; a null dictionary is passed on
            // as null, not as an empty one.
            return getListFromDBStore(sId, _addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value), _where);
        }

        private static List<_ePrilohaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<string, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
			string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
			// The new instance only carries the query state for one load: extra parameters and
			// WHERE text go in, the loaded list comes out, and the instance itself is dropped.
			_ePrilohaAgendaP2O tmpObj = new _ePrilohaAgendaP2O();

            if (_addParams != null)
            {
                foreach (var kvp in _addParams)
                    tmpObj.SetAdditionalParam(kvp.Key, kvp.Value);
            }

            tmpObj.Where = _where;
			// The load definition and both message texts are forwarded unchanged; only GetSingle
			// and GetSingleOrNull pass values other than None and null.
			tmpObj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return tmpObj.GetList();
        }



        /// <summary>
        /// Same result as the string overload, but the filter is a predicate over this type's
        /// properties instead of raw SQL text.
        /// </summary>
        public static List<_ePrilohaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_ePrilohaAgendaP2O, bool>> expression=null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<_ePrilohaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_ePrilohaAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
			string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The property-to-column mapping lets the visitor turn a reference such as
            // x.EProjekt_id into the HL.eProjekt_id column.
            var mapping = GetMDASQLSelectColumnMapping(typeof(_ePrilohaAgendaP2O));
			var parameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));

            // parameters is passed by ref because translating the predicate can add to or replace
            // the parameter set, and the updated set must reach the loader with the generated
            // WHERE.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, mapping, false);

            // Passing the provider parameters and the WHERE string selects the string-keyed
            // overload, which copies each parameter onto the temporary instance.
            return getListFromDBStore(sId, parameters, where, loadToListDefinition,
				textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Stores the value under the enum member's name, the same key form the static loaders
        /// produce, so GetAdditionalParam reads it back either way.
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }

        private static List<_ePrilohaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, _ePrilohaAgendaP2O.CYVETOWhereParamsDef whereParams = null,
            Expression<Func<_ePrilohaAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETO.CYVETOFramework.CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _ePrilohaAgendaP2O tmp = new _ePrilohaAgendaP2O();

            // sessionId has to be assigned before the predicate is translated, because
            // SetWhereStringFromExpressinTree hands sessionId to the visitor.
            tmp.sessionId = sId;
            tmp.cyvetoOrderByColumns = orderByColumns;
            tmp.SetWhereStringFromExpressinTree(expression);
            // Assigning null here clears the structured filter; the CYVETOWhereParams getter
            // recreates an empty one on the next read.
            tmp.CYVETOWhereParams = whereParams;

            tmp.LoadDataFromDataStore(sId);

            return tmp.GetList();
        }


        public static int GetRecordsCount(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression  = null, Dictionary<AdditionalParamsEnum, object> parameters=null)
        {
			var mapping = GetMDASQLSelectColumnMapping(typeof(_ePrilohaAgendaP2O));
			var parametersProvider = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));

			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parametersProvider, mapping, false);
			// Counts instead of loading rows, using the same translated WHERE and parameters as
			// the list path, so a count and a list for the same predicate agree.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_ePrilohaAgenda", sId, where,
				parametersProvider);
        }


        public static bool ExistsRecords(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // Zero matching rows gives false; any positive count gives true.
            return GetRecordsCount(sId, expression,
				parameters) > 0;
        }

        public static _ePrilohaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression,
			Dictionary<AdditionalParamsEnum, object> parameters = null,
			string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Enum-keyed parameters plus an expression select the expression overload, which
            // translates the predicate before loading.
            var list = getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrDefault,
				textProViceZaznamuOnlyMessageBoxException);
            // SingleOrDefault returns null for an empty list and throws InvalidOperationException
            // if more than one row came back.
            return list.SingleOrDefault();
        }

        public static _ePrilohaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_ePrilohaAgendaP2O, bool>> expression,
			Dictionary<AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var list = getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single,
				 textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            // Single throws InvalidOperationException for an empty list as well as for several
            // rows, so a missing record is an exception here rather than null.
            return list.Single();
        }
        #endregion

        #region Specifické metody

        /// <summary>
        /// This and the next two overrides are constant false switches read by the base class and
        /// apply to every instance of this type.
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

        #region Objekt WhereParamsDef

        /// <summary>
        /// Structured filter alternative to predicates; GetComposedWhere turns its set properties
        /// into a WHERE fragment.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                EProjekt_id = null;
            }

            string eProjekt_id_expression { get { return "HL.[eProjekt_id]=@eProjekt_id"; } }
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid EProjekt_id { get; set; }

            string id_expression { get { return "HL.[id] = @id"; } }

            public override string GetComposedWhere()
            {
                string where = null;

                // Id takes precedence: with Id and EProjekt_id both set, only "HL.[id] = @id" is
                // used with the Id wrapped in single quotes, and EProjekt_id is ignored; with
                // neither set, where stays null.
                if (!this.Id.IsNull)
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + this.Id.ToString() + "'");
                else
                {
                    if (!this.EProjekt_id.IsNull) where = addWhereParamToWhere(where, this.eProjekt_id_expression, "@eProjekt_id", "'" + this.EProjekt_id.ToString() + "'");
                }

                return where;
            }



        }


        #endregion

        /// <summary>
        /// Member names are used verbatim as parameter keys via ToString, so renaming a member
        /// changes the key sent to the data store.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None, orderby, join,
            eProjekt_id,
        }

        #endregion

        #region Objekt WhereParams

        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Lazily creates an empty filter so callers can set its properties without a null
                // check; the cast throws InvalidCastException if the stored object is of another
                // type.
                if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set
            {
                cyvetoWhereParams = value;
            }
        }

        #endregion

        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETO.CYVETOFramework.CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETO.CYVETOFramework.CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Same lazy pattern, but GetOrderByString reads the field, so reading this
                // property first turns a null there into an empty dictionary.
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETO.CYVETOFramework.CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set
            {
                cyvetoOrderByColumns = value;
            }
        }

        /// <summary>
        /// Member names double as column names in GetOrderByString and must match ColumnName values
        /// in GetSSWSQLSelectColumns; None is a placeholder dropped from ordering.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None, 	id, 	lastVersion, 	nazevSouboru, 	cisloPriloha, 	popisDokumentu, 	anotaceDokumentu, 	datumZverejneniPrilohy, 	datumPodpisu, 	datumUcinnosti, 	datumUkonceniPlatnosti, 	ePrilohaDokument_id, 	odkaz, 	eProjekt_id, 	hashMinuly, 	hashAktualni, 	exportovano,
        }

        /// <summary>
		/// Nastaví promìnnou whereFromExpression a také promìnné pøidaných WHERE parametrù
		/// </summary>
		protected string SetWhereStringFromExpressinTree(Expression<Func<_ePrilohaAgendaP2O, bool>> expression)
		{
		    var mapping = GetMDASQLSelectColumnMapping(typeof(_ePrilohaAgendaP2O));
		    // Starts as null and is filled only if the visitor creates parameters while
		    // translating the predicate.
		    CYVETODataCommunication.CYVETODataProviderParameters parameters = null;

		    whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref parameters, mapping, false);
		    if (parameters != null)
		    {
				// Each parameter produced by the translation is copied onto this instance, so it
				// travels with the WHERE text stored in whereFromExpression.
				foreach (var kvp in parameters)
					SetAdditionalParam(kvp.Key, kvp.Value);
			}

		    return whereFromExpression;
		}

        protected override string GetOrderByString()
        {
            string ret = null;
            if (cyvetoOrderByColumns != null)
                ret = getOrderByString(cyvetoOrderByColumns.Where(p => (p.Key != SSWSQLSelectColumnNamesEnum.None)).ToDictionary(k => k.Key.ToString(), v => (v.Value == CYVETO.CYVETOFramework.CYVETOOrderByAscDescEnum.ASC ? "asc" : (v.Value == CYVETO.CYVETOFramework.CYVETOOrderByAscDescEnum.DESC ? "desc" : v.Value.ToString()))));
            return ret;
        }

        #region Nastavení SELECT/FROM/JOIN/WHERE (podle definice v XMLka)

        public override List<CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Lists all sixteen mapped columns, each as HL.[name], in the same order as the
            // properties.
            return new List<CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails>
            {
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "id", ColumnExpression = "HL.[id]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "nazevSouboru", ColumnExpression = "HL.[nazevSouboru]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "cisloPriloha", ColumnExpression = "HL.[cisloPriloha]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "popisDokumentu", ColumnExpression = "HL.[popisDokumentu]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "anotaceDokumentu", ColumnExpression = "HL.[anotaceDokumentu]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "datumZverejneniPrilohy", ColumnExpression = "HL.[datumZverejneniPrilohy]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "datumPodpisu", ColumnExpression = "HL.[datumPodpisu]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "datumUcinnosti", ColumnExpression = "HL.[datumUcinnosti]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "datumUkonceniPlatnosti", ColumnExpression = "HL.[datumUkonceniPlatnosti]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "ePrilohaDokument_id", ColumnExpression = "HL.[ePrilohaDokument_id]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "odkaz", ColumnExpression = "HL.[odkaz]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "eProjekt_id", ColumnExpression = "HL.[eProjekt_id]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "hashMinuly", ColumnExpression = "HL.[hashMinuly]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "hashAktualni", ColumnExpression = "HL.[hashAktualni]"}, 
 new CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails{ColumnName = "exportovano", ColumnExpression = "HL.[exportovano]"}, 
            };
        }
        
        public override CYVETO.CYVETOFramework.SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // HL, the alias given to isp_ePriloha, is the one every column and WHERE expression in
            // this class refers to; the join list is empty, so every column comes from this table.
            return 
new CYVETO.CYVETOFramework.SSWSQLFromAndJoinsDetails
 {
FromDetails = { TableName = "isp_ePriloha", Alias = "HL"},
 JoinDetailsList = {
 },
};
        }
        
        public override string GetCYVETOFixedWhereCondition()
        {
            // No fixed condition is added, so every filter comes from the caller's predicate,
            // WHERE text or where parameters.
            return null;
        }
        #endregion

    }
}
