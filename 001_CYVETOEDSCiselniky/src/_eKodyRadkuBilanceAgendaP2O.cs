namespace CYVETO.EDS.Ciselniky {
    using System;
    using System.Linq;
    using CYVETO.CYVETOFramework;
    using System.Collections.Generic;
    using CYVETO.Sys.SQLUtils;
    using System.Linq.Expressions;

	/// <summary>
	/// Summary description for _eKodyRadkuBilanceAgendaP2O.
	/// </summary>
    [Serializable]
    public class _eKodyRadkuBilanceAgendaP2O : Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject> {
        #region Protected Members

        /// <summary>
        /// name of procedure
        /// </summary>
        protected override string ProcedureName {
            get {
                return "_eKodyRadkuBilanceAgenda";
            }
        }

        #endregion
        #region Public static members
        
		/// <summary>
        /// Gets the list from data store.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="_addParams">The _add params.</param>
        /// <param name="_where">The _where.</param>
        /// <returns></returns>
        public static List<_eKodyRadkuBilanceAgendaP2O> GetListFromDBStore
        (
            DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            string _where = null
        )
        {
            return getListFromDBStore(sId, _addParams, _where);
        }

		/// <summary>
        /// Gets the list from data store.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="_addParams">The _add params.</param>
        /// <param name="_where">The _where.</param>
        /// <param name="loadToListDefinition">The load to list definition.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">The text pro vice zaznamu only message box exception.</param>
        /// <param name="textProNullOnlyMessageBoxException">The text pro null only message box exception.</param>
        /// <returns></returns>
        private static List<_eKodyRadkuBilanceAgendaP2O> getListFromDBStore
        (
            DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            string _where = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = default(SmallBaseObjectUtils.LoadToListDefinitionEnum),
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null
        )
        {
            _eKodyRadkuBilanceAgendaP2O tmp = new _eKodyRadkuBilanceAgendaP2O();

            if (_addParams != null)
            {
                // Each additional parameter is stored under the name of its enum value, so the
                // enum names must match the parameter names the procedure expects.
                foreach (AdditionalParamsEnum param in _addParams.Keys)
                    tmp.SetAdditionalParam(param, _addParams[param]);
            }

            // A null _where is assigned as it is. Whether that loads every row depends on the base
            // class.
            tmp.Where = _where;

            tmp.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException, null);
            return tmp.GetList();
        }
        
        #region Public static members with parameter Expression

		/// <summary>
        /// Gets the list from data store.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="_addParams">The _add params.</param>
        /// <param name="expression">The expression.</param>
        /// <returns></returns>
        public static List<_eKodyRadkuBilanceAgendaP2O> GetListFromDBStore
        (
            DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null
        )
    {
		// The column mapping is built from the MDASQLSelectColumnMapping attributes. A property
		// without the attribute cannot appear in the expression passed here.
		var columnMapping = CYVETO.CYVETOFramework.Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyRadkuBilanceAgendaP2O));

        // The expression is translated to SQL text before loading, so the procedure receives only
        // a where string.
        string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);
        return getListFromDBStore(sId, _addParams, where);
    }

		/// <summary>
        /// Gets the list from data store.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="_addParams">The _add params.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="loadToListDefinition">The load to list definition.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">The text pro vice zaznamu only message box exception.</param>
        /// <param name="textProNullOnlyMessageBoxException">The text pro null only message box exception.</param>
        /// <returns></returns>
        private static List<_eKodyRadkuBilanceAgendaP2O> getListFromDBStore
        (
            DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = default(SmallBaseObjectUtils.LoadToListDefinitionEnum),
            string textProViceZaznamuOnlyMessageBoxException = null,
            string textProNullOnlyMessageBoxException = null
        )
    {
		var columnMapping = CYVETO.CYVETOFramework.Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyRadkuBilanceAgendaP2O));

        string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);
        // The load definition and the message texts are forwarded so that the base load can
        // enforce the single-row rules.
        return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
    }
        
        #endregion
		/// <summary>
        /// Sets the additional param.
		/// </summary>
        /// <param name="_param">The _param.</param>
        /// <param name="_value">The _value.</param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            SetAdditionalParam(_param.ToString(), _value);
		}
		
		/// <summary>
        /// Gets the additional param.
		/// </summary>
        /// <param name="_param">The _param.</param>
        /// <returns></returns>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return GetAdditionalParam(_param.ToString());
		}
		
		/// <summary>
        /// Additional Params
		/// </summary>
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// Each name is sent as a parameter name through ToString, so renaming a value changes
            /// the name the procedure receives.
            /// </summary>
            None,
            orderby,
            join,
            IDInKodyFunkceStatu,
            IDInKodyFunkceStatu_id
        }

        #endregion        
        #region New format
        private static List<_eKodyRadkuBilanceAgendaP2O> GetListFromDBStoreNew
        (
            DBGuid sId,
            CYVETOWhereParamsDef whereParams = null,
            Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null,
            Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
        )
    {
            _eKodyRadkuBilanceAgendaP2O tmp = new _eKodyRadkuBilanceAgendaP2O();

            // The session id must be set before SetWhereStringFromExpressinTree, because the
            // translation reads sessionId.
            tmp.sessionId = sId;

            tmp.cyvetoOrderByColumns = orderByColumns;

            // The where string is derived from the expression, while CYVETOWhereParams supplies
            // the separate parameter-based conditions. Both are set before the load.
            tmp.SetWhereStringFromExpressinTree(expression);

            // Assigning null here does not leave the parameters empty, because the
            // CYVETOWhereParams getter recreates a default instance on its next read.
            tmp.CYVETOWhereParams = whereParams;



            tmp.LoadDataFromDataStore(sId);
            return tmp.GetList();
		}
		/// <summary>
        /// Gets the records count.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
			var columnMapping = CYVETO.CYVETOFramework.Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyRadkuBilanceAgendaP2O));
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);


			// The count is taken by the same procedure name as ProcedureName. Parameters are
			// passed keyed by their enum names, and a null dictionary is passed on as null.
			return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyRadkuBilanceAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

		/// <summary>
        /// Exists the records.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
		public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // This runs a full count rather than stopping at the first row.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

		/// <summary>
        /// Gets the single or null.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">The text pro vice zaznamu only message box exception.</param>
        /// <returns></returns>
		public static _eKodyRadkuBilanceAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // SingleOrDefault is applied both in the load and on the list. More than one row is
            // handled by the load with the given message, and none yields null.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrDefault, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

		/// <summary>
        /// Gets the single.
		/// </summary>
        /// <param name="sId">The s id.</param>
        /// <param name="expression">The expression.</param>
        /// <param name="parameters">The parameters.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">The text pro vice zaznamu only message box exception.</param>
        /// <param name="textProNullOnlyMessageBoxException">The text pro null only message box exception.</param>
        /// <returns></returns>
        public static _eKodyRadkuBilanceAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single is applied both in the load and on the list, so an empty result or more than
            // one row fails. The two texts are the messages for those cases.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
        #endregion
        public override Boolean UkladatPrimoPresSQL {
            get {
                return false;
            }
        }
        
        public override bool GetCYVETOUseUcetniRok() {
            return false;
        }
        
        public override bool GetCYVETOUseSelectDistinct() {
            return false;
        }
        
        
        /// <summary>
        /// The names match the select column names and aliases, and ordering uses these names as
        /// text, so each value must keep the same spelling as its column.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum {
            None,
            id,
            lastVersion,
            treeViewText,
            kodRadku,
            popis,
            charakterLong,
            charakter,
            rezerva,
            sr,
            zobrazovat,
            typRadku,
            eKodyRadku_id,
            platnostOd,
            platnostDo,
            uroven
        }
        
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase {
            /// <summary>
            /// The defaults are IDInKodyFunkceStatu = true and no state function id. With these
            /// defaults GetComposedWhere adds nothing.
            /// </summary>
            public CYVETOWhereParamsDef() {
                IDInKodyFunkceStatu = true;
                IDInKodyFunkceStatu_id = (string)null;
            }

            /// <summary>
            /// default value = true
            /// </summary>
            /// <value></value>
            [System.ComponentModel.DefaultValue(true)]
            public DBBool IDInKodyFunkceStatu {get; set;}

            private string iDInKodyFunkceStatu_id_expression {
                get {                     
                    // The filter keeps only rows that have at least one link in
                    // isp_eKodyRadkuKodyFunkceStatu to the given state function code. HL is the
                    // alias set in GetSSWSQLFromAndJoins, so the two must stay in step.
                    return "exists (select POM_KFS.id from isp_eKodyRadkuKodyFunkceStatu as POM_KFS where HL.id = POM_KFS.isp_eKodyRadku_id and POM_KFS.cKodyFunkceStatu_id = @IDInKodyFunkceStatu_id )";
                }
            }


            private string iDInKodyFunkceStatu_id_expression_G2GNotIn {
                get {                     
                    // Neni implementovano
                    return null;
                }
            }



            /// <summary>
            /// default value = null
            /// </summary>
            /// <value></value>
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid IDInKodyFunkceStatu_id {get; set;}






            private string id_expression {
                get {                     
                    return "HL.[id] = @id";
                }
            }

            public override string GetComposedWhere()  {
                String whereTotal = null;
                // The plain id filter is used when Id is set and either IDInKodyFunkceStatu is null
                // or no state function id is given, so a default instance with an Id filters by it.
                if (!Id.IsNull && (IDInKodyFunkceStatu.IsNull || IDInKodyFunkceStatu_id.IsNull)) {
                    whereTotal = addWhereParamToWhere(whereTotal, id_expression, "@id", "'" + Id + "'");
                }
                else {
                    // The state function filter is added only when IDInKodyFunkceStatu_id has a
                    // value. When IDInKodyFunkceStatu is false, the NotIn expression is passed,
                    // and that expression is null.
                    if (!IDInKodyFunkceStatu_id.IsNull) whereTotal = addWhereParamToWhere(whereTotal, IDInKodyFunkceStatu == false ? iDInKodyFunkceStatu_id_expression_G2GNotIn : iDInKodyFunkceStatu_id_expression, "@iDInKodyFunkceStatu_id", "'" + IDInKodyFunkceStatu_id + "'");
                }              
                        
                // Returns null when neither branch adds a condition. An example is no Id and no
                // state function id.
                return whereTotal;                
            }
        }
        
