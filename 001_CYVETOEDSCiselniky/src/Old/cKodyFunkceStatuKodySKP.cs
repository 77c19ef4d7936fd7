using System;
using CYVETO.EDS.Base;
using System.Data;
using CYVETO.CYVETOFramework;


namespace CYVETO.EDS.Ciselniky.Old
{
	/// <summary>
	/// Represents eKodyFunkceStatuKodySkp entity at server side. 
	/// </summary>
	[Serializable()]
	public class cKodyFunkceStatuKodySKP : cIsprofinCommunication
	{
		/// <summary>
		/// Links one status function to one classification code; both ids are written on save.
		/// </summary>
		private DBGuid eKodyFunkceStatu_id;
		private DBGuid eKodySkp_id;
        
        /// <summary>
		/// Initializes a new instance of the <see cref="cKodyFunkceStatuKodySKP"/> class.
		/// </summary>
		/// <param name="sId">The s id.</param>
        public cKodyFunkceStatuKodySKP(DBGuid sId)
            : base(sId) { }


		/// <summary>
		/// Gets the SQL object name, e.g. _eKodyFunkceStatuKodySkp
		/// </summary>
		/// <value>The SQL object name.</value>
        public override string SQLObjectName { get { return "_eKodyFunkceStatuKodySkp"; } }
		/// <summary>
		/// Loads object from the server database.
		/// </summary>
		/// <param name="Guid">Key.</param>
		public override void ServerLoad(string Guid)
		{
			// Reads the first row of the first table; a key with no row makes the indexing throw.
			DataSet ds = LoadDataset(Guid);
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();

			eKodyFunkceStatu_id = ds.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
			eKodySkp_id = ds.Tables[0].Rows[0]["eKodySkp_id"].ToString();
		}
		/// <summary>
		/// Save changes made on the object to the server database.
		/// </summary>
		public override void ServerSave()
		{
			DataSet ds = FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];

			// Both ids are taken via .Value, so they must be set before ServerSave.
			row["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			row["eKodySkp_id"] = eKodySkp_id.Value;

			// No cache version is changed after this save.
			SaveDataSet(ds);
		}

        /// <summary>
        /// Gets or sets the kd kody funkce statu.
        /// </summary>
        /// <value>The kd kody funkce statu.</value>
		public DBGuid EKodyFunkceStatu_id
		{
			get
			{
				// Without read access the caller gets DBGuid.AccessDeny.
				if (IsAccessRead("eKodyFunkceStatu_id"))
					return eKodyFunkceStatu_id;
				return DBGuid.AccessDeny;
			}
			set
			{
				// A write without access leaves the old value and raises no error.
				if (IsAccessWrite("eKodyFunkceStatu_id"))
					eKodyFunkceStatu_id = value;
			}
		}
        /// <summary>
        /// Gets or sets the kd kody skp.
        /// </summary>
        /// <value>The kd kody skp.</value>
		public DBGuid EKodySkp_id
		{
			get
			{
				if (IsAccessRead("eKodySkp_id"))
					return eKodySkp_id;
				return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodySkp_id"))
					eKodySkp_id = value;
			}
		}
	}
}
