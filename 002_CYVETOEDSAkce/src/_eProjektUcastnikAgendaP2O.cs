/*
 * Loads the participants of a project agenda from table isp_eProjektUcastnik, left-joined to four
 * code tables, into instances of this class, with one property per selected column. The public
 * static loaders take either a raw SQL where string or a LINQ expression. The expression path
 * turns the expression into where text plus provider parameters, using the column mapping read
 * from the property attributes, and then hands both to the string path. The string path fills a
 * fresh instance's additional parameters and Where, then calls LoadDataFromDataStore and GetList.
 * Count, exists, single and single-or-null queries reuse the same where building, and the
 * overrides give the base class the select list, the FROM and join definitions, and the ORDER BY
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using static CYVETO.CYVETOFramework.SmallBaseObjectUtils;
using System.Linq.Expressions;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
    /// </summary>
    [Serializable()]
    public class _eProjektUcastnikAgendaP2O: Base4P2O<_eProjektUcastnikAgendaP2O, SmallBaseObject>
    {
        #region konstruktory

        /// <summary>
        /// Each static loader below creates an empty instance through this constructor and
        /// configures it before loading, so the constructor takes no arguments.
        /// </summary>
        public _eProjektUcastnikAgendaP2O() : base()
        {
        }

        

        #endregion

        #region dodatecne parametry

        

        #endregion

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
              
			
			/// <summary>
			/// Member names are sent as parameter keys through ToString, so renaming one changes
			/// the key the base receives; for example, AdditionalParamsEnum.eProjekt_id becomes the
			/// key "eProjekt_id".
			/// </summary>
			orderby,
			join,
			eProjekt_id			
        
        }
         

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        protected override string ProcedureName
        {
            get
            {
                // GetRecordsCount passes the same literal separately to the count query, so
                // changing one without the other makes counts and lists read different routines.
                return "_eProjektUcastnikAgenda";
            }
        }


        #region NEW DA

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public static List<_eProjektUcastnikAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Converts the enum keys to their names before delegating; a null dictionary stays
            // null, and the private overload then sets no additional parameters.
            return getListFromDBStore(sId,
                        _addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value),
                        _where,
                        LoadToListDefinitionEnum.RoutineNameBySqlSP );
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        private static List< _eProjektUcastnikAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<string, object> _addParams = null, string _where = null, LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.RoutineNameBySqlSP, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // This is where every list load ends: a fresh instance collects the parameters and the
            // where text, loads, and returns its list. Because each call uses its own instance, no
            // filter state carries over between queries.
            _eProjektUcastnikAgendaP2O p2o = new _eProjektUcastnikAgendaP2O();



            if (_addParams != null) // ev. bez orderby, where
            {
                // The expression overload sends its combined parameter set here, so caller keys
                // and keys produced by the expression visitor both become additional parameters in
                // this loop.
                foreach (KeyValuePair<string, object> item in _addParams)
                    p2o.SetAdditionalParam(item.Key, item.Value);
            }


            // Where may be null. It and the additional parameters are all assigned before the load
            // call below, which uses the instance state as it stands.
            p2o.Where = _where;

            // The two message texts pass through untouched and stay null unless GetSingle or
            // GetSingleOrNull supplies them.
            p2o.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);

            return p2o.GetList();
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public static List<_eProjektUcastnikAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null)
        {
            
            // Passes the enum-keyed dictionary as is; the private expression overload converts the
            // keys to strings itself.
            return getListFromDBStore(sId,
                        _addParams,
                        expression,
                        LoadToListDefinitionEnum.RoutineNameBySqlSP);

        }
        
        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        private static List<_eProjektUcastnikAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null, LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.RoutineNameBySqlSP, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {

            

            // Builds a property-to-column map from the MDASQLSelectColumnMapping attributes below,
            // so the visitor can translate properties used in the expression; for example,
            // Prijmeni maps to HL.prijmeni.
            Dictionary<string, string> propertyMapping = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikAgendaP2O));
            CYVETODataCommunication.CYVETODataProviderParameters sqlParams = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(_addParams == null ? null : _addParams.ToDictionary(k => k.Key.ToString(), v => v.Value));
            // sqlParams goes in by ref, so the visitor may add to or replace the parameter set,
            // and the updated set, not the caller's dictionary, is what gets passed on below.
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref sqlParams, propertyMapping);

            // Sends the combined parameters and the generated where text to the string overload,
            // so both public list entry points end in the same loading code.
            return getListFromDBStore(sId, (Dictionary<string, object>)sqlParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // Stores the value under the enum member's name, so it shares one slot with the string
            // overload for that same name.
            base.SetAdditionalParam(_param.ToString(), _value);
        }


        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            // Returns whatever was stored under the enum member's name, including values set
            // through the base string overload with that name.
            return base.GetAdditionalParam(_param.ToString());
        }
        #endregion

        #region _eProjektUcastnikAgendaP2O Properties & Fields
        #endregion

        #region CYVETO

        #region Select & where  support

        #region NEW

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        private static List<_eProjektUcastnikAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // Builds a query from typed filters instead of the additional-parameter dictionary:
            // session id, order-by columns, where text from an expression, and a
            // CYVETOWhereParamsDef.
            _eProjektUcastnikAgendaP2O p2o = new _eProjektUcastnikAgendaP2O();
            // Must come before SetWhereStringFromExpressinTree, which passes sessionId to the
            // visitor; moving it lower would give the visitor the instance's unset value.
            p2o.sessionId = sId;
            
            // Assigned to the field rather than the property, so a null argument stays null and
            // GetOrderByString produces no ORDER BY.
            p2o.cyvetoOrderByColumns = orderByColumns;
            p2o.SetWhereStringFromExpressinTree(expression);
            
            // A null argument is stored as null, but any later read of CYVETOWhereParams replaces
            // it with an empty CYVETOWhereParamsDef.
            p2o.CYVETOWhereParams = whereParams;

            // Unlike the public loaders, this always loads by routine name and passes no message
            // texts.
            p2o.LoadDataFromDataStore(sId, LoadToListDefinitionEnum.RoutineNameBySqlSP);

            return p2o.GetList();
        }
        #endregion

        #region "GetRecordsCount"

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // Repeats the where building of the expression loader because the count call takes the
            // where text and parameters directly instead of an instance.
            Dictionary<string, string> propertyMapping = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikAgendaP2O));
            CYVETODataCommunication.CYVETODataProviderParameters sqlParams = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value));
            string where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref sqlParams, propertyMapping);

            // Uses the routine name literal rather than ProcedureName, and neither
            // CYVETOWhereParamsDef nor the order-by settings take part in the count.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektUcastnikAgenda", sId, where, sqlParams);
        }
        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // True for any count of one or more; for example, a count of 3 gives true and a count
            // of 0 gives false. Unlike GetRecordsCount, the expression here has no default.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }


        #endregion

        #region "GetSingleOrNull"

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public static _eProjektUcastnikAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // An empty list gives null through SingleOrDefault, and a list of two or more items
            // makes it throw InvalidOperationException. The text for the null case is not passed
            // on, so only the multiple-record text reaches the loader.
            return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.TakeFirstOnly, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }


        #endregion

        #region "GetSingle"

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public static _eProjektUcastnikAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Single throws InvalidOperationException when the returned list is empty or holds
            // more than one item; this is on top of whatever the Single load definition does with
            // the two texts.
            return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }


        #endregion

        #endregion
        /// <summary>
        /// This override and the next two return a constant false for every instance; nothing in
        /// the shown code varies them per row or per query.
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

        public  CYVETOWhereParamsDef  CYVETOWhereParams
        {
			get 
			{
				// Creates the where-params object on first read, so callers can set its
				// EProjekt_id without checking for null first.
				if (this.cyvetoWhereParams == null)
					this.cyvetoWhereParams =  new CYVETOWhereParamsDef();
				// The cast throws InvalidCastException if the field was given a where-params
				// object of another type.
				return ( CYVETOWhereParamsDef)this.cyvetoWhereParams;
			}

			set
			{
				this.cyvetoWhereParams = value;
			}
        }


        /// <summary>
        /// Null means no ordering. Keys are column enum members and values are directions, for
        /// example {prijmeni: Ascending}.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // Creates an empty dictionary on first read so callers can add entries without
                // creating one.
                if (this.cyvetoOrderByColumns == null)
                    this.cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return this.cyvetoOrderByColumns;
            }

            set
            {
                this.cyvetoOrderByColumns = value;
            }
        }

        protected string SetWhereStringFromExpressinTree(Expression<Func<_eProjektUcastnikAgendaP2O, bool>> expression)
        {
            Dictionary<string, string> propertyMapping = GetMDASQLSelectColumnMapping(typeof(_eProjektUcastnikAgendaP2O));

            // Starts from null, so only the parameters the visitor produces are copied below; the
            // instance's existing additional parameters are not fed to the visitor.
            CYVETODataCommunication.CYVETODataProviderParameters sqlParams = null;
            // The result is stored in the inherited whereFromExpression field as well as returned;
            // GetListFromDBStoreNew ignores the return value and relies on the field.
            whereFromExpression = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref sqlParams, propertyMapping);

            // Each parameter the visitor generated is copied onto the instance through the base
            // string overload, so it stays with the instance until the load.
            if (sqlParams != null)
            {
                foreach (KeyValuePair<string, object> item in (Dictionary<string, object>)sqlParams)
                    base.SetAdditionalParam(item.Key, item.Value);
            }


            return whereFromExpression;
        }

        protected override string GetOrderByString()
        {
            // Example: {prijmeni: Ascending, jmeno: Descending, None: Ascending} becomes
            // {"prijmeni": "asc", "jmeno": "desc"} before getOrderByString. None entries are
            // dropped, and any other direction value is sent as its enum name.
            string orderByString = null;

            // A null field means no ORDER BY. Reading the CYVETOOrderByColumns getter replaces
            // null with an empty dictionary, and that empty dictionary is then passed on as well.
            if (cyvetoOrderByColumns != null)
                orderByString = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Ascending ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Descending ? "desc" : v.Value.ToString()));

            // Stays null when the field is null.
            return orderByString;
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			// There are 27 columns: 23 from alias HL and one code column each from KK, KPF, KU and
			// ST. These aliases must match those defined in GetSSWSQLFromAndJoins, and each
			// ColumnName matches an SSWSQLSelectColumnNamesEnum member, which GetOrderByString
			// turns into text by name.
			return 
				 new List<SSWSQLSelectColumnDetails> {
new SSWSQLSelectColumnDetails  {ColumnName = "id", ColumnExpression = "HL.[id]"},
new SSWSQLSelectColumnDetails  {ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"},
new SSWSQLSelectColumnDetails  {ColumnName = "obchodniJmeno", ColumnExpression = "HL.[obchodniJmeno]"},
new SSWSQLSelectColumnDetails  {ColumnName = "ulice", ColumnExpression = "HL.[ulice]"},
new SSWSQLSelectColumnDetails  {ColumnName = "cisloEvidencni", ColumnExpression = "HL.[cisloEvidencni]"},
new SSWSQLSelectColumnDetails  {ColumnName = "cisloPopisne", ColumnExpression = "HL.[cisloPopisne]"},
new SSWSQLSelectColumnDetails  {ColumnName = "cisloOrientacni", ColumnExpression = "HL.[cisloOrientacni]"},
new SSWSQLSelectColumnDetails  {ColumnName = "psc", ColumnExpression = "HL.[psc]"},
new SSWSQLSelectColumnDetails  {ColumnName = "obec", ColumnExpression = "HL.[obec]"},
new SSWSQLSelectColumnDetails  {ColumnName = "dorucovaciPosta", ColumnExpression = "HL.[dorucovaciPosta]"},
new SSWSQLSelectColumnDetails  {ColumnName = "iC", ColumnExpression = "HL.[iC]"},
new SSWSQLSelectColumnDetails  {ColumnName = "dIC", ColumnExpression = "HL.[dIC]"},
new SSWSQLSelectColumnDetails  {ColumnName = "iCZahranici", ColumnExpression = "HL.[iCZahranici]"},
new SSWSQLSelectColumnDetails  {ColumnName = "rodneCislo", ColumnExpression = "HL.[rodneCislo]"},
new SSWSQLSelectColumnDetails  {ColumnName = "prijmeni", ColumnExpression = "HL.[prijmeni]"},
new SSWSQLSelectColumnDetails  {ColumnName = "jmeno", ColumnExpression = "HL.[jmeno]"},
new SSWSQLSelectColumnDetails  {ColumnName = "titulPred", ColumnExpression = "HL.[titulPred]"},
new SSWSQLSelectColumnDetails  {ColumnName = "titulZa", ColumnExpression = "HL.[titulZa]"},
new SSWSQLSelectColumnDetails  {ColumnName = "statutar", ColumnExpression = "HL.[statutar]"},
new SSWSQLSelectColumnDetails  {ColumnName = "statutarEmail", ColumnExpression = "HL.[statutarEmail]"},
new SSWSQLSelectColumnDetails  {ColumnName = "datumZapisu", ColumnExpression = "HL.[datumZapisu]"},
new SSWSQLSelectColumnDetails  {ColumnName = "eProjekt_id", ColumnExpression = "HL.[eProjekt_id]"},
new SSWSQLSelectColumnDetails  {ColumnName = "datumNarozeni", ColumnExpression = "HL.[datumNarozeni]"},
new SSWSQLSelectColumnDetails  {ColumnName = "kodKapitola", ColumnExpression = "KK.kodKapitola"},
new SSWSQLSelectColumnDetails  {ColumnName = "kodPravniForma", ColumnExpression = "KPF.kodPravniForma"},
new SSWSQLSelectColumnDetails  {ColumnName = "kodUzemi", ColumnExpression = "KU.kodUzemi"},
new SSWSQLSelectColumnDetails  {ColumnName = "kodStatuZkraceny", ColumnExpression = "ST.kodStatuZkraceny"}

				 };
				 }

		/// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
			// All four are left joins on foreign-key columns of HL, so a participant without a
			// matching code row is still returned, with that code column null. Each dictionary key
			// equals the alias of its join.
			return 
				new SSWSQLFromAndJoinsDetails {FromDetails = {TableName = "isp_eProjektUcastnik", Alias = "HL"},
				JoinsDetails = {
{"KK",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyKapitola", Alias = "KK", Conditions ="HL.eKodyKapitola_id = KK.id"}},
{"KPF",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyPravniForma", Alias = "KPF", Conditions ="HL.eKodyPravniForma_id = KPF.id"}},
{"KU",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyUzemi", Alias = "KU", Conditions ="HL.eKodyUzemi_id = KU.id"}},
{"ST",  new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "cStat", Alias = "ST", Conditions ="HL.cStat_id = ST.id"}}

				}
				};
		}
        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
			// Null adds no fixed condition, so rows are narrowed only by the where text, the
			// expression or the where params the caller supplies.
			return null;
        }
        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
		{
		
			/// <summary>
			/// None is the default value and GetOrderByString drops it. The other members mirror
			/// the ColumnName values in the select list, so ToString gives the column name; for
			/// example, kodUzemi gives "kodUzemi".
			/// </summary>
			None,																						
		
																									
									id,
									lastVersion,
									obchodniJmeno,
									ulice,
									cisloEvidencni,
									cisloPopisne,
									cisloOrientacni,
									psc,
									obec,
									dorucovaciPosta,
									iC,
									dIC,
									iCZahranici,
									rodneCislo,
									prijmeni,
									jmeno,
									titulPred,
									titulZa,
									statutar,
									statutarEmail,
									datumZapisu,
									eProjekt_id,
									datumNarozeni,
									kodKapitola,
									kodPravniForma,
									kodUzemi,
									kodStatuZkraceny
		   
		}


        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [Serializable()]
        public class CYVETOWhereParamsDef: SSWSQLWhereParamsBase
        {

            /// <summary>
            /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
            /// </summary>
			public CYVETOWhereParamsDef()
			{
							
				// The field starts as a null reference and is replaced here with a value converted
				// from a null string, because GetComposedWhere reads IsNull on this property.
				this.EProjekt_id = (DBGuid)(string)null;
				

			}

						
            /// <summary>
            /// Holds the project filter for the composed where; it is separate from the outer
            /// class's eProjekt_id row value.
            /// </summary>
            private DBGuid eProjekt_id = null;

            private string eProjekt_id_expression
            {
                get
                {
                    // A template with the @eProjekt_id placeholder. GetComposedWhere passes the
                    // placeholder name and the GUID text wrapped in single quotes to
                    // addWhereParamToWhere.
                    return "HL.[eProjekt_id]=@eProjekt_id";
                }
            }

            /// <summary>
            /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
            /// </summary>
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid EProjekt_id
            {
                get { return this.eProjekt_id; }
                set { this.eProjekt_id = value; }
            }
            

		 
		

																							
																							
				
			private string id_expression
            {
                get
                {
					// The same pattern for the inherited Id filter, using the @id placeholder.
					return "HL.[id] = @id";
                }
            }
            
			/// <summary>
            /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
            /// </summary>
            public override string GetComposedWhere()
            {

                // Id wins: when Id is set, only the id condition is used and EProjekt_id is
                // ignored. For example, with Id null and EProjekt_id set, the result is built from
                // eProjekt_id_expression with "@eProjekt_id" and the quoted GUID.
                string composedWhere = null;

                if (!this.Id.IsNull)
					composedWhere = addWhereParamToWhere(composedWhere, id_expression, "@id", "'" + this.Id.ToString() + "'");
				else
				{
			        		
				    // Reached only when Id is null.
				    if (!EProjekt_id.IsNull)
						composedWhere = addWhereParamToWhere(composedWhere, eProjekt_id_expression, "@eProjekt_id", "'" + this.EProjekt_id.ToString() + "'");
					
		
				}

				// Null when neither Id nor EProjekt_id is set, so no composed condition is added.
				return composedWhere;
       
            }
        }

		#endregion

		#region  vlastni bussines metody

		#endregion
		#region  CYVETO Mapped Properties

		/// <summary>
		/// Backing fields, one for each mapped property below. Their DB wrapper types match the
		/// column kinds: DBGuid for ids, DBInt for the version, DBDateTime for dates and DBString
		/// for the rest.
		/// </summary>
		private DBGuid id;
		private DBInt lastVersion;
		private DBString obchodniJmeno;
		private DBString ulice;
		private DBString cisloEvidencni;
		private DBString cisloPopisne;
		private DBString cisloOrientacni;
		private DBString psc;
		private DBString obec;
		private DBString dorucovaciPosta;
		private DBString iC;
		private DBString dIC;
		private DBString iCZahranici;
		private DBString rodneCislo;
		private DBString prijmeni;
		private DBString jmeno;
		private DBString titulPred;
		private DBString titulZa;
		private DBString statutar;
		private DBString statutarEmail;
		private DBDateTime datumZapisu;
		private DBGuid eProjekt_id;
		private DBDateTime datumNarozeni;
		private DBString kodKapitola;
		private DBString kodPravniForma;
		private DBString kodUzemi;
		private DBString kodStatuZkraceny;
        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.id")]
		public DBGuid Id
        {
            // GetMDASQLSelectColumnMapping reads the column text in this attribute for expression
            // translation. It is written without the brackets the select list uses (HL.id versus
            // HL.[id]).
            get { return this.id; }
			set { this.id = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.lastVersion")]
		public DBInt LastVersion
        {
            get { return this.lastVersion; }
			set { this.lastVersion = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.obchodniJmeno")]
		public DBString ObchodniJmeno
        {
            get { return this.obchodniJmeno; }
			set { this.obchodniJmeno = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.ulice")]
		public DBString Ulice
        {
            get { return this.ulice; }
			set { this.ulice = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloEvidencni")]
		public DBString CisloEvidencni
        {
            get { return this.cisloEvidencni; }
			set { this.cisloEvidencni = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloPopisne")]
		public DBString CisloPopisne
        {
            get { return this.cisloPopisne; }
			set { this.cisloPopisne = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.cisloOrientacni")]
		public DBString CisloOrientacni
        {
            get { return this.cisloOrientacni; }
			set { this.cisloOrientacni = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.psc")]
		public DBString Psc
        {
            get { return this.psc; }
			set { this.psc = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.obec")]
		public DBString Obec
        {
            get { return this.obec; }
			set { this.obec = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.dorucovaciPosta")]
		public DBString DorucovaciPosta
        {
            get { return this.dorucovaciPosta; }
			set { this.dorucovaciPosta = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.iC")]
		public DBString IC
        {
            get { return this.iC; }
			set { this.iC = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.dIC")]
		public DBString DIC
        {
            get { return this.dIC; }
			set { this.dIC = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.iCZahranici")]
		public DBString ICZahranici
        {
            get { return this.iCZahranici; }
			set { this.iCZahranici = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.rodneCislo")]
		public DBString RodneCislo
        {
            get { return this.rodneCislo; }
			set { this.rodneCislo = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.prijmeni")]
		public DBString Prijmeni
        {
            get { return this.prijmeni; }
			set { this.prijmeni = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.jmeno")]
		public DBString Jmeno
        {
            get { return this.jmeno; }
			set { this.jmeno = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.titulPred")]
		public DBString TitulPred
        {
            get { return this.titulPred; }
			set { this.titulPred = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.titulZa")]
		public DBString TitulZa
        {
            get { return this.titulZa; }
			set { this.titulZa = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.statutar")]
		public DBString Statutar
        {
            get { return this.statutar; }
			set { this.statutar = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.statutarEmail")]
		public DBString StatutarEmail
        {
            get { return this.statutarEmail; }
			set { this.statutarEmail = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumZapisu")]
		public DBDateTime DatumZapisu
        {
            get { return this.datumZapisu; }
			set { this.datumZapisu = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.eProjekt_id")]
		public DBGuid EProjekt_id
        {
            // This is the loaded row's project id, distinct from CYVETOWhereParamsDef.EProjekt_id,
            // which only filters.
            get { return this.eProjekt_id; }
			set { this.eProjekt_id = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("HL.datumNarozeni")]
		public DBDateTime DatumNarozeni
        {
            get { return this.datumNarozeni; }
			set { this.datumNarozeni = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KK.kodKapitola")]
		public DBString KodKapitola
        {
            // This property and the three after it map to joined aliases rather than HL, so their
            // values come from the left-joined code tables.
            get { return this.kodKapitola; }
			set { this.kodKapitola = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KPF.kodPravniForma")]
		public DBString KodPravniForma
        {
            get { return this.kodPravniForma; }
			set { this.kodPravniForma = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("KU.kodUzemi")]
		public DBString KodUzemi
        {
            get { return this.kodUzemi; }
			set { this.kodUzemi = value; }
        }

        /// <summary>
        /// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
        /// </summary>
        [CYVETO.Sys.SQLUtils.MDASQLSelectColumnMapping("ST.kodStatuZkraceny")]
		public DBString KodStatuZkraceny
        {
            get { return this.kodStatuZkraceny; }
			set { this.kodStatuZkraceny = value; }
        }
        #endregion
		#region  CYVETO Expression Is
		/// <summary>
		/// <para className="CYVETO.CYVETOFramework.P2OClassGenerator.P2OClassGenerator" />
		/// </summary>
		public bool CYVETOExpressionIsAktual()
        {
			// Returns true regardless of the instance's field values.
			return true;
        }
		#endregion
	}


}
