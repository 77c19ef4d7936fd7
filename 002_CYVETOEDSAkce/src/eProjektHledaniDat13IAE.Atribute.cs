/*
 * Describes how rows are loaded for this type: a SELECT over HL and its joined tables, a fixed
 * WHERE condition, an optional filter built from an expression tree, and an optional ORDER BY.
 * Each bound property carries its SQL expression in an attribute. SetWhereStringFromExpressinTree
 * uses that attribute mapping to turn a filter expression into WHERE text and copies the produced
 * query parameters into the additional parameters. CYVETOWhereParamsDef adds an id filter and a
 * visibility declaration. The column names here, the members of SSWSQLSelectColumnNamesEnum and
 * the order-by keys all have to stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.Sys.SQLUtils;
using System.ServiceModel;

namespace CYVETO.EDS.Akce
{
    public partial class _eProjektHledaniDat13IAEP2O
    {
        #region Atributy pro binding

        /// <summary>
        /// The mapping strings are what GetMDASQLSelectColumnMapping for this type passes to the
        /// expression visitor, so a filter on Id becomes a condition on HL.id.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get; set; }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get; set; }

        [MDASQLSelectColumnMapping("HL.cisloEDS")]
        public DBString CisloEDS { get; set; }

        [MDASQLSelectColumnMapping("HL.eKodyTypuProjektu_id")]
        public DBGuid EKodyTypuProjektu_id { get; set; }

        [MDASQLSelectColumnMapping("KTP.kodTypProjektu")]
        public DBString KodTypProjektu { get; set; }

        [MDASQLSelectColumnMapping("KTP.statniRozpocet")]
        public DBString StatniRozpocet { get; set; }

        /// <summary>
        /// DHN is a left join, so this value is null for projects without a matching cIAEDataHash
        /// row of that kind.
        /// </summary>
        [MDASQLSelectColumnMapping("DHN.id")]
        public DBGuid CIAEDataHashAkceNeFinancovani_id { get; set; }

        [MDASQLSelectColumnMapping("KK.kodKapitola")]
        public DBString KodKapitola { get; set; }

        [MDASQLSelectColumnMapping("KFM.kod")]
        public DBString CRSPKodyFinancniMisto_kod { get; set; }

        #endregion

        #region Additional parameters 
        /// <summary>
        /// Members are turned into parameter keys with ToString, so renaming one changes the key
        /// sent with the query.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby, join, nenastavovatViditelnost, cUzivatel_id_pouzeProViditelnost //Note: neměnit názvy.
        }
        #endregion

        public override bool UkladatPrimoPresSQL => false;

        public override bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public override bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        #region Where params from identifier for CYVETO - speed

        [Serializable]
        public class CYVETOWhereParamsDef : SSWSQLWhereParamsBase
        {
            public CYVETOWhereParamsDef()
            {
                NenastavovatViditelnost = false;
                CUzivatel_id_pouzeProViditelnost = null;
            }

            [System.ComponentModel.DefaultValue(false)] 
            public DBBool NenastavovatViditelnost { get; set; }

            private string id_expression { get { return "HL.[id] = @id"; } }
            
            [System.ComponentModel.DefaultValue(null)]
            public DBGuid CUzivatel_id_pouzeProViditelnost { get; set; } 

            protected override string viditelnostColumnExpression { get { return "HL.[cStredisko_id]"; } }

            public override string GetComposedWhere()
            {
                string where = null;

                if (!Id.IsNull) where = addWhereParamToWhere(where, id_expression, "@id", "'" + Id.ToString() + "'");

                return where;
            }

            #region Rozsireni

            

            /// <summary>
            /// CUzivatel_id_pouzeProViditelnost defaults to null in the constructor and is passed
            /// on unchanged.
            /// </summary>
            public override string GetViditelnostDeclaration()
            {
                return getViditelnostDeclaration("EDS", CUzivatel_id_pouzeProViditelnost);                
            }

            #endregion
        }

        //Selected columns
        public enum SSWSQLSelectColumnNamesEnum
        {
            None, id, lastVersion, cisloEDS, eKodyTypuProjektu_id, kodTypProjektu, statniRozpocet, cIAEDataHashAkceNeFinancovani_id, kodKapitola, cRSPKodyFinancniMisto_kod
        }

        /// <summary>
        /// Stays null until it is set or read through CYVETOOrderByColumns. GetOrderByString checks
        /// this field directly, so it never creates an empty dictionary just to test it.
        /// </summary>
        private Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> cyvetoOrderByColumns = null;

        public CYVETOWhereParamsDef CYVETOWhereParams
        {
            get
            {
                // Lazy creation means assigning null, as GetListFromDBStoreNew may do, resets the
                // parameters to defaults on the next read.
                if (cyvetoWhereParams == null) cyvetoWhereParams = new CYVETOWhereParamsDef();
                return (CYVETOWhereParamsDef)cyvetoWhereParams;
            }
            set { cyvetoWhereParams = value; }
        }

        public Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum> CYVETOOrderByColumns { get { return cyvetoOrderByColumns ?? (cyvetoOrderByColumns = new Dictionary<SSWSQLSelectColumnNamesEnum, CYVETOOrderByAscDescEnum>()); }
            set { cyvetoOrderByColumns = value; }
        }

        /// <summary>
        /// Passes sessionId to the visitor, so it must be set first, as GetListFromDBStoreNew does
        /// in its initializer. The parameter collection starts as null and is filled by the visitor
        /// through ref. The WHERE text is stored in whereFromExpression and also returned.
        /// </summary>
        protected string SetWhereStringFromExpressinTree(Expression<Func<_eProjektHledaniDat13IAEP2O, bool>> expression)
        {
            var dic = GetMDASQLSelectColumnMapping(typeof(_eProjektHledaniDat13IAEP2O));

            CYVETODataCommunication.CYVETODataProviderParameters prms = null;

            whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sessionId, ref prms, dic);

            // The null check covers a visitor call that returns no parameter collection.
            if (prms != null)
            foreach (var param in prms)
            {
                SetAdditionalParam(param.Key, param.Value);
            }

            return whereFromExpression;
        }

        /// <summary>
        /// Entries keyed None are dropped. OrderByAsc and OrderByDesc become "asc" and "desc", and
        /// any other value is passed on as its enum name. For example {cisloEDS: OrderByDesc, None:
        /// OrderByAsc} becomes {"cisloEDS": "desc"}, keyed by the same names used as ColumnName
        /// below.
        /// </summary>
        protected override string GetOrderByString()
        {
            string orderByString = null;

            if (cyvetoOrderByColumns != null)
                orderByString =
                    getOrderByString(cyvetoOrderByColumns?.Where(p => p.Key != SSWSQLSelectColumnNamesEnum.None)
                        .ToDictionary(k => k.Key.ToString(),
                            v => v.Value == CYVETOOrderByAscDescEnum.OrderByAsc ? "asc" :
                                v.Value == CYVETOOrderByAscDescEnum.OrderByDesc ? "desc" : v.Value.ToString()));


            return orderByString;
        }

        /// <summary>
        /// Each ColumnName matches a member of SSWSQLSelectColumnNamesEnum, which is what lets
        /// order-by keys refer to these columns. The two columns taken from DHN and KFM also carry
        /// an explicit alias.
        /// </summary>
        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>
                { new SSWSQLSelectColumnDetails {ColumnName = "id", ColumnExpression = "HL.[id]"}, new SSWSQLSelectColumnDetails {ColumnName = "lastVersion", ColumnExpression = "HL.[lastVersion]"}, new SSWSQLSelectColumnDetails {ColumnName = "cisloEDS", ColumnExpression = "HL.[cisloEDS]"}, new SSWSQLSelectColumnDetails {ColumnName = "eKodyTypuProjektu_id", ColumnExpression = "HL.[eKodyTypuProjektu_id]"}, new SSWSQLSelectColumnDetails {ColumnName = "kodTypProjektu", ColumnExpression = "KTP.kodTypProjektu"}, new SSWSQLSelectColumnDetails {ColumnName = "statniRozpocet", ColumnExpression = "KTP.statniRozpocet"}, new SSWSQLSelectColumnDetails {ColumnName = "cIAEDataHashAkceNeFinancovani_id", ColumnAlias = "cIAEDataHashAkceNeFinancovani_id", ColumnExpression ="DHN.id"}, new SSWSQLSelectColumnDetails {ColumnName = "kodKapitola", ColumnExpression = "KK.kodKapitola"}, new SSWSQLSelectColumnDetails {ColumnName = "cRSPKodyFinancniMisto_kod", ColumnAlias = "cRSPKodyFinancniMisto_kod", ColumnExpression ="KFM.kod"}};
        }

        /// <summary>
        /// All joins except DHN and KKE are inner joins, so a project row appears only when it has
        /// matching KTP, DHE, KK, KFMS and KFM rows. KFM is reached through KFMS by the project's
        /// cStredisko_id.
        /// </summary>
        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails
                { FromDetails = { TableName = "isp_eProjekt" , Alias = "HL"}, JoinsDetails = {
                { "KTP", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails{ IsLeftJoin = false, TableName = "isp_eKodyTypuProjektu", Alias = "KTP", Conditions = "HL.eKodyTypuProjektu_id = KTP.id" }}, {
                "DHE" , new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "cIAEDataHash" , Alias = "DHE", Conditions = "DHE.objektRadekID = HL.id and DHE.objekt= ''isp_eProjekt''" } }, { "DHN" , new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails {IsLeftJoin = true, TableName = "cIAEDataHash" , Alias = "DHN", Conditions = "HL.id = DHN.objektRadekID and DHN.objekt = ''AkceNeFinancovani''"     } },
                { "KK" , new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = false, TableName = "isp_eKodyKapitola", Alias = "KK", Conditions = "HL.eKodyKapitola_id = KK.id" } }, {
                "KFMS" , new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails{ IsLeftJoin = false, TableName = "isp_eKodyFinancniMistoStredisko", Alias = "KFMS", Conditions = "HL.cStredisko_id = KFMS.cStredisko_id" }}, { 
                "KFM" , new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails{ IsLeftJoin = false, TableName = "cRSPKodyFinancniMisto", Alias = "KFM", Conditions = "KFMS.cRSPKodyFinancniMisto_id = KFM.id" }} ,
                { "KKE", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "isp_eKodyKapitolaExt" , Alias = "KKE", Conditions = "KK.id = KKE.eKodyKapitola_id" } }
                                                                }
                };
        }

        /// <summary>
        /// This condition reads KFM.kod, so it depends on the KFM join declared in
        /// GetSSWSQLFromAndJoins.
        /// </summary>
        public override string GetCYVETOFixedWhereCondition()
        {
            return "dbo.fnc_IsIAEZpravaOdberatelFinancniMisto(''ME13'', KFM.kod) = 1";
        }
        #endregion
    }
}
