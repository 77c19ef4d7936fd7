/*
 * Describes rows of the _eKodyFunkceStatuAgenda data source as a class whose properties carry
 * MDASQLSelectColumnMapping attributes. Each attribute ties a property to a column under the alias
 * HL or to a computed SQL expression. The static GetListFromDBStore methods are the entry points.
 * The expression overload turns a lambda into SQL WHERE text using the type's column mapping and
 * then calls the string overload. That overload fills a fresh instance with additional parameters
 * and the filter, loads data for the given id and returns the list the base class produces.
 */
using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using System.Linq.Expressions;
using CYVETO.Sys.SQLUtils;


namespace CYVETO.EDS.Ciselniky
{
    // Zástupná třída, příp. maska na objekt
    public class _eKodyFunkceStatuAgendaP2O : Base4P2O<_eKodyFunkceStatuAgendaP2O, SmallBaseObject>
    {
        #region constructor
        /// <summary>
        /// Adds nothing to the base constructor; the static GetListFromDBStore helper creates an
        /// instance through it to act as the query carrier before loading.
        /// </summary>
        public _eKodyFunkceStatuAgendaP2O() : base()
        {
        }
        #endregion


        #region Mapování tabulek a atributů na DB 

        /// <summary>
        /// Each mapped property pairs a private backing field with an attribute naming its source
        /// column, qualified by the HL alias; the expression overload below looks these mappings up
        /// to translate property references into SQL.
        /// </summary>
        private DBGuid mId;
        [MDASQLSelectColumnMapping("HL.id")]
        public DBGuid Id { get { return mId; } set { mId = value; } }

        private DBInt mLastVersion;
        [MDASQLSelectColumnMapping("HL.lastVersion")]
        public DBInt LastVersion { get { return mLastVersion; } set { mLastVersion = value; } }

        private DBString mKod;
        [MDASQLSelectColumnMapping("HL.kod")]
        public DBString Kod { get { return mKod; } set { mKod = value; } }

        /// <summary>
        /// Unlike most neighbours, this property has no MDASQLSelectColumnMapping attribute;
        /// DruhLong and TypLong follow the same pattern.
        /// </summary>
        private DBString mCharakterLong;
        public DBString CharakterLong { get { return mCharakterLong; } set { mCharakterLong = value; } }

        private DBString mCharakter;
        [MDASQLSelectColumnMapping("HL.charakter")]
        public DBString Charakter { get { return mCharakter; } set { mCharakter = value; } }

        private DBString mPopis;
        [MDASQLSelectColumnMapping("HL.popis")]
        public DBString Popis { get { return mPopis; } set { mPopis = value; } }

        private DBString mCilVlady;
        [MDASQLSelectColumnMapping("HL.cilVlady")]
        public DBString CilVlady { get { return mCilVlady; } set { mCilVlady = value; } }

        private DBString mZavaznost;
        [MDASQLSelectColumnMapping("HL.zavaznost")]
        public DBString Zavaznost { get { return mZavaznost; } set { mZavaznost = value; } }

        private DBString mPrurezovy;
        [MDASQLSelectColumnMapping("HL.prurezovy")]
        public DBString Prurezovy { get { return mPrurezovy; } set { mPrurezovy = value; } }

        private DBString mProfilujici;
        [MDASQLSelectColumnMapping("HL.profilujici")]
        public DBString Profilujici { get { return mProfilujici; } set { mProfilujici = value; } }

        private DBString mPouzitiUkazatele;
        [MDASQLSelectColumnMapping("HL.pouzitiUkazatele")]
        public DBString PouzitiUkazatele { get { return mPouzitiUkazatele; } set { mPouzitiUkazatele = value; } }

        private DBString mIdentifikacniUdaje;
        [MDASQLSelectColumnMapping("HL.identifikacniUdaje")]
        public DBString IdentifikacniUdaje { get { return mIdentifikacniUdaje; } set { mIdentifikacniUdaje = value; } }

