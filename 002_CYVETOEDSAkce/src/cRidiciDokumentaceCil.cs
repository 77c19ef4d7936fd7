namespace CYVETO.EDS.Akce
{
	using System;
	using System.Data;
	using CYVETO.CYVETOFramework;
	using CYVETO.EDS.Base;

	/// <summary>
	/// Object cRidiciDokumentaceCil.
	/// </summary>
	[Serializable]
	public class cRidiciDokumentaceCil : cIsprofinCommunication
	{

        // ---------------------------------
		// udane vstupy
        // ---------------------------------
		private DBString cil;					// CIL
		private DBString splnen;				// SPLNEN
		private DBGuid eRidiciDokumentace_id;	// ERIDICI DOKUMENTACE ID
        
        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="sId">ID objektu.</param>		
		public cRidiciDokumentaceCil (DBGuid sId) : base(sId)
		{
        }

        // ------------------------------------------------
        // Properties tabulky
		public override string SQLObjectName
		{
			get
			{
				return "_eRidiciDokumentaceCil";
			}
		}

        /// <summary>
		/// Metoda virtual provadejici na serveru load ze serverove databaze.
        /// </summary>
		public override void ServerLoad(string Guid)
		{
			DataSet dsSrc;
			
			// Throws if the id finds no row, because row 0 is read without checking.
			dsSrc=LoadDataset(Guid);
			
			this.ID = dsSrc.Tables[0].Rows[0]["id"].ToString();
			this.cil = dsSrc.Tables[0].Rows[0]["cil"].ToString();
			this.splnen = dsSrc.Tables[0].Rows[0]["splnen"].ToString();
			this.eRidiciDokumentace_id = dsSrc.Tables[0].Rows[0]["eRidiciDokumentace_id"].ToString();
		}

        /// <summary>
		/// Metoda virtual provadejici na serveru save do serverove databaze. 
        /// </summary>
		public override void ServerSave()
		{
			// Always starts from the empty row of FillEmpty, so nothing already stored is merged
			// in.
			DataSet dsSrc;
			
			// plnime prazdny dataset
			dsSrc=FillEmpty();

			// Only the three data columns are set on the fresh row.
			DataRow drRow = dsSrc.Tables[0].Rows[0];
            
			drRow["cil"] = this.cil.Value;
			drRow["splnen"] = this.splnen.Value;
			drRow["eRidiciDokumentace_id"] = this.eRidiciDokumentace_id.Value;

			SaveDataSet(dsSrc);
		}

        // ------------------------------------------------
        // Properties a methods
        // ------------------------------------------------

        /// <summary>
        /// Cil.
        // (o3varchar_1GB)
        /// </summary>
		public DBString Cil
		{
			get 
			{
				if (IsAccessRead("cil"))
					return this.cil;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("cil"))
					this.cil = value;
			}
		}

        /// <summary>
        /// Splnen
        // (o3varchar_1GB)
        /// </summary>
		public DBString Splnen
		{
			get 
			{
				if (IsAccessRead("splnen"))
					return this.splnen;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("splnen"))
					this.splnen = value;
			}
		}

        /// <summary>
        /// ERidici dokumentace id.
        /// </summary>
		public DBGuid ERidiciDokumentace_id
		{
			get 
			{
				if (IsAccessRead("eRidiciDokumentace_id"))
					return this.eRidiciDokumentace_id;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("eRidiciDokumentace_id"))
					this.eRidiciDokumentace_id = value;
			}
		}

	}
}
