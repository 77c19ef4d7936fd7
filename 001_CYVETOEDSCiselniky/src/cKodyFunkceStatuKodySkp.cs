/*
 * Maps rows of the SQL object "_eKodyFunkceStatuKodySkp" to objects holding two DBGuid links,
 * eKodyFunkceStatu_id and eKodySkp_id. The static LoadToList overloads take either a raw where
 * string or a lambda, which is turned into SQL first. Both paths end in the base LoadToList. The
 * two overrides copy those columns from a DataRow into the private fields and back. The public
 * properties check read and write access per column name.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class cKodyFunkceStatuKodySkp : cIsprofinCommunication
    {
        public cKodyFunkceStatuKodySkp(DBGuid sId) : base (sId)
        {
		}
	
		/// <summary>
		///  název storu
		/// </summary>
        public override string SQLObjectName
        {
            get { return "_eKodyFunkceStatuKodySkp"; }
        }
	
		public enum Properties
		{
			ID,
			EKodyFunkceStatu_id,
			EKodySkp_id
		}
	
	
		/// <summary>
		/// Udela z datoveho radku objekt
		/// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }
	
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
			// Each column value is turned into a string and assigned to a DBGuid field, so this
			// depends on DBGuid converting implicitly from string.
			eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
			eKodySkp_id = dr["eKodySkp_id"].ToString();
		}

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
			// Both fields start as null, so they must be loaded or set before this runs, because
			// .Value is read on each.
			dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			dr["eKodySkp_id"] = eKodySkp_id.Value;
		}

        public override bool JeToModelovanyObjekt
        {
            get
            {
                return true;
            }
        }

		public static List<cKodyFunkceStatuKodySkp> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
			return new cKodyFunkceStatuKodySkp(sId).LoadToList<cKodyFunkceStatuKodySkp>(_where, _addp);
		}
	
		public static List<cKodyFunkceStatuKodySkp> LoadToList(DBGuid sId, Expression<System.Func<cKodyFunkceStatuKodySkp, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
			// The lambda is turned into a SQL where string for this session, and then the load
			// follows the same path as the string overload.
			string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
			return new cKodyFunkceStatuKodySkp(sId).LoadToList<cKodyFunkceStatuKodySkp>(_where, _addp);
		}
	
	
        public DBGuid EKodyFunkceStatu_id
        {
            get
            {
				   // Reading without access does not throw; it returns the sentinel
				   // DBGuid.AccessDeny instead of the stored value.
				   if (IsAccessRead("eKodyFunkceStatu_id"))
					return this.eKodyFunkceStatu_id;
				else
					return DBGuid.AccessDeny;
            }
            set
            {
                   // The setter throws only when write access is missing, the value is not
                   // AccessDeny and it differs from the current one. Without write access, any
                   // other assignment is quietly dropped. For example, writing back the AccessDeny
                   // read from the getter does nothing.
                   if (!(IsAccessWrite("eKodyFunkceStatu_id")) && (value != DBGuid.AccessDeny) && (eKodyFunkceStatu_id != value))
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodySkp/eKodyFunkceStatu_id)");
				else
                    if (IsAccessWrite("eKodyFunkceStatu_id"))
                    		this.eKodyFunkceStatu_id = value;
            }
        }
    
        public DBGuid EKodySkp_id
        {
            get
            {
				   if (IsAccessRead("eKodySkp_id"))
					return this.eKodySkp_id;
				else
					return DBGuid.AccessDeny;
            }
            set
            {
                   // The access rules here are the same as for EKodyFunkceStatu_id, but they are
                   // checked against the column name "eKodySkp_id".
                   if (!(IsAccessWrite("eKodySkp_id")) && (value != DBGuid.AccessDeny) && (eKodySkp_id != value))
                    throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyFunkceStatuKodySkp/eKodySkp_id)");
				else
                    if (IsAccessWrite("eKodySkp_id"))
                    		this.eKodySkp_id = value;
            }
        }
    
		private DBGuid eKodyFunkceStatu_id = null;
		private DBGuid eKodySkp_id = null;
    }
}
