/*
 * Represents one record of the _KodyKo data object: a code, a short and a full description, and
 * validity dates. ServerLoad fills the fields from the first row of the loaded dataset. The
 * properties gate each field with per-column read and write checks. ServerSave copies the fields
 * into an empty prepared row and saves it directly, with no transaction or cache update around it.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class cKodKo : cIsprofinCommunication
    {
        public cKodKo(DBGuid sId)
            : base(sId)
        {
        }

        private DBString kod_ko;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public override string SQLObjectName { get { return "_KodyKo"; } }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Reading Rows[0] requires that the guid returns at least one row. Otherwise it throws
            // before any field changes. A NULL column arrives as an empty string from ToString.
            kod_ko = ds.Tables[0].Rows[0]["kod_ko"].ToString();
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

            // Each field's Value is read, so every field must have been loaded or set before
            // ServerSave is called.
            dr["kod_ko"] = kod_ko.Value;
            dr["popis"] = popis.Value;
            dr["plny_popis"] = plny_popis.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;

            SaveDataSet(dsc);
        }
        public DBString Kod_ko
        {
            // Reads that the access check refuses return the AccessDeny sentinel. Refused writes
            // are ignored without an exception.
            get { if (this.IsAccessRead("kod_ko"))  return kod_ko ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kod_ko"))  kod_ko = value; }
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
