/*
 * Maps one row of the "_kodyStavAkce" data store, holding a code, a description, a user flag and
 * validity dates, with per-column access checks. It follows the same
 * LoadDataset/FillEmpty/SaveDataSet single-row pattern as the other classes in this set.
 */
using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodStavAkce : cIsprofinCommunication 
    {
		private DBString kod_stavAkce;

		private DBString popis;

		private DBDateTime platnostOd;

		private DBDateTime platnostDo;

		/// <summary>
		/// This is the only field with an initializer, so a new object that never loads saves
		/// uzivatelsky as False unless a setter changes it.
		/// </summary>
		DBBool uzivatelsky = DBBool.False;

		public DBString Kod_stavAkce
		{
			get 
			{
				if(IsAccessRead("kod_stavAkce"))
					return kod_stavAkce; 
				else
					return DBString.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("kod_stavAkce"))
					this.kod_stavAkce = value; 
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

		public DBBool Uzivatelsky
		{
			get 
			{
				// A denied read returns DBBool.AccessDeny rather than False, so callers cannot
				// treat that value as a real flag.
				if(IsAccessRead("uzivatelsky"))
					return uzivatelsky; 
				else
					return DBBool.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("uzivatelsky"))
					this.uzivatelsky = value; 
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

		public cKodStavAkce(DBGuid  sId):base(sId){}

		public override string SQLObjectName
		{
			get
			{
				return "_kodyStavAkce";
			}
		}

		public override void ServerLoad(string Guid)
		{
			DataSet OriginalDataSet = LoadDataset(Guid);

		    // Reads only row 0 of table 0; an empty result throws before ID is assigned.
		    kod_stavAkce = OriginalDataSet.Tables[0].Rows[0]["kod_stavAkce"].ToString();
		    popis = OriginalDataSet.Tables[0].Rows[0]["popis"].ToString();
		    // The flag is converted from the column's ToString text, so the DBBool conversion from
		    // string determines how that text is interpreted.
		    uzivatelsky = OriginalDataSet.Tables[0].Rows[0]["uzivatelsky"].ToString();
		    ID = OriginalDataSet.Tables[0].Rows[0]["id"].ToString();
		    platnostOd = OriginalDataSet.Tables[0].Rows[0]["platnostOd"].ToString();
		    platnostDo = OriginalDataSet.Tables[0].Rows[0]["platnostDo"].ToString();
        }

		public override void ServerSave()
		{
		    DataSet OriginalDataSet = FillEmpty();

		    DataRow newRow1 = OriginalDataSet.Tables[0].Rows[0];
		    // ID is not written into the row here. The write order of the columns does not matter,
		    // because each column is addressed by name.
		    newRow1["kod_stavAkce"] = kod_stavAkce.Value;
		    newRow1["popis"] = popis.Value;
		    newRow1["uzivatelsky"] = uzivatelsky.Value;
		    newRow1["platnostOd"] = platnostOd.Value;
		    newRow1["platnostDo"] = platnostDo.Value;

		    SaveDataSet(OriginalDataSet);

        }

    }
}
