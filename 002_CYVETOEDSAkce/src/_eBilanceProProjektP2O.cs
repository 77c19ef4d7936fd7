/*
 * Maps rows of the isp_eBilance table (alias HL, left-joined to six code tables) onto typed
 * properties and loads them through the stored procedure named by ProcedureName. The static
 * loaders each build a fresh instance, copy additional parameters and a WHERE string onto it, call
 * LoadDataFromDataStore and return GetList. Lambda filters are first turned into SQL by
 * CYVETOExpressionVisitorForLoadToList, using the property-to-column map read from the
 * MDASQLSelectColumnMapping attributes. Single-column and single-value reads pass a mode number to
 * loadListOrValue, and count and exists queries call a select-count routine with the same
 * procedure name. Ordering and where-parameter state live on each instance, and GetOrderByString
 * and GetComposedWhere turn that state into SQL fragments.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using System.ComponentModel;
using System.Data.Common;


namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// StoreProcedure P2O pro proceduru _eBilanceProProjekt
	/// </summary>
	[Serializable()]
	public class _eBilanceProProjektP2O : Base4P2O<_eBilanceProProjektP2O, SmallBaseObject> {

	    #region Inner types

		/// <summary>
		/// The public overloads convert each member with ToString, so the member name itself, for
		/// example "eProjekt_id", is the string key handed to SetAdditionalParam and the base
		/// parameter store.
		/// </summary>
		public enum AdditionalParamsEnum
		{
			None = 0,
			
			orderby = 1,
			
			join = 2,
			
			eProjekt_id = 3,
			
		}

		/// <summary>
		/// Member names match the ColumnName values in GetSSWSQLSelectColumns, because
		/// LoadToListColumn, LoadValue and GetOrderByString pass column.ToString() on as the column
		/// name. The member None is dropped when the ORDER BY is built.
		/// </summary>
		public enum SSWSQLSelectColumnNamesEnum
		{
			None = 0,
			
			id = 1,
			
			lastVersion = 2,
			
			eKodyRadku_id = 3,
			
			eKodyUcelovyZnak_id = 4,
			
			eKodyDruhoveTrideni_id = 5,
			
			spolufinancovani = 6,
			
			nnpv = 7,
			
			skutecnostProjektu = 8,
			
			prevodDoAgregace = 9,
			
			odvodDoSR = 10,
			
			zavaznost = 11,
			
			minHodnota = 12,
			
			maxHodnota = 13,
			
			min = 14,
			
			max = 15,
			
			datzap = 16,
			
			eProjekt_id = 17,
			
			poznamka = 18,
			
			kamarad_id = 19,
			
			hashbyteCol = 20,
			
			eKodyOdvetvoveTrideni_id = 21,
			
			cRSPKodyZdroj_id = 22,
			
			cRSPKodyUcel_id = 23,
			
		}

		[Serializable()]
		public class CYVETOWhereParamsDef : CYVETO.CYVETOFramework.SSWSQLWhereParamsBase {
		
		
			private string eProjekt_id_expression {
				get {
					return "HL.[eProjekt_id]=@eProjekt_id";
				}
			}
			
			[DefaultValue(null)]
			public CYVETO.CYVETOFramework.DBGuid EProjekt_id { get; set; }

			/// <summary>
			/// A set Id takes precedence over the project filter in GetComposedWhere.
			/// </summary>
			private string id_expression {
				get {
					return "HL.[id] = @id";
				}
			}
			
			/// <summary>
			/// Assigns a null string through the conversion to DBGuid, so EProjekt_id starts as a
			/// DBGuid value rather than being left unassigned. GetComposedWhere reads IsNull on it.
			/// </summary>
			public CYVETOWhereParamsDef()
			{
				EProjekt_id = (String)null;
			}

			public override string GetComposedWhere()
			{
				string composedWhere = null;
				if (!base.Id.IsNull)
					composedWhere = addWhereParamToWhere(composedWhere, id_expression, "@id", "'" + base.Id.ToString() + "'");
				else {
				
					if (!EProjekt_id.IsNull)
						composedWhere = addWhereParamToWhere(composedWhere, eProjekt_id_expression, "@eProjekt_id", "'" + EProjekt_id.ToString() + "'");
				}
				return composedWhere;
			}
		}
 

		#endregion

		#region Properties

		/// <summary>
		/// GetMDASQLSelectColumnMapping reads these attributes, so a lambda condition on a property
		/// becomes SQL on the named HL column. A new column must be added consistently to the
		/// property with its attribute, the column enum and the select list.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.id")]
		public CYVETO.CYVETOFramework.DBGuid Id { get; set; }

		[MDASQLSelectColumnMapping("HL.lastVersion")]
		public CYVETO.CYVETOFramework.DBInt LastVersion { get; set; }

		[MDASQLSelectColumnMapping("HL.eKodyRadku_id")]
		public CYVETO.CYVETOFramework.DBGuid EKodyRadku_id { get; set; }

		[MDASQLSelectColumnMapping("HL.eKodyUcelovyZnak_id")]
		public CYVETO.CYVETOFramework.DBGuid EKodyUcelovyZnak_id { get; set; }

		[MDASQLSelectColumnMapping("HL.eKodyDruhoveTrideni_id")]
		public CYVETO.CYVETOFramework.DBGuid EKodyDruhoveTrideni_id { get; set; }

		[MDASQLSelectColumnMapping("HL.spolufinancovani")]
		public CYVETO.CYVETOFramework.DBString Spolufinancovani { get; set; }

		[MDASQLSelectColumnMapping("HL.nnpv")]
		public CYVETO.CYVETOFramework.DBString Nnpv { get; set; }

		[MDASQLSelectColumnMapping("HL.skutecnostProjektu")]
		public CYVETO.CYVETOFramework.DBDecimal SkutecnostProjektu { get; set; }

		[MDASQLSelectColumnMapping("HL.prevodDoAgregace")]
		public CYVETO.CYVETOFramework.DBDecimal PrevodDoAgregace { get; set; }

		[MDASQLSelectColumnMapping("HL.odvodDoSR")]
		public CYVETO.CYVETOFramework.DBDecimal OdvodDoSR { get; set; }

		[MDASQLSelectColumnMapping("HL.zavaznost")]
		public CYVETO.CYVETOFramework.DBString Zavaznost { get; set; }

		[MDASQLSelectColumnMapping("HL.minHodnota")]
		public CYVETO.CYVETOFramework.DBDecimal MinHodnota { get; set; }

		[MDASQLSelectColumnMapping("HL.maxHodnota")]
		public CYVETO.CYVETOFramework.DBDecimal MaxHodnota { get; set; }

		[MDASQLSelectColumnMapping("HL.min")]
		public CYVETO.CYVETOFramework.DBInt Min { get; set; }

		[MDASQLSelectColumnMapping("HL.max")]
		public CYVETO.CYVETOFramework.DBInt Max { get; set; }

		[MDASQLSelectColumnMapping("HL.datzap")]
		public CYVETO.CYVETOFramework.DBDateTime Datzap { get; set; }

		[MDASQLSelectColumnMapping("HL.eProjekt_id")]
		public CYVETO.CYVETOFramework.DBGuid EProjekt_id { get; set; }

		[MDASQLSelectColumnMapping("HL.poznamka")]
		public CYVETO.CYVETOFramework.DBString Poznamka { get; set; }

		[MDASQLSelectColumnMapping("HL.kamarad_id")]
		public CYVETO.CYVETOFramework.DBGuid Kamarad_id { get; set; }

		/// <summary>
		/// This is the only mapped property held as a plain byte array rather than a DB* wrapper,
		/// so it has no IsNull to check.
		/// </summary>
		[MDASQLSelectColumnMapping("HL.hashbyteCol")]
		public byte[] HashbyteCol { get; set; }

		[MDASQLSelectColumnMapping("HL.eKodyOdvetvoveTrideni_id")]
		public CYVETO.CYVETOFramework.DBGuid EKodyOdvetvoveTrideni_id { get; set; }

		[MDASQLSelectColumnMapping("HL.cRSPKodyZdroj_id")]
		public CYVETO.CYVETOFramework.DBGuid CRSPKodyZdroj_id { get; set; }

		[MDASQLSelectColumnMapping("HL.cRSPKodyUcel_id")]
		public CYVETO.CYVETOFramework.DBGuid CRSPKodyUcel_id { get; set; }

		#endregion

		#region Constructors

		#endregion
	
		/// <summary>
		/// The base loader uses this name. GetRecordsCount passes the same literal directly instead
		/// of reading this property, so the two must stay equal.
		/// </summary>
		protected override string ProcedureName
		{
			get
			{
				return "_eBilanceProProjekt";
			}
		}

		#region StaticGetCollection

		/// <summary>
		/// Converts the enum keys to their names and delegates with load mode None and no message
		/// texts. The _where string is passed through unchanged as raw SQL.
		/// </summary>
		public static List<_eBilanceProProjektP2O> GetListFromDBStore(CYVETO.CYVETOFramework.DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, int? top = null)
		{
			return getListFromDBStore(sId, _addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value), _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null, top);
		}

		/// <summary>
		/// Every list path ends here. A new instance receives each additional parameter, then the
		/// WHERE string, and then loads with the session id, the load-definition mode, both message
		/// texts and the optional row limit. Parameters and Where are assigned before
		/// LoadDataFromDataStore so they are on the instance when it runs. A null _addParams simply
		/// skips the copy loop.
		/// </summary>
		private static List<_eBilanceProProjektP2O> getListFromDBStore(CYVETO.CYVETOFramework.DBGuid sId,  Dictionary<string, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null, int? top = null)
		{
			_eBilanceProProjektP2O frm = new _eBilanceProProjektP2O();
			if (_addParams != null) {
				foreach (KeyValuePair<string, object> kvp in _addParams)
					frm.SetAdditionalParam(kvp.Key, kvp.Value);
			}

			frm.Where = _where;

			frm.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException, top);
			return frm.GetList();
		}

		/// <summary>
		/// Overload resolution picks the private overload with the enum-keyed dictionary and the
		/// expression, so the lambda is converted to SQL there.
		/// </summary>
		public static List<_eBilanceProProjektP2O> GetListFromDBStore(CYVETO.CYVETOFramework.DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eBilanceProProjektP2O, bool>> expression = null, int? top = null)
		{
			return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null, top);
		}

		/// <summary>
		/// Builds a parameter set from the additional parameters, then passes it by reference to
		/// GetSQLWhere, which may add values taken from the expression. The resulting parameter set
		/// and SQL string go to the string-based loader. That loader copies each entry onto the
		/// instance with SetAdditionalParam.
		/// </summary>
		private static List<_eBilanceProProjektP2O> getListFromDBStore(CYVETO.CYVETOFramework.DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eBilanceProProjektP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null, int? top = null)
		{
			Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(_eBilanceProProjektP2O));
			CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _parms =  CYVETO.CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));
			string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _parms, columnMapping, false);

			return getListFromDBStore(sId, _parms, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException, top);
		}
		#endregion

		#region AdditionalParams

		/// <summary>
		/// The enum member name is the stored key, so
		/// SetAdditionalParam(AdditionalParamsEnum.eProjekt_id, x) and
		/// SetAdditionalParam("eProjekt_id", x) reach the same entry.
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, Object _value)
		{
			base.SetAdditionalParam(_param.ToString(), _value);
		}

		public Object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			return base.GetAdditionalParam(_param.ToString());
		}
		#endregion
		#region CollectionProperties

		public override bool UkladatPrimoPresSQL
		{
			get { return false; }
		}

		/// <summary>
		/// Vrací nebo nastavuje hodnotu způsobující, zda půjde o P2O s volitelnou ucetní lhůtou pro get it's collection.
		/// </summary>
		/// <returns></returns>
		public override bool GetCYVETOUseUcetniRok()
		{
			return false;
		}

		/// <summary>
		/// Vrací nebo nastavuje hodnotu způsobující, zda před informacemi o sloupcích budou informace SELECT DISTINCT. 
		/// </summary>
		/// <returns></returns>
		public override bool GetCYVETOUseSelectDistinct()
		{
			return false;
		}

		/// <summary>
		/// Holds the ordering and its directions. It stays null until CYVETOOrderByColumns is read
		/// or GetListFromDBStoreNew assigns it, and GetOrderByString treats null as no ordering.
		/// </summary>
		Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

		/// <summary>
		/// Vrací nebo nastavuje CYVETOWhereParamsDef použitou pro zpracování parametrů where při sběru do kolekce z databáze.
		/// </summary>
		public CYVETOWhereParamsDef CYVETOWhereParams {
			// Created on first read so the getter never returns null; the cast expects that
			// anything stored in the base field is a CYVETOWhereParamsDef.
			get {
				if (cyvetoWhereParams == null)
					cyvetoWhereParams = new CYVETOWhereParamsDef();
				return (CYVETOWhereParamsDef)cyvetoWhereParams;
			}
			set { cyvetoWhereParams = value; }
		}


		/// <summary>
		/// Creates an empty dictionary on first read, so callers can add entries directly.
		/// Assigning null resets it, and the next read creates a new empty one.
		/// </summary>
		public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns {
			get {
				if (cyvetoOrderByColumns == null)
					cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
				return cyvetoOrderByColumns;
			}
			set {
				cyvetoOrderByColumns = value;
			}
		}


		/// <summary>
		/// Sets the where string from expressin tree. Returns WHERE string for entry "Where" in WHERE JOIN table with detail. 
		/// </summary>
		/// <param name="expression">Expression.</param>
		protected string SetWhereStringFromExpressinTree(Expression<Func<_eBilanceProProjektP2O, bool> > expression) {
			// parms starts null and is passed by reference. Whatever GetSQLWhere leaves in it is
			// copied into the additional parameters, and a null result adds nothing.
			Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(_eBilanceProProjektP2O));
			CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parms = null;

			// Reads the instance's sessionId, which is why GetListFromDBStoreNew sets it before
			// calling this method. The result is both kept in whereFromExpression and returned.
			whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref parms, columnMapping, false);

			if (parms != null) {
				foreach (var kvp in parms) {
					SetAdditionalParam(kvp.Key, kvp.Value);
				}
			}

			return whereFromExpression;
		}

		/// <summary>
		/// Gets the order by string.
		/// </summary>
		/// <returns>The order by string.</returns>
		protected override string GetOrderByString() {
			// Entries keyed None are dropped. Asc and Desc become "asc" and "desc", and any other
			// direction falls back to its enum name. Example: {skutecnostProjektu: Desc, None:
			// Asc} reaches the base as {"skutecnostProjektu": "desc"}. A null dictionary yields
			// null.
			string orderBy = null;
			if (cyvetoOrderByColumns != null)
				orderBy = base.getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));
			return orderBy;
		}

		#endregion

		#region CYVETOSqlDataProviderDefinition

		/// <summary>
		/// Each ColumnName equals a SSWSQLSelectColumnNamesEnum member name, and each expression
		/// reads that same column from HL. The joined tables contribute no selected columns.
		/// </summary>
		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			return new List<SSWSQLSelectColumnDetails>() {
							new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = "HL.[id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "eKodyRadku_id", ColumnExpression = "HL.[eKodyRadku_id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "eKodyUcelovyZnak_id", ColumnExpression = "HL.[eKodyUcelovyZnak_id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "eKodyDruhoveTrideni_id", ColumnExpression = "HL.[eKodyDruhoveTrideni_id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "spolufinancovani", ColumnExpression = "HL.[spolufinancovani]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "nnpv", ColumnExpression = "HL.[nnpv]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "skutecnostProjektu", ColumnExpression = "HL.[skutecnostProjektu]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "prevodDoAgregace", ColumnExpression = "HL.[prevodDoAgregace]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "odvodDoSR", ColumnExpression = "HL.[odvodDoSR]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "zavaznost", ColumnExpression = "HL.[zavaznost]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "minHodnota", ColumnExpression = "HL.[minHodnota]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "maxHodnota", ColumnExpression = "HL.[maxHodnota]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "min", ColumnExpression = "HL.[min]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "max", ColumnExpression = "HL.[max]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "datzap", ColumnExpression = "HL.[datzap]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "eProjekt_id", ColumnExpression = "HL.[eProjekt_id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "poznamka", ColumnExpression = "HL.[poznamka]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "kamarad_id", ColumnExpression = "HL.[kamarad_id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "hashbyteCol", ColumnExpression = "HL.[hashbyteCol]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "eKodyOdvetvoveTrideni_id", ColumnExpression = "HL.[eKodyOdvetvoveTrideni_id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "cRSPKodyZdroj_id", ColumnExpression = "HL.[cRSPKodyZdroj_id]" },							
							new SSWSQLSelectColumnDetails() { ColumnName = "cRSPKodyUcel_id", ColumnExpression = "HL.[cRSPKodyUcel_id]" },							
					   };
		}

		/// <summary>
		/// Starts from isp_eBilance as HL and adds six left joins, keyed by alias. Each join
		/// matches an HL foreign-key column to the code table's id. Because the joins are left
		/// joins, HL rows with no matching code row are still returned. No select column, filter or
		/// ordering in this class refers to the joined aliases.
		/// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			return new SSWSQLFromAndJoinsDetails()
			{
				FromDetails = { TableName = "isp_eBilance", Alias = "HL", },

				JoinsDetails = { 
		{ "KR", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="isp_eKodyRadku", Alias="KR", Conditions="HL.eKodyRadku_id = KR.id" } }, 	
		{ "KDT", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="isp_eKodyDruhoveTrideni", Alias="KDT", Conditions="HL.eKodyDruhoveTrideni_id = KDT.id" } }, 	
		{ "KOT", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="isp_eKodyOdvetvoveTrideni", Alias="KOT", Conditions="HL.eKodyOdvetvoveTrideni_id = KOT.id" } }, 	
		{ "RSPKZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="cRSPKodyZdroj", Alias="RSPKZ", Conditions="HL.cRSPKodyZdroj_id = RSPKZ.id" } }, 	
		{ "RSPKU", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="cRSPKodyUcel", Alias="RSPKU", Conditions="HL.cRSPKodyUcel_id = RSPKU.id" } }, 	
		{ "KUZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails() { IsLeftJoin = true, TableName="isp_eKodyUcelovyZnak", Alias="KUZ", Conditions="HL.eKodyUcelovyZnak_id = KUZ.id" } }, 
				}
			};
		}

		/// <summary>
		/// Returns null, so this procedure has no fixed condition.
		/// </summary>
		public override string GetCYVETOFixedWhereCondition()
		{
			return null;
		}

		#endregion
		#region StaticGetValues
		/// <summary>
		/// The third argument is the loadListOrValue mode: 2 here for a column list, 0 in LoadValue
		/// and 1 in LoadValueOrDefault. The object result is cast to List&lt;T&gt; or to T to
		/// match. A string WHERE and an expression are never passed together; the unused one is
		/// null.
		/// </summary>
		public static List<T> LoadToListColumn<T>(CYVETO.CYVETOFramework.DBGuid sID, SSWSQLSelectColumnNamesEnum column, Dictionary<AdditionalParamsEnum, object> _addParams = null, string where = null, int? top = null)
		{
			return (List<T>)loadListOrValue<T>(sID, column.ToString(), 2, _addParams, where, top, null);
		}

		/// <summary>
		/// Expression variant: the where string is null and the expression goes through as the last
		/// argument.
		/// </summary>
		public static List<T> LoadToListColumn<T>(CYVETO.CYVETOFramework.DBGuid sID, SSWSQLSelectColumnNamesEnum column, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eBilanceProProjektP2O, bool>> expression = null, int? top = null)
		{
			return (List<T>)loadListOrValue<T>(sID, column.ToString(), 2, _addParams, null, top, expression);
		}

		/// <summary>
		/// Mode 0 with an expression filter. The returned object is cast straight to T, so its
		/// runtime type must fit T.
		/// </summary>
		public static T LoadValue<T>(CYVETO.CYVETOFramework.DBGuid sID, SSWSQLSelectColumnNamesEnum column, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eBilanceProProjektP2O, bool>> expression = null)
		{
			return (T)loadListOrValue<T>(sID, column.ToString(), 0, _addParams, null, null, expression);
		}

		/// <summary>
		/// Mode 0 with a raw SQL where string and no row limit.
		/// </summary>
		public static T LoadValue<T>(CYVETO.CYVETOFramework.DBGuid sID, SSWSQLSelectColumnNamesEnum column, Dictionary<AdditionalParamsEnum, object> _addParams = null, string where = null)
		{
			return (T)loadListOrValue<T>(sID, column.ToString(), 0, _addParams, where, null, null);
		}

		/// <summary>
		/// Mode 1 with an expression filter, cast straight to T like LoadValue.
		/// </summary>
		public static T LoadValueOrDefault<T>(CYVETO.CYVETOFramework.DBGuid sID, SSWSQLSelectColumnNamesEnum column, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eBilanceProProjektP2O, bool>> expression = null)
		{
			return (T)loadListOrValue<T>(sID, column.ToString(), 1, _addParams, null, null, expression);
		}

		/// <summary>
		/// Mode 1 with a raw SQL where string.
		/// </summary>
		public static T LoadValueOrDefault<T>(CYVETO.CYVETOFramework.DBGuid sID, SSWSQLSelectColumnNamesEnum column, Dictionary<AdditionalParamsEnum, object> _addParams = null, string where = null)
		{
			return (T)loadListOrValue<T>(sID, column.ToString(), 1, _addParams, where, null, null);
		}


		#endregion

		#region EntityFrameworkEmulation

		/// <summary>
		/// Creates no instance. Builds the parameters and the WHERE from the expression exactly as
		/// the expression list loader does, then asks the select-count routine for the row count of
		/// the same procedure. The expression may be null and is passed to GetSQLWhere as is.
		/// </summary>
		public static int GetRecordsCount(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<_eBilanceProProjektP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			Dictionary<string, string> columnMapping = GetMDASQLSelectColumnMapping(typeof(_eBilanceProProjektP2O));
			CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parms = CYVETO.CYVETOFramework.CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
			string sqlWhere = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parms, columnMapping, false);

			return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eBilanceProProjekt", sId, sqlWhere, parms);
		}

		/// <summary>
		/// True when the count is at least one. This runs the full count query rather than stopping
		/// at the first match.
		/// </summary>
		public static bool ExistsRecords(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<_eBilanceProProjektP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
		{
			return GetRecordsCount(sId, expression, parameters) > 0;
		}

		/// <summary>
		/// Requests SingleOrNull mode from the loader, then applies LINQ SingleOrDefault to the
		/// returned list. An empty list yields null; a list with more than one element throws
		/// InvalidOperationException here.
		/// </summary>
		public static _eBilanceProProjektP2O GetSingleOrNull(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<_eBilanceProProjektP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
		}

		/// <summary>
		/// Requests Single mode and then applies LINQ Single. A returned list that is empty or
		/// holds more than one element throws InvalidOperationException at this line.
		/// </summary>
		public static _eBilanceProProjektP2O GetSingle(CYVETO.CYVETOFramework.DBGuid sId, Expression<Func<_eBilanceProProjektP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
		}
			
		/// <summary>
		/// Loads through instance state rather than a where string. Steps in order: set sessionId,
		/// because SetWhereStringFromExpressinTree reads it; store the ordering where
		/// GetOrderByString finds it; convert the expression into whereFromExpression and
		/// additional parameters; assign the where-params object. Unlike the static loaders, it
		/// never sets Where.
		/// </summary>
		private static List<_eBilanceProProjektP2O> GetListFromDBStoreNew(CYVETO.CYVETOFramework.DBGuid sId, _eBilanceProProjektP2O.CYVETOWhereParamsDef whereParams = null, Expression<Func<_eBilanceProProjektP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null, int? top = null)
		{
			_eBilanceProProjektP2O frm = new _eBilanceProProjektP2O();

			frm.sessionId = sId;

			frm.cyvetoOrderByColumns = orderByColumns;
			frm.SetWhereStringFromExpressinTree(expression);
			// A null whereParams is fine here, since the CYVETOWhereParams getter builds an empty
			// set on its next read.
			frm.CYVETOWhereParams = whereParams;

			// Loads in mode None with no message texts, and top limits the row count only when
			// given.
			frm.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null, top);
			return frm.GetList();
		}
		#endregion
	}
}
