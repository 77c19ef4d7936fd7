/*
 * Represents one record of the _KodyFu data object: a code, a short and a full description, and a
 * validity range. ServerLoad copies the first row that LoadDataset returns into the private
 * fields. The properties check access per column. ServerSave writes the fields into the row that
 * FillEmpty prepares and passes the set to SaveDataSet. A record must be loaded, or filled through
 * the setters, before it is saved, because ServerSave reads every field's Value.
 */
using System;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class cKodFu : cIsprofinCommunication
    {
        public cKodFu(DBGuid sId)
            : base(sId)
        {
        }

        private DBString kod_fu;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public override string SQLObjectName { get { return "_KodyFu"; } }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Only Rows[0] is read, so an empty result throws before any field is assigned. Every
            // column goes through ToString, which turns a NULL (DBNull) into an empty string. That
            // string is then converted implicitly to the field's own type.
            kod_fu = ds.Tables[0].Rows[0]["kod_fu"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            plny_popis = ds.Tables[0].Rows[0]["plny_popis"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        public override void ServerSave()
        {
            DataSet dsc = FillEmpty();
            DataRow dr = dsc.Tables[0].Rows[0];

            // Only the five data columns are written from the fields. No transaction, propagation
            // or cache step surrounds this save.
            dr["kod_fu"] = kod_fu.Value;
            dr["popis"] = popis.Value;
            dr["plny_popis"] = plny_popis.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;

            SaveDataSet(dsc);
        }
        public DBString Kod_fu
        {
            // A refused read returns the AccessDeny sentinel instead of the stored value. A
            // refused write is dropped silently, so a setter call alone does not show whether the
            // value was stored.
            get { if (this.IsAccessRead("kod_fu"))  return kod_fu ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kod_fu"))  kod_fu = value; }
        }

        public DBString Popis
        {
            get { if (this.IsAccessRead("popis"))  return popis ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("popis"))  popis = value; }
        }

        public DBString Plny_popis
        {
            get { if (this.IsAccessRead("plny_popis"))  return plny_popis ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("plny_popis"))  plny_popis = value; }
        }

        public DBDateTime PlatnostOd
        {
            get { if (this.IsAccessRead("platnostOd"))  return platnostOd ; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostOd"))  platnostOd = value; }
        }

        public DBDateTime PlatnostDo
        {
            get { if (this.IsAccessRead("platnostDo"))  return platnostDo ; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostDo"))  platnostDo = value; }
        }
    }
}
