/*
 * Loads rows of table isp_eKodyUcelovyZnak, joined to isp_kodyka and isp_eKodyFunkceStatu, into
 * objects of one class, with each property bound to a column through its mapping attribute.
 * Callers pass a session id and either a raw SQL where string or a LINQ predicate. A predicate is
 * turned into SQL text using the property-to-column mappings. Additional parameters and the where
 * text are then put on a fresh instance, whose LoadDataFromDataStore fills the list that GetList
 * returns. Count and existence checks reuse the same translation but go to
 * CYVETODataCommunication, and the select-column, join, order-by and where-param members describe
 * the query to the base type.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlClient;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;

#endregion 

// =========================================
// = BASE OBJECT generated from database mda table isp_eKodyUcelovyZnak 
// =========================================

namespace CYVETO.EDS.Ciselniky {
	[Serializable]
	public class _eKodyUcelovyZnakAgendaP2O : Base4P2O<_eKodyUcelovyZnakAgendaP2O, SmallBaseObject>
	{
		/// <summary>
		/// Members reach the data layer only by name, through ToString in SetAdditionalParam and in
		/// GetRecordsCount, so renaming a member changes the parameter name that is sent.
		/// </summary>
		public enum AdditionalParamsEnum
		{ 
			/// <summary>
			/// Default none
			/// </summary>
			None = 0
			, orderby
			, join
			, id
		}

		#region A)  Procedure call, definition section 


		/// <summary>
		/// GetRecordsCount passes the same name as its own literal rather than reading this
		/// property, so the two strings must be changed together.
		/// </summary>
		protected override string ProcedureName { get { return "_eKodyUcelovyZnakAgenda";  } }


		/// <param name="sId"></param>
		/// <param name="_addParams"></param>
		/// <param name="_where"></param>
		/// <returns></returns>
		public static List<_eKodyUcelovyZnakAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
		{
  			// Passes LoadToListDefinitionEnum.None and no message texts, so this entry point does
  			// not ask for the one-or-none handling that GetSingle and GetSingleOrNull request.
  			return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.None); 
		}


		
		/// <summary>
		/// All list loads end here. A new instance carries every input, and the parameters and
		/// Where are set before LoadDataFromDataStore so that the load runs with them.
		/// </summary>
		private static List<_eKodyUcelovyZnakAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null
			                                            , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None
			                                            , string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
		{
			_eKodyUcelovyZnakAgendaP2O bo = new _eKodyUcelovyZnakAgendaP2O();
			// With a null dictionary no parameter is set, and an empty dictionary also sets none.
			// Each key is written through the enum overload, so it arrives as the member name.
			if (_addParams != null )
			{
				foreach (AdditionalParamsEnum p in _addParams.Keys)
					bo.SetAdditionalParam(p, _addParams[p]);
            }
			// A null _where is stored as is, meaning the load gets no extra condition from this
			// path.
			bo.Where = _where;
            bo.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
			return bo.GetList();
		}		
		
		/// <param name="sId"></param>
		/// <param name="_addParams"></param>
		/// <param name="expression"></param>
		/// <returns></returns>
		public static List<_eKodyUcelovyZnakAgendaP2O> GetListFromDBStore(
			DBGuid sId, 
			Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression = null)
		{
  			// Unlike the string overload, the predicate is first translated to SQL by the private
  			// expression loader, which then hands the text on to the string loader.
  			return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.None); 
		}
		



		/// <summary>
		/// Translates the predicate and forwards the resulting text together with the list
		/// definition and both message texts, so GetSingle and GetSingleOrNull keep their mode
		/// through the string loader.
		/// </summary>
		private static List<_eKodyUcelovyZnakAgendaP2O> getListFromDBStore(
			DBGuid sId, 
			Dictionary<AdditionalParamsEnum, object> _addParams = null, 
			Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression = null,
			SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None
			, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null
				)
		{
            // The mappings come from the MDASQLSelectColumnMapping attributes on the properties
            // below. For example, Id carries "HL.id", so a condition on Id is written against that
            // aliased column.
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eKodyUcelovyZnakAgendaP2O));

            // The session id is passed to the translator along with the predicate and the
            // mappings, and the returned condition becomes the where text of the load.
            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
                                                                            expression,
                                                                             sId,
                                                                             mappings
                                                                                );
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException,textProNullOnlyMessageBoxException);
		}		
		
		

		/// <param name="_param"></param>
		/// <param name="_value"></param>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
		{
			// The enum value is sent by name, so AdditionalParamsEnum.orderby is stored under the
			// key "orderby".
			SetAdditionalParam(_param.ToString(), _value);
		}


		/// <param name="_param"></param>
		/// <returns></returns>
		public object GetAdditionalParam(AdditionalParamsEnum _param)
		{
			return GetAdditionalParam(_param.ToString());
		}
		



        #region New Logic for Loading - loading from propertyes and expressions
        /// <summary>
        /// Stays null until something assigns it or reads CYVETOOrderByColumns. GetOrderByString
        /// treats null differently from an empty dictionary.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Order matters here: sessionId must be set before SetWhereStringFromExpressinTree,
        /// because that method passes sessionId to the translator. Set later, the translation would
        /// see the previous value.
        /// </summary>
        private static List<_eKodyUcelovyZnakAgendaP2O> GetListFromDBStoreNew(
        DBGuid sId,
        CYVETOWhereParamsDef whereParams = null,
        Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression = null,
        Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
        )
        {
            _eKodyUcelovyZnakAgendaP2O bo = new _eKodyUcelovyZnakAgendaP2O();

            bo.sessionId = sId;
            bo.cyvetoOrderByColumns = orderByColumns;
            bo.SetWhereStringFromExpressinTree(expression);
            // A null whereParams is stored as null, and the CYVETOWhereParams getter replaces it
            // with an empty instance on the next read.
            bo.CYVETOWhereParams = whereParams;

            bo.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None);


            return bo.GetList();
        }


        /// <summary>
        /// Counts rows without loading them. The predicate is translated as in the list loaders,
        /// and each parameter key is converted to its enum name, so { id: x } is sent as { "id": x
        /// }. A null parameter dictionary is passed on as null.
        /// </summary>
        public static int GetRecordsCount(
            DBGuid sId,
            Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression = null,
            Dictionary<_eKodyUcelovyZnakAgendaP2O.AdditionalParamsEnum, object> parameters = null
            )
        {
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eKodyUcelovyZnakAgendaP2O));

            var where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
                                                                                expression,
                                                                                 sId,
                                                                                 mappings
                                                                                    );
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                                                                                                "_eKodyUcelovyZnakAgenda",
                                                                                                sId,
                                                                                                where,
                                                                                                CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value))
                                                                                                    );

        }

        /// <summary>
        /// Runs a full count and compares it with zero, so it returns true for any count of one or
        /// more.
        /// </summary>
        public static bool ExistsRecords(
            DBGuid sId,
            Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression,
            Dictionary<_eKodyUcelovyZnakAgendaP2O.AdditionalParamsEnum, object> parameters = null
            )
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Get single object (or null) means with standar err.msg - This method can to use if object can't NULL or MORE record for expression.
        /// This method call select with TOP 2 ( one or null )
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <returns></returns>
        public static _eKodyUcelovyZnakAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression,
            Dictionary<_eKodyUcelovyZnakAgendaP2O.AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Loads in OnlyOneOrNull mode and then applies SingleOrDefault. An empty list yields
            // null and one row yields that object. If two rows do come back, SingleOrDefault
            // throws InvalidOperationException. Only the message text for the too-many case is
            // forwarded; the null-case text stays null.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.OnlyOneOrNull,
                textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }


        /// <summary>
        /// Get single object - mandatory means with standar err.msg - This method can to use if object can't NULL or MORE record for expression
        /// This method call select with TOP 2 ( one or null )
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="expression"></param>
        /// <param name="parameters"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        /// <param name="textProNullOnlyMessageBoxException"></param>
        /// <returns></returns>
        public static _eKodyUcelovyZnakAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression,
            Dictionary<_eKodyUcelovyZnakAgendaP2O.AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Uses MandatoryOneOrNull mode and Single, so at the LINQ level an empty list throws
            // as well as a list of two or more. Both message texts are forwarded for the load to
            // use.
            return getListFromDBStore(sId, parameters, expression,
                SmallBaseObjectUtils.LoadToListDefinitionEnum.MandatoryOneOrNull,
                textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        
        /// <summary>
        /// Ukladat primo pres sql 
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            // This type answers false, so the base type is told not to save directly through SQL.
            get { return false; }
        }

        public override bool GetCYVETOUseUcetniRok()
        {
            // Both framework switches are fixed to false for this type: accounting-year use and
            // SELECT DISTINCT are not requested.
            return false;
        }


        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }



        /// <summary>
        /// The getter never returns null. The first read stores a new empty CYVETOWhereParamsDef,
        /// and assigning null makes the next read create a fresh one. The stored value is cast on
        /// the way out.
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


        /// <summary>
        /// Like CYVETOWhereParams, the getter never returns null. Reading it on an unset instance
        /// creates and keeps an empty dictionary.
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


        /// <summary>
        /// Stores the translated condition in whereFromExpression as well as returning it. It reads
        /// the instance's sessionId, so that field must already hold the session.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyUcelovyZnakAgendaP2O, bool>> expression)
        {
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eKodyUcelovyZnakAgendaP2O));

            whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(
                                                                            expression,
                                                                             sessionId,
                                                                             mappings
                                                                                );

            return whereFromExpression;
        }


        /// <summary>
        /// Builds the order-by from the dictionary. Entries keyed None are dropped, Asc becomes
        /// "asc", Desc becomes "desc", and any other direction is sent by its enum name. For
        /// example, { None: Asc, kod: Desc } becomes { "kod": "desc" }.
        /// </summary>
        protected override string GetOrderByString()
        {
            string OrderByStr = null;

            // Stays null while no order-by dictionary has been assigned. Reading
            // CYVETOOrderByColumns creates an empty dictionary, so after that getOrderByString
            // receives an empty dictionary instead of nothing.
            if (cyvetoOrderByColumns != null)
                OrderByStr = getOrderByString(cyvetoOrderByColumns
                    .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None) //vyloucime None - default
                    .ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));

            return OrderByStr;
        }


        /// <summary>
        /// CYVETO, pro BO pouzite v tride _eKodyUcelovyZnakAgendaP2O, pro GetListFromDBStoreNew() nebo ForPortal
        /// </summary>
        /// <returns></returns>
        public override List<CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {

            // Eight columns come from the base table HL and one each from the joins OD and KFS.
            // The ColumnName values equal the member names of SSWSQLSelectColumnNamesEnum other
            // than None, and the aliases must match those declared in GetSSWSQLFromAndJoins.
            return new List<CYVETO.CYVETOFramework.SSWSQLSelectColumnDetails>
                    {
                        new SSWSQLSelectColumnDetails{ColumnName = "id",ColumnExpression = @"HL.[id]"},
                        new SSWSQLSelectColumnDetails{ColumnName = "lastVersion",ColumnExpression = @"HL.[lastVersion]"},
                        new SSWSQLSelectColumnDetails{ColumnName = "kodUcelovyZnak",ColumnExpression = @"HL.[kodUcelovyZnak]"},
                        new SSWSQLSelectColumnDetails{ColumnName = "popisUcelovehoZnaku",ColumnExpression = @"HL.[popisUcelovehoZnaku]"},
                        new SSWSQLSelectColumnDetails{ColumnName = "kodyka_id",ColumnExpression = @"HL.[kodyka_id]"},
                        new SSWSQLSelectColumnDetails{ColumnName = "eKodyFunkceStatu_id",ColumnExpression = @"HL.[eKodyFunkceStatu_id]"},
						new SSWSQLSelectColumnDetails{ColumnName = "platnostOd",ColumnExpression = @"HL.[platnostOd]"},
						new SSWSQLSelectColumnDetails{ColumnName = "platnostDo",ColumnExpression = @"HL.[platnostDo]"},

						new SSWSQLSelectColumnDetails{ColumnName = "kod_ka",ColumnExpression = @"OD.kod_ka"},
						new SSWSQLSelectColumnDetails{ColumnName = "kod",ColumnExpression = @"KFS.kod" },
                    };

        }



        /// <summary>
        /// CYVETO, pro BO pouzite v tride _eKodyUcelovyZnakAgendaP2O, pro GetListFromDBStoreNew() nebo ForPortal
        /// </summary>
        /// <returns></returns>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // OD is not marked as a left join, so a base row whose kodyka_id has no match in
            // isp_kodyka is left out of the result. KFS is a left join, so a row without a
            // matching eKodyFunkceStatu_id stays and its kod is null.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eKodyUcelovyZnak", Alias = "HL" },

                JoinsDetails =
                        {
                            { "OD",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "isp_kodyka",Alias = "OD",Conditions="HL.kodyka_id = OD.id"} }
							,{ "KFS",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyFunkceStatu",Alias = "KFS",Conditions="HL.eKodyFunkceStatu_id = KFS.id"} }
						}
            };
        }



        /// <summary>
        /// CYVETO, pro BO pouzite v tride _eKodyUcelovyZnakAgendaP2O, pro GetListFromDBStoreNew() nebo ForPortal
        /// </summary>
        /// <returns></returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Returning null adds no fixed condition, so only the caller's where text and
            // parameters restrict the rows.
            return null;
        }
        #endregion

        /// <summary>
        /// Each attribute gives the aliased column that predicates on the property are translated
        /// to, so the alias must exist in the from and join definitions.
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.kodUcelovyZnak")]
        public DBString KodUcelovyZnak { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.popisUcelovehoZnaku")]
        public DBString PopisUcelovehoZnaku { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.kodyka_id")]
        public DBGuid Kodyka_id { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]
        public DBGuid EKodyFunkceStatu_id { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get; set; }

		/// <summary>
		/// These two come from the joined tables. Kod comes through the left join KFS, so it can be
		/// null even when the base row has data.
		/// </summary>
		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("OD.kod_ka")]
        public DBString Kod_ka { get; set; }

		[CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KFS.kod")]
        public DBString Kod { get; set; }

		#region formatting fields

        #endregion

        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }


        /// <summary>
        /// Builds an extra where clause from the Id value only, and it is the type that
        /// CYVETOWhereParams stores and returns.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef() { }
            
            private string id_expression { get { return @"HL.[id] = @id"; } }
            public override string GetComposedWhere()
            {
                string where = null;
                // When Id is null no condition is added and null is returned. Otherwise the "@id"
                // placeholder in "HL.[id] = @id" is paired with the Id text wrapped in single
                // quotes.
                if (!Id.IsNull)
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                
                return where;
            }
        }

        /// <summary>
        /// Keys for CYVETOOrderByColumns. None is filtered out by GetOrderByString, and the other
        /// names match the ColumnName values in GetSSWSQLSelectColumns.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None
            ,id
		,lastVersion
		,kodUcelovyZnak
		,popisUcelovehoZnaku
		,kodyka_id
		,eKodyFunkceStatu_id
		,platnostOd
		,platnostDo
		,kod_ka
		,kod
		}
        #endregion
    }


} // end namespace
