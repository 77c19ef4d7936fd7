/*
 * Loads, counts and filters rows of the table isp_eHodnoticiKriteriumTitul (alias HL),
 * inner-joined to isp_eKodyHodnoticiKriterium (alias KHK) for its nazev column, as typed objects.
 * The static entry points build a throw-away loader instance, copy additional parameters and a
 * WHERE string onto it, run LoadDataFromDataStore and return GetList. Lambda filters become SQL
 * through CYVETOExpressionVisitorForLoadToList, using the column mapping read from the
 * MDASQLSelectColumnMapping attributes on the properties. The column list, the join and the fixed
 * condition are all supplied through the overrides below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Row type for the evaluation criteria of one eKodyFunkceStatu_id; the fixed WHERE condition
	/// limits loads to rows whose platnostDo is null.
	/// </summary>
	[Serializable]
	/// <summary>
	/// _eHodnoticiKriteriumInTitulP2O
	/// </summary>
	public class _eHodnoticiKriteriumInTitulP2O : Base4P2O<_eHodnoticiKriteriumInTitulP2O, SmallBaseObject>
	{
	
		#region " Inner Types "
		/// <summary>
		/// Optional WHERE filters composed on top of the fixed condition; only Id is supported.
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : CYVETO.CYVETOFramework.SSWSQLWhereParamsBase
		{
			public CYVETOWhereParamsDef() : base() {}

#region "Where parametres defitions"

			string id_expression    { get { return "HL.[id]" + " = @" + "id"; } }

#endregion

			public override string GetComposedWhere()
			{

				// Stays null when Id is null, so no extra condition is added.
				string retval = null;

#region "Where parametres filling"
				// The value is wrapped in single quotes, e.g. an Id of g becomes the string 'g'.
				if (!this.Id.IsNull) retval = addWhereParamToWhere(retval, id_expression, "@" + "id", "'" + this.Id.ToString() + "'");

#endregion

				return retval;
			}
		}

		public enum AdditionalParamsEnum
		{
			None,
			orderby,
			join,
			id,
		}
		
		/// <summary>
		/// Members after None mirror the ColumnName values in GetSSWSQLSelectColumns;
		/// GetOrderByString uses the names as order-by column names, so the two lists must be kept
		/// in step.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,
			id,
			lastVersion,
			vaha,
			platnostOd,
			platnostDo,
			eKodyHodnoticiKriterium_id,
			eKodyFunkceStatu_id,
			nazev,
		}

		#endregion
	
		#region " Properties "
		/// <summary>
		/// Must match the literal passed in GetRecordsCount so that counts and loads query the same
		/// source.
		/// </summary>
		protected override string ProcedureName { get { return "_eHodnoticiKriteriumInTitul"; } }

		public override bool UkladatPrimoPresSQL { get { return false; } }

		public static List<_eHodnoticiKriteriumInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null)
		{
			// Public overload for a raw SQL WHERE string; it fixes the load mode to
			// DefinedBySessionId and passes no message texts.
			return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.DefinedBySessionId, null, null);
		}
		private static List<_eHodnoticiKriteriumInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.DefinedBySessionId, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			_eHodnoticiKriteriumInTitulP2O loadObj = new _eHodnoticiKriteriumInTitulP2O();
			// A null dictionary simply means no additional parameters; otherwise each entry is
			// stored under its enum name.
			if (_addParams != null)
			{
				foreach (AdditionalParamsEnum par in _addParams.Keys)
					loadObj.SetAdditionalParam(par, _addParams[par]);
			}
			// Where has to be set before LoadDataFromDataStore, which runs the query.
			loadObj.Where = _where;
			loadObj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return loadObj.GetList();
		}

		public static List<_eHodnoticiKriteriumInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.DefinedBySessionId, null, null);
		}
		private static List<_eHodnoticiKriteriumInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, Object> _addParams = null, System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.DefinedBySessionId, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{

			// Property-to-column map read from the attributes, so a lambda on Nazev filters on
			// KHK.nazev rather than on an HL column.
			Dictionary<string, string> MDASQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumInTitulP2O));
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, MDASQLSelectColumnMapping);

			// Once the lambda has been turned into SQL text, this overload reuses the string-based
			// loader.
			return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);		
		}
		
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			base.SetAdditionalParam(_param.ToString(), _value);
		}
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			return base.GetAdditionalParam(_param.ToString());
		}
		
		#region "CYVETO Members"
		
		private static List<_eHodnoticiKriteriumInTitulP2O> GetListFromDBStoreNew(DBGuid sId, _eHodnoticiKriteriumInTitulP2O.CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null, Dictionary<_eHodnoticiKriteriumInTitulP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			_eHodnoticiKriteriumInTitulP2O loadObj = new _eHodnoticiKriteriumInTitulP2O();
			// sessionId is assigned before SetWhereStringFromExpressinTree because that method
			// passes sessionId to the expression visitor.
			loadObj.sessionId = sId;
		
			loadObj.cyvetoOrderByColumns = orderByColumns;

			loadObj.SetWhereStringFromExpressinTree(expression);
		
			loadObj.CYVETOWhereParams = whereParams;

			loadObj.LoadDataFromDataStore(sId);
			
			return loadObj.GetList();
		}
		public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression = null, Dictionary<_eHodnoticiKriteriumInTitulP2O.AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> MDASQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumInTitulP2O));

			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, MDASQLSelectColumnMapping);

			// Additional parameters are re-keyed from the enum to its string name before they are
			// turned into data-provider parameters; a null dictionary is passed on as null.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eHodnoticiKriteriumInTitul", sId, _where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}
		public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null)
		{
			// True when the count for the same filter and parameters is at least one.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		public static _eHodnoticiKriteriumInTitulP2O GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// SingleOrDefault returns null for an empty list and throws if the list holds more
			// than one row.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}
		public static _eHodnoticiKriteriumInTitulP2O GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression, Dictionary<AdditionalParamsEnum, Object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Single throws when the loaded list is empty or holds more than one row.
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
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
		/// The getter lazily creates an empty CYVETOWhereParamsDef, so reading it never yields
		/// null; the cast throws if a different SSWSQLWhereParamsBase subtype was stored in the
		/// base field.
		/// </summary>
		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			get
			{
				if (cyvetoWhereParams == null)
					cyvetoWhereParams = new CYVETOWhereParamsDef();
				return (CYVETOWhereParamsDef)cyvetoWhereParams;
			} 
			set
			{
				cyvetoWhereParams = value;
			}
		}
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
		/// <summary>
		/// The getter lazily creates an empty dictionary; GetOrderByString reads the field
		/// directly, so it returns null only while nothing has read or assigned this property.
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

		protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eHodnoticiKriteriumInTitulP2O, bool>> expression)
		{
			Dictionary<string, string> MDASQLSelectColumnMapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumInTitulP2O));

			// The result is stored in whereFromExpression as well as returned, so the load that
			// follows uses it.
			whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, MDASQLSelectColumnMapping);
			return whereFromExpression;
		}
		
		protected override string GetOrderByString()
		{
			string returnString = null;

			// Entries keyed None are dropped, Ascending maps to "asc", Descending to "desc", and
			// any other value to its enum name, e.g. {vaha: Descending, None: Ascending} becomes
			// {"vaha": "desc"}.
			if (cyvetoOrderByColumns != null)
				returnString = base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString() ));
			
			return returnString;
		}

		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			// Eight columns: seven come from HL, and nazev comes from the joined KHK table.
			List<SSWSQLSelectColumnDetails> retval = new List<SSWSQLSelectColumnDetails>();
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" });
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" });
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "vaha", ColumnExpression = "HL.[vaha]" });
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" });
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" });
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "eKodyHodnoticiKriterium_id", ColumnExpression = "HL.[eKodyHodnoticiKriterium_id]" });
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "eKodyFunkceStatu_id", ColumnExpression = "HL.[eKodyFunkceStatu_id]" });
			retval.Add(new SSWSQLSelectColumnDetails() { ColumnName = "nazev", ColumnExpression = "KHK.nazev" });
			return retval;
		}
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			// The join is keyed and aliased "KHK", the alias that the nazev column and the Nazev
			// mapping refer to; with IsLeftJoin false, HL rows that have no matching code row are
			// not returned.
			return new SSWSQLFromAndJoinsDetails() 
			{
				FromDetails = { TableName = "isp_eHodnoticiKriteriumTitul", Alias = "HL" },
				JoinsDetails = 
				{
					{ "KHK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = false, TableName = "isp_eKodyHodnoticiKriterium", Alias = "KHK", Conditions = "HL.eKodyHodnoticiKriterium_id = KHK.id"} },
				}
			};
		}
		public override string GetCYVETOFixedWhereCondition()
		{
			// Produces "HL.eKodyFunkceStatu_id = @id and HL.platnostDo is null"; @id is the same
			// name as the id additional parameter and as the optional Id filter in
			// CYVETOWhereParamsDef.
			return "HL." + "eKodyFunkceStatu_id = @id" + " and " + 
			"HL." + "platnostDo is null";
		}
		#endregion

		#region "MDASQLSelectColumnMapping"

		/// <summary>
		/// Each attribute gives the SQL column that the expression visitor substitutes when a
		/// lambda uses the property; the aliases must match GetSSWSQLFromAndJoins.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id { get; set; }
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion { get; set; }
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.vaha")]
		public DBInt Vaha { get; set; }
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.platnostOd")]
		public DBDateTime PlatnostOd { get; set; }
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.platnostDo")]
		public DBDateTime PlatnostDo { get; set; }
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.eKodyHodnoticiKriterium_id")]
		public DBGuid EKodyHodnoticiKriterium_id { get; set; }
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]
		public DBGuid EKodyFunkceStatu_id { get; set; }
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KHK.nazev")]
		public DBString Nazev { get; set; }

		/// <summary>
		/// Returns true no matter what values the object holds, PlatnostDo included.
		/// </summary>
		public bool CYVETOExpressionIsAktual()
		{
			return true;
		}

		#endregion
		
		#endregion

	}
}
