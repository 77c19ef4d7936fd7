/*
 * Maps one row of the isp_eKodyDruhoveTrideni store object to an entity with a code, a name, two
 * integers, several Guid references and a validity range, and offers static helpers to load, count
 * and fetch such entities. Each static helper creates a throwaway instance from the caller's sId
 * and calls the generic methods of SmallHistoricObject, translating a lambda into SQL where-text
 * through CYVETOExpressionVisitorForLoadToList first when one is given.
 * FillPropertiesFromDataRowAfterLoadMDA copies the ten columns into private fields, and
 * FillDataRowFromPropertiesBeforeSaveMDA writes the same ten columns back. Public properties guard
 * each field with read and write checks keyed by the column name.
 */
using System;
using System.Linq.Expressions;
using System.Data;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys.SQLUtils;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// The Serializable attribute lets the .NET runtime serializers include the private DB-typed
    /// fields.
    /// </summary>
    [Serializable()]
    public class isp_eKodyDruhoveTrideni: SmallHistoricObject, IPlatnostOdDo
    {
        #region private field
        /// <summary>
        /// Raw column values, one per column; only the MDA overrides touch them without access
        /// checks.
        /// </summary>
        private DBString kodPolozky;
        private DBString nazevPolozky;
        private DBInt uroven;
        private DBInt rok;
        private DBGuid eKodyDruhoveTrideni_id;
        private DBGuid eKodySystemovyRok_id;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBGuid cUcel_id;
        private DBGuid cUcetniRok_id;
        #endregion
        /// <summary>
        /// Private, so outside code must create instances through the sId constructor.
        /// </summary>
        private isp_eKodyDruhoveTrideni()
        {

        }
        public isp_eKodyDruhoveTrideni(DBGuid sId) : base(sId)
        {
        }

        /// <summary>
        /// GetRecordsCount reads this name to pick the store object the count query runs against.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
               return "isp_eKodyDruhoveTrideni";
            }
        }

        /// <summary>
        /// The enum argument picks which properties the base method sets from the row, e.g.
        /// Properties.KodPolozky and Properties.Rok.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Every column, including the integers, Guids and dates, goes through ToString before
            // its explicit cast, so each DB type's string conversion decides how the text,
            // including DBNull's, becomes a value.
            this.kodPolozky = (DBString) dr["kodPolozky"].ToString();
            this.nazevPolozky = (DBString) dr["nazevPolozky"].ToString();
            this.uroven = (DBInt) dr["uroven"].ToString();
            this.rok = (DBInt) dr["rok"].ToString();
            this.eKodyDruhoveTrideni_id = (DBGuid) dr["eKodyDruhoveTrideni_id"].ToString();
            this.eKodySystemovyRok_id = (DBGuid) dr["eKodySystemovyRok_id"].ToString();
            this.platnostOd = (DBDateTime) dr["platnostOd"].ToString();
            this.platnostDo = (DBDateTime) dr["platnostDo"].ToString();
            this.cUcel_id = (DBGuid) dr["cUcel_id"].ToString();
            this.cUcetniRok_id = (DBGuid) dr["cUcetniRok_id"].ToString();
        }
        
        /// <summary>
        /// Writes each field's Value with no access check; the column names must stay the same as
        /// in the load override and the property checks.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodPolozky"] = this.kodPolozky.Value;
            dr["nazevPolozky"] = this.nazevPolozky.Value;
            dr["uroven"] = this.uroven.Value;
            dr["rok"] = this.rok.Value;
            dr["eKodyDruhoveTrideni_id"] = this.eKodyDruhoveTrideni_id.Value;
            dr["eKodySystemovyRok_id"] = this.eKodySystemovyRok_id.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
            dr["cUcel_id"] = this.cUcel_id.Value;
            dr["cUcetniRok_id"] = this.cUcetniRok_id.Value;
        }

        /// <summary>
        /// Constant true for every instance of this class.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Values accepted by SetPropertiesFromDataRow to name the properties to set.
        /// </summary>
        public enum Properties
        {
            ID,
            KodPolozky,
            NazevPolozky,
            Uroven,
            Rok,
            EKodyDruhoveTrideni_id,
            EKodySystemovyRok_id,
            PlatnostOd,
            PlatnostDo,
            CUcel_id,
        }
        #region Loading/Saving
        #region LoadToList
        /// <summary>
        /// _where and _addp go unchanged to the base loader; the instance that makes the call is
        /// not returned.
        /// </summary>
        public static List<isp_eKodyDruhoveTrideni> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new isp_eKodyDruhoveTrideni(sId).LoadToList<isp_eKodyDruhoveTrideni>(_where, _addp);
        }
        #endregion
        
        #region LoadToList for DataTable
        /// <summary>
        /// Passes an already filled DataTable to the base loader instead of a where-text, so no SQL
        /// is built here.
        /// </summary>
        public static List<isp_eKodyDruhoveTrideni> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new isp_eKodyDruhoveTrideni(sId).LoadToList<isp_eKodyDruhoveTrideni>(dataTable);
        }
        #endregion

        #region LoadToList for Lambdas
        /// <summary>
        /// The lambda is translated with the caller's sId, and the resulting where-text is run by
        /// an instance built from that same sId.
        /// </summary>
        public static List<isp_eKodyDruhoveTrideni> LoadToList(DBGuid sId, Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);                 
            return new isp_eKodyDruhoveTrideni(sId).LoadToList<isp_eKodyDruhoveTrideni>(sqlWhere, _addp);
        }
        #endregion
        
        #region GetRecordsCount
        /// <summary>
        /// The instance is built only for its SQLObjectName; the count query receives that name,
        /// the sId, the translated where-text and the caller's parameters.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                (new isp_eKodyDruhoveTrideni(sId)).SQLObjectName, sId, sqlWhere, parameters);
        }
        #endregion

        #region ExistsRecords
        /// <summary>
        /// Runs the whole count rather than stopping at the first match; true whenever the count is
        /// 1 or more.
        /// </summary>
        public static bool ExistsRecords (DBGuid sId, Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion

        #region GetSingleOrNull
        /// <summary>
        /// The optional text is forwarded unchanged, together with the translated where-text, to
        /// the base GetSingleOrNull.
        /// </summary>
        public static isp_eKodyDruhoveTrideni GetSingleOrNull(DBGuid sId, Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyDruhoveTrideni(sId).GetSingleOrNull<isp_eKodyDruhoveTrideni>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        #endregion
        #region GetSingle
        /// <summary>
        /// Forwards two optional texts, where GetSingleOrNull forwards one; both reach the base
        /// GetSingle unchanged.
        /// </summary>
        public static isp_eKodyDruhoveTrideni GetSingle(DBGuid sId, Expression<Func<isp_eKodyDruhoveTrideni, bool>> expression, CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyDruhoveTrideni(sId).GetSingle<isp_eKodyDruhoveTrideni>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion
        #region For Lambda
        /// <summary>
        /// Returns true whatever the stored validity dates are.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        #endregion
        #endregion
        #region Properties
        #region KodPolozky
        public DBString KodPolozky
        {
            set
            {
                // Throws only if write is denied, the value is not DBString.AccessDeny and it
                // differs from the stored kodPolozky. Example: stored "10", write denied: setting
                // "11" throws, setting "10" passes on to the next check.
                if (!this.IsAccessWrite("kodPolozky") && value != DBString.AccessDeny && !this.kodPolozky.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/kodPolozky)");
                // Without write access, an unchanged value or the AccessDeny sentinel is ignored,
                // so a value read back under denied access can be assigned again without an error.
                if (!this.IsAccessWrite("kodPolozky"))
                    return;
                this.kodPolozky = value;
            }
            get
            {
                // Without read access the AccessDeny sentinel is returned instead of the stored
                // code.
                if (this.IsAccessRead("kodPolozky"))
                    return this.kodPolozky;
                return DBString.AccessDeny;
            }
        }
        #endregion
        #region NazevPolozky
        public DBString NazevPolozky
        {
            set
            {
                if (!this.IsAccessWrite("nazevPolozky") && value != DBString.AccessDeny && !this.nazevPolozky.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/nazevPolozky)");
                if (!this.IsAccessWrite("nazevPolozky"))
                    return;
                this.nazevPolozky = value;
            }
            get
            {
                if (this.IsAccessRead("nazevPolozky"))
                    return this.nazevPolozky;
                return DBString.AccessDeny;
            }
        }
        #endregion
        #region Uroven
        public DBInt Uroven
        {
            set
            {
                // Same rule for an integer: with write denied and uroven holding 2, setting 2
                // returns silently and setting 3 throws.
                if (!this.IsAccessWrite("uroven") && value != DBInt.AccessDeny && !this.uroven.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/uroven)");
                if (!this.IsAccessWrite("uroven"))
                    return;
                this.uroven = value;
            }
            get
            {
                if (this.IsAccessRead("uroven"))
                    return this.uroven;
                return DBInt.AccessDeny;
            }
        }
        #endregion
        #region Rok
        public DBInt Rok
        {
            set
            {
                // Rok uses DBInt.AccessDeny as its sentinel; Equals against the stored rok decides
                // whether a denied write is tolerated.
                if (!this.IsAccessWrite("rok") && value != DBInt.AccessDeny && !this.rok.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/rok)");
                if (!this.IsAccessWrite("rok"))
                    return;
                this.rok = value;
            }
            get
            {
                if (this.IsAccessRead("rok"))
                    return this.rok;
                return DBInt.AccessDeny;
            }
        }
        #endregion
        #region EKodyDruhoveTrideni_id
        public DBGuid EKodyDruhoveTrideni_id
        {
            set
            {
                // The Guid is stored as given; the setter checks only access, not whether another
                // row has this id.
                if (!this.IsAccessWrite("eKodyDruhoveTrideni_id") && value != DBGuid.AccessDeny && !this.eKodyDruhoveTrideni_id.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/eKodyDruhoveTrideni_id)");
                if (!this.IsAccessWrite("eKodyDruhoveTrideni_id"))
                    return;
                this.eKodyDruhoveTrideni_id = value;
            }
            get
            {
                if (this.IsAccessRead("eKodyDruhoveTrideni_id"))
                    return this.eKodyDruhoveTrideni_id;
                return DBGuid.AccessDeny;
            }
        }
        #endregion
        #region EKodySystemovyRok_id
        public DBGuid EKodySystemovyRok_id
        {
            set
            {
                // Same three-way check; the exception text names the class and the column so the
                // blocked property can be found.
                if (!this.IsAccessWrite("eKodySystemovyRok_id") && value != DBGuid.AccessDeny && !this.eKodySystemovyRok_id.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/eKodySystemovyRok_id)");
                if (!this.IsAccessWrite("eKodySystemovyRok_id"))
                    return;
                this.eKodySystemovyRok_id = value;
            }
            get
            {
                if (this.IsAccessRead("eKodySystemovyRok_id"))
                    return this.eKodySystemovyRok_id;
                return DBGuid.AccessDeny;
            }
        }
        #endregion
        #region PlatnostOd
        public DBDateTime PlatnostOd
        {
            set
            {
                // For dates, Equals decides whether a value counts as unchanged when write access
                // is missing.
                if (!this.IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !this.platnostOd.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/platnostOd)");
                if (!this.IsAccessWrite("platnostOd"))
                    return;
                this.platnostOd = value;
            }
            get
            {
                if (this.IsAccessRead("platnostOd"))
                    return this.platnostOd;
                return DBDateTime.AccessDeny;
            }
        }
        #endregion
        #region PlatnostDo
        public DBDateTime PlatnostDo
        {
            set
            {
                // Mirrors PlatnostOd: write denied plus a different date that is not AccessDeny
                // throws; every other denied write returns silently.
                if (!this.IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !this.platnostDo.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/platnostDo)");
                if (!this.IsAccessWrite("platnostDo"))
                    return;
                this.platnostDo = value;
            }
            get
            {
                if (this.IsAccessRead("platnostDo"))
                    return this.platnostDo;
                return DBDateTime.AccessDeny;
            }
        }
        #endregion
        #region CUcel_id
        public DBGuid CUcel_id
        {
            set
            {
                // Guards cUcel_id like the other Guid columns; the stored value changes only with
                // write access.
                if (!this.IsAccessWrite("cUcel_id") && value != DBGuid.AccessDeny && !this.cUcel_id.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/cUcel_id)");
                if (!this.IsAccessWrite("cUcel_id"))
                    return;
                this.cUcel_id = value;
            }
            get
            {
                if (this.IsAccessRead("cUcel_id"))
                    return this.cUcel_id;
                return DBGuid.AccessDeny;
            }
        }
        #endregion
        #region CUcetniRok_id
        public DBGuid CUcetniRok_id
        {
            set
            {
                // Same rule again: with write denied, setting the stored cUcetniRok_id or
                // DBGuid.AccessDeny does nothing, and any other Guid throws.
                if (!this.IsAccessWrite("cUcetniRok_id") && value != DBGuid.AccessDeny && !this.cUcetniRok_id.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyDruhoveTrideni/cUcetniRok_id)");
                if (!this.IsAccessWrite("cUcetniRok_id"))
                    return;
                this.cUcetniRok_id = value;
            }
            get
            {
                // Without read access DBGuid.AccessDeny is returned, matching the value the setter
                // ignores.
                if (this.IsAccessRead("cUcetniRok_id"))
                    return this.cUcetniRok_id;
                return DBGuid.AccessDeny;
            }
        }
        #endregion
        #endregion
    }
}
