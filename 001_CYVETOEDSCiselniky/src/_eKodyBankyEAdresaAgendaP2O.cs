/*
 * Loads rows that link bank codes to addresses, joined with address and state data, through the
 * Base4P2O framework. Each static entry point builds a fresh instance and gives it additional
 * parameters and a WHERE string, either raw or translated from a LINQ expression through the
 * properties' column mappings. It then calls LoadDataFromDataStore and returns GetList. The
 * overrides supply the SELECT columns, the FROM/JOIN clause, the ordering and the where-parameter
 * composition for that load. Counting goes separately through CYVETODataCommunication with the
 * same procedure name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Common;
using System.Runtime.CompilerServices;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.SmallBaseObjectUtils;
using CYVETO.Sys.SQLUtils;
using System.Data;



namespace CYVETO.EDS.Ciselniky
{
	[Serializable()]
	public class _eKodyBankyEAdresaAgendaP2O : Base4P2O<_eKodyBankyEAdresaAgendaP2O,SmallBaseObject>
	{

		/// <summary>
		/// GetRecordsCount passes this same literal on its own, so renaming the procedure means
		/// changing both places.
		/// </summary>
		protected override string ProcedureName
		{
			get { return "_eKodyBankyEAdresaAgenda"; }
		}
		public static List<_eKodyBankyEAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}

		/// <summary>
		/// Core loader that the other list methods funnel into. A new instance per call keeps
		/// parameters and Where from carrying over between calls. loadToListDefinition tells the
		/// load how many rows are expected, and the two texts are passed through for the many-rows
		/// and no-row cases.
		/// </summary>
		private static List<_eKodyBankyEAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.ListOf0To_n_Records, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			_eKodyBankyEAdresaAgendaP2O instanceForLoadToList = new _eKodyBankyEAdresaAgendaP2O();
			if (_addParams != null)
			{
				// Each enum key goes through the typed SetAdditionalParam below, which turns it
				// into its string name before it reaches the base class.
				foreach (AdditionalParamsEnum _param in _addParams.Keys)
					instanceForLoadToList.SetAdditionalParam(_param, _addParams[_param]);
			}
			instanceForLoadToList.Where = _where;

			instanceForLoadToList.LoadDataFromDataStore(sId, loadToListDefinition,
							textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return instanceForLoadToList.GetList();
		}


		public static List<_eKodyBankyEAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}

		private static List<_eKodyBankyEAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null, LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.ListOf0To_n_Records, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Gives the translator the column expression for each property, so a condition on Psc
			// in the expression becomes a condition on AD.psc in the SQL.
			Dictionary<string, string> columnDictionary = Base4P2O<_eKodyBankyEAdresaAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyBankyEAdresaAgendaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnDictionary);
			return getListFromDBStore(sId, _addParams, where, loadToListDefinition,
							textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}

		/// <summary>
		/// Typed wrapper over the base string-keyed store, for example
		/// AdditionalParamsEnum.eKodyBanky_id is stored under "eKodyBanky_id"; GetAdditionalParam
		/// reads through the same key.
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
		/// Alternative loader that puts session, ordering, expression-based where and typed where
		/// parameters on the instance instead of passing a raw string. sessionId is assigned first
		/// because SetWhereStringFromExpressinTree reads it.
		/// </summary>
		private static List<_eKodyBankyEAdresaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			_eKodyBankyEAdresaAgendaP2O instanceForLoadToList = new _eKodyBankyEAdresaAgendaP2O();
			instanceForLoadToList.sessionId = sId;
			instanceForLoadToList.cyvetoOrderByColumns = orderByColumns;
			instanceForLoadToList.SetWhereStringFromExpressinTree(expression);
			instanceForLoadToList.CYVETOWhereParams = whereParams;

			instanceForLoadToList.LoadDataFromDataStore(sId, LoadToListDefinitionEnum.ListOf0To_n_Records, null, null);
			return instanceForLoadToList.GetList();
		}

		#region where definitions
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
		/// Member names are used through ToString as ORDER BY column names, so they must stay
		/// spelled like the ColumnName values in GetSSWSQLSelectColumns; None is filtered out and
		/// never ordered on.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None,
			id,
			lastVersion,
			eKodyBanky_id,
			eAdresa_id,
			ulice,
			cisloPopisne,
			cisloOrientacni,
			cisloEvidencni,
			psc,
			obec,
			postaDorucovaci,
			kodStatuZkraceny,
		}


		/// <summary>
		/// Their ToString names become parameter names, both in the instance store and in the
		/// dictionary GetRecordsCount passes to the data store.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None,
			eKodyBanky_id,
			orderby,
			join
		}

		[Serializable()]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase  //incializace Whereparametru
		{

			/// <summary>
			/// EKodyBanky_id starts from a null string value, so GetComposedWhere adds no bank-code
			/// condition until a caller sets it.
			/// </summary>
			public CYVETOWhereParamsDef()
			{
				EKodyBanky_id = (DBGuid)(string)null;
			}
			
			string eKodyBanky_id_expression
			{
				get { return "HL.eKodyBanky_id=@eKodyBanky_id"; }
			}
			[System.ComponentModel.DefaultValue(null)]
			public DBGuid EKodyBanky_id
			{
				get;
				set;
			}

			string id_expression
			{
				get { return "HL.[id] = @id"; }
			}

			public override string GetComposedWhere()
			{
				string retVal = null;

				if (!Id.IsNull)
					retVal = addWhereParamToWhere(retVal, id_expression, "@id", "'" + Id.ToString() + "'");
				else
				{
					if (!EKodyBanky_id.IsNull)
						retVal = addWhereParamToWhere(retVal, eKodyBanky_id_expression, "@eKodyBanky_id", "'" + EKodyBanky_id.ToString() + "'");
				};

				return retVal;
			}
		}

		# region SSWSQLSelect methods
		/// <summary>
		/// GetListFromDBStoreNew assigns this field directly, bypassing the lazy property, so it
		/// may stay null.
		/// </summary>
		Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

		/// <summary>
		/// Creates an empty where-parameter object on first read so callers can fill fields without
		/// a null check. The cast expects the base field cyvetoWhereParams to hold a
		/// CYVETOWhereParamsDef. Assigning null just makes the next read create a fresh one.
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
		/// Stores the translated condition in whereFromExpression as instance state and also
		/// returns it. It uses sessionId, so that must be set before the call.
		/// </summary>
		protected string SetWhereStringFromExpressinTree([NotNull] Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression)
		{
			Dictionary<string, string> columnDictionary = Base4P2O<_eKodyBankyEAdresaAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyBankyEAdresaAgendaP2O));
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnDictionary);
			return whereFromExpression;
		}

		/// <summary>
		/// With no order columns assigned this returns null; the public CYVETOOrderByColumns
		/// getter creates an empty dictionary, so reading that property still yields no ordering.
		/// </summary>
		protected override string GetOrderByString()
		{
			string retVal = null;
			// Drops None keys and turns Asc into "asc" and Desc into "desc"; any other value is
			// passed through ToString. Example: {psc: Desc, None: Asc} becomes {"psc": "desc"}.
			if (cyvetoOrderByColumns != null)
				retVal = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString())));

			return retVal;
		}

		/// <summary>
		/// HL columns come from the main table, AD columns from the address join and ST from the
		/// state join. These aliases must match GetSSWSQLFromAndJoins and the
		/// MDASQLSelectColumnMapping attributes below.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>
			{
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "id",
					ColumnExpression = "HL.[id]",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "lastVersion",
					ColumnExpression = "HL.[lastVersion]",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "eKodyBanky_id",
					ColumnExpression = "HL.[eKodyBanky_id]",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "eAdresa_id",
					ColumnExpression = "HL.[eAdresa_id]",
				},


				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "ulice",
					ColumnExpression = "AD.ulice",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "cisloPopisne",
					ColumnExpression = "AD.cisloPopisne",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "cisloOrientacni",
					ColumnExpression = "AD.cisloOrientacni",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "cisloEvidencni",
					ColumnExpression = "AD.cisloEvidencni",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "psc",
					ColumnExpression = "AD.psc",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "obec",
					ColumnExpression = "AD.obec",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "postaDorucovaci",
					ColumnExpression = "AD.postaDorucovaci",
				},
				new SSWSQLSelectColumnDetails()
				{
					ColumnName = "kodStatuZkraceny",
					ColumnExpression = "ST.kodStatuZkraceny",
				},
			};
		}

		/// <summary>
		/// Both joins are left joins, so a row without an address or state link is still returned,
		/// with those columns null. The ST join's condition refers to AD, so it relies on the AD
		/// join.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails()
			{
				FromDetails =
				{
					TableName = "isp_eKodyBankyEAdresa",
					Alias = "HL"
				},
				JoinsDetails =
				{
					{
						"AD",
						new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
						{
							IsLeftJoin = true,
							TableName = "isp_eAdresa",
							Alias = "AD",
							Conditions = "HL.eAdresa_id = AD.id"
						}
					},
					{
						"ST",
						new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails()
						{
							IsLeftJoin = true,
							TableName = "cStat",
							Alias = "ST",
							Conditions = "AD.cStat_id = ST.id"
						}
					}
				}
			};
		}
		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}

		#endregion
		#endregion

		/// <summary>
		/// Each attribute string is the SQL expression that a property used in a LINQ condition
		/// maps to, so it must use an alias defined in GetSSWSQLFromAndJoins.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id { get; set; }

		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion { get; set; }

		[MDASQLSelectColumnMapping("HL.eKodyBanky_id")]
		public DBGuid EKodyBanky_id { get; set; }

		[MDASQLSelectColumnMapping("HL.eAdresa_id")]
		public DBGuid EAdresa_id { get; set; }

		// --link eAdresa
		[MDASQLSelectColumnMapping("AD.ulice")]
		public DBString Ulice { get; set; }

		[MDASQLSelectColumnMapping("AD.cisloPopisne")]
		public DBString CisloPopisne { get; set; }

		[MDASQLSelectColumnMapping("AD.cisloOrientacni")]
		public DBString CisloOrientacni { get; set; }

		[MDASQLSelectColumnMapping("AD.cisloEvidencni")]
		public DBString CisloEvidencni { get; set; }

		[MDASQLSelectColumnMapping("AD.psc")]
		public DBString Psc { get; set; }

		[MDASQLSelectColumnMapping("AD.obec")]
		public DBString Obec { get; set; }

		[MDASQLSelectColumnMapping("AD.postaDorucovaci")]
		public DBString PostaDorucovaci { get; set; }

		[MDASQLSelectColumnMapping("ST.kodStatuZkraceny")]
		public DBString KodStatuZkraceny { get; set; }

		/// <summary>
		/// Counts rows through the data store without loading them. Parameter keys become strings
		/// as in SetAdditionalParam, and null parameters are passed on as null.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> columnDictionary = Base4P2O<_eKodyBankyEAdresaAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyBankyEAdresaAgendaP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnDictionary);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
																				  "_eKodyBankyEAdresaAgenda",
																				  sId,
																				  where,
																				  CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
		}

		/// <summary>
		/// True when the count for the same expression and parameters is at least one.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression, Dictionary<_eKodyBankyEAdresaAgendaP2O.AdditionalParamsEnum, object> parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Asks the load for a single-or-null result and passes the text for the many-records case.
		/// SingleOrDefault then gives null on an empty list and throws if more than one row is in
		/// it.
		/// </summary>
		public static _eKodyBankyEAdresaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.SingleOrNullRecord, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// Single throws if the loaded list is empty or holds more than one row.
		/// </summary>
		public static _eKodyBankyEAdresaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyBankyEAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
										string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.SingleRecord, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}
	}
}
