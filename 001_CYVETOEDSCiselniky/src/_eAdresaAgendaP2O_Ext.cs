using System;
using System.Collections.Generic;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{
   public partial class _eAdresaAgendaP2O : Base4P2O<_eAdresaAgendaP2O, SmallBaseObject>
   {
        /// <summary>
        /// Same name GetRecordsCount passes as a literal; change both together.
        /// </summary>
        protected override string ProcedureName { get { return "_eAdresaAgenda"; } }

        /// <summary>
        /// Statické metody, která vrátí kolekci tohoto objektu načtenou s databáze.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="_addParams">Dictionary parametrů.</param>
        /// <param name="_where">Omezení nad výslednou kolekcí vraceného objektu.</param>
        /// <returns>Neměnící se typed list všech objektů s databáze.</returns>
        public static List<_eAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            // Thin public entry that runs the shared loader with default load classification and
            // no user messages.
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// Interní metoda.
        /// Statické metody, která vrátí kolekci tohoto objektu načtenou s databáze.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="_addParams">Dictionary parametrů.</param>
        /// <param name="_where">Omezení nad výslednou kolekcí vraceného objektu.</param>
        /// <param name="loadToListDefinition">Klasifikace dat, která se vrátí</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Uživatelská Zpráva</param>
        /// <param name="textProNullOnlyMessageBoxException">Uživatelská Zpráva</param>
        /// <returns>Neměnící se typed list objektů s databáze.</returns>
        private static List<_eAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // A fresh instance per call carries the parameters, the where string and the loaded
            // rows, so calls do not share state.
            _eAdresaAgendaP2O instK = new _eAdresaAgendaP2O();
            // A null dictionary means no additional parameters; an empty one has the same effect.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum p in _addParams.Keys)
                {
                  instK.SetAdditionalParam(p, _addParams[p]);
                }
            }
            // Assigned after the parameters and before loading, because LoadDataFromDataStore
            // reads both.
            instK.Where = _where;
            instK.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return instK.GetList();
        }


        /// <summary>
        /// Statické metody, která vrátí kolekci tohoto objektu načtenou s databáze.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="_addParams">Dictionary parametrů.</param>
        /// <param name="expression">Lambda výraz omezující výslednou kolekci vraceného objektu. Příklad:  x => x.id.Value == Guid.Parse("21c15b9e-481f-462c-8dd4-bbc1a42a6516")</param>
        /// <returns>Neměnící se typed list objektů s databáze.</returns>
        public static List<_eAdresaAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null)
        {
            // A null expression is passed on and translated like any other expression.
            return getListFromDBStore(sId, _addParams, expression);
        }


        /// <summary>
        /// Interní metoda.
        /// Statické metody, která vrátí kolekci tohoto objektu načtenou s databáze.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="_addParams">Dictionary parametrů.</param>
        /// <param name="expression">Lambda výraz omezující výslednou kolekci vraceného objektu. Příklad:  x => x.id.Value == Guid.Parse("21c15b9e-481f-462c-8dd4-bbc1a42a6516")</param>
        /// <param name="loadToListDefinition">Klasifikace dat, která se vrátí</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Uživatelská Zpráva</param>
        /// <param name="textProNullOnlyMessageBoxException">Uživatelská Zpráva</param>
        /// <returns>Neměnící se typed list objektů s databáze.</returns>
        private static List<_eAdresaAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The column mapping built from the property attributes lets the visitor turn property
            // references in the lambda into HL or ST column expressions.
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eAdresaAgendaP2O));
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);
            // Delegates to the string overload, so lambda and string filters share one loading
            // path and the same message handling.
            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }


        /// <summary>
        /// Meotda nastaví Additional param.
        /// </summary>
        /// <param name="_param">Param do slovníku</param>
        /// <param name="_value">Hodnota parametru</param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // The enum name becomes the dictionary key, e.g. AdditionalParamsEnum.idObjektu is
            // stored as "idObjektu".
            var paramName = _param.ToString();
            base.SetAdditionalParam(paramName, _value);

        }

        /// <summary>
        /// Metoda vrátí Additional param.
        /// </summary>
        /// <param name="_param">Param do slovníku</param>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            // Uses the same name conversion as SetAdditionalParam, so a value set by enum can be
            // read back by the same enum.
            var paramName = _param.ToString();
            return base.GetAdditionalParam(paramName);

        }

   }
}
