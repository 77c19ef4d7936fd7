using System;
using CYVETO.EDS.Base;
using System.Data;
using CYVETO.CYVETOFramework;


namespace CYVETO.EDS.Ciselniky
{
	/// <summary>
	/// Represents eFormularePrirazeniEKodyRadku entity at server side. 
	/// </summary>
	[Serializable()]
	public class cFormularePrirazeniEKodyRadku : cIsprofinCommunicationBezHistorie
	{
		/// <summary>
		/// These two ids link a form assignment to a row code; ServerSave writes both, so both must
		/// be set first.
		/// </summary>
		private DBGuid eFormularePrirazeni_id;
		private DBGuid eKodyRadku_id;
        
        /// <summary>
		/// Initializes a new instance of the <see cref="cFormularePrirazeniEKodyRadku"/> class.
		/// </summary>
		/// <param name="sId">The s id.</param>
        public cFormularePrirazeniEKodyRadku(DBGuid sId) : base(sId){ }


		/// <summary>
		/// Gets the SQL object name, e.g. _eFormularePrirazeniEKodyRadku
		/// </summary>
		/// <value>The SQL object name.</value>
		public override string SQLObjectName { get { return "_eFormularePrirazeniEKodyRadku"; } }
		/// <summary>
		/// Loads object from the server database.
		/// </summary>
		/// <param name="Guid">Key.</param>
		public override void ServerLoad(string Guid)
		{
			DataSet ds = LoadDataset(Guid);
			// The id comes from the first row of the loaded data set, so the key must match a row
			// or the indexing throws.
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();

			eFormularePrirazeni_id = ds.Tables[0].Rows[0]["eFormularePrirazeni_id"].ToString();
			eKodyRadku_id = ds.Tables[0].Rows[0]["eKodyRadku_id"].ToString();
		}
		/// <summary>
		/// Save changes made on the object to the server database.
		/// </summary>
		public override void ServerSave()
		{
			DataSet ds = FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];

			// .Value is read from both fields, so an instance created and saved without setting
			// them depends on what an unset DBGuid gives.
			row["eFormularePrirazeni_id"] = eFormularePrirazeni_id.Value;
			row["eKodyRadku_id"] = eKodyRadku_id.Value;

			SaveDataSet(ds);

            // This bumps the same cache version key as cFormularePrirazeni, so changing either the
            // assignments or their row-code links refreshes that cached list.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Deletes the object from server database.
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public override void ServerHardDelete(string guid)
        {
            base.ServerHardDelete(guid);
            // The version changes only after the base delete succeeds.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Gets or sets the kd formulare prirazeni.
        /// </summary>
        /// <value>The kd formulare prirazeni.</value>
		public DBGuid EFormularePrirazeni_id
		{
			get
			{
				if (IsAccessRead("eFormularePrirazeni_id"))
					return eFormularePrirazeni_id;
				// Without read access the getter returns DBGuid.AccessDeny rather than the stored
				// id.
				return DBGuid.AccessDeny;
			}
			set
			{
				// A write without access is ignored without an error.
				if (IsAccessWrite("eFormularePrirazeni_id"))
					eFormularePrirazeni_id = value;
			}
		}
		/// <summary>
		/// Gets or sets the kd kody radku.
		/// </summary>
		/// <value>The kd kody radku.</value>
		public DBGuid EKodyRadku_id
		{
			get
			{
				if (IsAccessRead("eKodyRadku_id"))
					return eKodyRadku_id;
				return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyRadku_id"))
					eKodyRadku_id = value;
			}
		}
	}
}
