using System;
using CYVETO.EDS.Base;
using System.Data;
using CYVETO.CYVETOFramework;


namespace CYVETO.EDS.Ciselniky.Old
{
	/// <summary>
	/// Represents eKodyFunkceStatuKodyPrioritaProjektu entity at server side. 
	/// </summary>
	[Serializable()]
	public class cKodyFunkceStatuKodyPrioritaProjektu : cIsprofinCommunication
	{
		/// <summary>
		/// Links one status function to one project priority; ServerSave writes both ids.
		/// </summary>
		private DBGuid eKodyFunkceStatu_id;
		private DBGuid eKodyPrioritaProjektu_id;
        
        /// <summary>
		/// Initializes a new instance of the <see cref="cKodyFunkceStatuKodyPrioritaProjektu"/> class.
		/// </summary>
		/// <param name="sId">The s id.</param>
        public cKodyFunkceStatuKodyPrioritaProjektu(DBGuid sId) : base(sId){ }


		/// <summary>
		/// Gets the SQL object name, e.g. _eKodyFunkceStatuKodyPrioritaProjektu
		/// </summary>
		/// <value>The SQL object name.</value>
		public override string SQLObjectName { get { return "_eKodyFunkceStatuKodyPrioritaProjektu"; } }
		/// <summary>
		/// Loads object from the server database.
		/// </summary>
		/// <param name="Guid">Key.</param>
		public override void ServerLoad(string Guid)
		{
			// Only the first row of the first table is used, so the key must match at least one
			// row.
			DataSet ds = LoadDataset(Guid);
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();

			eKodyFunkceStatu_id = ds.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
			eKodyPrioritaProjektu_id = ds.Tables[0].Rows[0]["eKodyPrioritaProjektu_id"].ToString();
		}
		/// <summary>
		/// Save changes made on the object to the server database.
		/// </summary>
		public override void ServerSave()
		{
			// FillEmpty supplies the row; only the two link columns are set here.
			DataSet ds = FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];

			// .Value is read from each field, so both must be set through the setters or by
			// ServerLoad before saving.
			row["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
			row["eKodyPrioritaProjektu_id"] = eKodyPrioritaProjektu_id.Value;

			// Unlike the form assignment classes, this save bumps no cache version.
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
				// Returns DBGuid.AccessDeny when read access is missing.
				if (IsAccessRead("eKodyFunkceStatu_id"))
					return eKodyFunkceStatu_id;
				return DBGuid.AccessDeny;
			}
			set
			{
				// A write without access is dropped silently.
				if (IsAccessWrite("eKodyFunkceStatu_id"))
					eKodyFunkceStatu_id = value;
			}
		}
		/// <summary>
        /// Gets or sets the kd kody priorita projektu.
		/// </summary>
        /// <value>The kd kody priorita projektu.</value>
		public DBGuid EKodyPrioritaProjektu_id
		{
			get
			{
				if (IsAccessRead("eKodyPrioritaProjektu_id"))
					return eKodyPrioritaProjektu_id;
				return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyPrioritaProjektu_id"))
					eKodyPrioritaProjektu_id = value;
			}
		}
	}
}
