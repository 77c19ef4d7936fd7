/*
 * Holds one link record that pairs an eKodyUcelovyZnak id with an eKodyRadku id. The link is
 * stored in "_eKodyUcelovyZnakKodyRadku" through the base class without history. ServerLoad copies
 * the first loaded row into the fields, and ServerSave writes them into the row from FillEmpty and
 * saves it with SaveDataSet.
 */
using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyUcelovyZnakKodyRadku : cIsprofinCommunicationBezHistorie
	{
     	private DBGuid  eKodyUcelovyZnak_ID;
     	private DBGuid  eKodyRadku_ID;

	    #region Konstruktory
	    public cKodyUcelovyZnakKodyRadku(DBGuid sId) : base(sId){}
	    #endregion
	    #region cBusinessData

	    public override string SQLObjectName { get { return "_eKodyUcelovyZnakKodyRadku"; } }
	    #endregion

	    #region ServerLoad, ServerSave

	    public override void ServerLoad(string Guid)
	    {
	    	// Naplnìní datasetu
	       	DataSet ds = this.LoadDataset(Guid);
		
	       	// Naètení dat
	       	this.ID                              = ds.Tables[0].Rows[0]["id"].ToString();
           	// Reads from the first row of the first table, so an empty result throws at Rows[0].
           	this.eKodyUcelovyZnak_ID             = ds.Tables[0].Rows[0]["eKodyUcelovyZnak_ID"].ToString();
           	this.eKodyRadku_ID                   = ds.Tables[0].Rows[0]["eKodyRadku_ID"].ToString();
	    }

	    public override void ServerSave()
	    {
	    	// Naplnìní datasetu
	       	DataSet ds = this.FillEmpty();
		
	       	// Only the two link columns are assigned here. SaveDataSet handles the rest of the
	       	// row.
	       	DataRow dr = ds.Tables[0].Rows[0];
           	// Písani
           	dr["eKodyUcelovyZnak_ID"]       = this.eKodyUcelovyZnak_ID.Value;
           	dr["eKodyRadku_ID"]             = this.eKodyRadku_ID.Value;

           	// Save
           	base.SaveDataSet(ds);
	    }
	    #endregion
	
    	public DBGuid EKodyUcelovyZnak_ID
     	{
        	get { if (IsAccessRead("eKodyUcelovyZnak_ID")) return eKodyUcelovyZnak_ID; else return DBGuid.AccessDeny; }
        	// Without write rights the assignment is silently dropped, with no exception.
        	set { if (IsAccessWrite("eKodyUcelovyZnak_ID")) eKodyUcelovyZnak_ID = value; }
     	}

    	public DBGuid EKodyRadku_ID
     	{
        	// Without read rights the getter returns DBGuid.AccessDeny instead of the stored id.
        	get { if (IsAccessRead("eKodyRadku_ID")) return eKodyRadku_ID; else return DBGuid.AccessDeny; }
        	set { if (IsAccessWrite("eKodyRadku_ID")) eKodyRadku_ID = value; }
     	}
	}
}
