/*
 * Maps one row of the _eKodyOdvetvoveTrideni table to typed fields and back, and handles load,
 * save and hard delete. ServerLoad copies row zero of the loaded DataSet into the private fields.
 * ServerSave writes those fields into the row returned by FillEmpty and saves it. Save and delete
 * each run in a transaction that also calls EDSCiselnikyUtils.PropsatDoDalsichEDSDb with the
 * record id and table name, and any exception rolls back and is rethrown. The public properties
 * check read and write access per column name before touching the fields.
 */
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    /// <summary>
    /// cKodyOdvetvoveTrideni.
    /// </summary>
    [System.Serializable()]
	public class cKodyOdvetvoveTrideni : cIsprofinCommunication
	{
		#region Konstruktory.
		/// <summary>
		/// Konstruktor pro třídu cKodyOdvetvoveTrideni.
		/// </summary>
		/// <param name="sId">SessionId.</param>
		public cKodyOdvetvoveTrideni(DBGuid sId) : base(sId) {}
        #endregion

		#region Vlastnosti.
		/// <summary>
		/// Název tabulky.
		/// </summary>
		public override string SQLObjectName
		{
			get {return "_eKodyOdvetvoveTrideni";}
		}

		/// <summary>
		/// Nastaví readonly sloupce.
		/// </summary>
		/// <param name="ObjDataSet">DataSet</param>
		protected override void SetReadonlyColumns(DataSet ObjDataSet)
		{
			base.SetReadonlyColumns(ObjDataSet);
			// The base call runs first, and this then adds the prirazeny column as read-only;
			// ServerSave never writes that column.
			ObjDataSet.Tables[0].Columns["prirazeny"].ReadOnly = true;
		}

		/// <summary>
		/// ServerLoad.
		/// </summary>
		/// <param name="Guid">Guid.</param>
		public override void ServerLoad(string Guid)
		{
			DataSet ds = LoadDataset(Guid);
			// Assumes the DataSet has at least one row; if the guid matches nothing, Rows[0]
			// throws. Each column goes through ToString, and the resulting string is assigned to
			// the typed field.
			this.ID = ds.Tables[0].Rows[0]["id"].ToString();
			kodOdvetvi = ds.Tables[0].Rows[0]["kodOdvetvi"].ToString();
			nazevOdvetvi = ds.Tables[0].Rows[0]["nazevOdvetvi"].ToString();
			uroven = ds.Tables[0].Rows[0]["uroven"].ToString();
			rok = ds.Tables[0].Rows[0]["rok"].ToString();
			eKodyOdvetvoveTrideni_id = ds.Tables[0].Rows[0]["eKodyOdvetvoveTrideni_id"].ToString();
			eKodySystemovyRok_id = ds.Tables[0].Rows[0]["eKodySystemovyRok_id"].ToString();
			platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
			platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
		}

		/// <summary>
		/// ServerSave.
		/// </summary>
		public override void ServerSave()
		{
			BeginTransaction();

			try
			{
				DataSet ds = FillEmpty();
				// Only the first row from FillEmpty is filled. The id column is not set here, yet
				// ID is passed to the propagation call after SaveDataSet.
				DataRow dr = ds.Tables[0].Rows[0];
				dr["kodOdvetvi"] = kodOdvetvi.Value;
				dr["nazevOdvetvi"] = nazevOdvetvi.Value;
				dr["uroven"] = uroven.Value;
				dr["rok"] = rok.Value;
				dr["eKodyOdvetvoveTrideni_id"] = eKodyOdvetvoveTrideni_id.Value;
				dr["eKodySystemovyRok_id"] = eKodySystemovyRok_id.Value;
				dr["platnostOd"] = platnostOd.Value;
				dr["platnostDo"] = platnostDo.Value;
				SaveDataSet(ds);
				
				// Propis do všech EDS.
				EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, SQLObjectName, SessionId);

				// Commit comes only after propagation succeeds, so a failure while propagating
				// rolls back the save as well.
				CommitTransaction();
			}
			catch
			{
				RollbackTransaction();
				throw;
			}
		}

		/// <summary>
		/// ServerHardDelete.
		/// </summary>
		/// <param name="guid">Guid.</param>
		public override void ServerHardDelete(string guid)
		{
			BeginTransaction();

			try
			{
				// The row is deleted before propagation runs with the same guid. An exception from
				// either step rolls back this transaction and is rethrown.
				base.ServerHardDelete(guid);

				// Propis do všech EDS.
				EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, SQLObjectName, SessionId);

				CommitTransaction();
			}
			catch
			{
				RollbackTransaction();
				throw;
			}
		}
		#endregion

		#region Properties.
		#region kodOdvetvi.
		public DBString KodOdvetvi
		{
			get
			{
				// When read access is denied, the getter returns the AccessDeny sentinel instead
				// of the stored value; the other properties below work the same way.
				if (IsAccessRead("kodOdvetvi")) return kodOdvetvi; else return DBString.AccessDeny;
			}
			set
			{
				// When write access is denied, the value is dropped without any error. Unlike the
				// getters, the setter does not reject the AccessDeny sentinel or skip unchanged
				// values.
				if (IsAccessWrite("kodOdvetvi")) kodOdvetvi = value;
			}
		}
		#endregion
		#region nazevOdvetvi.
		public DBString NazevOdvetvi
		{
			get
			{
				if (IsAccessRead("nazevOdvetvi")) return nazevOdvetvi; else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("nazevOdvetvi")) nazevOdvetvi = value;
			}
		}
		#endregion
		#region uroven.
		public DBString Uroven
		{
			get
			{
				if (IsAccessRead("uroven")) return uroven; else return DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("uroven")) uroven = value;
			}
		}
		#endregion
		#region rok.
		public DBInt Rok
		{
			get
			{
				if (IsAccessRead("rok")) return rok; else return DBInt.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("rok")) rok = value;
			}
		}
		#endregion
		#region eKodyOdvetvoveTrideni_id.
		public DBGuid EKodyOdvetvoveTrideni_id
		{
			get
			{
				if (IsAccessRead("eKodyOdvetvoveTrideni_id")) return eKodyOdvetvoveTrideni_id; else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyOdvetvoveTrideni_id")) eKodyOdvetvoveTrideni_id = value;
			}
		}
		#endregion
		#region eKodySystemovyRok_id.
		public DBGuid EKodySystemovyRok_id
		{
			get
			{
				if (IsAccessRead("eKodySystemovyRok_id")) return eKodySystemovyRok_id; else return DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodySystemovyRok_id")) eKodySystemovyRok_id = value;
			}
		}
		#endregion
		#region platnostOd.
		public DBDateTime PlatnostOd
		{
			get
			{
				if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("platnostOd")) platnostOd = value;
			}
		}
		#endregion
		#region platnostDo.
		public DBDateTime PlatnostDo
		{
			get
			{
				if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("platnostDo")) platnostDo = value;
			}
		}
		#endregion
		#endregion

		#region Private promenne.
		private DBString kodOdvetvi;
		private DBString nazevOdvetvi;
		private DBString uroven;
		private DBInt rok;
		private DBGuid eKodyOdvetvoveTrideni_id;
		private DBGuid eKodySystemovyRok_id;
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		#endregion
	}
}