        private DBString mBilance;
        [MDASQLSelectColumnMapping("HL.bilance")]
        public DBString Bilance { get { return mBilance; } set { mBilance = value; } }

        private DBString mIndikatory;
        [MDASQLSelectColumnMapping("HL.indikatory")]
        public DBString Indikatory { get { return mIndikatory; } set { mIndikatory = value; } }

        private DBString mParametry;
        [MDASQLSelectColumnMapping("HL.parametry")]
        public DBString Parametry { get { return mParametry; } set { mParametry = value; } }

        private DBString mHarmonogram;
        [MDASQLSelectColumnMapping("HL.harmonogram")]
        public DBString Harmonogram { get { return mHarmonogram; } set { mHarmonogram = value; } }

        private DBGuid mEKodyKapitola_id;
        [MDASQLSelectColumnMapping("HL.eKodyKapitola_id")]
        public DBGuid EKodyKapitola_id { get { return mEKodyKapitola_id; } set { mEKodyKapitola_id = value; } }

        private DBString mDruhLong;
        public DBString DruhLong { get { return mDruhLong; } set { mDruhLong = value; } }

        private DBString mDruh;
        [MDASQLSelectColumnMapping("HL.druh")]
        public DBString Druh { get { return mDruh; } set { mDruh = value; } }

        private DBGuid mEKodyCinnost_id;
        [MDASQLSelectColumnMapping("HL.eKodyCinnost_id")]
        public DBGuid EKodyCinnost_id { get { return mEKodyCinnost_id; } set { mEKodyCinnost_id = value; } }

        private DBString mTypLong;
        public DBString TypLong { get { return mTypLong; } set { mTypLong = value; } }

        private DBString mTyp;
        [MDASQLSelectColumnMapping("HL.typ")]
        public DBString Typ { get { return mTyp; } set { mTyp = value; } }

        private DBGuid mEKodyPoskytovatel_id;
        [MDASQLSelectColumnMapping("HL.eKodyPoskytovatel_id")]
        public DBGuid EKodyPoskytovatel_id { get { return mEKodyPoskytovatel_id; } set { mEKodyPoskytovatel_id = value; } }

        private DBString mLimit;
        [MDASQLSelectColumnMapping("HL.limit")]
        public DBString Limit { get { return mLimit; } set { mLimit = value; } }

        private DBGuid mEKodyFunkceStatu_id;
        [MDASQLSelectColumnMapping("HL.eKodyFunkceStatu_id")]
        public DBGuid EKodyFunkceStatu_id { get { return mEKodyFunkceStatu_id; } set { mEKodyFunkceStatu_id = value; } }

        private DBInt mUrovenHierarchie;
        [MDASQLSelectColumnMapping("HL.urovenHierarchie")]
        public DBInt UrovenHierarchie { get { return mUrovenHierarchie; } set { mUrovenHierarchie = value; } }

        private DBString mDoplnkoveInformace;
        [MDASQLSelectColumnMapping("HL.doplnkoveInformace")]
        public DBString DoplnkoveInformace { get { return mDoplnkoveInformace; } set { mDoplnkoveInformace = value; } }

        private DBString mSchvalenoVladou;
        [MDASQLSelectColumnMapping("HL.schvalenoVladou")]
        public DBString SchvalenoVladou { get { return mSchvalenoVladou; } set { mSchvalenoVladou = value; } }

        private DBDateTime mPlatnostOd;
        [MDASQLSelectColumnMapping("HL.platnostOd")]
        public DBDateTime PlatnostOd { get { return mPlatnostOd; } set { mPlatnostOd = value; } }

        private DBDateTime mPlatnostDo;
        [MDASQLSelectColumnMapping("HL.platnostDo")]
        public DBDateTime PlatnostDo { get { return mPlatnostDo; } set { mPlatnostDo = value; } }

        private DBString mHashIISSP;
        [MDASQLSelectColumnMapping("HL.hashIISSP")]
        public DBString HashIISSP { get { return mHashIISSP; } set { mHashIISSP = value; } }

