/*
 * Maps one row of the isp_eKodyAgendy store object to an entity with a code, a name and a validity
 * range, and offers static helpers to load, count and fetch such entities. Each static helper
 * builds a short-lived instance from the caller's sId and delegates to the generic methods of
 * SmallHistoricObject, first turning a lambda into SQL where-text when one is given. Loaded rows
 * reach the private fields through FillPropertiesFromDataRowAfterLoadMDA, and
 * FillDataRowFromPropertiesBeforeSaveMDA writes the same four columns back. Outside code reaches
 * the fields only through properties that check read and write access by column name.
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
    [Serializable()]
    public class isp_eKodyAgendy: SmallHistoricObject, IPlatnostOdDo
    {
        #region private field
        /// <summary>
        /// Raw column values: the public properties guard them, but both MDA overrides read and
        /// write them directly with no access check.
        /// </summary>
        private DBString kodAgendy;
        private DBString nazevAgendy;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        #endregion
        private isp_eKodyAgendy()
        {

        }
        /// <summary>
        /// The sId goes to the base constructor; every static helper below passes its own sId
        /// through this constructor.
        /// </summary>
        public isp_eKodyAgendy(DBGuid sId) : base(sId)
        {
        }

        /// <summary>
        /// GetRecordsCount reads this name to tell the count query which store object to count.
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
               return "isp_eKodyAgendy";
            }
        }

        /// <summary>
        /// Forwards to the generic base method with this class's Properties enum, so callers name
        /// the properties by enum value, e.g. SetPropertiesFromDataRow(dr, Properties.KodAgendy,
        /// Properties.PlatnostDo).
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is turned into text with ToString and then cast to its DB type, so
            // DBNull and dates also arrive as strings and the DB type's string conversion decides
            // the result.
            this.kodAgendy = (DBString) dr["kodAgendy"].ToString();
            this.nazevAgendy = (DBString) dr["nazevAgendy"].ToString();
            this.platnostOd = (DBDateTime) dr["platnostOd"].ToString();
            this.platnostDo = (DBDateTime) dr["platnostDo"].ToString();
        }
        
        /// <summary>
        /// Column names here must match those in the load override and in the property access
        /// checks, or values would load from one column and save to another.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodAgendy"] = this.kodAgendy.Value;
            dr["nazevAgendy"] = this.nazevAgendy.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Lists ID plus the four public properties; these are the values SetPropertiesFromDataRow
        /// accepts.
        /// </summary>
        public enum Properties
        {
            ID,
            KodAgendy,
            NazevAgendy,
            PlatnostOd,
            PlatnostDo,
        }
        #region Loading/Saving
        #region LoadToList
        /// <summary>
        /// The new instance exists only to make the base call and is not returned; _where and _addp
        /// pass through unchanged.
        /// </summary>
        public static List<isp_eKodyAgendy> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new isp_eKodyAgendy(sId).LoadToList<isp_eKodyAgendy>(_where, _addp);
        }
        #endregion
        
        #region LoadToList for DataTable
        public static List<isp_eKodyAgendy> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new isp_eKodyAgendy(sId).LoadToList<isp_eKodyAgendy>(dataTable);
        }
        #endregion

        #region LoadToList for Lambdas
        /// <summary>
        /// The expression is turned into SQL text before loading, so it may only use members and
        /// operations that CYVETOExpressionVisitorForLoadToList can translate.
        /// </summary>
        public static List<isp_eKodyAgendy> LoadToList(DBGuid sId, Expression<Func<isp_eKodyAgendy, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);                 
            // The same sId goes both to the expression visitor and to the instance that runs the
            // query.
            return new isp_eKodyAgendy(sId).LoadToList<isp_eKodyAgendy>(sqlWhere, _addp);
        }
        #endregion
        
        #region GetRecordsCount
        public static int GetRecordsCount(DBGuid sId, Expression<Func<isp_eKodyAgendy, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // An instance is created only to read SQLObjectName; the count uses the visitor's
            // where-text and the caller's parameters.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                (new isp_eKodyAgendy(sId)).SQLObjectName, sId, sqlWhere, parameters);
        }
        #endregion

        #region ExistsRecords
        /// <summary>
        /// Runs the full count query, so it costs as much as GetRecordsCount; true for any count of
        /// 1 or more.
        /// </summary>
        public static bool ExistsRecords (DBGuid sId, Expression<Func<isp_eKodyAgendy, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion

        #region GetSingleOrNull
        public static isp_eKodyAgendy GetSingleOrNull(DBGuid sId, Expression<Func<isp_eKodyAgendy, bool>> expression, CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyAgendy(sId).GetSingleOrNull<isp_eKodyAgendy>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException);
        }
        #endregion
        #region GetSingle
        /// <summary>
        /// Like GetSingleOrNull, but it forwards a second optional text as well; both texts go
        /// unchanged to the base GetSingle.
        /// </summary>
        public static isp_eKodyAgendy GetSingle(DBGuid sId, Expression<Func<isp_eKodyAgendy, bool>> expression, CYVETODataProviderParameters parameters = null,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sqlWhere = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new isp_eKodyAgendy(sId).GetSingle<isp_eKodyAgendy>(sqlWhere, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
        #endregion
        #region For Lambda
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        #endregion
        #endregion
        #region Properties
        #region KodAgendy
        public DBString KodAgendy
        {
            set
            {
                // Throws only when writing is denied, the value is not the AccessDeny sentinel and
                // it differs from the stored one. Example: with write denied and kodAgendy "A",
                // setting "B" throws, while setting "A" or AccessDeny falls through.
                if (!this.IsAccessWrite("kodAgendy") && value != DBString.AccessDeny && !this.kodAgendy.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/kodAgendy)");
                // The denied writes left here are the unchanged value or AccessDeny, which is what
                // a getter returns without read access; they are dropped silently, so a value read
                // back can be assigned again.
                if (!this.IsAccessWrite("kodAgendy"))
                    return;
                this.kodAgendy = value;
            }
            get
            {
                // Without read access the caller gets the AccessDeny sentinel instead of the
                // stored value.
                if (this.IsAccessRead("kodAgendy"))
                    return this.kodAgendy;
                return DBString.AccessDeny;
            }
        }
        #endregion
        #region NazevAgendy
        public DBString NazevAgendy
        {
            set
            {
                if (!this.IsAccessWrite("nazevAgendy") && value != DBString.AccessDeny && !this.nazevAgendy.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/nazevAgendy)");
                if (!this.IsAccessWrite("nazevAgendy"))
                    return;
                this.nazevAgendy = value;
            }
            get
            {
                if (this.IsAccessRead("nazevAgendy"))
                    return this.nazevAgendy;
                return DBString.AccessDeny;
            }
        }
        #endregion
        #region PlatnostOd
        public DBDateTime PlatnostOd
        {
            set
            {
                // Same three-way setter as KodAgendy; for dates, Equals decides whether a value
                // counts as unchanged.
                if (!this.IsAccessWrite("platnostOd") && value != DBDateTime.AccessDeny && !this.platnostOd.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/platnostOd)");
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
                if (!this.IsAccessWrite("platnostDo") && value != DBDateTime.AccessDeny && !this.platnostDo.Equals(value))
                    throw new OnlyInformationException(
                        "Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyAgendy/platnostDo)");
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
        #endregion
    }
}
