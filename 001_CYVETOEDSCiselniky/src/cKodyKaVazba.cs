/*
 * Represents one link row in _kodykaVazba, pairing a kodyka_id guid with a cStredisko_id guid. It
 * derives from cIsprofinCommunicationBezHistorie rather than cIsprofinCommunication. ServerLoad
 * reads the two references and id from the first returned row. ServerSave writes both references
 * into a prepared row.
 */
using System;
using System.Data;

using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cKodyKaVazba : cIsprofinCommunicationBezHistorie
    {
        // konstruktor
        public cKodyKaVazba(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName { get { return "_kodykaVazba"; } }

        private DBGuid kodyka_id;
        private DBGuid cStredisko_id;

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Both references come from Rows[0] through ToString, so a NULL reference becomes an
            // empty string before conversion to DBGuid.
            kodyka_id = ds.Tables[0].Rows[0]["kodyka_id"].ToString();
            cStredisko_id = ds.Tables[0].Rows[0]["cStredisko_id"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
        }

        public override void ServerSave()
        {
            DataSet dsc = FillEmpty();
            DataRow dr = dsc.Tables[0].Rows[0];

            dr["kodyka_id"] = kodyka_id.Value;
            dr["cStredisko_id"] = cStredisko_id.Value;

            // Naming base.SaveDataSet explicitly has the same effect as an unqualified call,
            // because this class does not override SaveDataSet.
            base.SaveDataSet(dsc);
        }

        public DBGuid Kodyka_id
        {
            // A refused read returns DBGuid.AccessDeny, and a refused write leaves the reference
            // unchanged.
            get { if (this.IsAccessRead("kodyka_id"))  return kodyka_id ; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("kodyka_id"))  kodyka_id = value; }
        }

        public DBGuid CStredisko_id
        {
            get { if (this.IsAccessRead("cStredisko_id"))  return cStredisko_id ; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cStredisko_id"))  cStredisko_id = value; }
        }
    }
}
