/*
 * Maps rows of the SQL object _ePrilohaDokument to objects that each carry one binary document.
 * Loading and saving go through the base class, which calls the two row hooks here to copy the
 * dokument column into and out of the byte array. The static helpers create a temporary instance
 * for the given sId only to reach the instance loader and the object name. Lambda filters are
 * first turned into an SQL where clause.
 */
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.Sys;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.Sys.SQLUtils;
namespace CYVETO.EDS.Akce
{
    [Serializable]
    public class cPrilohaDokument : cIsprofinCommunicationBezHistorie
    {
        public enum Properties
        {
            ID,
            Dokument,
        }
        private byte[] dokument;
        #region Serializable - musi tu byt
        private cPrilohaDokument() { }
        #endregion
        #region Konstruktory
        public cPrilohaDokument(DBGuid sId) : base(sId) { }
        #endregion
        #region Vlastnosti
        public override string SQLObjectName { get { return "_ePrilohaDokument"; } }
        public byte[] Dokument
        {
            get { return dokument; }
            set { dokument = value; }
        }
        /// <summary>
        /// Copies only the listed properties from the row, passing this class's Properties enum as
        /// the type that names them.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params cPrilohaDokument.Properties[] propertiesToSet)
        {
            SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // When the column holds DBNull the field is left untouched, so a freshly loaded object
            // keeps a null document.
            if (dr["dokument"] != System.DBNull.Value) this.dokument = (byte[])dr["dokument"];
        }
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["dokument"] = this.dokument;
        }
        public override bool JeToModelovanyObjekt { get { return true; } }
        #endregion
        #region Staticke metody
        #region Statické metody nativního Loadu
        public static List<cPrilohaDokument> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cPrilohaDokument(sId).LoadToList<cPrilohaDokument>(_where, _addp);
        }
        /// <summary>
        /// Behaves like the string overload, after the lambda is translated into a where clause for
        /// sId.
        /// </summary>
        public static List<cPrilohaDokument> LoadToList(DBGuid sId, Expression<Func<cPrilohaDokument, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cPrilohaDokument(sId).LoadToList<cPrilohaDokument>(_where, _addp);
        }
        #endregion
        #region Statické generované metody
        /// <summary>
        /// Runs a select-count against the SQLObjectName table with the translated filter, so the
        /// document bytes are never loaded.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cPrilohaDokument, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cPrilohaDokument(sId).SQLObjectName, sId, _where, parameters);
        }
        /// <summary>
        /// Returns true when at least one row matches, but it runs the full count rather than
        /// stopping at the first hit.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cPrilohaDokument, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return cPrilohaDokument.GetRecordsCount(sId, expression, parameters) > 0;
        }
        #endregion
        #endregion
    }
}
#pragma warning restore
