/*
 * Describes bank-code records read from table isp_eKodyBanky (alias HL), left-joined to cStat
 * (alias ST), and returns them as typed lists, counts or single records. Each static entry point
 * builds a throwaway instance and copies additional parameters and a where string onto it. It then
 * calls LoadDataFromDataStore and returns GetList. Expression overloads first turn a lambda into
 * SQL where text, using the column mapping for this type and the session id, and then reuse the
 * string path. The overridden members supply the procedure name, columns, joins, order by and
 * flags that the base class reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;


namespace CYVETO.EDS.Ciselniky
{
	[Serializable()]
	public class _eKodyBankyAgendaP2O : Base4P2O<_eKodyBankyAgendaP2O, SmallBaseObject>
	{
		public _eKodyBankyAgendaP2O()
		{
		}

		/// <summary>
		/// The same literal is passed directly in GetRecordsCount, so renaming the procedure means
		/// changing both places.
		/// </summary>
		protected override string ProcedureName
		{
			get
			{
				return (@"_eKodyBankyAgenda");
			}
		}


		/// <summary>
		/// The _where text is assigned unchanged to Where, so it must already be valid SQL for the
		/// HL/ST aliases.
		/// </summary>
		public static List<_eKodyBankyAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}

		/// <summary>
		/// A new instance per call keeps parameters and where text from leaking between calls. The
		/// default mode performs no record-count checks, while GetSingle and GetSingleOrNull pass
		/// stricter modes together with their message texts.
		/// </summary>
		private static List<_eKodyBankyAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadListFromDataStore, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) 
		{
			_eKodyBankyAgendaP2O lo_sbo = new _eKodyBankyAgendaP2O();

			// A null dictionary adds no parameters. Otherwise each entry is stored under its enum
			// name.
			if ((_addParams != null))
			{
				foreach (_eKodyBankyAgendaP2O.AdditionalParamsEnum lo_key in _addParams.Keys)
					lo_sbo.SetAdditionalParam(lo_key, _addParams[lo_key]);
			}

			lo_sbo.Where = _where;

			// This must follow the parameter and Where assignments, because the load reads them
			// from this instance.
			lo_sbo.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

			return lo_sbo.GetList();
		}

		public static List<_eKodyBankyAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}

		/// <summary>
		/// The column mapping for this type is passed with the session id to the expression
		/// visitor, and the resulting where text goes into the string overload. A null expression
		/// is handed to the visitor unchanged.
		/// </summary>
		private static List<_eKodyBankyAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null
		, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadListFromDataStore
		, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankyAgendaP2O));
			string so_where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

			return getListFromDBStore(sId, _addParams, so_where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
		/// The enum member name, for example "orderby", becomes the string key in the base
		/// parameter store.
		/// </summary>
		public void SetAdditionalParam(_eKodyBankyAgendaP2O.AdditionalParamsEnum _param, object _value)
		{
			base.SetAdditionalParam(_param.ToString(), _value);
		}

		public object GetAdditionalParam(_eKodyBankyAgendaP2O.AdditionalParamsEnum _param)
		{
			return (base.GetAdditionalParam(_param.ToString()));
		}

		/// <summary>
		/// Only Id can be used as a condition in this where definition.
		/// </summary>
		[Serializable()]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			public CYVETOWhereParamsDef()
			{
			}

			private string id_expression
			{ 
				get
				{
					return "HL.[id] = @id";
				}
			}

			public override string GetComposedWhere()
			{
				string cyvetoWhere = null;
				if (!Id.IsNull)
					cyvetoWhere = addWhereParamToWhere(cyvetoWhere, id_expression, "@id", "'" + Id.ToString() + "'");
				else
				{ // hodnota neni zadana
				}

				return cyvetoWhere;
			}
		}

		/// <summary>
		/// The getter creates an empty definition on demand, so assigning null here gives a fresh
		/// empty one on the next read.
		/// </summary>
		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			get
			{
				if (cyvetoWhereParams == null)
					cyvetoWhereParams = new CYVETOWhereParamsDef();

				// The setter accepts any value for the base field, so the cast assumes only
				// CYVETOWhereParamsDef instances are ever stored there.
				return (CYVETOWhereParamsDef)cyvetoWhereParams;
			}

			set
			{
				cyvetoWhereParams = value;
			}
		}

		/// <summary>
		/// The member names become parameter keys in SetAdditionalParam and GetRecordsCount, so
		/// renaming a member changes the key that is sent.
		/// </summary>
		public enum AdditionalParamsEnum : int
		{
			None,
			orderby,
			join,
			id
		}

		/// <summary>
		/// These names match the ColumnName values in GetSSWSQLSelectColumns and are used as
		/// order-by keys, so both lists must stay in step.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum : int
		{
			None,
			id,
			lastVersion,
			kodBanky,
			swift,
			nazev,
			zkratka,
			platnostOd,
			platnostDo,
			cStat_id,
			smvs,
			kodStatuZkraceny
		}

		/// <summary>
		/// Null means no ORDER BY. The field is read directly in GetOrderByString, bypassing the
		/// lazy getter.
		/// </summary>
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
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


		/// <summary>
		/// The where text uses sessionId, so sessionId must be set before this call, as
		/// GetListFromDBStoreNew does. The result is also stored in whereFromExpression.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyBankyAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankyAgendaP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);
			return whereFromExpression;
		}

		/// <summary>
		/// None keys are dropped, Ascending maps to "asc", Descending maps to "desc", and any other
		/// value keeps its enum name. For example, {nazev: Descending, None: Ascending} becomes
		/// {"nazev": "desc"}. A null field returns null.
		/// </summary>
		protected override string GetOrderByString()
		{
			string orderBy = null;
			if (cyvetoOrderByColumns != null)
				orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => (v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()))));

			return orderBy;
		}

		/// <summary>
		/// False on this flag and the two overrides below it turns each option off for this record
		/// type.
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


		/// <summary>
		/// The count is taken through a select-count call on the procedure instead of loading rows.
		/// The parameter keys are converted to enum names, and null parameters are passed on as
		/// null.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyBankyAgendaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyBankyAgenda", sId, where
			, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => (v.Value))));
		}

		/// <summary>
		/// This still runs a full count. The result is true for any count of one or more.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// This mode throws when more than one record matches. SingleOrDefault then returns null
		/// when none match.
		/// </summary>
		public static _eKodyBankyAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadListFromDataStoreThrowExceptionIfMoreThanOneRecord, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// This mode throws when no record or more than one record matches, so Single receives
		/// exactly one item.
		/// </summary>
		public static _eKodyBankyAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression, Dictionary<_eKodyBankyAgendaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LoadListFromDataStoreThrowExceptionIfNoneOrMoreThanOneRecord, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}

		/// <summary>
		/// sessionId is set before SetWhereStringFromExpressinTree needs it, and the order-by
		/// columns are set before the load reads them. A null whereParams falls back to an empty
		/// definition through the lazy getter.
		/// </summary>
		private static List<_eKodyBankyAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyBankyAgendaP2O, bool>> expression = null
		, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			_eKodyBankyAgendaP2O sbo = new _eKodyBankyAgendaP2O();
			sbo.sessionId = sId;
			sbo.cyvetoOrderByColumns = orderByColumns;

			sbo.SetWhereStringFromExpressinTree(expression);
			sbo.CYVETOWhereParams = whereParams;

			sbo.LoadDataFromDataStore(sId);

			return sbo.GetList();
		}

		/// <summary>
		/// These attribute paths are the mapping the expression visitor uses, so a lambda on a
		/// property filters on that column.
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
		/// <summary>
		/// This value comes from the left-joined cStat table and is null when no state row matches.
		/// </summary>
		[MDASQLSelectColumnMapping("ST.kodStatuZkraceny")]
		public DBString KodStatuZkraceny { get; set; }

		public bool CYVETOExpressionIsAktual()
		{
			return true;
		}

		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>
			{
				new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "kodBanky", ColumnExpression = "HL.[kodBanky]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "swift", ColumnExpression = "HL.[swift]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "nazev", ColumnExpression = "HL.[nazev]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "zkratka", ColumnExpression = "HL.[zkratka]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "cStat_id", ColumnExpression = "HL.[cStat_id]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "smvs", ColumnExpression = "HL.[smvs]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "kodStatuZkraceny", ColumnExpression = "ST.kodStatuZkraceny" }
			};
		}

		/// <summary>
		/// The left join keeps bank rows that have no cStat_id or no matching state. ST in
		/// Conditions must match this join's alias.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails()
			{
				FromDetails =
				{
					TableName = "isp_eKodyBanky",
					Alias = "HL"
				},
				JoinsDetails =
				{
					{ "ST",
  						new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
						{
  							IsLeftJoin = true,
  							TableName = "cStat",
  							Alias = "ST",
  							Conditions = "HL.cStat_id = ST.id"
						}
 					}
				}
			};
		}

		/// <summary>
		/// Null means that no fixed condition is added to the where clause.
		/// </summary>
		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}

	}
}
