/*
 * Loads rows from the data store object named by ProcedureName into typed records whose properties
 * carry SQL select expressions in MDASQLSelectColumnMapping attributes. The string overload of
 * GetListFromDBStore creates one empty instance, copies any extra parameters onto it under their
 * enum names, sets its Where text, runs a direct data store query and returns the instance's list.
 * The expression overload first turns a lambda into that WHERE text, using the mapping read from
 * the same attributes, and then calls the string overload. Properties without an attribute, such
 * as the Long descriptions, have no mapped column.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using System.Windows;
using System.Linq.Expressions;

using CYVETO.Sys;
using CYVETO.Sys.SQLUtils;

namespace CYVETO.EDS.Ciselniky
{
    public class _eKodyFunkceStatuDataZpravyP2O : Base4P2O<_eKodyFunkceStatuDataZpravyP2O, SmallBaseObject>
    {

        protected override string ProcedureName
        {
            get { return "_eKodyFunkceStatuDataZpravy"; }
        }

        /// <summary>
        /// A null _addParams skips the parameter copying, and _where is assigned unchanged, null
        /// included. Both overloads make their last two parameters optional, so a call with only
        /// sId, or with a bare null as the third argument, is ambiguous and does not compile; pass
        /// a typed string or expression.
        /// </summary>
        public static List<_eKodyFunkceStatuDataZpravyP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {
            _eKodyFunkceStatuDataZpravyP2O zaznam = new _eKodyFunkceStatuDataZpravyP2O();

            if (_addParams != null)
            {
                // Each value is stored under the enum member's name, so
                // AdditionalParamsEnum.orderby ends up under the key "orderby".
                foreach (AdditionalParamsEnum item in _addParams.Keys)
                {
                    zaznam.SetAdditionalParam(item, _addParams[item]);
                }
            }

            // Where is set before the load so the filter is already on the instance when
            // LoadDataFromDataStore runs its query.
            zaznam.Where = _where;
            // DirectDataStoreQuery selects the load mode, and the two trailing arguments are
            // passed as null.
            zaznam.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.DirectDataStoreQuery, null, null);
            // Returns the records that the load placed in this instance.
            return zaznam.GetList();
        }

        public static List<_eKodyFunkceStatuDataZpravyP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyFunkceStatuDataZpravyP2O, bool>> expression = null)
        {
            // The mapping comes from the attributes on this type, so a lambda such as x => x.Kod
            // == k refers to HL.kod in the generated WHERE.
            var mapping = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuDataZpravyP2O));
            // The expression is handed to GetSQLWhere as is, null included, and the WHERE text it
            // returns goes to the string overload.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, null, mapping);
            return GetListFromDBStore(sId, _addParams, _where);
        }

        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            // Keys are the enum names as written, so the base class sees "None", "orderby" and
            // "join".
            SetAdditionalParam(_param.ToString(), _value);
        }

        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return GetAdditionalParam(_param.ToString());
        }

        /// <summary>
        /// Member names are used verbatim as parameter keys, so renaming one, or changing its case,
        /// changes the key that gets stored.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
            orderby,
            join
        }

        /// <summary>
        /// Always returns an empty string for this type.
        /// </summary>
        protected override string GetCompleteSelectString
        { get { return ""; } }

        /// <summary>
        /// The attribute text is the SQL expression selected for the property; the HL prefix marks
        /// columns read from the same row as the other HL columns.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.kod")]
        public DBString Kod
        {
            get;
            set;
        }

        /// <summary>
        /// Dlouhý popis charakteru funkce
        /// </summary>
        public DBString CharakterLong
        {
            get;
            set;
        }

        /// <summary>
        /// Krátký popis charakteru funkce
        /// </summary>
        [MDASQLSelectColumnMapping("HL.charakter")]
        public DBString Charakter
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.cilVlady")]
        public DBString CilVlady
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.zavaznost")]
        public DBString Zavaznost
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.prurezovy")]
        public DBString Prurezovy
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.profilujici")]
        public DBString Profilujici
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.pouzitiUkazatele")]
        public DBString PouzitiUkazatele
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.identifikacniUdaje")]
        public DBString IdentifikacniUdaje
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.bilance")]
        public DBString Bilance
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.indikatory")]
        public DBString Indikatory
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.parametry")]
        public DBString Parametry
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.harmonogram")]
        public DBString Harmonogram
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.eKodyKapitola_id")]
        public DBGuid EKodyKapitola_id
        {
            get;
            set;
        }

        /// <summary>
        /// Dlouhý popis druhu vykanané činnosti
        /// </summary>
        public DBString DruhLong
        {
            get;
            set;
        }

        /// <summary>
        /// Krátký popis druhu vykanané činnosti
        /// </summary>
        [MDASQLSelectColumnMapping("HL.druh")]
        public DBString Druh
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.eKodyCinnost_id")]
        public DBGuid EKodyCinnost_id
        {
            get;
            set;
        }

        /// <summary>
        /// Dlouhý popis druhu činnosti poskytovatele
        /// </summary>
        public DBString TypLong
        {
            get;
            set;
        }

        /// <summary>
        /// Krátký popis druhu činnosti poskytovatele
        /// </summary>
        [MDASQLSelectColumnMapping("HL.typ")]
        public DBString Typ
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
        public DBGuid EKodyPoskytovatel_id
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.limit")]
        public DBString Limit
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]
        public DBGuid EKodyFunkceStatu_id
        {
            get;
            set;
        }

        /// <summary>
        /// The hierarchy level, together with Typ, drives the VydajDruh code computed by the CASE
        /// expression below.
        /// </summary>
        [MDASQLSelectColumnMapping("HL.urovenHierarchie")]
        public DBInt UrovenHierarchie
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.doplnkoveInformace")]
        public DBString DoplnkoveInformace
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.schvalenoVladou")]
        public DBString SchvalenoVladou
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("HL.hashIISSP")]
        public DBString HashIISSP
        {
            get;
            set;
        }

        /// <summary>
        /// The CASE derives a two-character code from the level and Typ. Level 0 gives 00 whatever
        /// the type. Levels 1 to 3 give 11 to 13 with typ S and 21 to 23 with typ E, so level 2
        /// with E yields 22. Any other combination, such as level 4 or another type, matches no
        /// branch and gives NULL. The doubled quotes are SQL-escaped single quotes, so the text
        /// yields '00' only when it is embedded inside a quoted SQL string.
        /// </summary>
        [MDASQLSelectColumnMapping("CASE WHEN HL.urovenHierarchie = 0 THEN ''00'' WHEN HL.urovenHierarchie = 1 AND HL.typ = ''S'' THEN ''11'' WHEN HL.urovenHierarchie = 2 AND HL.typ = ''S'' THEN ''12'' WHEN HL.urovenHierarchie = 3 AND HL.typ = ''S'' THEN ''13'' WHEN HL.urovenHierarchie = 1 AND HL.typ = ''E'' THEN ''21'' WHEN HL.urovenHierarchie = 2 AND HL.typ = ''E'' THEN ''22'' WHEN HL.urovenHierarchie = 3 AND HL.typ = ''E'' THEN ''23'' END")]
        public DBString VydajDruh
        {
            get;
            set;
        }

        /// <summary>
        /// KK and KFS are aliases besides HL. The executed query must supply both of them,
        /// otherwise these three columns cannot be resolved.
        /// </summary>
        [MDASQLSelectColumnMapping("KK.kodKapitola")]
        public DBString KodKapitola
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("KFS.kod")]
        public DBString KodNadrizena
        {
            get;
            set;
        }

        [MDASQLSelectColumnMapping("KFS.ID")]
        public DBGuid IdNadrizena
        {
            get;
            set;
        }
    }
}
