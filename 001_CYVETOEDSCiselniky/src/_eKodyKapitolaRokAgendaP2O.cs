/*
 * Loads rows of the _eKodyKapitolaRokAgenda procedure into lists of this class. Public overloads
 * take either a raw SQL where string or a LINQ expression. Expression overloads translate the
 * expression through the column mapping and then share the string path. That path builds a
 * throwaway instance, copies the additional parameters onto it, sets Where, loads, and returns the
 * list. Row counts and existence checks use a SELECTCOUNT call on the same procedure name. Single
 * lookups pass a load definition and then apply LINQ Single or SingleOrDefault to the result.
 */
using System;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{
	[global::System.Serializable]
	public partial class _eKodyKapitolaRokAgendaP2O
		: Base4P2O<_eKodyKapitolaRokAgendaP2O, SmallBaseObject>
	{
		/// <summary>
		/// GetRecordsCount repeats this literal, so both must change together.
		/// </summary>
		protected override string ProcedureName
		{
			get { return "_eKodyKapitolaRokAgenda"; }
		}

		/// <summary>
		/// Metoda načte do Listu ze SQL Datového uložiště
		/// </summary>
		public static List<_eKodyKapitolaRokAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			// With only sId supplied both public overloads match, so callers must name or type the
			// where or expression argument.
			return getListFromDBStore(sId, _addParams, _where);
		}
		private static List<_eKodyKapitolaRokAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams, string _where,
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
			String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
		{
			// A fresh instance per call carries all query state, so concurrent loads do not share
			// where text or parameters.
			_eKodyKapitolaRokAgendaP2O _eKodyKapitolaRokAgendaP2Oitem = new _eKodyKapitolaRokAgendaP2O();
			if (_addParams != null)
			{
				// Each enum key is converted to its name through SetAdditionalParam before being
				// stored on the instance.
				foreach (AdditionalParamsEnum param in _addParams.Keys)
					_eKodyKapitolaRokAgendaP2Oitem.SetAdditionalParam(param, _addParams[param]);
			}
			_eKodyKapitolaRokAgendaP2Oitem.Where = _where;
			// The two message texts are only used by the Single and SingleOrNull load definitions;
			// the plain list call passes None and nulls.
			_eKodyKapitolaRokAgendaP2Oitem.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return _eKodyKapitolaRokAgendaP2Oitem.GetList();
		}

		public static List<_eKodyKapitolaRokAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}

		private static List<_eKodyKapitolaRokAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams, Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression,
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
			String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
		{
			var typeToMapp = typeof(_eKodyKapitolaRokAgendaP2O);
			var mdaProperiesMapping = Base4P2O<_eKodyKapitolaRokAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeToMapp);
			// sId doubles as the session id for the translator, just as it is used for the load
			// itself.
			var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaProperiesMapping);
			return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		#region AdditionalParams

		/// <summary>
		/// Member names are sent as text keys via ToString, so renaming a member changes the
		/// parameter name sent to the procedure.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,
			/// <summary>
			/// Orderby (je to primo procedura)
			/// </summary>
			orderby,
			join,
			id,
		}

		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			// Example: AdditionalParamsEnum.orderby becomes the key "orderby".
			string _c = _param.ToString();
			SetAdditionalParam(_c, _value);
		}

		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string _c = _param.ToString();
			return GetAdditionalParam(_c);
		}

		#endregion

		#region NEW

		private static List<_eKodyKapitolaRokAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null,
			Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression = null,
			Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			var item = new _eKodyKapitolaRokAgendaP2O();
			// sessionId must be set before SetWhereStringFromExpressinTree, which reads it. The
			// order-by field is assigned directly, so a null dictionary stays null and produces no
			// ORDER BY.
			item.sessionId = sId;
			item.cyvetoOrderByColumns = orderByColumns;
			item.SetWhereStringFromExpressinTree(expression);
			item.CYVETOWhereParams = whereParams;
			item.LoadDataFromDataStore(sId);
			return item.GetList();
		}

		#endregion

		#region Only result Row Count from SQL DataStore via SELECTCOUNT command parametr

		public static int GetRecordsCount(DBGuid sId, Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression = null,
			Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			var typeToMapp = typeof(_eKodyKapitolaRokAgendaP2O);
			var mdaProperiesMapping = Base4P2O<_eKodyKapitolaRokAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeToMapp);
			var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mdaProperiesMapping);
			// A null parameters dictionary is passed on as null. Otherwise enum keys become their
			// names, as in SetAdditionalParam.
			var sswdataproviderparameters = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ?
				null :
			parameters.ToDictionary((k) => k.Key.ToString(), v => v.Value));
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
				"_eKodyKapitolaRokAgenda", sId, _where, sswdataproviderparameters);
		}

		public static Boolean ExistsRecords(DBGuid sId, Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// Any count above zero counts as existing. The same translated where and parameters
			// are used as for a count.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		#endregion

		#region SingleObjectOrNull a Single

		/// <summary>
		/// return single object or null - return null, if not exists any record - throw CYVETOExceptionThrower on more that two objects
		/// </summary>
		public static _eKodyKapitolaRokAgendaP2O GetSingleOrNull(DBGuid sId, Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, String textProViceZaznamuOnlyMessageBoxException = null)
		{
			// SingleOrDefault returns null for an empty list and throws InvalidOperationException
			// if more than one item is returned.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException, null).SingleOrDefault();
		}

		/// <summary>
		///  single object or null -throw CYVETOExceptionThrower on nul recod or more that two objects
		/// </summary>
		public static _eKodyKapitolaRokAgendaP2O GetSingle(DBGuid sId, Expression<global::System.Func<_eKodyKapitolaRokAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
			String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
		{
			// Single throws InvalidOperationException on an empty list as well as on more than one
			// item.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}

		#endregion
	}
}
