/*
 * Loads rows of the _eKodyTypuProjektuVazbaAgenda view into typed objects, each linking a pred
 * project type code to a post one through table isp_eKodyTypuProjektuVazba, which is joined twice
 * to isp_eKodyTypuProjektu. Static entry points create a fresh instance, place filters, additional
 * parameters and ordering on it, call LoadDataFromDataStore and return GetList. Filters come from
 * three sources: a raw where string, a lambda translated to SQL through the type's column mapping,
 * and the nested CYVETOWhereParamsDef, whose GetComposedWhere yields either an id or a pred
 * condition. The select list, FROM and JOIN structure and ORDER BY text come from overrides of
 * base members. Single-row helpers reuse the list path with a different load definition, then
 * apply LINQ Single or SingleOrDefault.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.Transactions;

namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Binder, který slouží k:
	/// 
	/// - propojení 1 s View v aplikaci Daňová evidence _eKodyTypuProjektuVazbaAgenda
	///
	/// </summary>
	/// 
	[Serializable]
	public class _eKodyTypuProjektuVazbaAgendaP2O : CYVETO.CYVETOFramework.Base4P2O<_eKodyTypuProjektuVazbaAgendaP2O, CYVETO.CYVETOFramework.SmallBaseObject>
	{
		/// <inheritdoc />
		protected override string ProcedureName
		{
			// GetRecordsCount passes this same literal because a static method cannot read this
			// instance property, so a rename must change both places.
			get { return "_eKodyTypuProjektuVazbaAgenda"; }
		}		

	
		#region GetListFromDBStore overloadings

		/// <inheritdoc />
		public static List<_eKodyTypuProjektuVazbaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			// Forwards to the string-where worker with the default load definition and no message
			// texts.
			return getListFromDBStore(sId, _addParams, _where);
		}

		/// <inheritdoc />
		private static List<_eKodyTypuProjektuVazbaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null,
				SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = default(SmallBaseObjectUtils.LoadToListDefinitionEnum),
				string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Each call builds its own instance to hold request state, so parameters and filters
			// set here do not carry over between calls.
			_eKodyTypuProjektuVazbaAgendaP2O b = new _eKodyTypuProjektuVazbaAgendaP2O();
			if (_addParams != null)
			{
				// Each key goes through the enum overload of SetAdditionalParam, which stores it
				// under its member name; for example, AdditionalParamsEnum.join is stored as
				// "join".
				foreach (var addParam in _addParams.Keys)
					b.SetAdditionalParam(addParam, _addParams[addParam]);
			}
			// This is assigned even when null, so a null _where sets no raw filter.
			b.Where = _where;
			// GetSingle and GetSingleOrNull differ from the list overloads only in the load
			// definition and message texts passed here.
			b.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return b.GetList();
		}
	

		/// <inheritdoc />
		public static List<_eKodyTypuProjektuVazbaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null)
		{
			// The overload is chosen by the expression argument type; the lambda is turned into a
			// where string before the string path runs.
			return getListFromDBStore(sId, _addParams, expression);
		}

		/// <inheritdoc />
		private static List<_eKodyTypuProjektuVazbaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null, 
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = default(SmallBaseObjectUtils.LoadToListDefinitionEnum),
			string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// The mapping lets the visitor turn property references in the lambda into SQL column
			// expressions, such as KodPred to KTPRED.kodTypProjektu as declared on that property.
			Dictionary<string, string> _mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuVazbaAgendaP2O));
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _mapping);
			// The translated text then follows the same path as a caller-supplied where string, so
			// both public overloads end in one loader.
			return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}


		#endregion

		#region Additional parameters 1 - reflexe

		/// <summary>
		/// Set additional parameters value
		/// </summary>
		/// <param name="_param"></param>
		/// <param name="_value"></param>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			// The member name becomes the key for the string-keyed overload, so renaming an enum
			// member changes the key that is stored.
			this.SetAdditionalParam(_param.ToString(), _value);
		} 

		/// <summary>
		/// Get additional parameter value
		/// </summary>
		/// <param name="_param"></param>
		/// <returns></returns>
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			// Reads back under the member name, so a value is found only under the same enum
			// member that stored it.
			return this.GetAdditionalParam(_param.ToString());
		} 

		#endregion
 
		#region GetListFromDBStoreNew 

		private static List<_eKodyTypuProjektuVazbaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			_eKodyTypuProjektuVazbaAgendaP2O b = new _eKodyTypuProjektuVazbaAgendaP2O();
			// The session must be set before SetWhereStringFromExpressinTree, because that method
			// reads this.sessionId when translating the expression.
			b.sessionId = sId;            
		
			// Null is allowed here; GetOrderByString then returns null.
			b.cyvetoOrderByColumns = orderByColumns;

            // The expression filter and CYVETOWhereParams are stored separately, so both can
            // restrict the same select.
            b.SetWhereStringFromExpressinTree(expression);
			b.CYVETOWhereParams = whereParams;
			// vykonani select do datastore
			b.LoadDataFromDataStore(sId);
			return b.GetList();
		}

		/// <inheritdoc />
		public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// The lambda is translated with the same mapping and visitor as the list loaders.
			Dictionary<string, string> _mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuVazbaAgendaP2O));
			string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, _mapping);
			// Parameter keys become member-name strings, as in SetAdditionalParam; a null
			// dictionary is passed on as null.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
				"_eKodyTypuProjektuVazbaAgenda", sId, _where, CYVETO.CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v=>v.Value)));
		}

		/// <inheritdoc />
		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			// A count of one or more gives true, and zero gives false.
			return GetRecordsCount(sId, expression, parameters) > 0;
		}


		/// <summary>
		/// Return single or null from ProcedureName procedure with 
		/// check multiple records. If multipla records throw 
		/// exception. If null return null.
		/// </summary>
		/// <param name="sId">Session id value.</param>
		/// <param name="expression"></param>
		/// <param name="parameters"></param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">
		/// textProViceZaznamu exception - return null if not set</param>
		/// <returns></returns>
		public static _eKodyTypuProjektuVazbaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			// Only the multiple-records text is forwarded; the null-case text stays null. On an
			// empty list, SingleOrDefault returns null, and on a list with more than one element
			// it throws InvalidOperationException.
			return getListFromDBStore(sId, parameters, expression, 
                SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// Return single from ProcedureName procedure with 
		/// check multipla nebo null records. If multipla or null 
		/// records throw exception.
		/// </summary>
		/// <param name="sId">Session id value.</param>
		/// <param name="expression"></param>
		/// <param name="parameters"></param>
		/// <param name="textProNullOnlyMessageBoxException">
		/// textProNull exception - throw exception if not set
		/// </param>
		/// <param name="textProViceZaznamuOnlyMessageBoxException">
		/// textProViceZaznamu - throw exception if not set
		/// </param>
		/// <returns></returns>
		public static _eKodyTypuProjektuVazbaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression, 
            Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			// Single throws InvalidOperationException on an empty list or one with several
			// elements, whatever the loader did before.
			return getListFromDBStore(sId, parameters, expression, 
                SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleThrowExceptionIfMultipleRecordsOrNull, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}
		#endregion

		#region Zapinani/Vypinani veci

		/// <inheritdoc />
		public override bool UkladatPrimoPresSQL
		{
			// This is constant false for every instance; no object of this binder can switch it
			// on.
			get { return false; }
		}

		/// <inheritdoc />
		public override bool GetCYVETOUseUcetniRok()
		{
			return false;
		}

		/// <inheritdoc />
		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}

		#endregion

		#region CYVETOWhereParams

		/// <summary>
		/// The member names serve as parameter keys. Implicit numbering gives None=0,
		/// eKodyTypuProjektu_id_pred=1, orderby=2, join=3.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None = 0,
			eKodyTypuProjektu_id_pred,
		orderby,
		join,
		}

		/// <summary>
		/// Definice where parametru
		/// </summary>
		[Serializable]
		public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		{
			public CYVETOWhereParamsDef()
			{
			 // The value is built by casting a null string to DBGuid; GetComposedWhere adds the
			 // pred condition only when IsNull is false.
			 this.EKodyTypuProjektu_id_pred = (DBGuid)(string)null;
		}
            
			private string eKodyTypuProjektu_id_pred_expression
			{
				// The @eKodyTypuProjektu_id_pred placeholder must match the name passed next to it
				// in GetComposedWhere.
				get { return "HL.eKodyTypuProjektu_id_pred = @eKodyTypuProjektu_id_pred"; }
			}

			[System.ComponentModel.DefaultValue(null)]
			public DBGuid EKodyTypuProjektu_id_pred { get; set; }

			private string id_expression
			{
				// The @id placeholder must match the name passed next to it in GetComposedWhere.
				get { return "HL.[id] = @id"; }
			}

			public override string GetComposedWhere()
			{
				string composedWhere = null;
				// Id takes precedence: with Id=X and pred=Y, only the HL.[id] condition is
				// produced and pred is ignored. The GUID text is wrapped in single quotes as a SQL
				// string literal.
				if (!Id.IsNull)
					composedWhere = addWhereParamToWhere(composedWhere, id_expression, "@id",
					"'" + Id.ToString() + "'");
				else
					{
 					if (!EKodyTypuProjektu_id_pred.IsNull)
						composedWhere = addWhereParamToWhere(composedWhere, eKodyTypuProjektu_id_pred_expression, "@eKodyTypuProjektu_id_pred",
						"'" + EKodyTypuProjektu_id_pred.ToString() + "'");
				}						
				// This stays null when neither Id nor EKodyTypuProjektu_id_pred is set.
				return composedWhere;
			}
		}
		
		/// <summary>
		/// Where parametry
		/// </summary>
		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			get
			{
				// Lazily creates the typed definition, so callers can set filter properties
				// without allocating it first. The cast assumes any value stored in
				// cyvetoWhereParams is this nested type.
				if (cyvetoWhereParams == null)
					cyvetoWhereParams = new CYVETOWhereParamsDef();
				return (_eKodyTypuProjektuVazbaAgendaP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
			}
			set
			{
				// Null is accepted; the next get then creates a new empty definition.
				cyvetoWhereParams = value;
			}
		}
		#endregion
		#region OrderBy

		/// <summary>
		/// Definice sloupcu vraceneho z databaze
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			/// <summary>
			/// Member names equal the ColumnName or ColumnAlias values in GetSSWSQLSelectColumns
			/// and become ORDER BY keys through ToString; None is filtered out.
			/// </summary>
			None,
			id,
			lastVersion,
			eKodyTypuProjektu_id_pred,
			eKodyTypuProjektu_id_post,
			kodPred,
			popisPred,
			typPred,
			typPredLong,
			kodPost,
			popisPost,
			typPost,
			typPostLong,
		}

		/// <summary>
		/// GetOrderByString reads this field directly, so while it is null no ORDER BY text is
		/// built.
		/// </summary>
		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

		/// <summary>
		/// Razeni
		/// </summary>
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get 
			{
				// Reading the property allocates an empty dictionary, after which GetOrderByString
				// passes an empty dictionary on instead of returning null.
				if (cyvetoOrderByColumns == null)
					cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
			}
			set 
			{
				cyvetoOrderByColumns = value;
			}
		}
		#endregion

		#region WhereString		

		protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyTypuProjektuVazbaAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> _mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuVazbaAgendaP2O));
			// The result is kept in whereFromExpression as well as returned, so the loader can
			// combine it with CYVETOWhereParams.
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, this.sessionId, _mapping);
            return whereFromExpression;

        }

        #endregion

		#region GetOrderByString		

		/// <inheritdoc />
		protected override string GetOrderByString()
		{
			// For example, {kodPred: Desc, None: Asc, id: Asc} becomes {"kodPred": "desc", "id":
			// "asc"}. Enum values other than Asc and Desc pass through as their member name.
			string CYVETOOrderColumnsString = null;
			// pokud je nastaven Order Column tak ji vraci
			if (cyvetoOrderByColumns != null)
				CYVETOOrderColumnsString = this.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));
			return CYVETOOrderColumnsString;
		}

		#endregion

		/// <summary>
		/// Id
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id { get; set; }

		/// <summary>
		/// LastVersion
		/// </summary>
		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion { get; set; }

		/// <summary>
		/// EKodyTypuProjektu_id_pred
		/// </summary>
		[MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id_pred")]
		public DBGuid EKodyTypuProjektu_id_pred { get; set; }

		/// <summary>
		/// EKodyTypuProjektu_id_post
		/// </summary>
		[MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id_post")]
		public DBGuid EKodyTypuProjektu_id_post { get; set; }

		/// <summary>
		/// KodPred
		/// </summary>
		[MDASQLSelectColumnMapping("KTPRED.kodTypProjektu")]
		public DBString KodPred { get; set; }

		/// <summary>
		/// PopisPred
		/// </summary>
		[MDASQLSelectColumnMapping("KTPRED.popis")]
		public DBString PopisPred { get; set; }

		/// <summary>
		/// TypPred
		/// </summary>
		[MDASQLSelectColumnMapping("KTPRED.typ")]
		public DBString TypPred { get; set; }

		/// <summary>
		/// TypPredLong
		/// </summary>
		public DBString TypPredLong { get; set; }

		/// <summary>
		/// KodPost
		/// </summary>
		[MDASQLSelectColumnMapping("KTPPOST.kodTypProjektu")]
		public DBString KodPost { get; set; }

		/// <summary>
		/// PopisPost
		/// </summary>
		[MDASQLSelectColumnMapping("KTPPOST.popis")]
		public DBString PopisPost { get; set; }

		/// <summary>
		/// TypPost
		/// </summary>
		[MDASQLSelectColumnMapping("KTPPOST.typ")]
		public DBString TypPost { get; set; }

		/// <summary>
		/// TypPostLong
		/// </summary>
		public DBString TypPostLong { get; set; }


                

       /// <summary>
       /// Base-table columns use bracketed HL names, and joined columns carry aliases matching the
       /// enum names. TypPredLong and TypPostLong have no mapping attribute; they match the two
       /// computed entries, which have an alias but no ColumnName. Their function arguments use
       /// doubled single quotes, the T-SQL escape inside a string literal, and must stay written
       /// that way.
       /// </summary>
       public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>
			{
				new SSWSQLSelectColumnDetails{ ColumnName = "id", ColumnExpression = "HL.[id]"},
				new SSWSQLSelectColumnDetails{ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
				new SSWSQLSelectColumnDetails{ ColumnName = "eKodyTypuProjektu_id_pred", ColumnExpression = "HL.[eKodyTypuProjektu_id_pred]"},
				new SSWSQLSelectColumnDetails{ ColumnName = "eKodyTypuProjektu_id_post", ColumnExpression = "HL.[eKodyTypuProjektu_id_post]"},
				new SSWSQLSelectColumnDetails{ ColumnName = "kodPred", ColumnAlias = "kodPred", ColumnExpression = "KTPRED.kodTypProjektu"},
				new SSWSQLSelectColumnDetails{ ColumnName = "popisPred", ColumnAlias = "popisPred", ColumnExpression = "KTPRED.popis"},
				new SSWSQLSelectColumnDetails{ ColumnName = "typPred", ColumnAlias = "typPred", ColumnExpression = "KTPRED.typ"},
				new SSWSQLSelectColumnDetails{ ColumnAlias = "typPredLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''typ'', KTPRED.[typ])"},
				new SSWSQLSelectColumnDetails{ ColumnName = "kodPost", ColumnAlias = "kodPost", ColumnExpression = "KTPPOST.kodTypProjektu"},
				new SSWSQLSelectColumnDetails{ ColumnName = "popisPost", ColumnAlias = "popisPost", ColumnExpression = "KTPPOST.popis"},
				new SSWSQLSelectColumnDetails{ ColumnName = "typPost", ColumnAlias = "typPost", ColumnExpression = "KTPPOST.typ"},
				new SSWSQLSelectColumnDetails{ ColumnAlias = "typPostLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''typ'', KTPPOST.[typ])"},
				
			};
		}

		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			// KTPRED is a left join, so a link whose pred record is missing still returns, with
			// null pred columns. KTPPOST is an inner join, so a link without a matching post
			// record is not returned. Dictionary keys repeat the aliases.
			return new SSWSQLFromAndJoinsDetails
			{
				FromDetails = { TableName = "isp_eKodyTypuProjektuVazba", Alias = "HL" },
				JoinsDetails = { 						
						{
							"KTPRED", 
							new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyTypuProjektu", Alias = "KTPRED", Conditions = "HL.eKodyTypuProjektu_id_pred = KTPRED.id" }
						},
						{
							"KTPPOST", 
							new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "isp_eKodyTypuProjektu", Alias = "KTPPOST", Conditions = "HL.eKodyTypuProjektu_id_post = KTPPOST.id" }						
						}
				}
			};
		}

		public override string GetCYVETOFixedWhereCondition()
		{
			// No fixed condition is supplied for this view, so rows are restricted only by the
			// filters set on the instance.
			return null;
		}
	}
}
