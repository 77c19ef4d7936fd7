/*
 * Maps one record of the "_eKodyUcelovyZnak" table onto six typed fields and back, through the
 * load and save hooks of the cIsprofinCommunication base. ServerSave and ServerHardDelete each run
 * the base operation and then EDSCiselnikyUtils.PropsatDoDalsichEDSDb inside one transaction, so
 * both succeed or both roll back. The static helpers create a short-lived instance bound to the
 * session id, turn a LINQ expression into SQL WHERE text, and hand that text to the base query
 * methods. Every public property checks read or write rights on its column before it touches the
 * field.
 */
using CYVETO.Sys.SQLUtils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETODataProviderParameters = CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyUcelovyZnak : cIsprofinCommunication, IPlatnostOdDo
	{
	    /// <summary>
	    /// Raw column values. Outside code reaches them only through the rights-checked properties
	    /// at the end of the class.
	    /// </summary>
	    private DBString kodUcelovyZnak;
	    private DBString popisUcelovehoZnaku;
	    private DBGuid  kodyka_id;
	    private DBGuid  eKodyFunkceStatu_id;
	    private DBDateTime platnostOd;
	    private DBDateTime platnostDo;


        /// <summary>
        /// The base save and the propagation call share one transaction, so a failure in either one
        /// leaves nothing committed.
        /// </summary>
        public override void ServerSave()
        {
            BeginTransaction();
            try
            {
                base.ServerSave();
                // This runs after base.ServerSave, so the saved ID and row are in place before
                // they are passed on with the table name and session.
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, SQLObjectName, SessionId);

                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                // A bare throw rethrows the original exception with its stack trace, after the
                // rollback.
                throw;
            }
        }
        
        /// <summary>
        /// Follows the same transaction pattern as ServerSave, but the record is identified by the
        /// guid argument, not by this instance's ID.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            BeginTransaction();
            try
            {
                base.ServerHardDelete(guid);
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);

                CommitTransaction();
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
        }

	    #region Konstruktory
	    private cKodyUcelovyZnak(){}
        /// <summary>
        /// Every instance is bound to a session id. The static helpers below create throwaway
        /// instances only to carry that session and the table name.
        /// </summary>
        public cKodyUcelovyZnak(DBGuid sId) : base(sId){}
	    #endregion
	    #region cBusinessData

	    /// <summary>
	    /// The base load and save use this name, and GetRecordsCount passes it to the count query.
	    /// </summary>
	    public override string SQLObjectName { get { return "_eKodyUcelovyZnak"; } }
	
	    /// <summary>
	    /// Properties pro vyctet hodnot z DataRow
	    /// </summary>
	    public enum Properties
	    {
	        /// <summary>
	        /// The values run from 0 to 6 in declaration order, so inserting a member shifts the
	        /// number of every later member.
	        /// </summary>
	        ID = 0,
	        KodUcelovyZnak,
	        PopisUcelovehoZnaku,
	        Kodyka_id,
	        EKodyFunkceStatu_id,
	        PlatnostOd,
	        PlatnostDo,
	    }

	    /// <summary>
	    /// Forwards to the generic base method, which sets only the properties listed in
	    /// propertiesToSet.
	    /// </summary>
	    public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
	    {
	        SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
	    }

	    protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
	    {
	       // Each column is read as its string form and assigned through the field type's
	       // conversion from string. The column names must match the table exactly.
	       kodUcelovyZnak       = dr["kodUcelovyZnak"].ToString();
           popisUcelovehoZnaku  = dr["popisUcelovehoZnaku"].ToString();
           kodyka_id            = dr["kodyka_id"].ToString();
           eKodyFunkceStatu_id  = dr["eKodyFunkceStatu_id"].ToString();
           platnostOd	        = dr["platnostOd"].ToString();
           platnostDo	        = dr["platnostDo"].ToString();
	    }

	    protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
	    {
	       // Mirror of the load hook. It writes each field's Value into the column of the same
	       // name before the base saves the row.
	       dr["kodUcelovyZnak"]         = kodUcelovyZnak.Value;
           dr["popisUcelovehoZnaku"]    = popisUcelovehoZnaku.Value;
           dr["kodyka_id"]              = kodyka_id.Value;
           dr["eKodyFunkceStatu_id"]    = eKodyFunkceStatu_id.Value;
           dr["platnostOd"]             = platnostOd.Value;
           dr["platnostDo"]             = platnostDo.Value;
	    }

        /// <summary>
        /// Metoda urèuje, zda Business data jsou platná v rámci modelování.
        /// </summary>
        public override bool JeToModelovanyObjekt { get { return true; } }

	    #endregion

	    #region Statické metody (ListLoad)
	    /// <summary>
	    /// An omitted _where passes null to the base LoadToList.
	    /// </summary>
	    public static List<cKodyUcelovyZnak> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
	    {
	        return (new cKodyUcelovyZnak(sId)).LoadToList<cKodyUcelovyZnak>(_where, _addp);
	    }

	    public static List<cKodyUcelovyZnak> LoadToList(DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETODataProviderParameters _addp = null)
	    {
	        // The expression is translated into SQL WHERE text for this session, then loaded the
	        // same way as the string overload.
	        var sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
	        return (new cKodyUcelovyZnak(sId)).LoadToList<cKodyUcelovyZnak>(sql, _addp);
	    }
        
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Counts the rows with a SELECT COUNT on the table, without loading any record
            // objects.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cKodyUcelovyZnak(sId)).SQLObjectName, sId, sql, parameters);
        }

        public static bool ExistsRecords(DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // True as soon as the count is 1 or more, so an existence check costs a single count
            // query.
            return (GetRecordsCount(sId, expression, parameters) > 0);
        }

        public static cKodyUcelovyZnak GetSingleOrNull(DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The optional message text is passed through unchanged to the base GetSingleOrNull.
            return (new cKodyUcelovyZnak(sId)).GetSingleOrNull<cKodyUcelovyZnak>(sql, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        public static cKodyUcelovyZnak GetSingle(DBGuid sId, Expression<Func<cKodyUcelovyZnak, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string sql = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return (new cKodyUcelovyZnak(sId)).GetSingle<cKodyUcelovyZnak>(sql, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
	    #endregion

	    #region IPlatnostOdDo Members

        /// <summary>
        /// Always returns true, so PlatnostOd and PlatnostDo play no part in this check.
        /// </summary>
        public bool CYVETOExpressionIsAktual()
        {
            return true;
        }
        #endregion
        
        public DBString KodUcelovyZnak
	    {
	       // The setter throws only if write rights are missing, the value is not AccessDeny, and
	       // the value differs from the current one. Writing back the same value, or AccessDeny
	       // (which the getter returns when read rights are missing), is silently ignored.
	       set { if (((DBBool)!IsAccessWrite("kodUcelovyZnak") == true) && (value != DBString.AccessDeny) && ((DBBool)kodUcelovyZnak.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/kodUcelovyZnak)"); } else if (IsAccessWrite("kodUcelovyZnak")) kodUcelovyZnak = value; }
	       // Without read rights the caller gets DBString.AccessDeny, not the stored value.
	       get { if (IsAccessRead("kodUcelovyZnak")) return kodUcelovyZnak; else return DBString.AccessDeny; }
	    }
        public DBString PopisUcelovehoZnaku
	    {
	       set { if (((DBBool)!IsAccessWrite("popisUcelovehoZnaku") == true) && (value != DBString.AccessDeny) && ((DBBool)popisUcelovehoZnaku.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/popisUcelovehoZnaku)"); } else if (IsAccessWrite("popisUcelovehoZnaku")) popisUcelovehoZnaku = value; }
	       get { if (IsAccessRead("popisUcelovehoZnaku")) return popisUcelovehoZnaku; else return DBString.AccessDeny; }
	    }
        public DBGuid Kodyka_id
	    {
	       set { if (((DBBool)!IsAccessWrite("kodyka_id") == true) && (value != DBGuid.AccessDeny) && ((DBBool)kodyka_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/kodyka_id)"); } else if (IsAccessWrite("kodyka_id")) kodyka_id = value; }
	       get { if (IsAccessRead("kodyka_id")) return kodyka_id; else return DBGuid.AccessDeny; }
	    }
        public DBGuid EKodyFunkceStatu_id
	    {
	       set { if (((DBBool)!IsAccessWrite("eKodyFunkceStatu_id") == true) && (value != DBGuid.AccessDeny) && ((DBBool)eKodyFunkceStatu_id.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/eKodyFunkceStatu_id)"); } else if (IsAccessWrite("eKodyFunkceStatu_id")) eKodyFunkceStatu_id = value; }
	       get { if (IsAccessRead("eKodyFunkceStatu_id")) return eKodyFunkceStatu_id; else return DBGuid.AccessDeny; }
	    }
        public DBDateTime PlatnostOd
	    {
	       set { if (((DBBool)!IsAccessWrite("platnostOd") == true) && (value != DBDateTime.AccessDeny) && ((DBBool)platnostOd.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/platnostOd)"); } else if (IsAccessWrite("platnostOd")) platnostOd = value; }
	       get { if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny; }
	    }
        public DBDateTime PlatnostDo
	    {
	       set { if (((DBBool)!IsAccessWrite("platnostDo") == true) && (value != DBDateTime.AccessDeny) && ((DBBool)platnostDo.Equals(value) == false)) { throw new CYVETO.CYVETOFramework.Exceptions.OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eKodyUcelovyZnak/platnostDo)"); } else if (IsAccessWrite("platnostDo")) platnostDo = value; }
	       get { if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny; }
	    }
	}
}