        private DBInt mUroven;
        /// <summary>
        /// A computed level: a row whose charakter is V keeps urovenHierarchie, and any other row
        /// is shifted by 7, so urovenHierarchie 2 gives 2 for V and 9 otherwise. The doubled quotes
        /// are SQL's escape for one quote inside a string literal.
        /// </summary>
        [MDASQLSelectColumnMapping("case charakter when ''V'' then urovenHierarchie else urovenHierarchie + 7 end")]
        public DBInt Uroven { get { return mUroven; } set { mUroven = value; } }

        private DBString mTreeViewText;
        /// <summary>
        /// Builds the display text, prefixing top-level rows with "Program "; with kod 1 and popis
        /// X, level 0 yields "Program 1 - X" and any other level yields "1 -  X", with two spaces
        /// after the dash.
        /// </summary>
        [MDASQLSelectColumnMapping("case when urovenHierarchie = 0 then ''Program ''+ kod + '' - '' + popis else kod + '' -  '' + popis end")]
        public DBString TreeViewText { get { return mTreeViewText; } set { mTreeViewText = value; } }



        #endregion




        #region DataSource  

        /// <summary>
        /// Hands the base class the procedure name it uses as this object's data source.
        /// </summary>
        protected override string ProcedureName
        {
            get { return "_eKodyFunkceStatuAgenda"; }
        }


        #endregion

        #region customActions
        /// <summary>
        /// Keys for SetAdditionalParam and GetAdditionalParam; None is the only member, so it is
        /// the only key callers can pass.
        /// </summary>
        public enum AdditionalParamsEnum
        {
            None,
        }

        /// <summary>
        /// Passing null for _addParams skips the parameter loop, and a null _where is assigned as
        /// is.
        /// </summary>
        public static List<_eKodyFunkceStatuAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, string _where = null)
        {

            _eKodyFunkceStatuAgendaP2O o = new _eKodyFunkceStatuAgendaP2O();
            if (_addParams != null)
                foreach (AdditionalParamsEnum item in _addParams.Keys)
                    o.SetAdditionalParam(item, _addParams[item]);
            // Parameters and the filter are set on the instance before LoadDataFromDataStore runs,
            // so the load sees them; the list is read only after loading.
            o.Where = _where;
            o.LoadDataFromDataStore(sId);
            return o.GetList();
        }

        /// <summary>
        /// Typed alternative to the string overload: the caller writes a lambda over this class
        /// instead of raw SQL.
        /// </summary>
        public static List<_eKodyFunkceStatuAgendaP2O> GetListFromDBStore(DBGuid sId, Dictionary<AdditionalParamsEnum, object> _addParams = null, Expression<Func<_eKodyFunkceStatuAgendaP2O, bool>> expression = null)
        {
            // The mapping dictionary is what lets the visitor replace a property in the lambda
            // with its mapped SQL column or expression.
            Dictionary<string, string> d = GetMDASQLSelectColumnMapping(typeof(_eKodyFunkceStatuAgendaP2O));
            // The visitor receives null as its second argument; its result becomes the _where text
            // of the string overload.
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, (string)null, d);
            return GetListFromDBStore(sId, _addParams, sqlWhere);
        }


        /// <summary>
        /// Stores the value under the enum member's name, so None is stored under the key "None".
        /// </summary>
        public void SetAdditionalParam(AdditionalParamsEnum _param, object _value)
        {
            base.SetAdditionalParam(_param.ToString(), _value);
        }
        /// <summary>
        /// Reads with the same name-based key as SetAdditionalParam, so a value set through one
        /// enum member is read back through that member.
        /// </summary>
        public object GetAdditionalParam(AdditionalParamsEnum _param)
        {
            return base.GetAdditionalParam(_param.ToString());
        }
        #endregion
        /// <summary>
        /// Overrides the base property with an empty string; this class supplies its data source
        /// through ProcedureName and the column mappings above.
        /// </summary>
        protected override string GetCompleteSelectString
        {
            get { return ""; }
        }
    }
}
