/*
 * Loads rows of the isp_eLimitPrikazRadek table, left-joined to four code tables, into typed
 * objects through the framework data store under the procedure name "_eLimitPrikazRadekZalozka".
 * The static list, single and count entry points follow one pattern. A fresh instance is created,
 * additional parameters and a WHERE string are copied onto it, LoadDataFromDataStore is called and
 * GetList is returned. Lambda overloads first turn the predicate into SQL, using the column
 * mapping read from the MDASQLSelectColumnMapping attributes on the properties. The framework
 * overrides describe the SELECT list, the FROM and JOIN clauses and an ORDER BY built from a
 * per-instance sort dictionary. The nested CYVETOWhereParamsDef composes a WHERE either from the
 * id alone or from the two foreign keys.
 */
using CYVETO.EDS.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// _eLimitPrikazRadekZalozka
    /// </summary>
    [Serializable]
    public class _eLimitPrikazRadekZalozkaP2O : Base4P2O<_eLimitPrikazRadekZalozkaP2O,SmallBaseObject>
    {
        #region Default attributes

        /// <summary>
        /// Each member name is turned into a string with ToString and used as a parameter key, both
        /// when loading and in GetRecordsCount. Renaming a member therefore changes the name under
        /// which the value reaches the data store.
        /// </summary>
        public enum AdditionalParamsEnum {None,eLimitPrikaz_id,orderby,join,eKodyDruhoveTrideni_id}
        /// <summary>
        /// GetOrderByString passes these member names, as written, as ORDER BY keys. Each name has
        /// to match a ColumnName or ColumnAlias in GetSSWSQLSelectColumns, which lists the same
        /// names in the same order after None.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum { None,id,lastVersion,kodRadku,nazevRadku,kodZdrojFin,nazevZdrojFin,formRadku,kodDruhoveTrideni,spolufinancovani,ucelovyZnak,castka,cerpatDo,uvolneno,celkem,uvolnenoLimitPrikaz,poznamka,poradiCerpani,eLimitPrikaz_id,eKodyRadku_id,eRidiciDokumentaceBilance_id,cRSPKodyUcel_id,cRSPKodyZdroj_id,eKodyOdvetvoveTrideni_id,eKodyDruhoveTrideni_id,eKodyUcelovyZnak_id,kodUcel,kodZdroj,kodOdvetvoveTrideni,poz,eBilance_id,castkaM,uvolnenoM,uvolnenoLimitPrikazM,celkemM,kodDruhovehoTrideni,kodOdvetvovehoTrideni,kodIISSPZdroj,kodIISSPUcel,  }

        /// <summary>
        /// GetRecordsCount passes the same literal directly instead of reading this property, so
        /// the two must be changed together.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "_eLimitPrikazRadekZalozka"; }
        }

        #region GetListFromDBStore
        /// <summary>
        /// Vrací kolekci záznamů
        /// </summary>
        /// <param name="sId">Sessionid</param>
        /// <param name="_addParams">Další parametry</param>
        /// <param name="_where">Filtr</param>
        /// <returns>Kolekce objektů</returns>
        public static List<_eLimitPrikazRadekZalozkaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, string _where = null)
        {
            // The third argument is typed string, so overload resolution picks the private
            // string-filter overload. That overload's defaults mean a full loadAll load with no
            // message texts.
            return _eLimitPrikazRadekZalozkaP2O.getListFromDBStore(sId, _addParams, _where);
        }

        /// <summary>
        /// Core load path that the public list overloads, GetSingle and GetSingleOrNull all end in.
        /// The instance created here carries the parameters, the filter and the loaded rows for
        /// this one call only.
        /// </summary>
        private static List<_eLimitPrikazRadekZalozkaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null
            , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.loadAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // A new instance per call, so parameters and filter set below belong to this load
            // alone.
            _eLimitPrikazRadekZalozkaP2O dataObject = new _eLimitPrikazRadekZalozkaP2O();
            // A null dictionary means no additional parameters are set, which has the same effect
            // as an empty one.
            if (_addParams != null)
            {
                foreach (AdditionalParamsEnum param in _addParams.Keys)
                {
                    // Goes through the typed SetAdditionalParam, which stores the value under the
                    // member's name, e.g. "eLimitPrikaz_id".
                    dataObject.SetAdditionalParam(param, _addParams[param]);
                }
            }
            // Assigned as is, including null; the base class decides how a missing WHERE is
            // handled.
            dataObject.Where = _where;
            // The load mode and both message texts are forwarded unchanged. Through
            // GetListFromDBStore they are loadAll and null. GetSingle and GetSingleOrNull pass
            // loadOnlyOne or loadNullOrOnlyOne together with their texts.
            dataObject.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            // Reads back the rows that LoadDataFromDataStore filled into this same instance.
            return dataObject.GetList();
        }

        /// <summary>
        /// Vrací kolekci záznamů
        /// </summary>
        /// <param name="sId">Sessionid</param>
        /// <param name="expression"></param>
        /// <returns>Kolekce objektů</returns>
        public static List<_eLimitPrikazRadekZalozkaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum,object> _addParams = null, System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null)
        {
            // Here the third argument is typed as an expression, so the private expression
            // overload is chosen rather than the string one.
            return _eLimitPrikazRadekZalozkaP2O.getListFromDBStore(sId, _addParams, expression);
        }

        /// <summary>
        /// Translates the lambda to SQL, then continues through the string overload, so both paths
        /// share parameter handling and the load call.
        /// </summary>
        private static List<_eLimitPrikazRadekZalozkaP2O> getListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null
            , SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.loadAll, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // The mapping is built from the MDASQLSelectColumnMapping attributes below and handed
            // to the translator with the lambda. The attribute text on each property therefore
            // decides which SQL a lambda member stands for.
            var cyvetoColumns = Base4P2O<_eLimitPrikazRadekZalozkaP2O,SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eLimitPrikazRadekZalozkaP2O));
            // A null expression is passed to the translator as is, together with the session id.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, cyvetoColumns);
            // Load mode and message texts are passed on unchanged.
            return getListFromDBStore(sId, _addParams, _where, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion GetListFromDBStore

        #region GetSingle

        /// <summary>
        /// Vrací jeden konkrétní záznam
        /// </summary>
        /// <param name="sId">Sessionid</param>
        /// <param name="expression">Lambda výraz</param>
        /// <returns>Objekt</returns>
        public static _eLimitPrikazRadekZalozkaP2O GetSingleOrNull(DBGuid sId, Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression, Dictionary<_eLimitPrikazRadekZalozkaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // loadNullOrOnlyOne and the optional text are forwarded to the load first.
            // SingleOrDefault then returns null for an empty list and throws
            // InvalidOperationException if more than one object came back.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.loadNullOrOnlyOne, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        /// <summary>
        /// Vrací jeden konkrétní záznam
        /// </summary>
        /// <param name="sId">Sessionid</param>
        /// <param name="expression">Lambda výraz</param>
        /// <returns>Objekt</returns>
        public static _eLimitPrikazRadekZalozkaP2O GetSingle(DBGuid sId, Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression, Dictionary<_eLimitPrikazRadekZalozkaP2O.AdditionalParamsEnum, object> parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // loadOnlyOne and both texts are forwarded to the load first. Single then throws
            // InvalidOperationException both for an empty list and for more than one object, so a
            // caller gets exactly one object or an exception.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.loadOnlyOne, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }
        #endregion GetSingle

        #endregion

        #region Additional params

        /// <summary>
        /// Nastavení dalších pomocných parametrů v rámci procedury pro SP
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // Stores under the member's name, so only members of AdditionalParamsEnum can be used
            // as keys through this wrapper.
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        /// <summary>
        /// Vrací další pomocné parametry v rámci procedury pro SP
        /// </summary>
        /// <param name="_param"></param>
        /// <returns></returns>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            // Uses the same ToString key as SetAdditionalParam, so a value set under a member is
            // looked up under the same name.
            return base.GetAdditionalParam(_param.ToString());
        }
        #endregion

        #region GetListFromDBStoreNew
        /// <summary>
        /// Alternative load path that filters through a lambda, typed where parameters and a sort
        /// dictionary instead of a WHERE string and additional parameters. It always loads with
        /// loadAll and no message texts.
        /// </summary>
        private static List<_eLimitPrikazRadekZalozkaP2O> GetListFromDBStoreNew(DBGuid sId, _eLimitPrikazRadekZalozkaP2O.CYVETOWhereParamsDef whereParams = null, System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null, Dictionary<_eLimitPrikazRadekZalozkaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null)
        {
            _eLimitPrikazRadekZalozkaP2O dataObject = new _eLimitPrikazRadekZalozkaP2O();
            // Must come before SetWhereStringFromExpressinTree, because that method reads
            // sessionId when translating the expression.
            dataObject.sessionId = sId;
            // The dictionary is stored by reference, not copied. Null leaves GetOrderByString
            // returning null.
            dataObject.cyvetoOrderByColumns = orderByColumns;
            // The translated text goes into whereFromExpression on the instance, not into Where;
            // the returned string is not used here.
            dataObject.SetWhereStringFromExpressinTree(expression);
            // Assigning null does not clear the where parameters permanently, because the
            // CYVETOWhereParams getter creates a default object on the next read.
            dataObject.CYVETOWhereParams = whereParams;
            // The load reads the session, sort, expression WHERE and where parameters set above
            // from this instance.
            dataObject.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.loadAll, null, null);
            return dataObject.GetList();
        }
        #endregion GetListFromDBStoreNew

        /// <summary>
        /// Constant false for every instance of this type; nothing in this class changes it.
        /// </summary>
        public override bool UkladatPrimoPresSQL { get { return false; } }

        #region CYVETOFework
        /// <summary>
        /// Constant false for every instance, independent of any loaded data.
        /// </summary>
        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
            }

            /// <summary>
            /// Constant false, so this type does not ask for SELECT DISTINCT.
            /// </summary>
            public override bool GetCYVETOUseSelectDistinct()
            {
                return false;
            }

            #region SSWSQLWhereParams
            /// <summary>
            /// Typed view of the base field cyvetoWhereParams. The getter creates a default
            /// CYVETOWhereParamsDef on first read, so callers can set filter properties without a
            /// null check.
            /// </summary>
            public _eLimitPrikazRadekZalozkaP2O.CYVETOWhereParamsDef CYVETOWhereParams
            {
                get
                {
                    if (cyvetoWhereParams == null)
                        cyvetoWhereParams = new _eLimitPrikazRadekZalozkaP2O.CYVETOWhereParamsDef();
                    // The cast holds whenever the field was set through this property or created
                    // by the getter above.
                    return (_eLimitPrikazRadekZalozkaP2O.CYVETOWhereParamsDef)cyvetoWhereParams;
                }
                set
                {
                    // Null is accepted and turns into a fresh default object on the next read.
                    cyvetoWhereParams = value;
                }
            }
            #endregion SSWSQLWhereParams

            #region CYVETOOrderByColumns
            /// <summary>
            /// Umožňuje definovat řazení na jednotlivých sloupcích pro daný objekt.
            /// Toto řazení používeme, pokud jej potřebujeme nastavit udělat dynamicky
            /// podle nějaké akce, atd. V ostatních připadech podporujeme i řazení v definici
            /// tabulky, na sloupcích nebo v tabulkách MDDatovaPolozkaSeznam a MDPoradiDatovePolozkySeznam
            /// </summary>
            public Dictionary<_eLimitPrikazRadekZalozkaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
            {
                get
                {
                    // Lazily creates an empty dictionary, so entries can be added directly. After
                    // such a read the field is no longer null, and GetOrderByString then works on
                    // an empty dictionary instead of returning null.
                    if (cyvetoOrderByColumns == null)
                        cyvetoOrderByColumns = new Dictionary<_eLimitPrikazRadekZalozkaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                    return cyvetoOrderByColumns;
                }
                set
                {
                    // Setting null restores the state in which GetOrderByString returns null.
                    cyvetoOrderByColumns = value;
                }
            }
            #endregion CYVETOOrderByColumns

            #region SetWhereStringFromExpressinTree
            /// <summary>
            /// Definuje hodnotu pro WHERE na základě zadaného lamda výrazu.
            /// Pokud tuto metodu nevoláme, pak se systém pokusí automaticky vytvořit 
            /// Where pro LoadFucntion na základě naplněních vlatností v objeku
            /// </summary>
            /// <param name="expression"></param>
            /// <returns></returns>
            protected string SetWhereStringFromExpressinTree(System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression)
            {
                // Reads sessionId from the instance, so the session must already be set, as
                // GetListFromDBStoreNew does before calling this.
                var cyvetoColumns = Base4P2O<_eLimitPrikazRadekZalozkaP2O,SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eLimitPrikazRadekZalozkaP2O));
                // The result is kept in whereFromExpression as well as returned; a null expression
                // is passed to the translator unchanged.
                whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, cyvetoColumns);
                return whereFromExpression;
            }
            #endregion SetWhereStringFromExpressinTree

            #region Order by
            /// <summary>
            /// Reads the field rather than the CYVETOOrderByColumns property, so building the ORDER
            /// BY never creates the dictionary.
            /// </summary>
            protected override string GetOrderByString()
            {
                // Stays null when no sort dictionary was ever assigned or created.
                string _cmd = null;
                // Drops the None key, turns each remaining key into its enum name, and maps ASC to
                // "asc" and DESC to "desc". Any other direction is passed as its own name. For
                // example, {castka: DESC, poz: ASC, None: ASC} becomes {"castka": "desc", "poz":
                // "asc"} before the base getOrderByString formats it.
                if (cyvetoOrderByColumns != null) _cmd = getOrderByString(cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None).ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.ASC ? "asc" : v.Value == CYVETOOrderByAscDescEnum.DESC ? "desc" : v.Value.ToString()));
                return _cmd;
            }
            #endregion Order by

            #region ColumnsDefinition
            /// <summary>
            /// Each entry must refer to the same source as the MDASQLSelectColumnMapping of the
            /// matching property. Its name or alias must also match a member of
            /// SSWSQLSelectColumnNamesEnum, or sorting and lambda filters would point at a
            /// different value than the one loaded.
            /// </summary>
            public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
            {
                // Plain HL columns carry only ColumnName. The four M columns carry only
                // ColumnAlias because they are computed, e.g. castka 2.5 comes back as castkaM
                // 2500000. The last four are read from the joined code tables through their
                // aliases.
                return new List<SSWSQLSelectColumnDetails>() {
                    {new SSWSQLSelectColumnDetails(){ColumnName="id",ColumnExpression="HL.[id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="lastVersion",ColumnExpression="HL.[lastVersion]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodRadku",ColumnExpression="HL.[kodRadku]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="nazevRadku",ColumnExpression="HL.[nazevRadku]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodZdrojFin",ColumnExpression="HL.[kodZdrojFin]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="nazevZdrojFin",ColumnExpression="HL.[nazevZdrojFin]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="formRadku",ColumnExpression="HL.[formRadku]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodDruhoveTrideni",ColumnExpression="HL.[kodDruhoveTrideni]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="spolufinancovani",ColumnExpression="HL.[spolufinancovani]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="ucelovyZnak",ColumnExpression="HL.[ucelovyZnak]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="castka",ColumnExpression="HL.[castka]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="cerpatDo",ColumnExpression="HL.[cerpatDo]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="uvolneno",ColumnExpression="HL.[uvolneno]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="celkem",ColumnExpression="HL.[celkem]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="uvolnenoLimitPrikaz",ColumnExpression="HL.[uvolnenoLimitPrikaz]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="poznamka",ColumnExpression="HL.[poznamka]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="poradiCerpani",ColumnExpression="HL.[poradiCerpani]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="eLimitPrikaz_id",ColumnExpression="HL.[eLimitPrikaz_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="eKodyRadku_id",ColumnExpression="HL.[eKodyRadku_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="eRidiciDokumentaceBilance_id",ColumnExpression="HL.[eRidiciDokumentaceBilance_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="cRSPKodyUcel_id",ColumnExpression="HL.[cRSPKodyUcel_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="cRSPKodyZdroj_id",ColumnExpression="HL.[cRSPKodyZdroj_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="eKodyOdvetvoveTrideni_id",ColumnExpression="HL.[eKodyOdvetvoveTrideni_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="eKodyDruhoveTrideni_id",ColumnExpression="HL.[eKodyDruhoveTrideni_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="eKodyUcelovyZnak_id",ColumnExpression="HL.[eKodyUcelovyZnak_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodUcel",ColumnExpression="HL.[kodUcel]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodZdroj",ColumnExpression="HL.[kodZdroj]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodOdvetvoveTrideni",ColumnExpression="HL.[kodOdvetvoveTrideni]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="poz",ColumnExpression="HL.[poz]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="eBilance_id",ColumnExpression="HL.[eBilance_id]"}},
                    {new SSWSQLSelectColumnDetails(){ColumnAlias="castkaM",ColumnExpression="HL.castka * 1000000"}},
                    {new SSWSQLSelectColumnDetails(){ColumnAlias="uvolnenoM",ColumnExpression="HL.uvolneno * 1000000"}},
                    {new SSWSQLSelectColumnDetails(){ColumnAlias="uvolnenoLimitPrikazM",ColumnExpression="HL.uvolnenoLimitPrikaz * 1000000"}},
                    {new SSWSQLSelectColumnDetails(){ColumnAlias="celkemM",ColumnExpression="HL.celkem * 1000000"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodDruhovehoTrideni",ColumnAlias="kodDruhovehoTrideni",ColumnExpression="KDT.kodPolozky"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodOdvetvovehoTrideni",ColumnAlias="kodOdvetvovehoTrideni",ColumnExpression="KOT.kodOdvetvi"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodIISSPZdroj",ColumnAlias="kodIISSPZdroj",ColumnExpression="RSPKZ.kod"}},
                    {new SSWSQLSelectColumnDetails(){ColumnName="kodIISSPUcel",ColumnAlias="kodIISSPUcel",ColumnExpression="RSPKU.kod"}},
   };
            }
            #endregion ColumnsDefinition

            #region FromAndJoinDefinition

            /// <summary>
            /// Every join is a left join, so a row whose foreign key is null or has no matching
            /// code row is still loaded, with null in the joined column.
            /// </summary>
            public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
            {
                // The main table is aliased HL, the alias used by every column expression, mapping
                // attribute and where fragment in this class. Each join's dictionary key repeats
                // its alias.
                return new SSWSQLFromAndJoinsDetails()
                {
                    FromDetails = { TableName = "isp_eLimitPrikazRadek", Alias = "HL" },
                    JoinsDetails = {
            {"KDT",new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){ IsLeftJoin = true,TableName = "isp_eKodyDruhoveTrideni", Alias ="KDT", Conditions = "HL.eKodyDruhoveTrideni_id = KDT.id"}},
            {"KOT",new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){ IsLeftJoin = true,TableName = "isp_eKodyOdvetvoveTrideni", Alias ="KOT", Conditions = "HL.eKodyOdvetvoveTrideni_id = KOT.id"}},
            {"RSPKZ",new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){ IsLeftJoin = true,TableName = "cRSPKodyZdroj", Alias ="RSPKZ", Conditions = "HL.cRSPKodyZdroj_id = RSPKZ.id"}},
            {"RSPKU",new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){ IsLeftJoin = true,TableName = "cRSPKodyUcel", Alias ="RSPKU", Conditions = "HL.cRSPKodyUcel_id = RSPKU.id"}},
        }
                };
            }
            #endregion FromAndJoinDefinition

            #region GetCYVETOFixedWhereCondition
            /// <summary>
            /// Null means this type contributes no fixed condition of its own.
            /// </summary>
            public override string GetCYVETOFixedWhereCondition()
            {
                return null;
            }
            #endregion GetCYVETOFixedWhereCondition

            #endregion CYVETOFramework

        #region Properties
        /// <summary>
        /// Each backing field holds one selected column, and the attribute gives its SQL for lambda
        /// translation. The DB* types carry a null state, as the IsNull checks in GetComposedWhere
        /// show for DBGuid.
        /// </summary>
        private DBGuid id;
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get { return id; }
            set { id = value; }
        }

        private DBInt lastVersion;
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get { return lastVersion; }
            set { lastVersion = value; }
        }

        private DBString kodRadku;
        [MDASQLSelectColumnMapping("HL.kodRadku")]
        public DBString KodRadku
        {
            get { return kodRadku; }
            set { kodRadku = value; }
        }

        private DBString nazevRadku;
        [MDASQLSelectColumnMapping("HL.nazevRadku")]
        public DBString NazevRadku
        {
            get { return nazevRadku; }
            set { nazevRadku = value; }
        }

        private DBString kodZdrojFin;
        [MDASQLSelectColumnMapping("HL.kodZdrojFin")]
        public DBString KodZdrojFin
        {
            get { return kodZdrojFin; }
            set { kodZdrojFin = value; }
        }

        private DBString nazevZdrojFin;
        [MDASQLSelectColumnMapping("HL.nazevZdrojFin")]
        public DBString NazevZdrojFin
        {
            get { return nazevZdrojFin; }
            set { nazevZdrojFin = value; }
        }

        private DBString formRadku;
        [MDASQLSelectColumnMapping("HL.formRadku")]
        public DBString FormRadku
        {
            get { return formRadku; }
            set { formRadku = value; }
        }

        /// <summary>
        /// Value of the HL column itself. The similarly named KodDruhovehoTrideni below is a
        /// separate value read from the joined KDT table.
        /// </summary>
        private DBString kodDruhoveTrideni;
        [MDASQLSelectColumnMapping("HL.kodDruhoveTrideni")]
        public DBString KodDruhoveTrideni
        {
            get { return kodDruhoveTrideni; }
            set { kodDruhoveTrideni = value; }
        }

        private DBString spolufinancovani;
        [MDASQLSelectColumnMapping("HL.spolufinancovani")]
        public DBString Spolufinancovani
        {
            get { return spolufinancovani; }
            set { spolufinancovani = value; }
        }

        private DBString ucelovyZnak;
        [MDASQLSelectColumnMapping("HL.ucelovyZnak")]
        public DBString UcelovyZnak
        {
            get { return ucelovyZnak; }
            set { ucelovyZnak = value; }
        }

        /// <summary>
        /// Unscaled amount; CastkaM below carries the same value multiplied by 1000000.
        /// </summary>
        private DBDecimal castka;
        [MDASQLSelectColumnMapping("HL.castka")]
        public DBDecimal Castka
        {
            get { return castka; }
            set { castka = value; }
        }

        private DBDateTime cerpatDo;
        [MDASQLSelectColumnMapping("HL.cerpatDo")]
        public DBDateTime CerpatDo
        {
            get { return cerpatDo; }
            set { cerpatDo = value; }
        }

        private DBDecimal uvolneno;
        [MDASQLSelectColumnMapping("HL.uvolneno")]
        public DBDecimal Uvolneno
        {
            get { return uvolneno; }
            set { uvolneno = value; }
        }

        private DBDecimal celkem;
        [MDASQLSelectColumnMapping("HL.celkem")]
        public DBDecimal Celkem
        {
            get { return celkem; }
            set { celkem = value; }
        }

        private DBDecimal uvolnenoLimitPrikaz;
        [MDASQLSelectColumnMapping("HL.uvolnenoLimitPrikaz")]
        public DBDecimal UvolnenoLimitPrikaz
        {
            get { return uvolnenoLimitPrikaz; }
            set { uvolnenoLimitPrikaz = value; }
        }

        private DBString poznamka;
        [MDASQLSelectColumnMapping("HL.poznamka")]
        public DBString Poznamka
        {
            get { return poznamka; }
            set { poznamka = value; }
        }

        private DBInt poradiCerpani;
        [MDASQLSelectColumnMapping("HL.poradiCerpani")]
        public DBInt PoradiCerpani
        {
            get { return poradiCerpani; }
            set { poradiCerpani = value; }
        }

        /// <summary>
        /// The same key is available as an additional parameter and as a typed filter in
        /// CYVETOWhereParamsDef.
        /// </summary>
        private DBGuid eLimitPrikaz_id;
        [MDASQLSelectColumnMapping("HL.eLimitPrikaz_id")]
        public DBGuid ELimitPrikaz_id
        {
            get { return eLimitPrikaz_id; }
            set { eLimitPrikaz_id = value; }
        }

        private DBGuid eKodyRadku_id;
        [MDASQLSelectColumnMapping("HL.eKodyRadku_id")]
        public DBGuid EKodyRadku_id
        {
            get { return eKodyRadku_id; }
            set { eKodyRadku_id = value; }
        }

        private DBGuid eRidiciDokumentaceBilance_id;
        [MDASQLSelectColumnMapping("HL.eRidiciDokumentaceBilance_id")]
        public DBGuid ERidiciDokumentaceBilance_id
        {
            get { return eRidiciDokumentaceBilance_id; }
            set { eRidiciDokumentaceBilance_id = value; }
        }

        private DBGuid cRSPKodyUcel_id;
        [MDASQLSelectColumnMapping("HL.cRSPKodyUcel_id")]
        public DBGuid CRSPKodyUcel_id
        {
            get { return cRSPKodyUcel_id; }
            set { cRSPKodyUcel_id = value; }
        }

        private DBGuid cRSPKodyZdroj_id;
        [MDASQLSelectColumnMapping("HL.cRSPKodyZdroj_id")]
        public DBGuid CRSPKodyZdroj_id
        {
            get { return cRSPKodyZdroj_id; }
            set { cRSPKodyZdroj_id = value; }
        }

        private DBGuid eKodyOdvetvoveTrideni_id;
        [MDASQLSelectColumnMapping("HL.eKodyOdvetvoveTrideni_id")]
        public DBGuid EKodyOdvetvoveTrideni_id
        {
            get { return eKodyOdvetvoveTrideni_id; }
            set { eKodyOdvetvoveTrideni_id = value; }
        }

        private DBGuid eKodyDruhoveTrideni_id;
        [MDASQLSelectColumnMapping("HL.eKodyDruhoveTrideni_id")]
        public DBGuid EKodyDruhoveTrideni_id
        {
            get { return eKodyDruhoveTrideni_id; }
            set { eKodyDruhoveTrideni_id = value; }
        }

        private DBGuid eKodyUcelovyZnak_id;
        [MDASQLSelectColumnMapping("HL.eKodyUcelovyZnak_id")]
        public DBGuid EKodyUcelovyZnak_id
        {
            get { return eKodyUcelovyZnak_id; }
            set { eKodyUcelovyZnak_id = value; }
        }

        private DBString kodUcel;
        [MDASQLSelectColumnMapping("HL.kodUcel")]
        public DBString KodUcel
        {
            get { return kodUcel; }
            set { kodUcel = value; }
        }

        private DBString kodZdroj;
        [MDASQLSelectColumnMapping("HL.kodZdroj")]
        public DBString KodZdroj
        {
            get { return kodZdroj; }
            set { kodZdroj = value; }
        }

        /// <summary>
        /// Value of the HL column itself. KodOdvetvovehoTrideni below is read from the joined KOT
        /// table and is a different field.
        /// </summary>
        private DBString kodOdvetvoveTrideni;
        [MDASQLSelectColumnMapping("HL.kodOdvetvoveTrideni")]
        public DBString KodOdvetvoveTrideni
        {
            get { return kodOdvetvoveTrideni; }
            set { kodOdvetvoveTrideni = value; }
        }

        private DBString poz;
        [MDASQLSelectColumnMapping("HL.poz")]
        public DBString Poz
        {
            get { return poz; }
            set { poz = value; }
        }

        private DBGuid eBilance_id;
        [MDASQLSelectColumnMapping("HL.eBilance_id")]
        public DBGuid EBilance_id
        {
            get { return eBilance_id; }
            set { eBilance_id = value; }
        }

        /// <summary>
        /// Derived value. The mapping handed to the lambda translator for CastkaM is this
        /// expression, not a column, so a changed scale must be changed here and in
        /// GetSSWSQLSelectColumns together.
        /// </summary>
        private DBDecimal castkaM;
        [MDASQLSelectColumnMapping("HL.castka * 1000000")]
        public DBDecimal CastkaM
        {
            get { return castkaM; }
            set { castkaM = value; }
        }

        /// <summary>
        /// Same 1000000 scaling as CastkaM, applied to uvolneno.
        /// </summary>
        private DBDecimal uvolnenoM;
        [MDASQLSelectColumnMapping("HL.uvolneno * 1000000")]
        public DBDecimal UvolnenoM
        {
            get { return uvolnenoM; }
            set { uvolnenoM = value; }
        }

        /// <summary>
        /// Same 1000000 scaling, applied to uvolnenoLimitPrikaz.
        /// </summary>
        private DBDecimal uvolnenoLimitPrikazM;
        [MDASQLSelectColumnMapping("HL.uvolnenoLimitPrikaz * 1000000")]
        public DBDecimal UvolnenoLimitPrikazM
        {
            get { return uvolnenoLimitPrikazM; }
            set { uvolnenoLimitPrikazM = value; }
        }

        /// <summary>
        /// Same 1000000 scaling, applied to celkem.
        /// </summary>
        private DBDecimal celkemM;
        [MDASQLSelectColumnMapping("HL.celkem * 1000000")]
        public DBDecimal CelkemM
        {
            get { return celkemM; }
            set { celkemM = value; }
        }

        /// <summary>
        /// Filled from the left-joined KDT table, so it is null when eKodyDruhoveTrideni_id is null
        /// or finds no row.
        /// </summary>
        private DBString kodDruhovehoTrideni;
        [MDASQLSelectColumnMapping("KDT.kodPolozky")]
        public DBString KodDruhovehoTrideni
        {
            get { return kodDruhovehoTrideni; }
            set { kodDruhovehoTrideni = value; }
        }

        /// <summary>
        /// Filled from the left-joined KOT table through eKodyOdvetvoveTrideni_id, null when no row
        /// matches.
        /// </summary>
        private DBString kodOdvetvovehoTrideni;
        [MDASQLSelectColumnMapping("KOT.kodOdvetvi")]
        public DBString KodOdvetvovehoTrideni
        {
            get { return kodOdvetvovehoTrideni; }
            set { kodOdvetvovehoTrideni = value; }
        }

        /// <summary>
        /// Filled from the left-joined RSPKZ table through cRSPKodyZdroj_id, null when no row
        /// matches.
        /// </summary>
        private DBString kodIISSPZdroj;
        [MDASQLSelectColumnMapping("RSPKZ.kod")]
        public DBString KodIISSPZdroj
        {
            get { return kodIISSPZdroj; }
            set { kodIISSPZdroj = value; }
        }

        /// <summary>
        /// Filled from the left-joined RSPKU table through cRSPKodyUcel_id, null when no row
        /// matches.
        /// </summary>
        private DBString kodIISSPUcel;
        [MDASQLSelectColumnMapping("RSPKU.kod")]
        public DBString KodIISSPUcel
        {
            get { return kodIISSPUcel; }
            set { kodIISSPUcel = value; }
        }
        #endregion Properties

        #region GetRecordsCount
        /// <summary>
        /// Vrací počet řádek pro zadanou podmínku
        /// </summary>
        /// <param name="sId">SessionID</param>
        /// <param name="expression">Lambda výraz dle kterého se dělá where podmínka</param>
        /// <param name="parameters"></param>
        /// <returns>Number of rows</returns>
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression = null, Dictionary<_eLimitPrikazRadekZalozkaP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Builds the WHERE the same way as the list path, so a predicate counts the rows that
            // the same predicate would select when loading.
            var cyvetoColumns = Base4P2O<_eLimitPrikazRadekZalozkaP2O,SmallBaseObject>.GetMDASQLSelectColumnMapping(typeof(_eLimitPrikazRadekZalozkaP2O));
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, cyvetoColumns);
            // Parameter keys are enum names, as in SetAdditionalParam. A null dictionary is passed
            // on as null rather than as an empty one. The procedure name is a literal that must
            // stay equal to ProcedureName.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eLimitPrikazRadekZalozka", sId, _where, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters==null?null:parameters.ToDictionary(k => k.Key.ToString(),v=>v.Value)));
        }
        /// <summary>
        /// Pouze zkrácená varianta funkce GetRecordsCount - nevrací pouze aktuální počet záznamů v databázi.
        /// </summary>
        /// <param name="sId">SessionID</param>
        /// <param name="expression">Lambda výraz dle kterého se dělá where podmínka</param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<_eLimitPrikazRadekZalozkaP2O, bool>> expression, Dictionary<_eLimitPrikazRadekZalozkaP2O.AdditionalParamsEnum, object> parameters = null)
        {
            // Runs the full count and compares it with zero. Unlike GetRecordsCount, the
            // expression has no default here.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion GetRecordsCount

        #region Konstruktor
        /// <summary>
        /// Per-instance sort definition read by GetOrderByString. While it is null, this class
        /// produces no ORDER BY.
        /// </summary>
        private Dictionary<_eLimitPrikazRadekZalozkaP2O.SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        /// <summary>
        /// Does nothing; the where parameters and the sort dictionary are created lazily by their
        /// getters.
        /// </summary>
        public _eLimitPrikazRadekZalozkaP2O()
        {
        }
        #endregion Konstruktor

        #region WhereParamsDef
        /// <summary>
        /// Each filter pairs an SQL fragment containing a named placeholder with a DBGuid value.
        /// GetComposedWhere adds the fragments whose value is set.
        /// </summary>
        [Serializable]
        public class CYVETOWhereParamsDef : CYVETO.CYVETOFramework.SSWSQLWhereParamsBase
        {
            #region eKodyDruhoveTrideni_id
            private string eKodyDruhoveTrideni_id_expression { get { return "HL.[eKodyDruhoveTrideni_id]=@eKodyDruhoveTrideni_id"; } }
            private DBGuid eKodyDruhoveTrideni_id;
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid EKodyDruhoveTrideni_id
            {
                get { return eKodyDruhoveTrideni_id; }
                set { eKodyDruhoveTrideni_id = value; }
            }
            #endregion eKodyDruhoveTrideni_id
            #region eLimitPrikaz_id
            private string eLimitPrikaz_id_expression { get { return "HL.eLimitPrikaz_id = @eLimitPrikaz_id"; } }
            private DBGuid eLimitPrikaz_id;
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid ELimitPrikaz_id
            {
                get { return eLimitPrikaz_id; }
                set { eLimitPrikaz_id = value; }
            }
            #endregion eLimitPrikaz_id


            #region Id
            /// <summary>
            /// Paired with the Id property inherited from SSWSQLWhereParamsBase; this class
            /// declares no Id of its own.
            /// </summary>
            private string id_expression { get { return "HL.[id] = @id"; } }
            #endregion Id

            /// <summary>
            /// Both of the class's own filters start unset.
            /// </summary>
            public CYVETOWhereParamsDef()
            {
                //Tady naplníme default hodnoty, které se používají pokud není nastavena žádná vlastnost
                EKodyDruhoveTrideni_id = null;
                ELimitPrikaz_id = null;
            }

            /// <summary>
            /// Vytvoří celý where řetězec z naplněných value vlastností, kdy používá sloupce, které jsou přímo v objektu
            /// </summary>
            /// <returns></returns>
            public override string GetComposedWhere()
            {
                // Null is returned when no filter applies.
                string where = null;
                // Id takes precedence: when it is set, the two foreign-key filters are skipped
                // even if they hold values. The value goes in as a quoted literal, e.g. '<id>' for
                // @id.
                if (!Id.IsNull) where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");
                else
                {
                    // Without Id, each set key adds its fragment to the WHERE built so far. With
                    // both set, eKodyDruhoveTrideni_id is added first and eLimitPrikaz_id second.
                    if (!EKodyDruhoveTrideni_id.IsNull) where = addWhereParamToWhere(where, eKodyDruhoveTrideni_id_expression, "@eKodyDruhoveTrideni_id", "'" + EKodyDruhoveTrideni_id.ToString() + "'");
                    if (!ELimitPrikaz_id.IsNull) where = addWhereParamToWhere(where, eLimitPrikaz_id_expression, "@eLimitPrikaz_id", "'" + ELimitPrikaz_id.ToString() + "'");
                }
                // Either an id-only condition, the foreign-key conditions, or null.
                return where;
            }
        }
        #endregion WhereParamsDef
    }
}
