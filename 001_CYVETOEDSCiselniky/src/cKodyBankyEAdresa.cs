/*
 * Represents one record of the _eKodyBankyEAdresa data store object, which pairs two GUID
 * references held in the eKodyBanky_id and eAdresa_id columns, built on cIsprofinCommunication.
 * The two MDA overrides copy the fields into a DataRow and back out of one. The static helpers
 * create a throwaway instance bound to the given sId and delegate to the generic instance methods
 * LoadToList, GetSingle and GetSingleOrNull. Typed lambda filters are first turned into SQL WHERE
 * text. The public properties check read and write rights per column and use the AccessDeny marker
 * in place of the stored value.
 */
namespace CYVETO.EDS.Ciselniky
{
    using CYVETO.EDS.Base;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using static CYVETO.CYVETOFramework.CYVETODataCommunication;
    using CYVETO.Sys;
    using CYVETO.Sys.SQLUtils;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq.Expressions;

    [Serializable]
    public class cKodyBankyEAdresa : cIsprofinCommunication
    {
        /// <summary>
        /// Backing fields for the public properties. The DataRow mapping reads and writes them
        /// directly, so it bypasses the access checks the properties apply.
        /// </summary>
        private DBGuid eKodyBanky_id;
        private DBGuid eAdresa_id;

        private cKodyBankyEAdresa() { }
        
        public cKodyBankyEAdresa(DBGuid sId) : base(sId)
        {
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes each field's .Value rather than going through the property, so saving does
            // not depend on read rights.
            dr["eKodyBanky_id"] = this.eKodyBanky_id.Value;
            dr["eAdresa_id"] = this.eAdresa_id.Value;
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column value goes through its string form and then the explicit DBGuid
            // conversion, so the stored value must produce text that this conversion accepts.
            this.eKodyBanky_id = (DBGuid) dr["eKodyBanky_id"].ToString();
            this.eAdresa_id = (DBGuid) dr["eAdresa_id"].ToString();
        }

        /// <summary>
        /// Forwards to the generic base overload with this class's Properties enum, so a caller can
        /// fill only the listed properties from a row.
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        public override string SQLObjectName
        {
            get
            {
                return "_eKodyBankyEAdresa";
            }
        }

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Creates a fresh instance only to carry sId and reach the instance-level generic load.
        /// _where is SQL WHERE text and is passed on as given.
        /// </summary>
        public static List<cKodyBankyEAdresa> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return new cKodyBankyEAdresa(sId).LoadToList<cKodyBankyEAdresa>(_where, _addp);
        }     
        
        /// <summary>
        /// Converts the lambda to SQL WHERE text for the same sId before loading, so callers can
        /// filter on the typed properties instead of writing SQL.
        /// </summary>
        public static List<cKodyBankyEAdresa> LoadToList(DBGuid sId, Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            return new cKodyBankyEAdresa(sId).LoadToList<cKodyBankyEAdresa>(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
        }      
        
        /// <summary>
        /// Vrátí počet záznamů v DataStore odpovídajících
        /// zadané podmínce expression (WHERE) bez nutnosti
        /// načítat všechny záznamy
        /// </summary>       
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The count runs against the same object name as LoadToList, so counts and loaded
            // lists match for the same filter.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cKodyBankyEAdresa(sId).SQLObjectName, sId, where, parameters);
        }      
        
        /// <summary>
        /// True when the filter matches at least one record. It runs the same count query as
        /// GetRecordsCount and does not stop at the first match.
        /// </summary>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            return GetRecordsCount(sId, expression, parameters) > 0;
        }
        
        /// <summary>
        /// Načte objekty typu cKodyBankyEAdresa odpovídající zadanému filtru. Pokud nebude nalezen žádný záznam, vrací null.
        /// Pokud bude nalezeno více záznamů, dostane uživatel MessageBox.WarningMessage, že je nalezeno více objektů a bude vrácen první objekt.
        /// </summary>
        public static cKodyBankyEAdresa GetSingleOrNull(DBGuid sId, Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null)
        {
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cKodyBankyEAdresa(sId).GetSingleOrNull<cKodyBankyEAdresa>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Načte objekty typu cKodyBankyEAdresa odpovídající zadanému filtru. Pokud nebude nalezen žádný záznam, vyhodí SystemException.
        /// Pokud bude nalezeno více záznamů, dostane uživatel MessageBox.WarningMessage, že je nalezeno více objektů a bude vrácen první objekt.
        /// </summary>
        public static cKodyBankyEAdresa GetSingle(DBGuid sId, Expression<Func<cKodyBankyEAdresa, bool>> expression, CYVETODataProviderParameters parameters = null, String textProViceZaznamuOnlyMessageBoxException = null, String textProNullOnlyMessageBoxException = null)
        {
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);

            return new cKodyBankyEAdresa(sId).GetSingle<cKodyBankyEAdresa>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        public DBGuid EKodyBanky_id
        {
            set
            {
                // Throws only when write access is missing and the caller actually tries to change
                // the value; assigning AccessDeny or the value already held is tolerated. For
                // example, without write rights, setting the current GUID again passes silently,
                // while a different GUID throws.
                if (!this.IsAccessWrite("eKodyBanky_id") && (value != DBGuid.AccessDeny) && !this.eKodyBanky_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBankyEAdresa/eKodyBanky_id)");
                }
                // This separate check makes the tolerated cases above leave the field untouched
                // instead of storing the value.
                if (this.IsAccessWrite("eKodyBanky_id"))
                {
                    this.eKodyBanky_id = value;
                }
            }
            get
            {
                // Without read access the caller gets the AccessDeny marker. The setter accepts
                // that marker without error, so a read-then-write round trip does not fail.
                if (this.IsAccessRead("eKodyBanky_id"))
                {
                    return this.eKodyBanky_id;
                }
                return DBGuid.AccessDeny;
            }
        }

        public DBGuid EAdresa_id
        {
            set
            {
                // Same guard as EKodyBanky_id, keyed on the eAdresa_id column name.
                if (!this.IsAccessWrite("eAdresa_id") && (value != DBGuid.AccessDeny) && !this.eAdresa_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyBankyEAdresa/eAdresa_id)");
                }
                if (this.IsAccessWrite("eAdresa_id"))
                {
                    this.eAdresa_id = value;
                }
            }
            get
            {
                if (this.IsAccessRead("eAdresa_id"))
                {
                    return this.eAdresa_id;
                }
                return DBGuid.AccessDeny;
            }
        }

        /// <summary>
        /// Selector values for SetPropertiesFromDataRow: ID plus one entry per public property,
        /// named like the properties.
        /// </summary>
        public enum Properties
        {
            ID,
            EKodyBanky_id,
            EAdresa_id
        }
    }
}
