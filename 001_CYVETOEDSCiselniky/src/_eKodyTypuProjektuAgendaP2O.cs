using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Linq.Expressions;

using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    //begin: uuid = f493d6cf-d782-4424-89dd-2e6ad235d14a
    /// <summary>
    /// P2O datova tridni "Kódy typu projektu - agenda - generováno generátorem tříd, NEMAZAT TUTO ZNAČKU!"
    /// </summary>
    // end: uuid = f493d6cf-d782-4424-89dd-2e6ad235d14a

    //begin: uuid = 66c7fc11-2258-487b-bb58-df35a1bf49f9 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
    [System.Serializable()]
    // end: uuid =  66c7fc11-2258-487b-bb58-df35a1bf49f9 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
    //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
    public class _eKodyTypuProjektuAgendaP2O : Base4P2O<_eKodyTypuProjektuAgendaP2O, SmallBaseObject>
    // end: uuid =  1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
    {
        /// <summary>
        /// Vrati SQL procedure, s kterou se pracuje
        /// </summary>
        //begin: uuid =  344a4280-a3b1-42bc-86ec-85c9898f24b1 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        protected override string ProcedureName { get { return "_eKodyTypuProjektuAgenda"; } }
        // end: uuid =  344a4280-a3b1-42bc-86ec-85c9898f24b1 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a

        //begin: uuid = 98b8d661-9bff-4c54-b3d8-e0be7b3bc986 firstGuid=66c7fc11-2258-487b-bb58-df35a1bf49f9
        public enum AdditionalParamsEnum
        {
            /// <summary>
            /// The member names, not their numbers, reach the data store, because callers convert
            /// them with ToString.
            /// </summary>
            None = 0,
            orderby,
            join,
            id,
            /*begin: uuid =  36BAEE29-0749-4627-86CA-DC822DC58F77 firstGuid=98b8d661-9bff-4c54-b3d8-e0be7b3bc986*//*global AdditionalParamsEnum*//*end: uuid =  36BAEE29-0749-4627-86CA-DC822DC58F77 firstGuid=98b8d661-9bff-4c54-b3d8-e0be7b3bc986*/
        }

        /// <summary>
        /// Nacte záznamy do Listu P2O pri inicializaci (private metoda je schvalne kvuli zpetne kompatibilite)
        /// </summary>
        /// <param name="sId">Parametr specifikující databázové připojení</param>
        /// <param name="_addParams">Další parametry (klíč se řídí definicí AdditionalParamsEnum)</param>
        /// <param name="_where">Where podminka, musi se poslat pouze uplny retezec a to jak s klicovym slovem WHERE tak modifikovane pro parametry @id ve tvaru '123' , pokud je string prazdny musi se poslat null</param>
        /// <param name="loadToListDefinition">Definice co a kolik zaznamu se bude nacitat do P2O</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery se prida za text vyjimky, pokud je definice v exception - definuje nacitani 1 zaznamu</param>
        /// <param name="textProNullOnlyMessageBoxException">Text, ktery se prida za text vyjimky, pokud je definice v exception - definuje nacitani 1 zaznamu nebo v defaultu i 0 zaznamu</param>
        // end: uuid = 66c7fc11-2258-487b-bb58-df35a1bf49f9
        // begin: uuid =  31bd8b4c-f0c2-4f49-a916-24035670f5c5 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        //begin: uuid = 66c7fc11-2258-487b-bb58-df35a1bf49f9 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public static List<_eKodyTypuProjektuAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        //begin: uuid = 50e8b065-243e-43d7-a578-4c33bf4af757 firstGuid=66c7fc11-2258-487b-bb58-df35a1bf49f9
        {
            // The public entry always loads with the default mode, duleziDulezitost; the
            // single-record modes are reached only through GetSingle and GetSingleOrNull.
            return getListFromDBStore(sId, _addParams, _where);
        }

        private static List<_eKodyTypuProjektuAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.duleziDulezitost, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        //end: uuid = 50e8b065-243e-43d7-a578-4c33bf4af757 firstGuid=66c7fc11-2258-487b-bb58-df35a1bf49f9
        // end: uuid =  31bd8b4c-f0c2-4f49-a916-24035670f5c5 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            //begin: uuid =  c82d63f2-cfa9-4e24-81bc-ea85c90e47e6 firstGuid=50e8b065-243e-43d7-a578-4c33bf4af757
            var _obj = new _eKodyTypuProjektuAgendaP2O();
            // A null dictionary means no additional parameters; each key is stored under its enum
            // name.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum p in _addParams.Keys) _obj.SetAdditionalParam(p, _addParams[p]);
            }
            // Null means no condition. A non-empty value must be the complete clause, including
            // the WHERE keyword, with @id already replaced by a quoted value.
            _obj.Where = _where;
            // The load mode decides how many records are allowed. The two texts are only appended
            // to the exception that mode raises.
            _obj.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            //end: uuid = c82d63f2-cfa9-4e24-81bc-ea85c90e47e6 firstGuid=50e8b065-243e-43d7-a578-4c33bf4af757
            // end: uuid =  c82d63f2-cfa9-4e24-81bc-ea85c90e47e6 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
            return _obj.GetList();
        }


        /// <summary>
        /// Vrati list objektu podle WHERE klauzule predane v lambda vyrazu.
        /// </summary>
        /// <param name="sId">Parametr specifikující databázové připojení</param>
        /// <param name="_addParams">Další parametry (klíč se řídí definicí AdditionalParamsEnum) (zatím nepodporováno u new GetListFromDBStore)</param>
        /// <param name="expression">WHERE klauzule jako lambda výraz.</param>
        // begin: uuid =  2de027be-03b4-4dcc-8a3b-560885a453fd firstGuid=66c7fc11-2258-487b-bb58-df35a1bf49f9
        public static List<_eKodyTypuProjektuAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null)
        //begin: uuid = ff317d98-703a-4f69-8397-e15062f916a2 firstGuid=66c7fc11-2258-487b-bb58-df35a1bf49f9
        {
            // The expression argument is typed as Expression, so overload resolution picks the
            // private expression overload, not the string one.
            return getListFromDBStore(sId, _addParams, expression);
        }

        private static List<_eKodyTypuProjektuAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.duleziDulezitost, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        //end: uuid = ff317d98-703a-4f69-8397-e15062f916a2 firstGuid=66c7fc11-2258-487b-bb58-df35a1bf49f9
        // end: uuid =  2de027be-03b4-4dcc-8a3b-560885a453fd firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            var columnsMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnsMapping);
            // The lambda is first turned into a SQL WHERE string, and the string overload then
            // does the loading. So the additional parameters, the load mode and the exception
            // texts behave the same on both paths.
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);   // Staré chování. Nebude už dál vyvíjen.
        }


        /// <summary>
        /// Naplni P2O parametry, ktere pridal uzival jako pridatne parametry pres SetAdditionalParam() na P2O.
        /// Nasledne musi zavolat LoadDataFromDataStore, aby byl select proveden ve vybranem P2O.
        /// </summary>
        /// <param name="_param">Klíč, který se řídí AdditionalParamsEnum.</param>
        /// <param name="_value">Hodnota typu Object</param>
        // begin: uuid =  50af7223-312e-46d5-88f4-b1c3d170205f firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        //begin: uuid = 66c7fc11-2258-487b-bb58-df35a1bf49f9 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        // end: uuid =  50af7223-312e-46d5-88f4-b1c3d170205f firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            // The key stored in the base class is the enum member name, so renaming a member
            // changes the key. GetAdditionalParam looks keys up the same way.
            string _pname = _param.ToString();
            // begin: uuid =  d4ae40de-8966-46d4-8e42-8b50cc0baafa firstGuid=50af7223-312e-46d5-88f4-b1c3d170205f
            base.SetAdditionalParam(_pname, _value);
            // end: uuid = d4ae40de-8966-46d4-8e42-8b50cc0baafa firstGuid=50af7223-312e-46d5-88f4-b1c3d170205f
        }
        // begin: uuid =  99f3a69f-9092-4a5b-8048-50589e37d1e8 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        //begin: uuid = 66c7fc11-2258-487b-bb58-df35a1bf49f9 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        // end: uuid =  99f3a69f-9092-4a5b-8048-50589e37d1e8 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            // This reads the key written by SetAdditionalParam, because both methods use the enum
            // member name.
            string _pname = _param.ToString();
            // begin: uuid =  a1105b58-8d48-4b47-8bca-eb58a4fd6cd9 firstGuid=99f3a69f-9092-4a5b-8048-50589e37d1e8
            return base.GetAdditionalParam(_pname);
            // end: uuid = a1105b58-8d48-4b47-8bca-eb58a4fd6cd9 firstGuid=99f3a69f-9092-4a5b-8048-50589e37d1e8
        }

        /*begin: uuid=C47F5961-E8B7-40C0-821A-DD34E63E126C*//*global AdditionalParamsEnum*//*end: uuid=C47F5961-E8B7-40C0-821A-DD34E63E126C*/
        // end: uuid =  98b8d661-9bff-4c54-b3d8-e0be7b3bc986 firstGuid=66c7fc11-2258-487b-bb58-df35a1bf49f9
        // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a


        // begin: uuid =  28f7a946-3a18-4074-8723-1ff663c02ab5 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        /// <summary>
        /// Vrati filtrovana data v seznamu podle predaneho filtru.
        /// </summary>
        /// <param name="sId">Parametr specifikující databázové připojení</param>
        /// <param name="whereParams">Objekt obsahující where parametry a bude presunut do nove komponenty</param>
        /// <param name="expression">Lambda výraz definující where podmínku</param>
        /// <param name="orderByColumns">Sloupce, podle kterých se má řadit</param>
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        private static List<_eKodyTypuProjektuAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
            // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            // A new instance is created for each query, so order, where and params never carry
            // over between calls.
            var p2o = new _eKodyTypuProjektuAgendaP2O();
            p2o.sessionId = sId;
            // begin: uuid =  e4a2cda7-e44a-4a44-bfcd-faa031aaa3ef firstGuid=28f7a946-3a18-4074-8723-1ff663c02ab5
            p2o.cyvetoOrderByColumns = orderByColumns;
            // The session id must be set before this call, because SetWhereStringFromExpressinTree
            // passes sessionId into the expression-to-SQL conversion.
            p2o.SetWhereStringFromExpressinTree(expression);
            p2o.CYVETOWhereParams = whereParams;
            // end: uuid = e4a2cda7-e44a-4a44-bfcd-faa031aaa3ef firstGuid=28f7a946-3a18-4074-8723-1ff663c02ab5
            p2o.LoadDataFromDataStore(sId);
            // This returns what LoadDataFromDataStore loaded into this instance.
            return p2o.GetList();
        }


        /// <summary>
        /// Vrati celkovy vysledek vyberu bez ohledu na stránkování.
        /// </summary>
        /// <param name="sId">Parametr specifikující databázové připojení</param>
        /// <param name="expression">Lambda výraz definující where podmínku</param>
        /// <param name="parameters">Parametry pro P2O jako jsou join, orderby apod.</param>
        /// <returns>int</returns>
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            // begin: uuid =  7f4ccc5e-80f4-4660-bbe9-1af9bf1f54e0 firstGuid=28f7a946-3a18-4074-8723-1ff663c02ab5
            var columnsMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnsMapping);
            // The data source name is written here as a literal rather than read from
            // ProcedureName, so it has to be kept equal to that property by hand. Parameter keys
            // are the AdditionalParamsEnum member names, for example "orderby", so renaming a
            // member changes the parameter name sent to the data store.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                "_eKodyTypuProjektuAgenda",
                sId,
                where,
                CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));  // Vezme Name from AdditionalParamsEnum, protože parametry string stringOrderBy se nemají lišit od sloupce selectu v db.
            // end: uuid = 7f4ccc5e-80f4-4660-bbe9-1af9bf1f54e0 firstGuid=28f7a946-3a18-4074-8723-1ff663c02ab5
        }


        /// <summary>
        /// Podívá se, zda existují záznamy podle vyrazu.
        /// </summary>
        /// <param name="sId">Parametr specifikující databázové připojení</param>
        /// <param name="expression">Lambda výraz definující where podmínku</param>
        /// <param name="parameters">Object</param>
        /// <returns>bool</returns>
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            // begin: uuid =  17eb57a2-3892-4807-8ddd-fb4f4be01374 firstGuid=28f7a946-3a18-4074-8723-1ff663c02ab5
            return GetRecordsCount(sId, expression, parameters) > 0;
            // end: uuid = 17eb57a2-3892-4807-8ddd-fb4f4be01374 firstGuid=28f7a946-3a18-4074-8723-1ff663c02ab5
        }

        /// <summary>
        /// Vrati null, pokud neexistuje žádný záznam, vrátí 1 záznam, pokud existuje jeden a exception pokud existují 2 a více záznamů. 
        /// </summary>
        /// <param name="sId">Parametr specifikující databázové připojení</param>
        /// <param name="expression">Lambda výraz definující where podmínku</param>
        /// <param name="parameters">Object</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery se prida za text vyjimky pokud je vice zaznamu</param>
        /// <returns>Identifikátor/null</returns>
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public static _eKodyTypuProjektuAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        //end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {         
            //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.singleOrNull, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
            // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        }


        /// <summary>
        /// Vrátí 1 záznam, pokud existuje jeden a exception pokud existuje 0 nebo 2 a více záznamů. 
        /// </summary>
        /// <param name="sId">Parametr specifikující databázové připojení</param>
        /// <param name="expression">Lambda výraz definující where podmínku</param>
        /// <param name="parameters">Object</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text, ktery se prida za text vyjimky pokud je vice zaznamu</param>
        /// <param name="textProNullOnlyMessageBoxException">Text, ktery se prida za text vyjimky pokud je zaznam = null</param>
        /// <returns>Identifikátor</returns>
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public static _eKodyTypuProjektuAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression,
                Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
            // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
            return getListFromDBStore(sId, parameters, expression, loadToListDefinition: SmallBaseObjectUtils.LoadToListDefinitionEnum.single, textProViceZaznamuOnlyMessageBoxException: textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException: textProNullOnlyMessageBoxException).Single();
            // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        }


        /// <summary>
        /// Returning false means records of this class are not saved directly through SQL.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }
        /// <summary>
        /// Queries for this list are not restricted by accounting year.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok() { return false; }

        // begin: uuid = 95298d27-6683-4b0c-a176-cb48ab9dab74 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public override bool GetCYVETOUseSelectDistinct()
        {
            // No DISTINCT is added, so duplicate rows from the table come back as they are.
            return false;
        }
        // end: uuid =  95298d27-6683-4b0c-a176-cb48ab9dab74 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a

        /// <summary>
        /// Vrací SqlWhereParams
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // The getter never returns null. Assigning null only makes the next read create a
                // fresh, empty params object.
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// Sloupce pro ORDER BY v SQL dotazu
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        // end: uuid = 95298d27-6683-4b0c-a176-cb48ab9dab74 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        // begin: uuid =  e7374c5c-a3f1-4edb-98dd-7bc7810f3879 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // This is lazy creation as in CYVETOWhereParams. Reading the property leaves a
                // non-null, empty dictionary in the field, so GetOrderByString then passes an
                // empty set rather than null.
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// Ulozi where z expression tree do proměnné.
        /// </summary>
        /// <param name="expression">Lambda výraz definující where podmínku.</param>
        // begin: uuid =  77cd551a-b4df-47d2-bbb0-ea9f88d5e7f3 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyTypuProjektuAgendaP2O, bool>> expression)
        // end: uuid = 77cd551a-b4df-47d2-bbb0-ea9f88d5e7f3 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            // The mapping comes from the MDASQLSelectColumnMapping attributes on this type's
            // properties. The result is kept in whereFromExpression and also returned.
            var columnsMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyTypuProjektuAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnsMapping);
            return whereFromExpression;
        }

        /// <summary>
        /// Vrátí část SQL dotazu ORDER BY
        /// </summary>
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        protected override string GetOrderByString()
            // end: uuid = e7374c5c-a3f1-4edb-98dd-7bc7810f3879 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            string orderBy = null;
            // This reads the field, not the property, so an order never set gives a null ORDER BY.
            // Reading the property would create an empty dictionary instead.
            if (cyvetoOrderByColumns != null)
                orderBy = getOrderByString(
                    // begin: uuid =  89fc81ae-196e-4609-b4ca-855adebc73fc firstGuid=e7374c5c-a3f1-4edb-98dd-7bc7810f3879
                    cyvetoOrderByColumns.Where(p => p.Key != _eKodyTypuProjektuAgendaP2O.SSWSQLSelectColumnNamesEnum.None)
                        // end: uuid = 89fc81ae-196e-4609-b4ca-855adebc73fc firstGuid=e7374c5c-a3f1-4edb-98dd-7bc7810f3879
                        .ToDictionary(
                            // begin: uuid =  99460007-c33d-4fce-8198-5af38da72d95 firstGuid=89fc81ae-196e-4609-b4ca-855adebc73fc
                            k => k.Key.ToString(),
                            // end: uuid = 99460007-c33d-4fce-8198-5af38da72d95 firstGuid=89fc81ae-196e-4609-b4ca-855adebc73fc
                            // begin: uuid =  964c937c-703b-49d3-8e0a-ee4e3b895f15 firstGuid=89fc81ae-196e-4609-b4ca-855adebc73fc
                            v => v.Value == CYVETOOrderByAscDescEnum.ASCorNONE ? "asc" : v.Value == CYVETOOrderByAscDescEnum.DESC ? "desc" : v.Value.ToString()
                            // end: uuid = 964c937c-703b-49d3-8e0a-ee4e3b895f15 firstGuid=89fc81ae-196e-4609-b4ca-855adebc73fc
                        )
                    // begin: uuid = 4e584e4d-6ddc-4252-b497-0eb93ab76d14 firstGuid=e7374c5c-a3f1-4edb-98dd-7bc7810f3879
                );
            // end: uuid = 4e584e4d-6ddc-4252-b497-0eb93ab76d14 firstGuid=e7374c5c-a3f1-4edb-98dd-7bc7810f3879
            return orderBy;
        }

        // begin: uuid =  98675822-8920-4101-a29e-6593bdbc53c0 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Every column expression uses the HL alias set in GetSSWSQLFromAndJoins, so the alias
            // must change in both places together. The quotes inside the two fnc_nazevZkratky
            // expressions are doubled as written.
            return new List<SSWSQLSelectColumnDetails>
            {
                new SSWSQLSelectColumnDetails { ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails { ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails { ColumnName = "kodTypProjektu", ColumnExpression = "HL.[kodTypProjektu]" },
                new SSWSQLSelectColumnDetails { ColumnName = "popis", ColumnExpression = "HL.[popis]" },
                new SSWSQLSelectColumnDetails { ColumnAlias = "dotaceLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''dotace'', HL.[dotace])" },
                new SSWSQLSelectColumnDetails { ColumnName = "dotace", ColumnExpression = "HL.[dotace]" },
                new SSWSQLSelectColumnDetails { ColumnName = "uzivatelsky", ColumnExpression = "HL.[uzivatelsky]" },
                new SSWSQLSelectColumnDetails { ColumnName = "limitka", ColumnExpression = "HL.[limitka]" },
                new SSWSQLSelectColumnDetails { ColumnName = "prikaz", ColumnExpression = "HL.[prikaz]" },
                new SSWSQLSelectColumnDetails { ColumnName = "statniRozpocet", ColumnExpression = "HL.[statniRozpocet]" },
                new SSWSQLSelectColumnDetails { ColumnAlias = "typLong", ColumnExpression = "dbo.fnc_nazevZkratky(''isp_eKodyTypuProjektu'',''typ'', HL.[typ])" },
                new SSWSQLSelectColumnDetails { ColumnName = "typ", ColumnExpression = "HL.[typ]" },
                new SSWSQLSelectColumnDetails { ColumnName = "platnostOd", ColumnExpression = "HL.[platnostOd]" },
                new SSWSQLSelectColumnDetails { ColumnName = "platnostDo", ColumnExpression = "HL.[platnostDo]" },
                /*begin: uuid=4B6AC159-8110-428A-890F-4B10A0355EAD*//*global GetSSWSQLSelectColumns*//*end: uuid=4B6AC159-8110-428A-890F-4B10A0355EAD*/
            };
        }

        /// <summary>
        /// Vrátí část SQL dotazu FROM + JOINS
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // HL is the alias that the column expressions and the id filter rely on.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eKodyTypuProjektu", Alias = "HL" },
                /*begin: uuid=929785A5-C0E2-42C2-B5C2-074FA459F4A2*//*global GetSSWSQLFromAndJoins*//*end: uuid=929785A5-C0E2-42C2-B5C2-074FA459F4A2*/
            };
        }

        /// <summary>
        /// Vrací pevnou where podmínku třídy
        /// </summary>
        public override string GetCYVETOFixedWhereCondition() { return null; }
        // end: uuid = 98675822-8920-4101-a29e-6593bdbc53c0 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a

        /// <summary>
        /// Třída pro uložení vlastních parametrů v SQL where podmínce
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {

            /// <summary>
            /// id = @id
            /// </summary>
            private string id_expression { get { return "HL.[id] = @id"; } }


            /// <summary>
            /// Vrátí WHERE podmínku
            /// </summary>
            public override string GetComposedWhere()
            {
                string returnWhere = null;
                // A null Id adds no condition, so the method returns null when no parameter is
                // set. Otherwise @id is replaced by the quoted value, for example Id 123 gives
                // '123'.
                if (!this.Id.IsNull)
                    returnWhere = addWhereParamToWhere(returnWhere, id_expression, "@id", "'" + this.Id.ToString() + "'");
                /*begin: uuid=6C552F57-D842-48A5-BAC4-4FC06ACE38F6*//*global GetComposedWhere*//*end: uuid=6C552F57-D842-48A5-BAC4-4FC06ACE38F6*/
                return returnWhere;
            }
        }

        // disable with userconfig + wf:disableRenaming
        //disablerename
        //begin: uuid =  b5552b08-ff8f-4d71-8ff9-bbb52fcf555f firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public enum SSWSQLSelectColumnNamesEnum
        // end: uuid =  b5552b08-ff8f-4d71-8ff9-bbb52fcf555f firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        {
            /// <summary>
            /// None is the zero value. GetOrderByString ignores it as a sort key.
            /// </summary>
            None = 0, // muze se hodit kdyz se nemaji filtrovat any where
            //begin: uuid =  ebeaa710-d266-44f7-8385-df70f6cb2b70 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978
            id = 1,
            /// <summary>
            /// The enum names match the column names and aliases in GetSSWSQLSelectColumns, because
            /// sorting sends the names as text.
            /// </summary>
            lastVersion = 2,
            kodTypProjektu = 3,
            popis = 4,
            /// <summary>
            /// dotaceLong and typLong are select aliases for computed values. Their properties
            /// carry no MDASQLSelectColumnMapping attribute, unlike the plain columns.
            /// </summary>
            dotaceLong = 5,
            dotace = 6,
            uzivatelsky = 7,
            limitka = 8,
            prikaz = 9,
            statniRozpocet = 10,
            typLong = 11,
            typ = 12,
            platnostOd = 13,
            platnostDo = 14,
            /*begin:uuid=227EDF8B-CB97-4984-8A1A-93F423586D5F*//*global SSWSQLSelectColumnNamesEnum*//*end:uuid=227EDF8B-CB97-4984-8A1A-93F423586D5F*/
            // end: uuid =  ebeaa710-d266-44f7-8385-df70f6cb2b70 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978
        }
        // end: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a


        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        // end: uuid = ed764fa5-8bdd-47c9-95c0-8e08aa5ef5ab firstGuid=33be79fa-336d-411b-9a4b-28f176dce978


        [MDASQLSelectColumnMapping("HL.id")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBGuid Id { get; set; }
        // end: uuid = 2370f277-f97f-429e-9649-5b96f686029c firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBInt LastVersion { get; set; }
        // end: uuid = f61a2a53-c735-481f-847c-8fb3e0b28877 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.kodTypProjektu")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBString KodTypProjektu { get; set; }
        // end: uuid = 7e3981f3-d1ef-4b60-9be7-392a173b8cdf firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.popis")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBString Popis { get; set; }
        // end: uuid = 40075dc7-7743-46aa-9302-47cefc874835 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBString DotaceLong { get; set; }
        // end: uuid = b496fff8-eecc-4dcd-872d-38def7725f81 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.dotace")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBString Dotace { get; set; }
        // end: uuid = 62a897ba-81c9-4f37-b34b-512e12f40f0a firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.uzivatelsky")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBBool Uzivatelsky { get; set; }
        // end: uuid = daedadfe-6e6f-4e7a-9972-70e78bd35fc9 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.limitka")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBBool Limitka { get; set; }
        // end: uuid = 880efd22-701d-4536-9298-bfda115b9f92 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.prikaz")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBBool Prikaz { get; set; }
        // end: uuid = f8fdeac3-5904-49d6-8166-e2c3a7e7fe53 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.statniRozpocet")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBString StatniRozpocet { get; set; }
        // end: uuid = 8f9bb98f-29cf-44a2-a473-1fb61fb6db77 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBString TypLong { get; set; }
        // end: uuid = 36ad90b2-b68a-4df8-8cec-0c2d0f7e00b9 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.typ")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBString Typ { get; set; }
        // end: uuid = 4f2199b3-ec97-4844-98c5-d5f171fe97c4 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBDateTime PlatnostOd { get; set; }
        // end: uuid = 800a9211-ebb7-42dc-8de6-99584413c381 firstGuid=33be79fa-336d-411b-9a4b-28f176dce978

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public DBDateTime PlatnostDo { get; set; }
        // end: uuid = 0c5be5b4-6c07-42d5-82a5-191ba283b89c firstGuid=33be79fa-336d-411b-9a4b-28f176dce978
        //begin: uuid = 1b000126-d71e-4377-9b16-3c0ed4e0dd64 firstGuid=f493d6cf-d782-4424-89dd-2e6ad235d14a
        public bool CYVETOExpressionIsAktual()
        // end: uuid = 0c5be5b4-6c07-42d5-82a5-191ba283b89c firstGuid=33be79fa-336d-411b-9a4b-28f176dce978
        {
            // This always reports the record as current, whatever its platnostOd and platnostDo.
            return true;
        }
        /*begin: uuid=FA48535E-2832-4F68-9F85-D44829BBBB06*//*global*//*end: uuid=FA48535E-2832-4F68-9F85-D44829BBBB06*/
    }
}
