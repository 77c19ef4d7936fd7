/*
 * Reads records of the table isp_eKodyFunkceStatuSpravce, aliased HL, through the procedure
 * "_eKodyFunkceStatuSpravce", as objects with id, lastVersion, eKodyFunkceStatu_id and
 * cUzivatel_id. The public static methods accept a where string or a lambda. A lambda is
 * translated to SQL using the column mappings declared by the MDASQLSelectColumnMapping
 * attributes. All list reads end in the private string-based getListFromDBStore, which fills a
 * fresh instance, loads it and returns its list. Counting and existence checks use a select-count
 * call and load no rows. The override members supply select columns, the from clause, order-by and
 * flags to the base query builder, and the nested class builds an id condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.SmallBaseObjectUtils;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;


namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class _eKodyFunkceStatuSpravceP2O : Base4P2O<_eKodyFunkceStatuSpravceP2O, SmallBaseObject>
    {
        /// <summary>
        /// Additional parameters are stored in the base class under the enum member's name, so
        /// renaming a member changes the parameter name sent to the store.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join,
            id
        }

/// <summary>
/// Names of the columns that can be used for ordering. None is dropped by GetOrderByString, so it
/// never reaches the ORDER BY clause.
/// </summary>
public enum SSWSQLSelectColumnNamesEnum
{
    None
    ,id
    ,lastVersion
    ,eKodyFunkceStatu_id
    ,cUzivatel_id
}

/// <summary>
/// The attribute text is the column expression that a lambda's property access becomes when it is
/// translated into the where clause.
/// </summary>
[MDASQLSelectColumnMapping("HL.id")]
public DBGuid Id {get; set;}
[MDASQLSelectColumnMapping("HL.lastVersion")]
public DBInt LastVersion {get; set;}
[MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]
public DBGuid EKodyFunkceStatu_id {get; set;}
[MDASQLSelectColumnMapping("HL.cUzivatel_id")]
public DBGuid CUzivatel_id {get; set;}

public static List<_eKodyFunkceStatuSpravceP2O> GetListFromDBStore(DBGuid sId
            , Dictionary<AdditionalParamsEnum, object> _addParams = null
            , string _where = null
        )
        {
            return getListFromDBStore(sId
                , _addParams
                , _where
                , loadToListDefinition: LoadToListDefinitionEnum.none
            );
        }

        /// <summary>
        /// A new instance is built on every call, so calls share no state. The two message texts
        /// are only passed on to LoadDataFromDataStore, which uses them for the single and
        /// singleOrDefault load modes.
        /// </summary>
        private static List<_eKodyFunkceStatuSpravceP2O> getListFromDBStore(DBGuid sId
            , Dictionary<AdditionalParamsEnum, object> _addParams = null
            , string _where = null
            , LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.none
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null
            )
        {
            _eKodyFunkceStatuSpravceP2O temp = new _eKodyFunkceStatuSpravceP2O();
            if (_addParams != null)
            {
                foreach (var paramPair in _addParams)
                    temp.SetAdditionalParam(paramPair.Key, _addParams[paramPair.Key]);
            }
            // The where string is set after the parameters and before loading. A null string is
            // stored as it is.
            temp.Where = _where;
            temp.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return temp.GetList();
        }

        public static List<_eKodyFunkceStatuSpravceP2O> GetListFromDBStore(DBGuid sId
            , Dictionary<AdditionalParamsEnum, object> _addParams = null
            , Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId
                , _addParams
                , expression
                , loadToListDefinition: LoadToListDefinitionEnum.none
            );
        }

        private static List<_eKodyFunkceStatuSpravceP2O> getListFromDBStore(DBGuid sId
            , Dictionary<AdditionalParamsEnum, object> _addParams = null
            , Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null
            , LoadToListDefinitionEnum loadToListDefinition = LoadToListDefinitionEnum.none
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null
            )
        {
            // The mappings let a lambda such as x => x.Id == g become a condition on HL.id instead
            // of on the property name.
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuSpravceP2O));
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mappings);
            return getListFromDBStore(sId
                , _addParams
                , where
                , loadToListDefinition
                , textProViceZaznamuOnlyMessageBoxException
                , textProNullOnlyMessageBoxException
            );
        }


		/// <summary>
		/// Doplni parmetry pro proceduru, ktery nemaji sve nahrazeni v selectu
		/// </summary>
		public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
			base.SetAdditionalParam(_param.ToString(), _value);
		}

		/// <summary>
		/// Vrati dodatecny parametr
		/// </summary>
		public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
			return base.GetAdditionalParam(_param.ToString());
		}

        /// <summary>
        /// Unlike the string path, this one stores the order-by columns and the where parameters on
        /// the instance before loading.
        /// </summary>
        private static List<_eKodyFunkceStatuSpravceP2O> GetListFromDBStoreNew(DBGuid sId
            , CYVETOWhereParamsDef whereParams = null
            , Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null
            , Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
            )
        {
            _eKodyFunkceStatuSpravceP2O temp = new _eKodyFunkceStatuSpravceP2O();
            // sessionId must be set before SetWhereStringFromExpressinTree, because that method
            // reads it to translate the lambda.
            temp.sessionId = sId;
            temp.cyvetoOrderByColumns = orderByColumns;
            temp.SetWhereStringFromExpressinTree(expression);
            temp.CYVETOWhereParams = whereParams;
            temp.LoadDataFromDataStore(sId
                                        , LoadToListDefinitionEnum.none, null, null);
            return temp.GetList();
        }

        public static int GetRecordsCount(DBGuid sId
            , Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression = null
            , Dictionary<AdditionalParamsEnum, object> parameters = null
            )
        {
            var mappings = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuSpravceP2O));
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mappings);
            
            // The count is asked of the object named "_eKodyFunkceStatuSpravce", the same name as
            // ProcedureName. Parameter keys become enum member names. When parameters is null, the
            // ?. operator passes null on.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyFunkceStatuSpravce", sId
                                            , where: where
                                            , parameters: CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters?.ToDictionary(k => k.Key.ToString(), v => v.Value))
                                            );
        }

        public static bool ExistsRecords(DBGuid sId
            , Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null
            )
        {
            // The result is true for any count of 1 or more, and false for 0.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static _eKodyFunkceStatuSpravceP2O GetSingleOrNull(DBGuid sId
            , Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null
            )
        {
            // Only the many-records message is passed here. SingleOrDefault then returns null for
            // an empty list and throws if the list holds more than one item.
            return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.singleOrDefault
                        , textProViceZaznamuOnlyMessageBoxException
                    ).SingleOrDefault();
        }

        public static _eKodyFunkceStatuSpravceP2O GetSingle(DBGuid sId
            , Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null
            )
        {
            // Single throws when the loaded list is empty or holds more than one item.
            return getListFromDBStore(sId, parameters, expression, LoadToListDefinitionEnum.single
                        , textProViceZaznamuOnlyMessageBoxException
                        , textProNullOnlyMessageBoxException
                    ).Single();
        }

		#region CYVETO 4

		protected override string ProcedureName
		{
			get
			{
				return "_eKodyFunkceStatuSpravce";
			}
		}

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

		private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// The getter creates an empty CYVETOWhereParamsDef on first read. It casts the stored
        /// value to this nested type, so a value of another type stored there makes the cast throw.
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
		/// GetOrderByString reads the field, not this property, so it returns null until ordering
		/// is set. Just reading this getter creates an empty dictionary, and then an empty
		/// dictionary is passed on instead.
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

		protected string SetWhereStringFromExpressinTree(Expression<System.Func<_eKodyFunkceStatuSpravceP2O, bool>> expression)
        {
			var mappings = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuSpravceP2O));
			// The result is kept in whereFromExpression and not in Where, which the string-based
			// loading path uses.
			whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mappings);
			return whereFromExpression;
		}

		protected override string GetOrderByString()
		{
			string retVal = null;
			// Example: {None: Asc, eKodyFunkceStatu_id: Desc} becomes {"eKodyFunkceStatu_id":
			// "desc"}. An enum value other than Asc or Desc is passed on as its own name.
			if (cyvetoOrderByColumns != null)
				retVal = getOrderByString(cyvetoOrderByColumns
                                            .Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                                            .ToDictionary(k => k.Key.ToString(),
                                            		v => 
                                            		v.Value == CYVETOOrderByAscDescEnum.Asc
                                            		? "asc"
                                            		: (v.Value == CYVETOOrderByAscDescEnum.Desc
                                            			? "desc"
                                            			: v.Value.ToString())));
			return retVal;
		}

		public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
		{
			// ColumnName values must match the SSWSQLSelectColumnNamesEnum names, because order-by
			// keys are built from those names. ColumnExpression must match the HL alias set in
			// GetSSWSQLFromAndJoins.
			return new List<SSWSQLSelectColumnDetails>{ 


				new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" }
,new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" }
,new SSWSQLSelectColumnDetails { ColumnName = "eKodyFunkceStatu_id", ColumnExpression = "HL.[eKodyFunkceStatu_id]" }
,new SSWSQLSelectColumnDetails { ColumnName = "cUzivatel_id", ColumnExpression = "HL.[cUzivatel_id]" }

			};
		}

		public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
		{
            // FromDetails is set with a nested object initializer, which writes TableName and
            // Alias into an instance that already exists. So the constructor of
            // SSWSQLFromAndJoinsDetails must create FromDetails.
            return new SSWSQLFromAndJoinsDetails
            {
                FromDetails = { TableName = "isp_eKodyFunkceStatuSpravce", Alias = "HL" }
            };
		}

		public override string GetCYVETOFixedWhereCondition()
		{

            // Null adds no fixed condition, so only the caller's where and parameters filter the
            // rows.
            return null;
		}

		#endregion

		#region CYVETO 5

		/// <summary>
		/// CYVETOWhereParamsDef obsahuje name-value properties pro každý where parametr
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
					// This fragment uses the named parameter @id, whose value is added in
					// GetComposedWhere.
					return "HL.[id] = @id";
				}
			}

			public override string GetComposedWhere()
			{
				string retVal = null;

				// The condition is added only when Id holds a value. With no Id set, the method
				// returns null, so no extra filter is applied. The value is passed wrapped in
				// single quotes, as "'" + Id + "'".
				if (!Id.IsNull)
					retVal = addWhereParamToWhere(retVal, id_expression, "@id", "'" + Id + "'");

				return retVal;
			}

		}

		#endregion
	}
}
