/*
 * Links a rozpoctove opatreni type to a user in "_eKodyTypRozOpatreniUzivatel". ServerLoad takes
 * the first returned row and casts both id columns from text to DBGuid. ServerSave fills the
 * single row from FillEmpty and saves it. It then bumps the cache version kept under
 * "_eTypRozpoctovehoOpatreni", not under its own SQL object name. Both properties check access per
 * column.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
	public class cKodyTypRozOpatreniUzivatel : SmallBaseObject
	{
	    #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sID">Reference to session <see cref="DBGuid"/></param>
		public cKodyTypRozOpatreniUzivatel(DBGuid sId) : base(sId)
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
            get { return "_eKodyTypRozOpatreniUzivatel"; }
        }
        
        /// <summary>
		/// Load data from server by GUID
		/// </summary>
        /// <param name="Guid">GUID in formed 'x-x-x-x-x'</param> 
		public override void ServerLoad(string Guid)
		{ 
			DataSet ds = LoadDataset(Guid);			
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            // If no row exists for the GUID, Rows[0] throws before either id is set.
            this.cRTRozpoctoveOpatreniTyp_id = (DBGuid)ds.Tables[0].Rows[0]["cRTRozpoctoveOpatreniTyp_id"].ToString();
            this.cUzivatel_id = (DBGuid)ds.Tables[0].Rows[0]["cUzivatel_id"].ToString();

		}

		/// <summary>
		/// Save data to server
		/// </summary>
		public override void ServerSave()
		{
			DataSet ds = this.FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];
            // The private fields are read directly, so the save does not depend on read access.
            row["cRTRozpoctoveOpatreniTyp_id"] = this.cRTRozpoctoveOpatreniTyp_id.Value;
            row["cUzivatel_id"] = this.cUzivatel_id.Value;
            this.SaveDataSet(ds);
            // The version name is fixed and differs from SQLObjectName, so saving a link marks the
            // "_eTypRozpoctovehoOpatreni" entry as changed; it runs only if SaveDataSet did not
            // throw.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eTypRozpoctovehoOpatreni");
		}
        #endregion //Public methods

        #region Properties

        private DBGuid cRTRozpoctoveOpatreniTyp_id;
        public DBGuid CRTRozpoctoveOpatreniTyp_id
        {
            get
            {
                // A rejected read returns DBGuid.AccessDeny instead of the stored id.
                if (this.IsAccessRead("cRTRozpoctoveOpatreniTyp_id"))
                    return cRTRozpoctoveOpatreniTyp_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                // A rejected write is ignored, and the previous id stays.
                if (this.IsAccessWrite("cRTRozpoctoveOpatreniTyp_id"))
                    cRTRozpoctoveOpatreniTyp_id = value;
            }
        }

        private DBGuid cUzivatel_id;
        public DBGuid CUzivatel_id
        {
            get
            {
                if (this.IsAccessRead("cUzivatel_id"))
                    return cUzivatel_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (this.IsAccessWrite("cUzivatel_id"))
                    cUzivatel_id = value;
            }
        }   
        #endregion //Properties
    }
}
