/*
 * Represents one record of the _KodyPg data object. Besides the code, descriptions and validity
 * range, it holds kodyKa_ID, a guid reference to a _KodyKa-style record. ServerLoad copies the
 * first row of the loaded dataset into the fields. The properties check per-column access.
 * ServerSave fills a prepared empty row and, unlike the sibling classes, also writes the id column
 * when an ID is already present.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class cKodPg : cIsprofinCommunication
    {
        public cKodPg(DBGuid sId)
            : base(sId)
        {
        }

        private DBGuid kodyKa_ID;
        private DBString kod_pg;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public override string SQLObjectName { get { return "_KodyPg"; } }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // kodyKa_ID is read like every other column, through ToString and an implicit
            // conversion, so a NULL reference arrives as an empty string.
            kodyKa_ID = ds.Tables[0].Rows[0]["kodyKa_ID"].ToString();
            kod_pg = ds.Tables[0].Rows[0]["kod_pg"].ToString();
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

            // Each field's Value is dereferenced, so the reference and all the data fields must be
            // loaded or set before saving.
            dr["kodyKa_ID"] = kodyKa_ID.Value;
            dr["kod_pg"] = kod_pg.Value;
            dr["popis"] = popis.Value;
            dr["plny_popis"] = plny_popis.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;

            // The id column is overwritten only when ID is neither null nor empty. Otherwise it
            // keeps whatever FillEmpty put into the row.
            if (!(String.IsNullOrEmpty(ID)))
                dr["id"] = ID;

            SaveDataSet(dsc);
        }
        /// <summary>
        /// As with the other properties, a refused read returns an AccessDeny sentinel and a
        /// refused write silently keeps the old value.
        /// </summary>
        public DBGuid KodyKa_ID
        {
            get { if (this.IsAccessRead("kodyKa_ID"))  return kodyKa_ID ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kodyKa_ID"))  kodyKa_ID = value; }
        }

        public DBString Kod_pg
        {
            get { if (this.IsAccessRead("kod_pg"))  return kod_pg ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kod_pg"))  kod_pg = value; }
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
