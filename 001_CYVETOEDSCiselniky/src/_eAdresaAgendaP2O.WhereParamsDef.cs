using System;
using System.Collections.Generic;
using System.Linq;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;
using System.ComponentModel;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{
    public partial class _eAdresaAgendaP2O : Base4P2O<_eAdresaAgendaP2O, SmallBaseObject>
    {


        /// <summary>
        /// Tells the base class not to save through direct SQL.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }
        /// <summary>
        /// Queries for this entity are not restricted by accounting year.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok() { return false; }
        /// <summary>
        /// Plain SELECT without DISTINCT; one address row per result row.
        /// </summary>
        public override bool GetCYVETOUseSelectDistinct() { return false; }


        #region Where Param Classes
        /// <summary>
        /// Třída, jejíž instanci lze přiřadit na vlastnost CYVETOWhereParams třídy _eAdresaAgendaP2O.
        /// Slouží pro specifikaci parametrů, na jejichž základě se bude generovat select nad daty z datového úložiště naplněný objekt.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            /// <summary>
            /// Konstruktor třídy CYVETOWhereParamsDef. Inicializuje implicitní hodnoty.
            /// </summary>
            public CYVETOWhereParamsDef()
            {
                //-- Implicitni hodnoty:
                IdObjektu = null;
            }

            //--------------------------
            private string idObjektu_expression { get { return "HL.id=@idObjektu"; } }
            /// <summary>
            /// Parametr s Id objektu na ktery chci adresu agedy selectnout.
            /// </summary>
            [DefaultValue(null)]
            public DBGuid IdObjektu { get; set; }


            //--------------------------
            private string id_expression { get { return "HL.[id] = @id"; } }
            /// <summary>
            /// GetComposedWhere
            /// </summary>
            /// <returns>string</returns>
            public override string GetComposedWhere()
            {
                string result = null;
                // Id takes precedence: when set, IdObjektu is ignored even if also set.
                if (!Id.IsNull)
                    result = addWhereParamToWhere(result, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                    // Both expressions filter on HL.id, so IdObjektu and Id select the same column
                    // and differ only in parameter name.
                    if (!IdObjektu.IsNull) result = addWhereParamToWhere(result, idObjektu_expression, "@idObjektu", "'" + IdObjektu.ToString() + "'");
                }
                // Null when neither value is set, meaning these parameters add no condition.
                return result;
            }
        }
        #endregion Where Param Classes

        #region new getListFromDBStore ---------
        /// <summary>
        /// Vrací kolekci objektů <see cref="_eAdresaAgendaP2O" /> naplněnou  hodnotami z datového úložiště.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="whereParams"><paramref name="whereParams" /> pro generování WHERE</param>
        /// <param name="expression">Lambda výraz omezující výslednou kolekci vraceného objektu. Příklad:  x => x.id.Value == Guid.Parse("21c15b9e-481f-462c-8dd4-bbc1a42a6516")</param>
        /// <param name="orderByColumns">Seznam sloupců do podmínky ORDER BY.</param>
        /// <returns>Neměnící se typed list objektů načtených z datového úložiště.</returns>
        private static List<_eAdresaAgendaP2O> GetListFromDBStoreNew(DBGuid sId, CYVETOWhereParamsDef whereParams = null, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null, Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            // sessionId must be set before SetWhereStringFromExpressinTree, which reads it when
            // translating the expression.
            _eAdresaAgendaP2O obj = new _eAdresaAgendaP2O() { sessionId = sId, cyvetoOrderByColumns = orderByColumns };

            // The expression-derived where and CYVETOWhereParams are stored separately; both are
            // set before loading so the load can use them.
            obj.SetWhereStringFromExpressinTree(expression);
            obj.CYVETOWhereParams = whereParams;
            obj.LoadDataFromDataStore(sId);
            return obj.GetList();
        }
        #endregion new getListFromDBStore

        #region new  GetRecordsCount ------
        /// <summary>
        /// Vrací počet záznamů dané entity v datovém úložišti splňujících zadaná kritéria.
        /// Pokud <paramref name="expression"/> není zadaný, vrací se počet všech záznamů entity v datovém úložišti.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="expression">Lambda výraz reprezentující výrazový strom. Příklad:  x => x.id.Value == Guid.Parse("21c15b9e-481f-462c-8dd4-bbc1a42a6516")</param>
        /// <param name="parameters">Slovník, jehož klíči jsou hodnoty enumu AdditionalParamsEnum a hodnoty slovníku jsou hodnoty parametrů.</param>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression = null, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // Builds the where the same way as list loading, so a count matches the rows the same
            // lambda would return.
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eAdresaAgendaP2O));
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, mapping);

            // prevod AdditionalParamsEnum na string.
            var tempParamsDictionary = parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value);

            // A null dictionary is passed on as null after conversion; the entity name literal
            // must match ProcedureName.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eAdresaAgenda", sId, _where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(tempParamsDictionary));
        }
        #endregion

        #region new ExistsRecords ----
        /// <summary>
        /// Vrací true pokud existují záznamy dané entity v datovém úložišti splňující zadaná kritéria.
        /// Pokud <paramref name="expression"/> není zadaný, vrací se pokud existují jakékoli záznamy entity v datovém úložišti.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="expression">Lambda výraz reprezentující výrazový strom. Příklad:  x => x.id.Value == Guid.Parse("21c15b9e-481f-462c-8dd4-bbc1a42a6516")</param>
        /// <param name="parameters">Slovník, jehož klíči jsou hodnoty enumu AdditionalParamsEnum a hodnoty slovníku jsou hodnoty parametrů.</param>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null)
        {
            // Runs a full count rather than stopping at the first match; any count above zero is
            // true.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion

        #region new GetSingleOrNull ----
        /// <summary>
        /// Vrací právě jeden záznam entity splňující zadaná kritéria načtený z databáze nebo null v případě, že neexistuje.
        /// Pokud existuje více vyhovujících záznamů, hlásí to jako chybu a jakákoli existující data se nevrací.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="expression">Lambda výraz reprezentující výrazový strom. Příklad:  x => x.id.Value == Guid.Parse("21c15b9e-481f-462c-8dd4-bbc1a42a6516")</param>
        /// <param name="parameters">Slovník, jehož klíči jsou hodnoty enumu AdditionalParamsEnum a hodnoty slovníku jsou hodnoty parametrů.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Uživatelská Zpráva</param>
        public static _eAdresaAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // With more than one match the load reports through a message box classification;
            // SingleOrDefault returns null for no rows and throws if several still come back.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.InfoMessageBoxForMoreThanOneRecord, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }
        #endregion

        #region new GetSingle -----
        /// <summary>
        /// Vrací právě jeden záznam entity splňující zadaná kritéria načtený z databáze.
        /// </summary>
        /// <param name="sId">Identifikátor session.</param>
        /// <param name="expression">Lambda výraz reprezentující výrazový strom. Příklad:  x => x.id.Value == Guid.Parse("21c15b9e-481f-462c-8dd4-bbc1a42a6516")</param>
        /// <param name="parameters">Slovník, jehož klíči jsou hodnoty enumu AdditionalParamsEnum a hodnoty slovníku jsou hodnoty parametrů.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Uživatelská Zpráva</param>
        /// <param name="textProNullOnlyMessageBoxException">Uživatelská Zpráva</param>
        public static _eAdresaAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eAdresaAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
           // Single throws when the list is empty or holds more than one row, after the load has
           // had its chance to show the given messages.
           return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.MessageBox, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
        #endregion

        #region Properties ------
        /// <summary>
        /// Property pro nastaveni parametru Where pri vytvareni objektu.
        /// </summary>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            // Created lazily, so reading the property never returns null; the cast fails if the
            // base field holds another params type.
            get
            {
                if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }
        #endregion

        #region SQL Select support Code
        #region Variables

        /// <summary>
        /// Left null unless set; GetOrderByString then produces no ORDER BY, while the property
        /// getter creates an empty dictionary on first read.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        #endregion

        #region Properties


        /// <summary>
        /// Slouží pro specifikaci sloupců, podle kterých se mají vyfiltrovaná data setřídit.
        /// SSWSQLSelectColumnNamesEnum obsahuje názvy jednotlivých sloupců entity pro použití do ORDER BY části SQL selectu a CYVETOOrderByAscDescEnum sloužící k definici směru třídění (ASC - vzestupně, DESC - sestupně).
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                // An empty dictionary yields an empty order-by input rather than none.
                if (cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }

        #endregion

        #region Generators

        /// <summary>
        /// Metoda vrací WHERE část ze zadaného Expression stromu
        /// </summary>
        /// <param name="expression">Expression získaný z lambda výrazu. Další podrobnosti o lambda výrazech viz https://msdn.microsoft.com/cs-cz/library/bb397687.aspx</param>
        /// <remarks>Do WHERE podmínky se z Expression stromu vyparsují odkazované atributy tohoto objektu podle MDASQLSelectColumnMapping atributů. Nepoužívá se virtuální hierarchie property.</remarks>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eAdresaAgendaP2O, bool>> expression)
        {
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eAdresaAgendaP2O));
            // Stored on the instance so the subsequent load can include it; a null expression is
            // translated as well.
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, mapping);
            return whereFromExpression;
        }

        /// <summary>
        /// Vrací la ORDER BY část SQL selectu.
        /// </summary>
        /// <returns>řetězec, ORDER BY část SQL selectu</returns>
        protected override string GetOrderByString()
        {
            string orderBy = null;
            // Maps Asc to "asc" and Desc to "desc"; any other enum value goes through as its name,
            // e.g. a column entry obec with Desc becomes "obec" => "desc".
            if (cyvetoOrderByColumns != null) orderBy = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString()));
            return orderBy;
        }

        /// <summary>
        /// Vrací seznam SELECT sloupců.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Column names here must match the SSWSQLSelectColumnNamesEnum members and the
            // property names that are filled from each row.
            return new List<SSWSQLSelectColumnDetails>
            {
                new SSWSQLSelectColumnDetails(){ ColumnName = "id", ColumnExpression = "HL.[id]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cStat_id", ColumnExpression = "HL.[cStat_id]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cisloPopisne", ColumnExpression = "HL.[cisloPopisne]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cisloEvidencni", ColumnExpression = "HL.[cisloEvidencni]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "cisloOrientacni", ColumnExpression = "HL.[cisloOrientacni]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "ulice", ColumnExpression = "HL.[ulice]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "obec", ColumnExpression = "HL.[obec]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "postaDorucovaci", ColumnExpression = "HL.[postaDorucovaci]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "psc", ColumnExpression = "HL.[psc]" },
                new SSWSQLSelectColumnDetails(){ ColumnName = "kodStatu", ColumnExpression = "ST.kodStatu" },
            };
        }

        /// <summary>
        /// Vrací definice FROM a JOIN částí.
        /// Definice JOINů se realizují pomocí ..
        /// Poznámka: Volání a následné kombinování více takových definic, které obsahují tytéž JOINy není podporováno. 
        /// </summary>
        /// <returns>SSWSQLFromAndJoinsDetails</returns>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // Left join keeps addresses with no cStat_id or an unmatched state; only kodStatu is
            // then null.
            var cyvetoSQLFromAndJoinsDetails = new SSWSQLFromAndJoinsDetails
            {
                FromDetails = { TableName = "isp_eAdresa", Alias = "HL" },
                JoinsDetails = 
                    {
                        {"ST", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails{IsLeftJoin = true, TableName = "cStat", Alias = "ST", Conditions = "HL.cStat_id = ST.id"} },
                    }
            };

            return cyvetoSQLFromAndJoinsDetails;
        }

        /// <summary>
        /// Vrací část WHERE podmínky, která se nikdy při jednotlivých dotazech nemění (řetězec bez WHERE klíčového slova).
        /// Fixní WHERE podmínka by se používala ve chvíli, kdy SELECT pro entitu bude vždy shodný až na lišící se alias.
        /// </summary>
        /// <returns>string</returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // No fixed condition: without filters every row of isp_eAdresa is returned.
            return null;
        }

        #endregion
        #endregion
    }
}
