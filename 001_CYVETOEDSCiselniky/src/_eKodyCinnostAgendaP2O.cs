/*
 * Loads rows of the isp_eKodyCinnost table, aliased HL, into objects of this class through the
 * Base4P2O data layer, and also counts matching rows or checks that any exist. Callers can filter
 * with a raw SQL where string, with a lambda over this class's properties, or with a nested
 * where-parameters object. The lambda is turned into SQL through the MDASQLSelectColumnMapping
 * attributes. Callers may also pass extra named parameters keyed by AdditionalParamsEnum. Each
 * list load builds a new instance, sets its filters, parameters and order on it, then calls
 * LoadDataFromDataStore and returns GetList, so the instance only carries one query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky {
    /// <summary>
    /// The base class is closed over this class itself. Every column expression, mapping attribute
    /// and filter below refers to the HL alias set in GetSSWSQLFromAndJoins.
    /// </summary>
    [Serializable]
    public class _eKodyCinnostAgendaP2O : Base4P2O<_eKodyCinnostAgendaP2O, SmallBaseObject> {
        /// <summary>
        /// GetRecordsCount passes the same procedure name as a literal, so both must change
        /// together.
        /// </summary>
        protected override string ProcedureName => "_eKodyCinnostAgenda";

        /// <summary>
        /// vrati collection objektu vyplenenou z DataStore 
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="_where"></param>
        /// <returns></returns>
        public static List<_eKodyCinnostAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null,
            string _where = null) {
            // The where string is passed on unchanged as raw SQL, and the load uses the default
            // load definition with no message texts.
            return getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// All list loads end here. A new instance gets each additional parameter, then the where
        /// string, then loads with the chosen load definition. A null _addParams adds no parameters
        /// and a null _where leaves Where null.
        /// </summary>
        private static List<_eKodyCinnostAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null,
          SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NijakePovinnostiToUseNSingle,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            _eKodyCinnostAgendaP2O k = new _eKodyCinnostAgendaP2O();
            if (_addParams != null) {
                // Each key goes through SetAdditionalParam, which stores it under the enum
                // member's name.
                foreach (AdditionalParamsEnum p in _addParams.Keys) {
                    k.SetAdditionalParam(p, _addParams[p]);
                }
            }
            k.Where = _where;
            // Where and the parameters must be set before this call, because the load works from
            // the instance's state. The two message texts are passed on unchanged.
            k.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return k.GetList();
        }

        /// <summary>
        /// vrati collection objektu vyplenenou z DataStore
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static List<_eKodyCinnostAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null) {
            // Because the argument is typed as a lambda expression, this call picks the expression
            // overload, which turns the lambda into SQL before reaching the string overload.
            return getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// Vrati collection objektů vyplněnou z DataStore.
        /// </summary>
        /// <param name="sId"></param>
        /// <param name="_addParams"></param>
        /// <param name="expression"></param>
        /// <param name="loadToListDefinition"></param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException"></param>
        ///<param name="textProNullOnlyMessageBoxException"></param>
        /// <returns></returns>
        private static List<_eKodyCinnostAgendaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.NijakePovinnostiToUseNSingle,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            // Builds the property-to-SQL map from the MDASQLSelectColumnMapping attributes on this
            // class, and the lambda is translated using those SQL texts.
            var columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyCinnostAgendaP2O));
            // The session id goes to the visitor along with the expression and the map, and a null
            // expression is passed on as it is.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);
            return getListFromDBStore(sId, _addParams, where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Nastaví AdditionalParam
        /// </summary>
        /// <param name="_param"></param>
        /// <param name="_value"></param>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value) {
            // Forwards the value under the enum member's name as a string key, e.g.
            // AdditionalParamsEnum.orderby is stored as "orderby".
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        /// <summary>
        /// Vrátí AdditionalParam
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public object GetAdditionalParam(AdditionalParamsEnum _param) {
            // Reads back under the same name key, so it finds a value set through the string-keyed
            // base method only if that key equals the member name.
            return base.GetAdditionalParam(_param.ToString());
        }

        /// <summary>
        /// A structured filter kept on the instance through CYVETOWhereParams. GetComposedWhere
        /// builds its SQL from the inherited Id and hands the text built so far to the base helper
        /// addWhereParamToWhere.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase {
            public CYVETOWhereParamsDef() : base() { }

            private string id_expression => @"HL.[id] = @id";

            public override string GetComposedWhere() {
                string sWhere = null;

                // With a null Id no condition is added and the method returns null. Otherwise the
                // Id text is wrapped in single quotes before it is passed as the @id value.
                if (!Id.IsNull) {
                    sWhere = addWhereParamToWhere(sWhere, id_expression, "@id", "'" + Id.ToString() + "'");
                }
                return sWhere;
            }
        }

        /// <summary>
        /// Unlike getListFromDBStore, this variant takes no additional parameters and calls
        /// LoadDataFromDataStore with the session id alone. It sets the ordering through the
        /// cyvetoOrderByColumns field, which GetOrderByString reads.
        /// </summary>
        private static List<_eKodyCinnostAgendaP2O> GetListFromDBStoreNew(
            DBGuid sId,
            CYVETOWhereParamsDef whereParams = null,
            Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null,
            Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
            ) {
            _eKodyCinnostAgendaP2O k = new _eKodyCinnostAgendaP2O();
            // sessionId must be set before the expression is converted, because
            // SetWhereStringFromExpressinTree passes it to the visitor.
            k.sessionId = sId;
            // A null orderByColumns makes GetOrderByString return null.
            k.cyvetoOrderByColumns = orderByColumns;
            // The expression filter and the CYVETOWhereParams filter are stored separately, so
            // both can apply to one load.
            k.SetWhereStringFromExpressinTree(expression);
            k.CYVETOWhereParams = whereParams;
            k.LoadDataFromDataStore(sId);
            return k.GetList();
        }

        /// <summary>
        /// Counts matching rows without building any objects. The lambda becomes a where string as
        /// in the list loads, and the additional parameters are rekeyed from enum members to their
        /// names before they become provider parameters. Null parameters are passed on as null.
        /// </summary>
        public static int GetRecordsCount(
            DBGuid sId,
            Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression = null,
            Dictionary<AdditionalParamsEnum, object> parameters = null
            ) {

            var columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyCinnostAgendaP2O));
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, columnMapping);

            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                "_eKodyCinnostAgenda", sId, where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters == null ? null : parameters.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        public static bool ExistsRecords(
            DBGuid sId,
            Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression,
            Dictionary<AdditionalParamsEnum, object> parameters = null
            ) {
            // True for a count of one or more. It relies on GetRecordsCount, so the store counts
            // every match rather than stopping at the first.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Returns null when nothing matches: the load definition allows an empty result and
        /// SingleOrDefault turns an empty list into null. Two or more rows in the list make
        /// SingleOrDefault throw InvalidOperationException. Only the message text for several rows
        /// is passed; the other text keeps its null default.
        /// </summary>
        public static _eKodyCinnostAgendaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null) {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.ZadnyZaznamAllowedSingleMozneNenajde, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Expects exactly one row. Single throws InvalidOperationException for an empty list or
        /// for more than one row, and both message texts go to the load.
        /// </summary>
        public static _eKodyCinnostAgendaP2O GetSingle(DBGuid sId, Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression, Dictionary<AdditionalParamsEnum, object> parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) {
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.KdyzZadnyZaznamTakThrow, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Switches read by the base class. All three are off for this type, and changing one
        /// changes how the base class treats it.
        /// </summary>
        public override bool UkladatPrimoPresSQL => false;
        public override bool GetCYVETOUseUcetniRok() { return false; }
        public override bool GetCYVETOUseSelectDistinct() { return false; }

        /// <summary>
        /// Null until set. GetOrderByString reads this field directly, so an ordering that was
        /// never set gives a null order text.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        public CYVETOWhereParamsDef CYVETOWhereParams {
            get {
                // Lazily creates an empty filter, so callers can set its fields without a null
                // check.
                if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
                // The cast assumes the inherited field holds a CYVETOWhereParamsDef. This
                // property's setter only ever stores that type.
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns {
            // Reading this property turns a null field into an empty dictionary. After that,
            // GetOrderByString passes an empty map on instead of returning null.
            get { if(cyvetoOrderByColumns == null) cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>(); return cyvetoOrderByColumns; }
            set { cyvetoOrderByColumns = value; }
        }


        /// <summary>
        /// Stores the translated lambda in whereFromExpression and returns the same text. It uses
        /// the instance's sessionId, so that field must already hold the session.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eKodyCinnostAgendaP2O, bool>> expression) {
            var columnMapping = GetMDASQLSelectColumnMapping(typeof(_eKodyCinnostAgendaP2O));
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, columnMapping);
            return whereFromExpression;
        }

        protected override string GetOrderByString() {
            string s = null;
            // Drops the None key, then renders each column by its enum name, with Asc as "asc",
            // Desc as "desc" and any other value as its own name. For example, {kod: Asc, None:
            // Desc, platnostDo: Desc} becomes {"kod": "asc", "platnostDo": "desc"} before it goes
            // to getOrderByString.
            if (cyvetoOrderByColumns != null)
                s = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.Asc ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.Desc ? "desc" : v.Value.ToString())));
            return s;
        }

        /// <summary>
        /// Each entry gives a SQL expression plus either ColumnName or, for computed values,
        /// ColumnAlias. These names match the members of SSWSQLSelectColumnNamesEnum, which the
        /// ordering relies on.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns() {
            // treeViewText gives kod alone when popis is null, because ' - ' + NULL is NULL and
            // isNull replaces it with ''. So kod "A1" with popis "X" gives "A1 - X", and with a
            // null popis gives "A1". uroven keeps urovenHierarchie for charakter 'V' and adds 6
            // otherwise, so level 2 becomes 2 or 8. charakterLong comes from dbo.fnc_nazevZkratky,
            // called with a table name, a column name and the row's charakter.
            return new List<SSWSQLSelectColumnDetails>() {
                new SSWSQLSelectColumnDetails() { ColumnName= "id", ColumnExpression="HL.[id]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "lastVersion", ColumnExpression="HL.[lastVersion]"},
                new SSWSQLSelectColumnDetails() { ColumnExpression="HL.kod + isNull(' - ' + HL.popis, '')", ColumnAlias = "treeViewText"},
                new SSWSQLSelectColumnDetails() { ColumnName= "kod", ColumnExpression="HL.[kod]"},
                new SSWSQLSelectColumnDetails() { ColumnExpression="dbo.fnc_nazevZkratky('isp_eKodyFunkceStatu','charakter', HL.[charakter])", ColumnAlias = "charakterLong"},
                new SSWSQLSelectColumnDetails() { ColumnName= "charakter", ColumnExpression="HL.[charakter]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "popis", ColumnExpression="HL.[popis]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "cilVlady", ColumnExpression="HL.[cilVlady]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "zavaznost", ColumnExpression="HL.[zavaznost]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "prurezovy", ColumnExpression="HL.[prurezovy]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "profilujici", ColumnExpression="HL.[profilujici]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "identifikacniUdaje", ColumnExpression="HL.[identifikacniUdaje]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "bilance", ColumnExpression="HL.[bilance]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "indikatory", ColumnExpression="HL.[indikatory]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "parametry", ColumnExpression="HL.[parametry]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "harmonogram", ColumnExpression="HL.[harmonogram]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "eKodyKapitola_id", ColumnExpression="HL.[eKodyKapitola_id]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "druh", ColumnExpression="HL.[druh]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "eKodyCinnost_id", ColumnExpression="HL.[eKodyCinnost_id]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "urovenHierarchie", ColumnExpression="HL.[urovenHierarchie]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "platnostOd", ColumnExpression="HL.[platnostOd]"},
                new SSWSQLSelectColumnDetails() { ColumnName= "platnostDo", ColumnExpression="HL.[platnostDo]"},
                new SSWSQLSelectColumnDetails() { ColumnExpression="case charakter when 'V' then urovenHierarchie else urovenHierarchie + 6 end", ColumnAlias = "uroven"},
            };
        }
        
        /// <summary>
        /// Reads from the single table isp_eKodyCinnost with no joins.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins() {
            return new SSWSQLFromAndJoinsDetails() {
                FromDetails = {
                    TableName = "isp_eKodyCinnost",
                    Alias="HL"
                },
            };
        }

        /// <summary>
        /// This class adds no fixed condition of its own.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition() {
            return null;
        }

        /// <summary>
        /// The attribute text is the SQL used when a lambda refers to this property.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        /// <summary>
        /// Unlike most properties, this one has no mapping attribute; its select entry is the
        /// computed treeViewText alias.
        /// </summary>
        public DBString TreeViewText { get; set; }

        [MDASQLSelectColumnMapping("HL.kod")]
        public DBString Kod { get; set; }

        /// <summary>
        /// Has no mapping attribute; its select entry is the charakterLong alias, computed by a
        /// database function.
        /// </summary>
        public DBString CharakterLong { get; set; }

        [MDASQLSelectColumnMapping("HL.charakter")]
        public DBString Charakter { get; set; }

        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis { get; set; }

        [MDASQLSelectColumnMapping("HL.cilVlady")]
        public DBString CilVlady { get; set; }

        [MDASQLSelectColumnMapping("HL.zavaznost")]
        public DBString Zavaznost { get; set; }

        [MDASQLSelectColumnMapping("HL.prurezovy")]
        public DBString Prurezovy { get; set; }

        [MDASQLSelectColumnMapping("HL.profilujici")]
        public DBString Profilujici { get; set; }

        [MDASQLSelectColumnMapping("HL.identifikacniUdaje")]
        public DBString IdentifikacniUdaje { get; set; }

        [MDASQLSelectColumnMapping("HL.bilance")]
        public DBString Bilance { get; set; }

        [MDASQLSelectColumnMapping("HL.indikatory")]
        public DBString Indikatory { get; set; }

        [MDASQLSelectColumnMapping("HL.parametry")]
        public DBString Parametry { get; set; }

        [MDASQLSelectColumnMapping("HL.harmonogram")]
        public DBString Harmonogram { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyKapitola_id")]
        public DBGuid EKodyKapitola_id { get; set; }

        [MDASQLSelectColumnMapping("HL.druh")]
        public DBString Druh { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyCinnost_id")]
        public DBGuid EKodyCinnost_id { get; set; }

        [MDASQLSelectColumnMapping("HL.urovenHierarchie")]
        public DBInt UrovenHierarchie { get; set; }

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get; set; }

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get; set; }

        /// <summary>
        /// The attribute repeats the CASE expression from the select list without the HL prefix.
        /// Both copies must stay the same so that filters on Uroven match the loaded value.
        /// </summary>
        [MDASQLSelectColumnMapping("case charakter when 'V' then urovenHierarchie else urovenHierarchie + 6 end")]
        public DBInt Uroven { get; set; }

        /// <summary>
        /// Returns true whatever the state of the instance.
        /// </summary>
        public Boolean CYVETOExpressionIsAktual() {
            return true;
        }

        #region Additional Args
        /// <summary>
        /// Member names become parameter names through ToString in SetAdditionalParam,
        /// GetAdditionalParam and GetRecordsCount, so renaming a member changes what the store
        /// receives. None is an ordinary member here and is not filtered out.
        /// </summary>
        public enum AdditionalParamsEnum {
            None,
            orderby,
            join,
            id
        }
        #endregion

        #region Column Names
        /// <summary>
        /// Apart from None, the member names equal the ColumnName or ColumnAlias entries in
        /// GetSSWSQLSelectColumns. GetOrderByString sends them as text and skips None.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum {
            None,
            id,
            lastVersion,
            treeViewText,
            kod,
            charakterLong,
            charakter,
            popis,
            cilVlady,
            zavaznost,
            prurezovy,
            profilujici,
            identifikacniUdaje,
            bilance,
            indikatory,
            parametry,
            harmonogram,
            eKodyKapitola_id,
            druh,
            eKodyCinnost_id,
            urovenHierarchie,
            platnostOd,
            platnostDo,
            uroven
        }
        #endregion
    }
}
