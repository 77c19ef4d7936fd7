/*
 * Maps one row of _eKodyFunkceStatuPoznamka to three typed fields and back, and checks access per
 * column on the public properties. ServerLoad fills the fields from the first row that LoadDataset
 * returns. ServerSave writes the fields into the single row supplied by FillEmpty and passes that
 * dataset to SaveDataSet.
 */
namespace CYVETO.EDS.Ciselniky.Old
{
	using System;
	using System.Data;
	using System.Linq.Expressions;

	using CYVETO.EDS.Base;
	using CYVETO.CYVETOFramework;
	using CYVETO.CYVETOFramework.Attribute;
	using CYVETO.CYVETOFramework.Exceptions;
	using static CYVETO.CYVETOFramework.CYVETODataCommunication;
	using CYVETO.Sys;

	[Serializable]
	public class cKodyFunkceStatuPoznamka : cIsprofinCommunication
	{
		private DBInt poradoveCislo;
		private DBString poznamka;
		private DBGuid eKodyFunkceStatu_ID;

		public cKodyFunkceStatuPoznamka(DBGuid sId)
			: base(sId)
		{ }


		public override string SQLObjectName
		{
			get
			{
				return "_eKodyFunkceStatuPoznamka";
			}
		}


		public override void ServerLoad(string Guid)
		{
			// Only the first row of the first table is read, so an empty result throws at Rows[0];
			// each column goes through ToString before the typed cast.
			var ds = LoadDataset(Guid);

			ID = ds.Tables[0].Rows[0]["id"].ToString();
			poradoveCislo = (DBInt)ds.Tables[0].Rows[0]["poradoveCislo"].ToString();
			poznamka = (DBString)ds.Tables[0].Rows[0]["poznamka"].ToString();
			eKodyFunkceStatu_ID = (DBGuid)ds.Tables[0].Rows[0]["eKodyFunkceStatu_ID"].ToString();
		}


		public override void ServerSave()
		{
			// The fields are copied into the row directly, so the read and write rights in the
			// properties below do not apply here.
			DataSet ds = FillEmpty();
			DataRow dr = ds.Tables[0].Rows[0];

			dr["poradoveCislo"] = poradoveCislo.Value;
			dr["poznamka"] = poznamka.Value;
			dr["eKodyFunkceStatu_ID"] = eKodyFunkceStatu_ID.Value;

			SaveDataSet(ds);
		}

		public DBInt PoradoveCislo
		{
			get
			{
				// Without read right the getter returns the AccessDeny marker instead of the
				// stored value.
				return IsAccessRead("poradoveCislo")
					? poradoveCislo
					: (DBInt)DBInt.AccessDeny;
			}
			set
			{
				// Without write right the assignment is dropped silently and no exception is
				// raised.
				if (IsAccessWrite("poradoveCislo")) poradoveCislo = value;
			}
		}



		public DBString Poznamka
		{
			get
			{
				return IsAccessRead("poznamka")
					? poznamka
					: (DBString)DBString.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("poznamka")) poznamka = value;
			}
		}



		public DBGuid EKodyFunkceStatu_ID
		{
			get
			{
				return IsAccessRead("eKodyFunkceStatu_ID")
					? eKodyFunkceStatu_ID
					: (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if (IsAccessWrite("eKodyFunkceStatu_ID")) eKodyFunkceStatu_ID = value;
			}
		}
	}
}
