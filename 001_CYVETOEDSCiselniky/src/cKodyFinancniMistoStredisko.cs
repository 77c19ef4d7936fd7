/*
 * Maps one row of the _eKodyFinancniMistoStredisko data store object to an entity holding two
 * DBGuid keys, and offers static query helpers for that object. Each static helper builds a
 * temporary instance from sId only to reach SQLObjectName or the inherited generic loaders, then
 * forwards a WHERE string, parameters and an optional row limit. Lambda-based overloads first turn
 * the expression into SQL through CYVETOExpressionVisitorForLoadToList.GetSQLWhere, which can
 * update the parameter set by ref. Rows come in through FillPropertiesFromDataRowAfterLoadMDA and
 * go out through FillDataRowFromPropertiesBeforeSaveMDA, while the public properties gate the
 * fields by per-column read and write rights.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

using System.Data;

using CYVETO.Sys.SQLUtils;

using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Sys;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodyFinancniMistoStredisko : CYVETO.EDS.Base.cIsprofinCommunication
    {
       
       
        /// <summary>
        /// Backing field for CStredisko_id; the fill methods read and write it directly, so loading
        /// and saving skip the access-right checks done in the property.
        /// </summary>
        protected DBGuid cStredisko_id;
       
        protected DBGuid cRSPKodyFinancniMisto_id;
       

	 	 	 	 
        /// <summary>
        /// Being private, it forces outside code to use the sId constructor.
        /// </summary>
        private cKodyFinancniMistoStredisko()
        {
            /* Tento konstruktor nesmi byt pouzivam! */
        }

       
	 	 	 	 
	    /// <summary>
	    /// Every static helper creates its instance through this constructor, passing its own sId
	    /// on to the base.
	    /// </summary>
	    public cKodyFinancniMistoStredisko(DBGuid sId)
            :base(sId)
        {
        }

      
        /// <summary>
        /// Object name handed to every GetListFromDataStore, GetValueFromDataStore and count call
        /// below as the source to query.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "_eKodyFinancniMistoStredisko"; }
        }

       
	
  

        /// <summary>
        /// Member names are turned into column names with ToString in LoadToListColumn, LoadValue
        /// and LoadValueOrDefault, so renaming a member changes which column is requested.
        /// </summary>
        public enum Properties
        {
            ID
           ,CStredisko_id
           , CRSPKodyFinancniMisto_id
    }


        /// <summary>
        /// Loads data from the data row and sets property with specified name in specified parameter.properties
        /// </summary>
        /// <param name="dr">Data row from dataset, which was oadded from database</param>
        /// <param name="propertiesToSet">Names of propertis, which should be set from data row</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
	    {
	        // Forwards the typed enum array to the base overload; calling with no enum arguments
	        // passes an empty array.
	        base.SetPropertiesFromDataRow(dr, propertiesToSet);
	    }


 


	    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		    {
		     
            // Each column is read as text and converted explicitly to DBGuid; the DataRow indexer
            // throws if the row lacks either column.
            cStredisko_id = (DBGuid)dr["cStredisko_id"].ToString();
           
            cRSPKodyFinancniMisto_id = (DBGuid)dr["cRSPKodyFinancniMisto_id"].ToString();
           
        }

	    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		    {
		     
            // Writes the raw Value of each field, not the guarded properties, so saving does not
            // depend on the caller's read rights.
            dr["cStredisko_id"] = cStredisko_id.Value;
           
            dr["cRSPKodyFinancniMisto_id"] = cRSPKodyFinancniMisto_id.Value;
           
        }

	
	    public override bool JeToModelovanyObjekt
	    {
	        get { return true; }
	    }
    
	
	    public override bool UseStandard4Procedures
	    {
	        get { return true; }
	    }
    
		
	
  

        /// <summary>
        /// The three LoadToList overloads differ only in how rows are chosen: a SQL WHERE string,
        /// an already filled DataTable, or a lambda.
        /// </summary>
        public static List<cKodyFinancniMistoStredisko> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null, int? top = null)
        {
            return new cKodyFinancniMistoStredisko(sId).LoadToList<cKodyFinancniMistoStredisko>(_where, _addp, top);
        }



        public static List<cKodyFinancniMistoStredisko> LoadToList(DBGuid sId, DataTable dataTable)
        {
            return new cKodyFinancniMistoStredisko(sId).LoadToList<cKodyFinancniMistoStredisko>(dataTable);
        }


        public static List<cKodyFinancniMistoStredisko> LoadToList(DBGuid sId,
                                                                     Expression<Func<cKodyFinancniMistoStredisko, bool>> expression, 
                                                                     CYVETODataProviderParameters _addp = null, 
                                                                     int? top = null)
        {
            // GetSQLWhere may create or extend _addp, which is why it is passed by ref and the
            // updated parameters travel with the returned WHERE text.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
            return new cKodyFinancniMistoStredisko(sId).LoadToList<cKodyFinancniMistoStredisko>(where, _addp, top);
        }



         

        /// <summary>
        /// Returns the values of a single column as a list of T instead of whole entities; the
        /// fixed false argument is passed through unchanged.
        /// </summary>
        public static List<T> LoadToListColumn<T>(DBGuid sId, cKodyFinancniMistoStredisko.Properties column, string _where = null, CYVETODataProviderParameters _addp = null, int? top = null)
        {
            return CYVETODataCommunication.GetListFromDataStore<T>(new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId,
                                                                column.ToString(), _where, _addp, false, top);
        }

        public static List<T> LoadToListColumn<T>(DBGuid sId, cKodyFinancniMistoStredisko.Properties column, Expression<Func<cKodyFinancniMistoStredisko, bool>> expression, 
                                                                    CYVETODataProviderParameters _addp = null, 
                                                                    int? top = null)
        {
            // Same translation step as the entity loaders, so a lambda and its parameters produce
            // the same filter here.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
            return CYVETODataCommunication.GetListFromDataStore<T>(new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId,
                                                                column.ToString(), where, _addp, false, top);
        }

        /// <summary>
        /// The lambda and string overloads of LoadValue share one data call and differ only in
        /// where the WHERE text comes from.
        /// </summary>
        public static T LoadValue<T>(DBGuid sId, cKodyFinancniMistoStredisko.Properties column, Expression<Func<cKodyFinancniMistoStredisko, bool>> expression,
                                                                                CYVETODataProviderParameters _addp = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
            return CYVETODataCommunication.GetValueFromDataStore<T>(new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId,
                                                                 column.ToString(), where, _addp);
        }

        public static T LoadValue<T>(DBGuid sId, cKodyFinancniMistoStredisko.Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return CYVETODataCommunication.GetValueFromDataStore<T>(new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId,
                                                                 column.ToString(), _where, _addp);
        }


        /// <summary>
        /// Same shape as LoadValue but calls GetValueOrDefaultFromDataStore instead.
        /// </summary>
        public static T LoadValueOrDefault<T>(DBGuid sId, cKodyFinancniMistoStredisko.Properties column, Expression<Func<cKodyFinancniMistoStredisko, bool>> expression,
                                                                                CYVETODataProviderParameters _addp = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp);
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId,
                                                                 column.ToString(), where, _addp);
        }

        public static T LoadValueOrDefault<T>(DBGuid sId, cKodyFinancniMistoStredisko.Properties column, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            return CYVETODataCommunication.GetValueOrDefaultFromDataStore<T>(new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId,
                                                                 column.ToString(), _where, _addp);
        }




        /// <summary>
        /// Counts through a select-count call, so no rows are materialised just to get the number.
        /// </summary>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyFinancniMistoStredisko, bool>> expression,
                                          CYVETODataProviderParameters parameters = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return
                CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(
                    new cKodyFinancniMistoStredisko(sId).SQLObjectName, sId, where, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyFinancniMistoStredisko, bool>> expression,
                                         CYVETODataProviderParameters parameters = null)
        {
            // True when the count is one or more; zero matching rows gives false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }




        /// <summary>
        /// The lambda becomes SQL first; textProViceZaznamuOnlyMessageBoxException is forwarded
        /// unchanged to the inherited generic method.
        /// </summary>
        public static cKodyFinancniMistoStredisko GetSingleOrNull(DBGuid sId, Expression<Func<cKodyFinancniMistoStredisko, bool>> expression,
                                                                                      CYVETODataProviderParameters parameters = null,
                                                                                      string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cKodyFinancniMistoStredisko(sId).GetSingleOrNull<cKodyFinancniMistoStredisko>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Like GetSingleOrNull but forwards a second text, textProNullOnlyMessageBoxException, as
        /// well.
        /// </summary>
        public static cKodyFinancniMistoStredisko GetSingle(DBGuid sId, Expression<Func<cKodyFinancniMistoStredisko, bool>> expression,
                                                                                      CYVETODataProviderParameters parameters = null,
                                                                                      string textProViceZaznamuOnlyMessageBoxException = null,
                                                                                      string textProNullOnlyMessageBoxException = null)
        {
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters);
            return new cKodyFinancniMistoStredisko(sId).GetSingle<cKodyFinancniMistoStredisko>(where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        
    




        public DBGuid CStredisko_id
        {
            set
            {
                // Throws only when all three hold: no write right, the value is not the AccessDeny
                // marker, and it differs from the current field. Example: without read right the
                // getter returns AccessDeny, and assigning that back, or assigning the unchanged
                // value, does not throw.
                if ((DBBool)!IsAccessWrite("cStredisko_id") && value != (DBGuid)DBGuid.AccessDeny && (DBBool)!cStredisko_id.Equals(value))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFinancniMistoStredisko/cStredisko_id)");
                // Without write right the assignment is skipped silently in the cases that passed
                // the check above, so the field keeps its loaded value.
                if (IsAccessWrite("cStredisko_id"))
                    cStredisko_id = value;
            }
            // Without read right the caller gets the AccessDeny marker instead of the stored key.
            get{ return IsAccessRead("cStredisko_id") ? cStredisko_id : (DBGuid)DBGuid.AccessDeny; }
        }
        

        public DBGuid CRSPKodyFinancniMisto_id
        {
            set
            {
                // Same three-part check as CStredisko_id, applied to the cRSPKodyFinancniMisto_id
                // column right.
                if ((DBBool)!IsAccessWrite("cRSPKodyFinancniMisto_id") && value != (DBGuid)DBGuid.AccessDeny && (DBBool)!cRSPKodyFinancniMisto_id.Equals(value))
                    throw new CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFinancniMistoStredisko/cRSPKodyFinancniMisto_id)");
                // Stores the value only when writing is allowed; otherwise the earlier check has
                // either thrown or let the call pass with no change.
                if (IsAccessWrite("cRSPKodyFinancniMisto_id"))
                    cRSPKodyFinancniMisto_id = value;
            }
            // Returns AccessDeny instead of the key when read right for this column is missing.
            get{ return IsAccessRead("cRSPKodyFinancniMisto_id") ? cRSPKodyFinancniMisto_id : (DBGuid)DBGuid.AccessDeny; }
        }
        

	
  	

    
	
    }
}
