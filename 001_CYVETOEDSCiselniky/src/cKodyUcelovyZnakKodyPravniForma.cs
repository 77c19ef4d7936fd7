/*
 * Links a ucelovy znak code to a pravni forma code in "_eKodyUcelovyZnakKodyPravniForma", with
 * loading and saving inherited from cIsprofinCommunicationBezHistorie. ServerLoad assigns the
 * first returned row's id and both link columns as text. ServerSave copies both fields into the
 * single row from FillEmpty and passes it to SaveDataSet. Unlike the stav and typ records, it
 * bumps no cache version after saving. The two properties check access per column on every get and
 * set.
 */
using System;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.EDS.Ciselniky
{
	[Serializable]
	public class cKodyUcelovyZnakKodyPravniForma:CYVETO.EDS.Base.cIsprofinCommunicationBezHistorie 
	{
	    #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sID">Reference to session <see cref="DBGuid"/></param>
		public cKodyUcelovyZnakKodyPravniForma(DBGuid sId) : base(sId)
		{

		}
		#endregion //Constructors
        #region Public methods
        //Public methods

        /// <summary>
        /// Return SQL procedure name
        /// </summary>
        /// <value><see cref="string"/></value>
        public override string SQLObjectName
        {
            get { return "_eKodyUcelovyZnakKodyPravniForma"; }
        }
        
        /// <summary>
		/// Load data from server by GUID
		/// </summary>
		/// <param name="Guid">GUID in formed 'x-x-x-x-x'</param> 
		public override void ServerLoad(string Guid)
		{ 
			// Only row 0 of table 0 is read, and the indexer throws when the GUID matches no row.
			DataSet ds = LoadDataset(Guid);			
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();
			// The column names end in "_ID", with capitals, and must match the SQL object's
			// columns as written.
			this.isp_eKodyUcelovyZnak_ID = ds.Tables[0].Rows[0]["isp_eKodyUcelovyZnak_ID"].ToString();
			this.isp_eKodyPravniForma_ID = ds.Tables[0].Rows[0]["isp_eKodyPravniForma_ID"].ToString();
		}

		/// <summary>
		/// Save data to server
		/// </summary>
		public override void ServerSave()
		{
			DataSet ds = this.FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];
			// The id is not written to the row; only the two link columns are filled from the
			// private fields.
			row["isp_eKodyUcelovyZnak_ID"] = this.isp_eKodyUcelovyZnak_ID.Value;
			row["isp_eKodyPravniForma_ID"] = this.isp_eKodyPravniForma_ID.Value;
            this.SaveDataSet(ds);
		}
        #endregion //Public methods

        #region Properties

        private DBGuid isp_eKodyUcelovyZnak_ID;
        public DBGuid Isp_eKodyUcelovyZnak_ID
        {
            get
            {
                // A rejected read returns DBGuid.AccessDeny, not the stored id.
                if (this.IsAccessRead("isp_eKodyUcelovyZnak_ID"))
                    return isp_eKodyUcelovyZnak_ID;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                // A rejected write is dropped without an error.
                if (this.IsAccessWrite("isp_eKodyUcelovyZnak_ID"))
                    isp_eKodyUcelovyZnak_ID = value;
            }
        }

        private DBGuid isp_eKodyPravniForma_ID;
        public DBGuid Isp_eKodyPravniForma_ID
        {
            get
            {
                if (this.IsAccessRead("isp_eKodyPravniForma_ID"))
                    return isp_eKodyPravniForma_ID;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("isp_eKodyPravniForma_ID"))
                    isp_eKodyPravniForma_ID = value;
            }
        }   
        #endregion //Properties
    }
}
