/*
 * Loads criterion rows from isp_eHodnoticiKriteriumTitul, left-joined to
 * isp_eKodyHodnoticiKriterium for the criterion name and id, and limited by a fixed condition to
 * currently valid criteria that have no open link to the record passed as @id. Each static loader
 * creates a fresh instance and copies any additional parameters onto it under their enum names. It
 * then sets a WHERE string, either passed in or translated from an expression tree through the
 * column-mapping attributes, calls LoadDataFromDataStore and returns GetList. Counting goes
 * through a separate select-count call that uses the same procedure name. Ordering and id-based
 * where parameters are held per instance and supplied through overrides of Base4P2O members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;
using CYVETO.EDS;

namespace CYVETO.EDS.Ciselniky
{	
	/// <summary>
	/// komponenta posklada WHERE pomoci tabulkovych parametru.
	/// kazdy ktery splni dani musi byt uveden ve WHERE podminkce
	/// </summary>
	[Serializable]
	public class _eHodnoticiKriteriumNotInTitulP2O : 
Base4P2O
<
_eHodnoticiKriteriumNotInTitulP2O
, SmallBaseObject
>
	
	{
		
		public enum AdditionalParamsEnum
		{
		    None,
		    orderby,
		    join,
		    id
		}
		
		/// <summary>
		/// The same literal is repeated in GetRecordsCount, so changing one without the other makes
		/// counts and lists query different sources.
		/// </summary>
		protected override string ProcedureName
		{
 			get { return "_eHodnoticiKriteriumNotInTitul"; }
		}
		
		public static List<_eHodnoticiKriteriumNotInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
			return getListFromDBStore(sId, _addParams, _where);
		}
		
		/// <summary>
		/// Additional parameters are applied before Where is set and before the load runs, and a
		/// null dictionary is skipped. With the default load mode none, the two message texts are
		/// only passed through to LoadDataFromDataStore.
		/// </summary>
		private static List<_eHodnoticiKriteriumNotInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.none, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			_eHodnoticiKriteriumNotInTitulP2O ret = new _eHodnoticiKriteriumNotInTitulP2O();
			if(_addParams != null)
			{
		       	foreach (var p in _addParams.Keys)
					ret.SetAdditionalParam(p, _addParams[p]);
			}
			ret.Where = _where;
			ret.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return ret.GetList();
		}
		
		public static List<_eHodnoticiKriteriumNotInTitulP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null)
		{
			return getListFromDBStore(sId, _addParams, expression);
		}
		
		/// <summary>
		/// The column mapping is built from the MDASQLSelectColumnMapping attributes on this type.
		/// It lets GetSQLWhere turn the expression into SQL over HL and KHK columns, and the
		/// resulting string takes the same path as a hand-written WHERE.
		/// </summary>
		private static List<_eHodnoticiKriteriumNotInTitulP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.none, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			var mapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumNotInTitulP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);
			return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
		}
		
		/// <summary>
		/// The enum name becomes the base key, e.g. orderby is stored as "orderby".
		/// GetAdditionalParam reads back with the same conversion.
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			string p = _param.ToString();
			base.SetAdditionalParam(p, _value);
		}

		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			string p = _param.ToString();
			return base.GetAdditionalParam(p);
		}
		
		/// <summary>
		/// sessionId must be assigned before SetWhereStringFromExpressinTree, which reads that
		/// field when translating the expression. Unlike the other loaders, this path sets no
		/// additional parameters and uses the base class's default load mode.
		/// </summary>
		private static List<_eHodnoticiKriteriumNotInTitulP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null, 
			Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
		{
			_eHodnoticiKriteriumNotInTitulP2O ret = new _eHodnoticiKriteriumNotInTitulP2O();
			ret.sessionId = sId;
			
			// where
			ret.cyvetoOrderByColumns = orderByColumns;
			ret.SetWhereStringFromExpressinTree(expression); 
			ret.CYVETOWhereParams = whereParams;
		
			// proveden dotaz
			ret.LoadDataFromDataStore(sId);
			return ret.GetList();
		}
		
		/// <summary>
		/// A null parameter dictionary is passed on as null. Otherwise each key is renamed to its
		/// enum name, e.g. {id: value} becomes {"id": value}, before being converted into provider
		/// parameters for the count query.
		/// </summary>
		public static int GetRecordsCount(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression = null
		                                  , Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			var mapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumNotInTitulP2O));
			string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
							"_eHodnoticiKriteriumNotInTitul", sId, where, 
							CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary((parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value))));
		}
		
		/// <summary>
		/// A count of zero gives false, and any positive count gives true.
		/// </summary>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression 
		                                           , Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}
		
		/// <summary>
		/// The load runs in singleOrNull mode, and SingleOrDefault then returns null for an empty
		/// list.
		/// </summary>
		public static _eHodnoticiKriteriumNotInTitulP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression
										, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.singleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}
		
		/// <summary>
		/// Single() throws when the returned list is empty or holds more than one item. Both
		/// message texts are passed through to the load in single mode.
		/// </summary>
		public static _eHodnoticiKriteriumNotInTitulP2O GetSingle(DBGuid sId, Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression
										, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}

		/// <summary>
		/// This override and the two below return a constant false, so these switches are off for
		/// every instance.
		/// </summary>
		public override bool UkladatPrimoPresSQL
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
		/// The getter never returns null: the first read creates and stores an empty
		/// CYVETOWhereParamsDef. Assigning null is allowed, and the next read replaces it with a
		/// new empty instance.
		/// </summary>
		public CYVETOWhereParamsDef CYVETOWhereParams
		{
			get
			{
				if (this.cyvetoWhereParams == null)
					this.cyvetoWhereParams = new CYVETOWhereParamsDef();
				return (CYVETOWhereParamsDef)this.cyvetoWhereParams;
			}
			set { this.cyvetoWhereParams = value; }
		}
		
		/// <summary>
		/// Like CYVETOWhereParams, the getter creates and stores an empty dictionary on first read,
		/// so callers can add entries without a null check.
		/// </summary>
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
		{
			get
			{
				if (this.cyvetoOrderByColumns == null)
					this.cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return this.cyvetoOrderByColumns;
			}
			set { this.cyvetoOrderByColumns = value; }
		}

		/// <summary>
		/// The translated text is kept in whereFromExpression as well as returned, so the
		/// instance's later load sees it.
		/// </summary>
		protected string SetWhereStringFromExpressinTree(Expression<Func<_eHodnoticiKriteriumNotInTitulP2O, bool>> expression)
		{
			var mapping = GetMDASQLSelectColumnMapping(typeof(_eHodnoticiKriteriumNotInTitulP2O));
			this.whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);
			
			return this.whereFromExpression;
		}

		protected override string GetOrderByString()
        {
			// Keys equal to None are dropped, asc and desc map to their lowercase text, and any
			// other direction uses its enum name. For example, {nazev: desc, None: asc} becomes
			// {"nazev": "desc"} before getOrderByString formats it.
			string ret = null;
			
			// Reads the field directly rather than the CYVETOOrderByColumns getter, so an unset
			// ordering yields null instead of creating an empty dictionary.
			if (this.cyvetoOrderByColumns != null)
                ret = getOrderByString(
                    this.cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).
                                           ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.desc ? "desc" : v.Value.ToString()));
			
			return ret;
		}
		
		/// <summary>
		/// The ColumnName values match the members of SSWSQLSelectColumnNamesEnum, apart from None.
		/// GetOrderByString relies on this by using the enum names as column names, so renaming one
		/// side requires renaming the other.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>() {
				new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "vaha", ColumnExpression = "HL.[vaha]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "eKodyHodnoticiKriterium_id", ColumnExpression = "HL.[eKodyHodnoticiKriterium_id]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "eKodyFunkceStatu_id", ColumnExpression = "HL.[eKodyFunkceStatu_id]" },
				new SSWSQLSelectColumnDetails() { ColumnName = "nazev", ColumnExpression = "KHK.nazev" },
				new SSWSQLSelectColumnDetails() { ColumnName = "kriteria_id", ColumnAlias = "kriteria_id", ColumnExpression = "KHK.id" }
			};
		}
		
		/// <summary>
		/// With a left join, HL rows that have no matching KHK row are kept, with KHK columns null.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails () { 
				FromDetails = { TableName = "isp_eHodnoticiKriteriumTitul", Alias="HL" }, 
				JoinsDetails = { 
					{ "KHK", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyHodnoticiKriterium", Alias="KHK", Conditions = "HL.eKodyHodnoticiKriterium_id = KHK.id"}}
				} 
			};
		}
		
		public override string GetCYVETOFixedWhereCondition()
		{
			// Only criteria whose validity window covers the current date pass (fnc_ValidPlatnost
			// must return 'P'), and an id is dropped when an open row (platnostDo is null) already
			// links it to the function/status passed as @id. Quotes are doubled because the text
			// is embedded in a quoted SQL literal. Apart from the criterion id (KHK.id), the bare
			// column names here are not prefixed with HL or KHK.
			return "dbo.fnc_ValidPlatnost(platnostOd, platnostDo, getdate()) = ''P'' and KHK.id not in (select eKodyHodnoticiKriterium_id from dbo.isp_eHodnoticiKriteriumTitul where eKodyFunkceStatu_id = @id and platnostDo is null)";
		}
		
			/// <summary>
			/// These attribute strings feed GetMDASQLSelectColumnMapping, so an expression tree
			/// that refers to Nazev is translated against KHK.nazev rather than an HL column.
			/// </summary>
			[MDASQLSelectColumnMapping("HL.id")]
			public DBGuid Id {get;set;}
			[MDASQLSelectColumnMapping("HL.lastVersion")]
			public DBInt LastVersion {get;set;}
			[MDASQLSelectColumnMapping("KHK.nazev")]
			public DBString Nazev {get;set;}

			[MDASQLSelectColumnMapping("HL.platnostOd")]
			public DBDateTime PlatnostOd {get;set;}

			[MDASQLSelectColumnMapping("HL.platnostDo")]
			public DBDateTime PlatnostDo { get; set; }
			/// <summary>
			/// Unlike the properties above, these two carry no MDASQLSelectColumnMapping attribute.
			/// </summary>
			public DBGuid EKodyHodnoticiKriteriumTyp_id {get;set;}
			public DBGuid EHodnoticiKriteriumTitul_id {get;set;}
			
			public bool CYVETOExpressionIsAktual()
            {
                return true;
            }
			
			private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
			
			[Serializable]
		    public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
		    {
		        public CYVETOWhereParamsDef()
				{
				}
		
				private string id_expression
				{
					get { return "HL.[id] = @id"; }
				}
        
				public override string GetComposedWhere()
				{
					string where = null;
		
					if (!this.Id.IsNull)
						where = addWhereParamToWhere(where, this.id_expression, "@id", "'" + this.Id.ToString() + "'");
					else
					{
						// This property (Id) is mandatory. If it is not setted, exception can occur.
					}
		
					return where;
				}
		    }
			
			/// <summary>
			/// Used only as ORDER BY keys, where None is filtered out and every other name must
			/// equal a ColumnName from GetSSWSQLSelectColumns.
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
				kriteria_id			
		    }

	}	// end class _eHodnoticiKriteriumNotInTitulP2O
	
	
}	// end namespace
