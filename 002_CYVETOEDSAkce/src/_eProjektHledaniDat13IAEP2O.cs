using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Akce
{
    [Serializable]
    public partial class _eProjektHledaniDat13IAEP2O : Base4P2O<_eProjektHledaniDat13IAEP2O, SmallBaseObject>
    {
        protected override string ProcedureName { get { return "_eProjektHledaniDat13IAE"; } }

        public static List<_eProjektHledaniDat13IAEP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Enum keys are turned into their names with ToString, so the enum member names are
            // the parameter names the store expects.
            return getListFromDBStore(sId, _addParams?.ToDictionary(k => k.Key.ToString(), v => v.Value), _where);
        }

        private static List<_eProjektHledaniDat13IAEP2O> getListFromDBStore(DBGuid sId,
            Dictionary<string, object> _addParams = null, string _where = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LTL_Normal,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            var data = new _eProjektHledaniDat13IAEP2O();

            if (_addParams != null)
                foreach (var param in _addParams)
                {
                    // Parameters and Where must be set before LoadDataFromDataStore, because the
                    // load reads them when it builds the query.
                    data.SetAdditionalParam(param.Key, param.Value);
                }

            data.Where = _where;

            data.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);

            return data.GetList();
        }

        public static List<_eProjektHledaniDat13IAEP2O> GetListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null)
        {
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<_eProjektHledaniDat13IAEP2O> getListFromDBStore(DBGuid sId,
            Dictionary<AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.LTL_Normal,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The mapping comes from the MDASQLSelectColumnMapping attributes, so expressions may
            // only use properties that carry one.
            var dic = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat13IAEP2O));

            var prms = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(
                _addParams?.ToDictionary(k => k.Key.ToString(), v => v.Value));

            // The expression is translated to SQL through the attribute column mapping. Values it
            // captures are added to prms by ref, which is why prms, not the original dictionary,
            // is passed on below.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref prms, dic);

            // The cast relies on the provider parameter collection being a Dictionary<string,
            // object>. Its keys become additional params on the data object.
            return getListFromDBStore(sId, (Dictionary<string, object>)prms, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException,
                textProNullOnlyMessageBoxException);
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            SetAdditionalParam(_param.ToString(), _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return GetAdditionalParam(_param.ToString());
        }

        //V transformaci

        private static List<_eProjektHledaniDat13IAEP2O> GetListFromDBStoreNew(DBGuid sId,
            CYVETOWhereParamsDef whereParams = null,
            Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null,
            Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // sessionId is set in the initializer because SetWhereStringFromExpressinTree reads it
            // while translating the expression.
            var data = new _eProjektHledaniDat13IAEP2O
            {
                sessionId = sId,
                cyvetoOrderByColumns = orderByColumns
            };

            // This must run before the load. It fills whereFromExpression and copies captured
            // values into the additional params.
            data.SetWhereStringFromExpressinTree(expression);

            // A null here is allowed; the CYVETOWhereParams getter creates default params on the
            // next read.
            data.CYVETOWhereParams = whereParams;

            data.LoadDataFromDataStore(sId);

            return data.GetList();
        }

        //end //V transformaci


        /// <summary>
        /// Funkce vraci pocet zaznamu
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="expression">filter</param>
        /// <param name="parameters">dodatečné parametry</param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            var dic = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat13IAEP2O));

            var prms = CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(
                parameters?.ToDictionary(k => k.Key.ToString(), v => v.Value));

            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref prms, dic);

            // The store name repeats ProcedureName and must stay equal to it, or counts and lists
            // query different sources.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eProjektHledaniDat13IAE", sId,
                    where, prms);
        }



        /// <summary>
        /// Zjisti, zda existují záznamy v *O
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="expression">Kriterium (filter) na *O objekt.</param>
        /// <param name="parameters">Dictionary.</param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // This relies on a full count; any count of 1 or more gives true and 0 gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Funkce načte objekt podle kriteria a pokud není nalezen, vrátí hodnotu null
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="expression">kriterium (filter) na objekt</param>
        /// <param name="parameters">dodatečné parametry</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text hlášky, když je nalezen víc jak 1 zaznam</param>
        /// <returns>vrací načteny objekt, null - kdyz objekt není nalesen, nebo výjimku - kdyz je nalezen víc jak 1 zaznam </returns>
        public static _eProjektHledaniDat13IAEP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null
            )
        {
            // LTL_OneOrNullRow makes the load itself raise the message for more than one row, so
            // SingleOrDefault only ever sees zero or one record. No "not found" text is passed
            // because an empty result is allowed here and yields null.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LTL_OneOrNullRow, textProViceZaznamuOnlyMessageBoxException, null).SingleOrDefault();
        }

        /// <summary>
        /// Funkce načte objekt podle kriteria, pokud není tento objekt nalezen, tak je vyhozena výjimka
        /// </summary>
        /// <param name="sId">SessionId</param>
        /// <param name="expression">kriterium (filter) na objekt</param>
        /// <param name="parameters">dodatečné parametry</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text hlášky, když je nalezen víc jak 1 zaznam</param>
        /// <param name="textProNullOnlyMessageBoxException">text hlášky, když objekt není nalezen</param>
        /// <returns>vrací jeden objekt nebo throw MessageBoxException - kdyz objekt není nalesen nebo je nalezen víc jak 1 zaznam </returns>
        public static _eProjektHledaniDat13IAEP2O GetSingle(DBGuid sId, Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression
            , Dictionary<AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null 
            ,string textProNullOnlyMessageBoxException =  null
            )
        {
            // LTL_OneRowvzdyPritomen makes the load demand exactly one row, raising the given
            // texts for none or several. Single() then only confirms that and does not pick among
            // rows.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.LTL_OneRowvzdyPritomen, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
    }
}
