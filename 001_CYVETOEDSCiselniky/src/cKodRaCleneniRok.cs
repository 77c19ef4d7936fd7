/*
 * Maps one row of the "_KodyRaCleneniRok" data store, which links a cKodRaCleneni row to the IDs
 * stored in cRozSeskupeni_id and cUcetniRok_id, each with its own validity dates. Load and save
 * follow the same single-row DataSet path as cKodRaCleneni. Every field goes through IsAccessRead
 * or IsAccessWrite in the public properties.
 */
using System;
using System.Data;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable]
    public class cKodRaCleneniRok : cIsprofinCommunication 
    {
		private DBGuid kodyRaCleneni_ID;

		private DBGuid cRozSeskupeni_id;

		private DBGuid cUcetniRok_id;

		private DBDateTime platnostOd;

		private DBDateTime platnostDo;

		public DBGuid KodyRaCleneni_ID
		{
			get 
			{
				// Denied reads return DBGuid.AccessDeny. cKodRaSeskupeni then passes that value's
				// ToString to its second load, so read access to this column is needed for the
				// combined load to work.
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

		public DBGuid CRozSeskupeni_id
		{
			get 
			{
				if(IsAccessRead("cRozSeskupeni_id"))
					return cRozSeskupeni_id; 
				else
					return DBGuid.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("cRozSeskupeni_id"))
					this.cRozSeskupeni_id = value; 
			}
		}

		public DBGuid CUcetniRok_id
		{
			get 
			{
				if(IsAccessRead("cUcetniRok_id"))
					return cUcetniRok_id; 
				else
					return DBGuid.AccessDeny; 
			}
			set 
			{ 
				if(IsAccessWrite("cUcetniRok_id"))
					this.cUcetniRok_id = value; 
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

		public cKodRaCleneniRok(DBGuid  sId):base(sId){}
        
		public override string SQLObjectName
		{
			get
			{
				return "_KodyRaCleneniRok";
			}
		}

        /// <summary>
        /// Provede načtení dat z datového zdroje do objektu.
        /// </summary>
        public override void ServerLoad(string Guid)
		{
            //načtení dat
		    DataSet OriginalDataSet = this.LoadDataset(Guid);

			//naplnění atributů objektu z načtených dat.
		    DataRow actualRow = OriginalDataSet.Tables[0].Rows[0];
		    // The row is cached in actualRow, but an empty result still throws at Rows[0] before
		    // any field is set.
		    kodyRaCleneni_ID = actualRow["kodyRaCleneni_ID"].ToString();
		    cRozSeskupeni_id = actualRow["cRozSeskupeni_id"].ToString();
		    cUcetniRok_id = actualRow["cUcetniRok_id"].ToString();
		    // ID must come from "id" because cKodRaSeskupeni copies it into its own ID after
		    // saving.
		    this.ID = actualRow["id"].ToString();
		    platnostOd = actualRow["platnostOd"].ToString();
		    platnostDo = actualRow["platnostDo"].ToString();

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
		    // kodyRaCleneni_ID must already hold the parent's ID when this runs;
		    // cKodRaSeskupeni.ServerSave assigns it just before calling this method.
		    newRow1["kodyRaCleneni_ID"] = this.kodyRaCleneni_ID.Value;
		    newRow1["cRozSeskupeni_id"] = this.cRozSeskupeni_id.Value;
		    newRow1["cUcetniRok_id"] = this.cUcetniRok_id.Value;
		    newRow1["platnostOd"] = this.platnostOd.Value;
		    newRow1["platnostDo"] = this.platnostDo.Value;

		    // base.SaveDataSet is used explicitly; this class does not override SaveDataSet, so it
		    // has the same effect as the call in cKodRaCleneni.
		    base.SaveDataSet(OriginalDataSet);

        }
	
	}
}
