/*
 * Maps one row of the "_KodyRaCleneni" data store to a serializable object whose seven fields are
 * guarded by per-column access checks. ServerLoad fills the fields from the first row that the
 * inherited LoadDataset returns. ServerSave copies them into the row that FillEmpty provides and
 * passes that DataSet to SaveDataSet. cKodRaSeskupeni wraps this class together with
 * cKodRaCleneniRok and relies on ID being set after a load or save.
 */
using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;


namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodRaCleneni : cIsprofinCommunication 
    {
		/// <summary>
		/// Holds the raw value; the public properties below check access before they read or write
		/// it.
		/// </summary>
		private DBString kod_raCleneni;

		private DBString popis;

		private DBString charakter;

		private DBGuid kodyRaCleneni_ID;

		private DBGuid kodyra_ID;

		private DBDateTime platnostOd;

		private DBDateTime platnostDo;

		public DBString Kod_raCleneni
		{
			get 
			{
				// The column name passed to IsAccessRead must match the database column name. When
				// access is denied, the getter returns the AccessDeny value of the type instead of
				// throwing.
				if(IsAccessRead("kod_raCleneni"))
					return kod_raCleneni; 
				else
					return DBString.AccessDeny; 
			}
			set 
			{ 
				// When write access is denied, the assignment is silently ignored and the field
				// keeps its previous value.
				if(IsAccessWrite("kod_raCleneni"))
					this.kod_raCleneni = value; 
			}
		}

		public DBString Popis
		{
			get 
			{
				if(IsAccessRead("popis"))
					return popis; 
				else
					return DBString.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("popis"))
					this.popis = value; 
			}
		}

		public DBString Charakter
		{
			get 
			{
				if(IsAccessRead("charakter"))
					return charakter; 
				else
					return DBString.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("charakter"))
					this.charakter = value; 
			}
		}

		public DBGuid KodyRaCleneni_ID
		{
			get 
			{
				if(IsAccessRead("kodyRaCleneni_ID"))
					return kodyRaCleneni_ID; 
				else
					return DBGuid.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("kodyRaCleneni_ID"))
					this.kodyRaCleneni_ID = value; 
			}
		}

		public DBGuid KodyRa_ID
		{
			get 
			{
				if(IsAccessRead("kodyra_ID"))
					return kodyra_ID; 
				else
					return DBGuid.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("kodyra_ID"))
					this.kodyra_ID = value; 
			}
		}
		public DBDateTime PlatnostOd
		{
			get 
			{
				if(IsAccessRead("platnostOd"))
					return platnostOd; 
				else
					return DBDateTime.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("platnostOd"))
					this.platnostOd = value; 
			}
		}
		public DBDateTime PlatnostDo
		{
			get 
			{
				if(IsAccessRead("platnostDo"))
					return platnostDo; 
				else
					return DBDateTime.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("platnostDo"))
					this.platnostDo = value; 
			}
		}

		/// <summary>
		/// The sId is passed straight to the base constructor; all fields stay unset until
		/// ServerLoad or a setter assigns them.
		/// </summary>
		public cKodRaCleneni(DBGuid  sId):base(sId){}

		public override string SQLObjectName
		{
			get
			{
				// cKodRaSeskupeni returns the same name, so its row counts in cKodRaSeskupeniSingl
				// are taken against this data store.
				return "_KodyRaCleneni";
			}
		}

        /// <summary>
        /// Provede načtení dat z datového zdroje do objektu.
        /// </summary>
        public override void ServerLoad(string Guid)
		{
            //Načtení dat
			DataSet OriginalDataSet = LoadDataset(Guid);

			//naplnění atributů objektu z načtených dat.
		    kod_raCleneni = OriginalDataSet.Tables[0].Rows[0]["kod_raCleneni"].ToString();
		    // Only row 0 of table 0 is read, so an empty result throws IndexOutOfRangeException.
		    // Each value goes through ToString, which turns DBNull into an empty string before the
		    // wrapper type converts it.
		    popis = OriginalDataSet.Tables[0].Rows[0]["popis"].ToString();
		    charakter = OriginalDataSet.Tables[0].Rows[0]["charakter"].ToString();
		    // GUID and date columns also arrive as strings and depend on DBGuid and DBDateTime
		    // converting from string.
		    kodyRaCleneni_ID = OriginalDataSet.Tables[0].Rows[0]["kodyRaCleneni_ID"].ToString();
		    kodyra_ID = OriginalDataSet.Tables[0].Rows[0]["kodyra_ID"].ToString();
		    // ID is read from the "id" column; cKodRaSeskupeni later copies this ID into the year
		    // row's link.
		    this.ID = OriginalDataSet.Tables[0].Rows[0]["id"].ToString();
		    platnostOd = OriginalDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
		    platnostDo = OriginalDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
        }


        /// <summary>
        /// Provede uložení dat objektu do datového zdroje.
        /// </summary>
        public override void ServerSave()
		{
            //načtení dat do datasetu
		    DataSet OriginalDataSet = this.FillEmpty();

			//naplnění datasetu daty
		    DataRow newRow1 = OriginalDataSet.Tables[0].Rows[0];
		    // Fields are written directly through .Value, so the access checks in the property
		    // setters do not apply here. ID is not written to the row in this method.
		    newRow1["kod_raCleneni"] = this.kod_raCleneni.Value;
		    newRow1["popis"] = this.popis.Value;
		    newRow1["charakter"] = this.charakter.Value;
		    newRow1["kodyRaCleneni_ID"] = this.kodyRaCleneni_ID.Value;
		    newRow1["kodyra_ID"] = this.kodyra_ID.Value;
		    newRow1["platnostOd"] = this.platnostOd.Value;
		    newRow1["platnostDo"] = this.platnostDo.Value;

		    this.SaveDataSet(OriginalDataSet);

        }

    }
}
