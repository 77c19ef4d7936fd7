using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data;
using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;

using System;


namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// Code-list record for project priority codes with a validity range, bound to the
    /// _eKodyPrioritaProjektu store object; every public property checks read and write rights per
    /// field.
    /// </summary>
    [Serializable]
    public  class cKodyPrioritaProjektu : EDS.Base.cIsprofinCommunication, IPlatnostOdDo
    {

        #region Constructors +++++++++++++++++++++++++++++++++++++++++++++++++

        
        #region DECLARES

        DBString kodPrioritaProjektu;
        DBString popis;
        DBDateTime platnostOd;
        DBDateTime platnostDo;
        
        #endregion DECLARES

        /// <summary>
        /// Parameterless constructor is private so outside code has to supply an sId; the static
        /// loaders always construct with one.
        /// </summary>
        private cKodyPrioritaProjektu()
        {
        }

        public cKodyPrioritaProjektu(DBGuid sId) : base(sId)
        {
        }

        #endregion Constructors ----------------------------------------------

        #region Enumerators ++++++++++++++++++++++++++++++++++++++++++++++++++
        
        #endregion Enumerators -----------------------------------------------

        #region ABaseObject method's overrides ++++++++++++++++++++++++++++++++
        /// <summary>
        /// This name is the store object used for loading, saving and record counts, so it must
        /// match the column names read and written below.
        /// </summary>
        public override string SQLObjectName { get { return "_eKodyPrioritaProjektu"; } }

        /// <summary>
        /// Nastaví vybrané vlastnosti na základě hodnot z System.Data.DataRow
        /// </summary>
        /// <param name="dr">System.Data.DataRow obsahující hodnoty vlastností</param>
        /// <param name="propertiesToSet">Vlastnosti, které se mají nastavit</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Passes this class's Properties enum as the type argument, so each member of
            // propertiesToSet must be named after a column in the row.
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Nastaví hodnoty vlastností plně ABaseObject na základě načtené informace z datového uložiště
        /// </summary>
        /// <param name="dr">System.Data.DataRow obsahující hodnoty mapuj.vlastností pro SQLObjektu</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is turned into a string before conversion to the DB type, so a column
            // missing from the row throws instead of being skipped.
            kodPrioritaProjektu = (DBString)dr["kodPrioritaProjektu"].ToString();
            popis = (DBString)dr["popis"].ToString();
            platnostOd = (DBDateTime)dr["platnostOd"].ToString();
            platnostDo = (DBDateTime)dr["platnostDo"].ToString();
        }

        /// <summary>
        /// Vloží nastavené hodnoty vlastností plně ABaseObject objektu do System.Data.DataRow
        /// </summary>
        /// <remarks>
        /// Všechny public vlastnosti BaseObject, které jsou mapovany do vlastností SQLObjektu!
        /// </remarks>
        /// <param name="dr">System.Data.DataRow obsahující mapuj.vlastnosti SQLObjektu</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the fields directly and bypasses the access checks in the properties, so
            // values that cannot be written through a setter still come from whatever the fields
            // hold.
            dr["kodPrioritaProjektu"] = kodPrioritaProjektu.Value;
            dr["popis"] = popis.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
        }

        /// <summary>
        /// Vrací/nastaví hodnotu jestli objekt je modelovaný
        /// </summary>
        public override bool JeToModelovanyObjekt { get { return true; } }
        #endregion ABaseObject method's overrides ----------------------------

        #region Overrides
        #endregion Overrides -------------------------------------------------

        #region Virtuals
        #endregion Virtuals --------------------------------------------------

        #region Statics ++++++++++++++++++++++++++++++++++++++++++++++++++++++

        /// <param name="_where">Hodnoty zadávejte bez klauzule 'WHERE', pouze conditions.</param>
        public static List<cKodyPrioritaProjektu> LoadToList(DBGuid sId, String _where = null, CYVETODataProviderParameters _addp = null)
        {
            // The condition text goes to the store without a WHERE keyword; a null _where is
            // passed on unchanged.
            return new cKodyPrioritaProjektu(sId).LoadToList<cKodyPrioritaProjektu>(_where, _addp);
        }
        
        /// <param name="expression">'WHERE' výraz v linq syntaxi</param>
        public static List<cKodyPrioritaProjektu> LoadToList(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // The LINQ expression is turned into condition text using sId, so one query shape
            // gives the same text as the string overload.
            String expr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyPrioritaProjektu(sId).LoadToList<cKodyPrioritaProjektu>(expr, _addp);
        }

        /// <param name="expression">'WHERE' výraz v linq syntaxi</param>
        public static Int32 GetRecordsCount(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Counts rows with a select-count query against the store object name and loads no
            // records.
            String expr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return
                CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyPrioritaProjektu(sId).SQLObjectName, sId, expr, parameters);
        }

        /// <param name="expression">'WHERE' výraz v linq syntaxi</param>
        public static Boolean ExistsRecords(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Exists means at least one record; it costs the same as a full count.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Načítá pomocí LINQ podmínky WHERE
        /// Pokud je pomocí výrazu načten více než jeden záznam, javí jako by nebyl načten žádný
        /// zpráva se zobrazí přes MessageBox, tak cíleno pro rychlé použití
        /// </summary>
        /// <param name="expression">'WHERE' výraz v linq syntaxi</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">MessageBox s textem 
        /// parametru se zobrazí při načtení více jak jednoho záznamu</param>
        public static cKodyPrioritaProjektu GetSingleOrNull(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression,
            CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null)
        {
            // More than one match is treated as no match, so a null result can mean zero or
            // several records.
            String expr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyPrioritaProjektu(sId).GetSingleOrNull<cKodyPrioritaProjektu>(expr, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Načítá pomocí LINQ podmínky WHERE
        /// Pokud je pomocí výrazu načten více než jeden záznam, vyhazuje vyjímku v každém případě.
        /// zpráva se zobrazí přes MessageBox, tak cíleno pro rychlé použití
        /// Pokud je pomocí výrazu načten nula záznamů, vyhazuje vyjímku v každém případě.
        /// </summary>
        /// <param name="expression">'WHERE' výraz v linq syntaxi</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">MessageBox s textem 
        /// parametru se zobrazí při načtení více jak jednoho záznam</param>
        /// <param name="textProNullOnlyMessageBoxException">
        /// MessageBox s textem parametru se zobrazí při načtení žádného záznamu</param>
        public static cKodyPrioritaProjektu GetSingle(DBGuid sId, Expression<Func<cKodyPrioritaProjektu, bool>> expression,
            CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null,
            String textProNullOnlyMessageBoxException = null)
        {
            // Unlike GetSingleOrNull, this throws when there are no matches as well as when there
            // are several.
            String expr = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cKodyPrioritaProjektu(sId).GetSingle<cKodyPrioritaProjektu>(expr, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Funkce, u které je možné použít konstrukci 'Expression.Call'.
        /// </summary>
        /// <returns>Vždy 'True'</returns>
        public bool CYVETOExpressionIsAktual()
        {
            // Always returns true, so it can stand in a built expression as a condition that is
            // always met.
            return true;
        }

        #endregion Statics ---------------------------------------------------

        #region Public Properties ++++++++++++++++++++++++++++++++++++++++++++

        /// <summary>
        /// Enumerátor vlastností
        /// </summary>
        public enum Properties
        {
            /// <summary>
            /// ID
            /// </summary>
            ID,
            /// <summary>
            /// Member names follow the property names, and SetPropertiesFromDataRow uses them to
            /// pick values.
            /// </summary>
            KodPrioritaProjektu,
            Popis,
            PlatnostOd,
            PlatnostDo
        }

        /// <summary>
        /// All four setters follow the same rule: without write rights they stay silent only for
        /// AccessDeny or an unchanged value, and any real change throws.
        /// </summary>
        public DBString KodPrioritaProjektu
        {
            get
            {
                // Without read rights this gives back the AccessDeny marker rather than the stored
                // code.
                return IsAccessRead("kodPrioritaProjektu") ? kodPrioritaProjektu : DBString.AccessDeny;
            }
            set
            {
                // Handing back an AccessDeny value read from the getter, or the current value,
                // must not throw, so read-then-write round trips keep working without rights.
                if (!IsAccessWrite("kodPrioritaProjektu") && value != DBString.AccessDeny && !kodPrioritaProjektu.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPrioritaProjektu/kodPrioritaProjektu)");
                // The field is written only with write rights; when the value is unchanged or
                // AccessDeny and rights are missing, the field keeps its value.
                if (IsAccessWrite("kodPrioritaProjektu")) this.kodPrioritaProjektu = value;
            }
        }

        public DBString Popis
        {
            get
            {
                return IsAccessRead("popis") ? popis : DBString.AccessDeny;
            }
            set
            {
                if (!IsAccessWrite("popis") && value != DBString.AccessDeny && !popis.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPrioritaProjektu/popis)");
                if (IsAccessWrite("popis")) this.popis = value;
            }
        }

        public DBDateTime PlatnostOd
        {
            get
            {
                return IsAccessRead("platnostOd") ? platnostOd : DBDateTime.AccessDeny;
            }
            set
            {
                // Same rule as for the code; the error text names the field so a failure points to
                // the column at fault.
                if (!IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !platnostOd.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPrioritaProjektu/platnostOd)");
                if (IsAccessWrite("platnostOd")) this.platnostOd = value;
            }
        }

        public DBDateTime PlatnostDo
        {
            get
            {
                return IsAccessRead("platnostDo") ? platnostDo : DBDateTime.AccessDeny;
            }
            set
            {
                // The store is not checked here for PlatnostDo coming before PlatnostOd, so either
                // date can be set on its own.
                if (!IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !platnostDo.Equals(value))
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyPrioritaProjektu/platnostDo)");
                if (IsAccessWrite("platnostDo")) this.platnostDo = value;
            }
        }

        #endregion Public Properties -----------------------------------------


    }
    
}
