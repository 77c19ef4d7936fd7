/*
 * Represents one record of the _KodyRa data object. It holds a code, descriptions, validity dates,
 * a guid reference kodyRpd_ID, and the two extra text columns sr and charakter. Loading copies
 * Rows[0] into the fields, and the properties gate access per column. Saving writes all eight data
 * columns into the row from FillEmpty, calls SaveDataSet, and then calls
 * cIsprofinMain.ZmenVerziCiselniku_Limitky. No transaction surrounds these two steps.
 */
using System;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using System.Data;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class cKodRa : cIsprofinCommunication
    {
        public cKodRa(DBGuid sId)
            : base(sId)
        {
        }

        private DBString kod_ra;
        private DBString popis;
        private DBString plny_popis;
        private DBGuid kodyRpd_ID;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBString sr;            //poznámky
        private DBString charakter;

        public override string SQLObjectName { get { return "_KodyRa"; } }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // The single loaded row supplies all nine values, including id, each converted from
            // its ToString form. A missing row throws here, before any field is assigned.
            kod_ra = ds.Tables[0].Rows[0]["kod_ra"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            plny_popis = ds.Tables[0].Rows[0]["plny_popis"].ToString();
            kodyRpd_ID = ds.Tables[0].Rows[0]["kodyRpd_ID"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            charakter = ds.Tables[0].Rows[0]["charakter"].ToString();
            sr = ds.Tables[0].Rows[0]["sr"].ToString();
        }

        public override void ServerSave()
        {
            DataSet dsc = FillEmpty();
            DataRow dr = dsc.Tables[0].Rows[0];

            // Every data column is copied from its field's Value, including the kodyRpd_ID
            // reference and the sr and charakter columns.
            dr["kod_ra"] = kod_ra.Value;
            dr["popis"] = popis.Value;
            dr["plny_popis"] = plny_popis.Value;
            dr["kodyRpd_ID"] = kodyRpd_ID.Value;
            dr["platnostOd"] = platnostOd.Value;
            dr["platnostDo"] = platnostDo.Value;
            dr["charakter"] = charakter.Value;
            dr["sr"] = sr.Value;


            SaveDataSet(dsc);

            // This call is reached only if SaveDataSet returned without throwing. An exception
            // from the save therefore leaves ZmenVerziCiselniku_Limitky uncalled.
            cIsprofinMain.ZmenVerziCiselniku_Limitky();
        }

        /// <summary>
        /// A getter whose access check fails returns the AccessDeny sentinel. A setter whose check
        /// fails discards the value without an error.
        /// </summary>
        public DBString Kod_ra
        {
            get { if (this.IsAccessRead("kod_ra"))  return kod_ra ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kod_ra"))  kod_ra = value; }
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

        public DBGuid KodyRpd_ID
        {
            get { if (this.IsAccessRead("kodyRpd_ID"))  return kodyRpd_ID ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kodyRpd_ID"))  kodyRpd_ID = value; }
        }

        public DBDateTime PlatnostOd
        {
            get { if (this.IsAccessRead("platnostOd"))  return platnostOd ; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostOd")) platnostOd = value; }
        }

        public DBDateTime PlatnostDo
        {
            get { if (this.IsAccessRead("platnostDo"))  return platnostDo ; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostDo"))  platnostDo = value; }
        }

        public DBString Sr
        {
            get { if (this.IsAccessRead("sr"))  return sr ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("sr"))  sr = value; }
        }

        public DBString Charakter
        {
            get { if (this.IsAccessRead("charakter"))  return charakter ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("charakter"))  charakter = value; }
        }
    }
}
