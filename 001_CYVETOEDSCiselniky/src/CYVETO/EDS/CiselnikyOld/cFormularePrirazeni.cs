using System;
using CYVETO.EDS.Base;
using System.Data;
using CYVETO.CYVETOFramework;


namespace CYVETO.EDS.CiselnikyOld
{
	/// <summary>
	/// Represents eFormularePrirazeni entity at server side. 
	/// </summary>
	[Serializable()]
	public class cFormularePrirazeni : cIsprofinCommunication
	{
		/// <summary>
		/// Both fields are filled only by ServerLoad or the setters; ServerSave reads .Value from
		/// each, so a new instance needs both set before saving.
		/// </summary>
		private DBString kodFormulare;
		private DBString nazev;

		/// <summary>
		/// Initializes a new instance of the <see cref="cFormularePrirazeni"/> class.
		/// </summary>
		/// <param name="sId">The s id.</param>
		public cFormularePrirazeni(DBGuid sId) : base(sId){ }


		/// <summary>
		/// Gets the SQL object name, e.g. _eFormularePrirazeni
		/// </summary>
		/// <value>The SQL name of object.</value>
		public override string SQLObjectName { get { return "_eFormularePrirazeni"; } }
		/// <summary>
		/// Loads object from the server database.
		/// </summary>
		/// <param name="Guid">Key.</param>
		public override void ServerLoad(string Guid)
		{
			DataSet ds = LoadDataset(Guid);
			// Only the first row of the first table is read; the key is expected to match exactly
			// one row.
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();

			kodFormulare = ds.Tables[0].Rows[0]["kodFormulare"].ToString();
			nazev = ds.Tables[0].Rows[0]["nazev"].ToString();
		}
		/// <summary>
		/// Save changes made on the object to the server database.
		/// </summary>
		public override void ServerSave()
		{
			DataSet ds = FillEmpty();
			DataRow row = ds.Tables[0].Rows[0];

			// Values go into the row that FillEmpty prepared, so columns not set here keep
			// whatever FillEmpty put there.
			row["kodFormulare"] = kodFormulare.Value;
			row["nazev"] = nazev.Value;

			SaveDataSet(ds);

            // The version bump runs only after SaveDataSet returns, so a failed save leaves the
            // cached version number unchanged.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Deletes the object from server database.
        /// </summary>
        /// <param name="guid">The GUID.</param>
        public override void ServerHardDelete(string guid)
        {
            // The version is bumped after the delete, so readers of the cached list see a new
            // version whenever a row is removed.
            base.ServerHardDelete(guid);
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

        /// <summary>
        /// Gets or sets the kod formulare.
        /// </summary>
        /// <value>The kod formulare.</value>
		public DBString KodFormulare
		{
			get
			{
				// Without read access the getter returns DBString.AccessDeny instead of the stored
				// value.
				if (IsAccessRead("kodFormulare"))
					return kodFormulare;
				return DBString.AccessDeny;
			}
			set
			{
				// A write without access is dropped silently; the old value stays and no exception
				// is thrown.
				if (IsAccessWrite("kodFormulare"))
					kodFormulare = value;
			}
		}
		/// <summary>
		/// Gets or sets the nazev.
		/// </summary>
		/// <value>The nazev.</value>
		public DBString Nazev
		{
			get
			{
				if (IsAccessRead("nazev"))
					return nazev;
				return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("nazev"))
					nazev = value;
			}
		}
	}
}