#line hidden
        
         #region Specification and Mapping
        
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }
        
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }
        
        /// <summary>
        /// This property has no column mapping because its value is computed in
        /// GetSSWSQLSelectColumns. Expressions that reference it therefore have no SQL column to
        /// translate to.
        /// </summary>
        public DBString TreeViewText { get; set; }
        
        [MDASQLSelectColumnMapping("HL.kodRadku")]
        public DBString KodRadku { get; set; }
        
        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis { get; set; }
        
        /// <summary>
        /// As with TreeViewText, there is no mapping, because the value comes from a computed
        /// select column.
        /// </summary>
        public DBString CharakterLong { get; set; }
        
        [MDASQLSelectColumnMapping("HL.charakter")]
        public DBString Charakter { get; set; }
        
        [MDASQLSelectColumnMapping("HL.rezerva")]
        public DBString Rezerva { get; set; }
        
        [MDASQLSelectColumnMapping("HL.sr")]
        public DBString Sr { get; set; }
        
        [MDASQLSelectColumnMapping("HL.zobrazovat")]
        public DBString Zobrazovat { get; set; }
        
        [MDASQLSelectColumnMapping("HL.typRadku")]
        public DBString TypRadku { get; set; }
        
        [MDASQLSelectColumnMapping("HL.eKodyRadku_id")]
        public DBGuid EKodyRadku_id { get; set; }
        
        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get; set; }
        
        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get; set; }
        
        /// <summary>
        /// Uroven is a computed expression rather than a column: rows whose typRadku is 'k' get
        /// level 0, 's' gets 1, and any other value, including null, gets 2. The doubled quotes are
        /// kept as they stand because the text is embedded inside another quoted string; changing
        /// the quoting changes the emitted SQL.
        /// </summary>
        [MDASQLSelectColumnMapping("case [typRadku] when ''k'' then 0 when ''s'' then 1 else 2 end")]
        public DBInt Uroven { get; set; }
        #endregion
        
        #region Additional Expressions Support
        
        
        public bool CYVETOExpressionIsAktual() {
            return true;
        }
        #endregion
        
        #region P2O
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        
        /// <summary>
        /// The getter never returns null; it creates default parameters on first read. The stored
        /// value is cast, so a different subclass assigned through the base field would fail here.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams {
            get {
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set {
                cyvetoWhereParams = value;
            }
        }
        
        /// <summary>
        /// Like CYVETOWhereParams, this getter creates an empty dictionary when none is set.
        /// GetOrderByString reads the field directly and so still sees null.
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
        
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyRadkuBilanceAgendaP2O, bool>> expression)
        {
		var columnMapping = CYVETO.CYVETOFramework.Base4P2O<_eKodyRadkuBilanceAgendaP2O, SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eKodyRadkuBilanceAgendaP2O));

			whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnMapping);
            return whereFromExpression;
		}
        
        protected override string GetOrderByString() {
            string orderby = null;
            // When no order columns are set, null is returned, which leaves the ordering to the
            // base class.
            if (cyvetoOrderByColumns != null)
                orderby = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => (v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()))));
            return orderby;
        }
        
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() {
            return new List<SSWSQLSelectColumnDetails>() {
                new SSWSQLSelectColumnDetails(){ColumnName = "id", ColumnExpression = "HL.[id]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}
                , new SSWSQLSelectColumnDetails(){ColumnAlias = "treeViewText", ColumnExpression = "HL.kodRadku + isNull('' - '' + HL.popis, '''')"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "kodRadku", ColumnExpression = "HL.[kodRadku]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "popis", ColumnExpression = "HL.[popis]"}
                , new SSWSQLSelectColumnDetails(){ColumnAlias = "charakterLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyRadku'',''charakter'', HL.[charakter])"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "charakter", ColumnExpression = "HL.[charakter]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "rezerva", ColumnExpression = "HL.[rezerva]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "sr", ColumnExpression = "HL.[sr]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "zobrazovat", ColumnExpression = "HL.[zobrazovat]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "typRadku", ColumnExpression = "HL.[typRadku]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "eKodyRadku_id", ColumnExpression = "HL.[eKodyRadku_id]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]"}
                , new SSWSQLSelectColumnDetails(){ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]"}
                , new SSWSQLSelectColumnDetails(){ColumnAlias = "uroven", ColumnExpression = "case [typRadku] when ''k'' then 0 when ''s'' then 1 else 2 end"}
                };
        }
        
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() {
            // The table is aliased HL, and every column expression and where fragment relies on
            // this alias.
            return new SSWSQLFromAndJoinsDetails(){FromDetails = {TableName = "isp_eKodyRadku", Alias = "HL"}};
        }
        
        public override string GetCYVETOFixedWhereCondition() {
            return null;
        }
        #endregion
#line default
        
        
    }
}
