/*
 * Loads rows of the isp_eKodyProgramHarmonogram table (alias HL), left-joined to
 * isp_eKodyOrgZarazeni (alias KOZ) to add kodOrgZarazeni, into objects of this class through the
 * Base4P2O framework base. The static readers each create a fresh instance, copy any additional
 * parameters onto it, and set a WHERE string, either passed in directly or translated from a LINQ
 * predicate using the MDASQLSelectColumnMapping attributes on the properties. They then call
 * LoadDataFromDataStore and return GetList. Counting runs a separate count query under the same
 * data-store name. Ordering, typed where parameters, the select list and the FROM/JOIN shape live
 * on the instance and are exposed to the base class through overrides.
 */
using System;
using System.Collections.Generic;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using System.Data;
using CYVETO;
using System.Linq;
using System.Linq.Expressions;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class _eKodyProgramHarmonogramAgendaP2O : Base4P2O<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, SmallBaseObject>
    {
        /// <summary>
        /// Backing fields for the public properties below; their names match the ColumnName or
        /// ColumnAlias entries in GetSSWSQLSelectColumns.
        /// </summary>
        private CYVETO.CYVETOFramework.DBGuid _id;
        private CYVETO.CYVETOFramework.DBInt _lastVersion;
        private CYVETO.CYVETOFramework.DBString _kodRadku;
        /// <summary>
        /// Unlike the other fields, its property carries no MDASQLSelectColumnMapping attribute, so
        /// a LINQ predicate has no mapped column to use for it.
        /// </summary>
        private CYVETO.CYVETOFramework.DBString _urovenHierarchieLong;// [dbo].fnc_nazevZkratky('isp_eKodyProgramHarmonogram','kategorie', [urovenHierarchie])
        private CYVETO.CYVETOFramework.DBInt _urovenHierarchie;
        private CYVETO.CYVETOFramework.DBString _popisRadku;
        private CYVETO.CYVETOFramework.DBString _typ2;
        private CYVETO.CYVETOFramework.DBBool _systemovy;
        private CYVETO.CYVETOFramework.DBBool _opakovatelny;
        /// <summary>
        /// Join key for the LEFT JOIN to KOZ. A row whose value has no match in
        /// isp_eKodyOrgZarazeni is still returned, with no kodOrgZarazeni.
        /// </summary>
        private CYVETO.CYVETOFramework.DBGuid _eKodyOrgZarazeni_id;
        private CYVETO.CYVETOFramework.DBDateTime _platnostOd;
        private CYVETO.CYVETOFramework.DBDateTime _platnostDo;
        private CYVETO.CYVETOFramework.DBString _kodOrgZarazeni;

    
       /// <summary>
       /// Data-store name for this object. GetRecordsCount hard-codes the same string, so the two
       /// must be changed together.
       /// </summary>
       protected override string ProcedureName
        {
            get { return "_eKodyProgramHarmonogramAgenda"; }
        }




        /// <summary>
        /// Get list
        /// </summary>
        /// <returns></returns>
        public static List<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O> GetListFromDBStore
            (CYVETO.CYVETOFramework.DBGuid sId,
            Dictionary<_eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> _addParams = null,
            string _where = null
            )
        {
            // Passes LoadToListDefinitionEnum.None and no message texts, so this call imposes no
            // single-row expectation.
            return getListFromDBStore(sId, _addParams, _where, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null);
        }

        /// <summary>
        /// Core reader that every public list and single-row call ends in. A new instance per call
        /// keeps the parameters, Where and loaded data of one query out of any other.
        /// </summary>
        private static List<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O> getListFromDBStore
            (CYVETO.CYVETOFramework.DBGuid sId,
            Dictionary<_eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> _addParams = null,
            string _where = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null
            )
        {
            CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O l = new CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O();
            // A null dictionary simply adds no parameters.
            if (_addParams != null)
            {
                foreach (_eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum p in _addParams.Keys)
                {
                    // Goes through SetAdditionalParam below, which stores each key by its enum
                    // name, so AdditionalParamsEnum.id is stored as "id".
                    l.SetAdditionalParam(p, _addParams[p]);
                }
            }

            // A null _where is assigned as is. The expression overload arrives here with the SQL
            // it generated.
            l.Where = _where;
            
            // The list definition and both message texts are handed on unchanged to
            // LoadDataFromDataStore.
            l.LoadDataFromDataStore(sId, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
            return l.GetList();
        }

        /// <summary>
        /// Shares its first two parameters with the string overload, so the static type of the
        /// third argument picks which overload runs.
        /// </summary>
        public static List<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O> GetListFromDBStore
            (CYVETO.CYVETOFramework.DBGuid sId,
            Dictionary<_eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression = null
            )
        {
            return getListFromDBStore(sId, _addParams, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null);
        }

        private static List<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O> getListFromDBStore
            (CYVETO.CYVETOFramework.DBGuid sId,
            Dictionary<_eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> _addParams = null,
            Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression = null,
            SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition = SmallBaseObjectUtils.LoadToListDefinitionEnum.None,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null
            )
        {
            // Reads the MDASQLSelectColumnMapping attributes of this type, so a predicate on
            // KodRadku can be written against HL.kodRadku.
            var SchemaMappings = GetMDASQLSelectColumnMapping(typeof(CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O));

            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, SchemaMappings);

            // Once the predicate is SQL text, the string-based reader does the loading, so both
            // paths share one code path.
            return getListFromDBStore(sId, _addParams, sqlWhere, loadToListDefinition, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Converts the enum to its name before storing it in the base, so typed and string keys
        /// meet under the same name.
        /// </summary>
        public void SetAdditionalParam(_eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum _param, object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);
        }

        /// <summary>
        /// Get parameter
        /// </summary>
        /// <returns></returns>
        public object GetAdditionalParam(_eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }




        /// <summary>
        /// Load to list method of the data object id's
        /// </summary>
        /// <param name="sId">The sessionId object</param>
        /// <returns></returns>
        private static List<_eKodyProgramHarmonogramAgendaP2O> GetListFromDBStoreNew(DBGuid sId
           , CYVETOWhereParamsDef whereParams = null
           , Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression = null
           , Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> orderByColumns = null
           )
        {
            // Unlike getListFromDBStore, this reader sets order-by columns and typed where
            // parameters on the instance instead of additional parameters.
            _eKodyProgramHarmonogramAgendaP2O readInst = new _eKodyProgramHarmonogramAgendaP2O();

            // Must come before SetWhereStringFromExpressinTree, which passes sessionId to
            // GetSQLWhere.
            readInst.sessionId = sId;

            // Writes the field directly, so a null argument leaves it null and GetOrderByString
            // then returns null.
            readInst.cyvetoOrderByColumns = orderByColumns;

            readInst.SetWhereStringFromExpressinTree(expression);

            // A null here is not kept as null: the CYVETOWhereParams getter creates an empty
            // CYVETOWhereParamsDef on its next read.
            readInst.CYVETOWhereParams = whereParams;

            readInst.LoadDataFromDataStore(sId);
            return readInst.GetList();
        }




        /// <summary>
        /// Builds the WHERE from the predicate exactly as the list readers do and runs a count on
        /// the same data-store name. Order-by columns and typed where parameters take no part in
        /// it.
        /// </summary>
        public static int GetRecordsCount(CYVETO.CYVETOFramework.DBGuid sId
          , Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression = null
          , Dictionary<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> parameters = null
          )
        {
            var SchemaMappings = GetMDASQLSelectColumnMapping(typeof(CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O));

            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, SchemaMappings);
            // A null parameters dictionary yields null through ?. before conversion. Otherwise the
            // enum keys become their names, as in SetAdditionalParam.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr("_eKodyProgramHarmonogramAgenda", sId, sqlWhere, CYVETODataCommunication.GetCYVETODataProviderParametersFromDictionary(parameters?.ToDictionary(k => k.Key.ToString(), v => v.Value)));
        }

        /// <summary>
        /// Return true when exists some record
        /// </summary>
        public static bool ExistsRecords(CYVETO.CYVETOFramework.DBGuid sId
          , Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression
          , Dictionary<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> parameters = null
          )
        {
            // True when the count is at least 1.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        public static CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O GetSingleOrNull(CYVETO.CYVETOFramework.DBGuid sId
         , Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression
         , Dictionary<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> parameters = null
         , string textProViceZaznamuOnlyMessageBoxException = null
         )
        {
            // Asks for SingleOrNull and passes only the many-records message. LINQ SingleOrDefault
            // then returns null for an empty list and throws InvalidOperationException if the list
            // holds more than one item.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public static CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O GetSingle(CYVETO.CYVETOFramework.DBGuid sId
            , Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression
            , Dictionary<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O.AdditionalParamsEnum, object> parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null
            )
        {
            // LINQ Single throws InvalidOperationException for an empty list or for more than one
            // item, after the two message texts have been passed to the load.
            return getListFromDBStore(sId, parameters, expression, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single,
                textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }


        /// <summary>
        /// UkladatPrimoPresSQL True - Pokud je proměnná nastavena, pak se všechny do této proměnné uložené hodnoty ukládají rovnou do DB. 
        /// Časově je to náročné, proto by se mělo používat kvůli zamezení ztrátě hodnot takové zásahy jen při
        /// práci s hodnotami ve snadno zotavitelné platformě jako je VBA, nebo v jiných nespolehlivých platformách
        /// </summary>
        public override bool UkladatPrimoPresSQL
        {
            // Fixed at false for this type; assigned values stay in memory.
            get { return false; }
        }

        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        /// <summary>
        /// True then use SELECT DISTINCT instead SELECT
        /// </summary>
        /// <returns></returns>
        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }


        /// <summary>
        /// Where Optional Parameters
        /// </summary>
        /// <remarks>All parameters are optional</remarks>
        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            // Lazily creates an empty parameter set on first access, so the getter never returns
            // null. The cast assumes the base field only ever holds a CYVETOWhereParamsDef.
            get
            {
                if (cyvetoWhereParams == null)
                    cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        /// <summary>
        /// Example how to use:
        /// readInst.CYVETOOrderByColumns.Add(SSWSQLSelectColumnNamesEnum.kodRadku, CYVETOOrderByAscDescEnum.asc);
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;
        /// <summary>
        /// The lazy getter lets callers Add entries without creating the dictionary first, as in
        /// the example above. GetOrderByString reads the field, not this property.
        /// </summary>
        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns
        {
            get
            {
                if (cyvetoOrderByColumns == null)
                    cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>();
                return cyvetoOrderByColumns;
            }
            set { cyvetoOrderByColumns = value; }
        }



        /// <summary>
        /// Stores the translated predicate in the base field whereFromExpression and also returns
        /// it. It uses the current sessionId, so that must be set before the call.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<CYVETO.EDS.Ciselniky._eKodyProgramHarmonogramAgendaP2O, bool>> expression)
        {
            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, GetMDASQLSelectColumnMapping(typeof(_eKodyProgramHarmonogramAgendaP2O)));
            return whereFromExpression;
        }

        /// <summary>
        /// You need to override it for change order. 
        /// </summary>
        /// <returns></returns>
        protected override string GetOrderByString()
        {
            // Stays null when no order columns were ever set, meaning no ORDER BY is supplied from
            // here.
            string result = null;

            // None keys are dropped, and asc/desc become the lowercase words. Example: {kodRadku:
            // asc, None: desc} becomes {"kodRadku": "asc"}. A dictionary with only None keys
            // passes an empty dictionary, not null. Any other enum value is passed by its own
            // name.
            if (cyvetoOrderByColumns != null)
                result = base.getOrderByString(
                    cyvetoOrderByColumns.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                        .ToDictionary(k => k.Key.ToString(), v => v.Value == CYVETOOrderByAscDescEnum.asc ? "asc" : (v.Value == CYVETOOrderByAscDescEnum.desc ? "desc" : v.Value.ToString()))
                   );

            return result;
        }



        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            // Each entry pairs an output name with SQL over the HL or KOZ alias from
            // GetSSWSQLFromAndJoins. The last one reads the joined table. The one computed entry
            // uses ColumnAlias instead of ColumnName, and its doubled single quotes are part of
            // the text as written.
            return new List<SSWSQLSelectColumnDetails>()
            {
                  new SSWSQLSelectColumnDetails() { ColumnName = "id", ColumnExpression = @"HL.[id]"}
                , new SSWSQLSelectColumnDetails() { ColumnName = "lastVersion", ColumnExpression = @"HL.[lastVersion]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "kodRadku", ColumnExpression = @"HL.[kodRadku]" }
                , new SSWSQLSelectColumnDetails() { ColumnAlias="urovenHierarchieLong", ColumnExpression = @"dbo.fnc_nazevZkratky(''isp_eKodyProgramHarmonogram'',''kategorie'', HL.[urovenHierarchie])" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "urovenHierarchie", ColumnExpression = @"HL.[urovenHierarchie]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "popisRadku", ColumnExpression = @"HL.[popisRadku]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "typ2", ColumnExpression = @"HL.[typ2]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "systemovy", ColumnExpression = @"HL.[systemovy]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "opakovatelny", ColumnExpression = @"HL.[opakovatelny]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "eKodyOrgZarazeni_id", ColumnExpression = @"HL.[eKodyOrgZarazeni_id]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "platnostOd", ColumnExpression = @"HL.[platnostOd]" }
                , new SSWSQLSelectColumnDetails() { ColumnName = "platnostDo", ColumnExpression = @"HL.[platnostDo]" }

                , new SSWSQLSelectColumnDetails() { ColumnName = "kodOrgZarazeni", ColumnExpression = @"KOZ.kodOrgZarazeni" }  // join
            };
        }


        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            // HL is the main table. The dictionary key "KOZ" equals the join alias that the select
            // list and the mapping attributes refer to. Being a LEFT JOIN, it never removes HL
            // rows.
            return new SSWSQLFromAndJoinsDetails()
            {
                FromDetails = { TableName = "isp_eKodyProgramHarmonogram", Alias = "HL" },
                JoinsDetails =
                {
                    { "KOZ", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails(){IsLeftJoin = true, TableName = "isp_eKodyOrgZarazeni", Alias = "KOZ", Conditions = "HL.eKodyOrgZarazeni_id = KOZ.id"} }
                }

            };
        }

        /// <summary>
        /// Tato fixni podminka je aplikovana pri selectu, 
        /// je vzdy AND-ovana s temi z SSWSQLWhereParamsBase a s t tech z predikatu LINQ
        /// </summary>
        /// <returns></returns>
        public override string GetCYVETOFixedWhereCondition()
        {
            // Null adds no fixed filter, so only the predicate, the where parameters and the
            // additional parameters narrow the select.
            return null;
        }





        /// <summary>
        /// These mapping strings are what GetSQLWhere receives through
        /// GetMDASQLSelectColumnMapping. Their aliases must stay in step with
        /// GetSSWSQLFromAndJoins.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public CYVETO.CYVETOFramework.DBGuid Id { get => _id; set => _id = value; }
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public CYVETO.CYVETOFramework.DBInt LastVersion { get => _lastVersion; set => _lastVersion = value; }
        [MDASQLSelectColumnMapping("HL.kodRadku")]
        public CYVETO.CYVETOFramework.DBString KodRadku { get => _kodRadku; set => _kodRadku = value; }
        /// <summary>
        /// Filled only from the computed select entry; it has no mapping for predicates.
        /// </summary>
        public CYVETO.CYVETOFramework.DBString UrovenHierarchieLong { get => _urovenHierarchieLong; set => _urovenHierarchieLong = value; }
        [MDASQLSelectColumnMapping("HL.urovenHierarchie")]
        public CYVETO.CYVETOFramework.DBInt UrovenHierarchie { get => _urovenHierarchie; set => _urovenHierarchie = value; }
        [MDASQLSelectColumnMapping("HL.popisRadku")]
        public CYVETO.CYVETOFramework.DBString PopisRadku { get => _popisRadku; set => _popisRadku = value; }
        [MDASQLSelectColumnMapping("HL.typ2")]
        public CYVETO.CYVETOFramework.DBString Typ2 { get => _typ2; set => _typ2 = value; }
        [MDASQLSelectColumnMapping("HL.systemovy")]
        public CYVETO.CYVETOFramework.DBBool Systemovy { get => _systemovy; set => _systemovy = value; }
        [MDASQLSelectColumnMapping("HL.opakovatelny")]
        public CYVETO.CYVETOFramework.DBBool Opakovatelny { get => _opakovatelny; set => _opakovatelny = value; }
        [MDASQLSelectColumnMapping("HL.eKodyOrgZarazeni_id")]
        public CYVETO.CYVETOFramework.DBGuid EKodyOrgZarazeni_id { get => _eKodyOrgZarazeni_id; set => _eKodyOrgZarazeni_id = value; }
        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public CYVETO.CYVETOFramework.DBDateTime PlatnostOd { get => _platnostOd; set => _platnostOd = value; }
        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public CYVETO.CYVETOFramework.DBDateTime PlatnostDo { get => _platnostDo; set => _platnostDo = value; }

        /// <summary>
        /// Maps to the joined table, so predicates on KodOrgZarazeni rely on the KOZ join being
        /// present.
        /// </summary>
        [MDASQLSelectColumnMapping("KOZ.kodOrgZarazeni")]
        public CYVETO.CYVETOFramework.DBString KodOrgZarazeni { get => _kodOrgZarazeni; set => _kodOrgZarazeni = value; }


        /// <summary>
        /// Returns true unconditionally.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }


        /// <summary>
        /// Each member is used by its ToString name as an additional-parameter key, in
        /// SetAdditionalParam, GetAdditionalParam and GetRecordsCount.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None
            , orderby
            , join
            ,
            id
        };

        /// <summary>
        /// Member names become ORDER BY column names through ToString in GetOrderByString, so each
        /// must match a ColumnName or ColumnAlias in GetSSWSQLSelectColumns. None is filtered out
        /// there.
        /// </summary>
        public enum SSWSQLSelectColumnNamesEnum
        {
            None,
            id,
            lastVersion,
            kodRadku,
            urovenHierarchieLong,
            urovenHierarchie,
            popisRadku,
            typ2,
            systemovy,
            opakovatelny,
            eKodyOrgZarazeni_id,
            platnostOd,
            platnostDo,
            kodOrgZarazeni
        };


        [System.Serializable()]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {

            }

            string id_expression { get { return "HL.[id] = @id"; } }

            /// <summary>
            /// Returns null when Id is null, so this object then adds no condition. Otherwise the
            /// value is Id.ToString() wrapped in single quotes, giving a quoted string literal for
            /// HL.[id].
            /// </summary>
            public override string GetComposedWhere()
            {
                string where = null;

                if (!Id.IsNull)
                    where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");

                return where;
            }

        }

    }
}
