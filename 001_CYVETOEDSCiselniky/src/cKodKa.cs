/*
 * Represents one record of the _KodyKa data object with the same five columns as the other code
 * lists. Saving and hard deleting each run inside a transaction that also covers a call to
 * EDSCiselnikyUtils.PropsatDoDalsichEDSDb. After that transaction commits, the cache version named
 * "_eKodyKa" is changed through CiselnikCacheCislaVerzi_Proxy. Loading copies the first returned
 * row into the fields, and the properties check access per column before reading or writing them.
 */
using System;
using System.Data;

using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky
{
    [System.Serializable()]
    public class cKodKa : cIsprofinCommunication
    {
        public cKodKa(DBGuid sId)
            : base(sId)
        {
        }

        private DBString kod_ka;
        private DBString popis;
        private DBString plny_popis;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        public override string SQLObjectName { get { return "_KodyKa"; } }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // The code reads Rows[0] alone and converts each column through ToString, so a NULL
            // column becomes an empty string before its implicit conversion. A guid with no row
            // throws here.
            kod_ka = ds.Tables[0].Rows[0]["kod_ka"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            plny_popis = ds.Tables[0].Rows[0]["plny_popis"].ToString();
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
        }

        public override void ServerSave()
        {
            bool jNovy = JeToNovyObjekt;
            // BeginTransaction opens the scope that both the local save and the
            // PropsatDoDalsichEDSDb call run in. It comes before the try block, so a failure to
            // begin skips RollbackTransaction.
            BeginTransaction();
            try
            {

                //hlavni save
                DataSet dsc = FillEmpty();
                DataRow dr = dsc.Tables[0].Rows[0];

                dr["kod_ka"] = kod_ka.Value;
                dr["popis"] = popis.Value;
                dr["plny_popis"] = plny_popis.Value;
                dr["platnostOd"] = platnostOd.Value;
                dr["platnostDo"] = platnostDo.Value;

                // The local SaveDataSet happens first. Only after it returns does
                // PropsatDoDalsichEDSDb receive this record's ID, SQLObjectName and SessionId,
                // still inside the open transaction.
                SaveDataSet(dsc);

                //zkopirovat do dalsich db
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(ID, this.SQLObjectName, this.SessionId);

                CommitTransaction();
                // ZmenVerzi runs only after CommitTransaction has returned, so a save that throws
                // earlier never changes the cache version. The catch block rolls back and rethrows
                // with a bare throw, which keeps the original stack trace.
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyKa");
            }
            catch
            {
                RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Deletes the record locally and then propagates the deletion under the same transaction.
        /// The cache version is bumped after the commit.
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            BeginTransaction();
            try
            {
                // The base delete removes the local row first. PropsatDoDalsichEDSDb is then given
                // the guid argument rather than ID, so the instance does not need to be loaded
                // before the delete.
                base.ServerHardDelete(guid);

                //drop z dalsich db
                EDSCiselnikyUtils.PropsatDoDalsichEDSDb(guid, this.SQLObjectName, this.SessionId);

                CommitTransaction();
                CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyKa");
            }
            catch
            {
                RollbackTransaction();
                throw;
            }

        }

        // plnohodnotné vlastnosti podle záznamů v databázi
        public DBString Kod_ka
        {
            // A denied read yields DBString.AccessDeny, and a denied write leaves the field
            // unchanged without raising an error.
            get { if (this.IsAccessRead("kod_ka"))  return kod_ka ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kod_ka"))  kod_ka = value; }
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
