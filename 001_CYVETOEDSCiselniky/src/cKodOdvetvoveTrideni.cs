/*
 * Represents a node of the cRozOdvetvi tree: each record may point to a parent through
 * cRozOdvetvi_id and to a year through cUcetniRok_id. ServerLoad also reads kodNad and popisNad,
 * which have getters only, and ServerSave marks those columns and two others read-only so they are
 * never written. ServerHardDelete removes a whole subtree inside one transaction by reloading this
 * same instance for each node it visits. The internal singleton class reuses this class to report
 * whether a top-level node has children.
 */
using System;
using CYVETO.EDS.Base;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [Serializable()]
    public class cKodOdvetvoveTrideni : cIsprofinCommunication
    {

        /// <summary>
        /// Returns an empty prefix in place of the base class's table prefix for this object.
        /// </summary>
        public override string is_SQLTablePrefix
        {
            get { return ""; }
        }

        public cKodOdvetvoveTrideni(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName 
        {
            get { return "cRozOdvetvi"; }    
        }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);

            // The whole record, including the parent reference and the kodNad and popisNad values,
            // comes from Rows[0]. Each value passes through ToString, so NULL columns become empty
            // strings before conversion.
            ID = ds.Tables[0].Rows[0]["id"].ToString();
            kod = ds.Tables[0].Rows[0]["kod"].ToString();
            popis = ds.Tables[0].Rows[0]["popis"].ToString();
            typ = ds.Tables[0].Rows[0]["typ"].ToString();
            platnostOd = ds.Tables[0].Rows[0]["platnostOd"].ToString();
            platnostDo = ds.Tables[0].Rows[0]["platnostDo"].ToString();
            cRozOdvetvi_id = ds.Tables[0].Rows[0]["cRozOdvetvi_id"].ToString();
            cUcetniRok_id = ds.Tables[0].Rows[0]["cUcetniRok_id"].ToString();
            kodNad = ds.Tables[0].Rows[0]["kodNad"].ToString();
            popisNad = ds.Tables[0].Rows[0]["popisNad"].ToString();
        }

        public override void ServerSave()
        {
            DataSet dataSet = this.FillEmpty();
            DataRow dataRow = dataSet.Tables[0].Rows[0];
            // DataColumn.ReadOnly makes any later assignment to that column throw
            // ReadOnlyException. Here it protects popisProTree, and below it kodNad, popisNad and
            // celyKod, none of which this method assigns.
            dataSet.Tables[0].Columns["popisProTree"].ReadOnly = true;

            dataRow["kod"] = kod.Value;
            dataRow["popis"] = popis.Value;
            dataRow["typ"] = typ.Value;
            dataRow["platnostOd"] = platnostOd.Value;
            dataRow["platnostDo"] = platnostDo.Value;
            dataRow["cRozOdvetvi_id"] = cRozOdvetvi_id.Value;
            dataRow["cUcetniRok_id"] = cUcetniRok_id.Value;

            dataSet.Tables[0].Columns["kodNad"].ReadOnly = true;                        //navíc
            dataSet.Tables[0].Columns["popisNad"].ReadOnly = true;                      //navíc
            dataSet.Tables[0].Columns["celyKod"].ReadOnly = true; 

            this.SaveDataSet(dataSet);
        }

        /// <summary>
        /// Only forwards to the base SaveDataSet. It adds no behaviour of its own.
        /// </summary>
        protected override void SaveDataSet(DataSet objDataSet)
        {
            base.SaveDataSet(objDataSet);
        }

        /// <summary>
        /// mazani stromove struktury
        /// BeginTrans + mazani synů + mazani + CommitTrans / RollbackTrans
        /// </summary>
        public override void ServerHardDelete(string guid)
        {
            // The load sits outside the try block and before BeginTransaction, so an unknown guid
            // throws without opening a transaction. Its purpose is to set ID for the child filter
            // below.
            ServerLoad(guid);

            try
            {
                //mazani hlavniho objektu

                BeginTransaction();

                // ID is baked into the filter string before the loop runs. This matters because
                // each recursive call reloads this same instance and replaces ID and the other
                // fields. The filter selects the rows whose parent reference equals this node's
                // ID, after trimming surrounding whitespace.
                DataTable dtChild = cBaseDataCommunication.VratTabulkuZSQL( this.SQLObjectName, this.SessionId,
                   (" O.cRozOdvetvi_id = '" + ID.ToString().Trim() + "' "), null);

                //mazani objektu vazanych 
                foreach (DataRow drTmp in dtChild.Rows)
                {
                    // Children are removed depth-first before their parent. For example, deleting
                    // A with children B and C, where B has child D, runs in this order: load A,
                    // find B and C; delete B, which finds and deletes D, then deletes B's row;
                    // delete C; finally delete A's row.
                    ServerHardDelete(drTmp["id"].ToString());
                }

                // The guid parameter is used here rather than ID, because after the recursion ID
                // holds whichever descendant was loaded last.
                base.ServerHardDelete(guid);


                CommitTransaction();

            }
            catch (Exception)
            {
                // Any failure in the subtree rolls back and rethrows. The nested calls each begin
                // their own transaction through the same instance.
                RollbackTransaction();
                throw;
            }
        }

        public DBString Kod
        {
            get { if (IsAccessRead("kod")) return kod; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("kod")) kod = value; }
        }

        public DBString Popis
        {
            get { if (IsAccessRead("popis")) return popis; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("popis")) popis = value; }
        }

        public DBString Typ
        {
            get { if (IsAccessRead("typ")) return typ; else return DBString.AccessDeny; }
            set { if (IsAccessWrite("typ")) typ = value; }
        }

        public DBDateTime PlatnostOd
        {
            get { if (IsAccessRead("platnostOd")) return platnostOd; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostOd")) platnostOd = value; }
        }

        public DBDateTime PlatnostDo
        {
            get { if (IsAccessRead("platnostDo")) return platnostDo; else return DBDateTime.AccessDeny; }
            set { if (IsAccessWrite("platnostDo")) platnostDo = value; }
        }

        public DBGuid CRozOdvetvi_id
        {
            get { if (IsAccessRead("cRozOdvetvi_id")) return cRozOdvetvi_id; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cRozOdvetvi_id")) cRozOdvetvi_id = value; }
        }

        public DBGuid CUcetniRok_id
        {
            get { if (IsAccessRead("cUcetniRok_id")) return cUcetniRok_id; else return DBGuid.AccessDeny; }
            set { if (IsAccessWrite("cUcetniRok_id")) cUcetniRok_id = value; }
        }

        /// <summary>
        /// KodNad and PopisNad have no setters: these values are only loaded and never saved.
        /// </summary>
        public DBString KodNad
        {
            get { if (IsAccessRead("kodNad")) return kodNad; else return DBString.AccessDeny; }
        }

        public DBString PopisNad
        {
            get { if (IsAccessRead("popisNad")) return popisNad; else return DBString.AccessDeny; }
        }

        private DBString kod;
        private DBString popis;
        private DBString typ;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        private DBGuid cRozOdvetvi_id;
        private DBGuid cUcetniRok_id;
        private DBString kodNad;
        private DBString popisNad;
    }

    /// <summary>
    /// Answers a single question about a tree node through an instance of cKodOdvetvoveTrideni
    /// passed in by the caller.
    /// </summary>
    [ServerSideAttribute(ServerMode.NotSet)]
    internal class cKodOdvetvoveTrideniSingl : cBaseForSingl
    {

        [MethodSinglAttribute]
        public bool MaParagrafy(string guid, cKodOdvetvoveTrideni bus)
        {
            // The passed object is loaded and modified here, so after the call the caller's
            // instance holds this guid's record.
            bus.ServerLoad(guid);
            bool bManage = false;
            int intCnt;

            // The child count is queried only when the loaded parent reference is DBNull, meaning
            // a top-level node. Every other node returns false without a query.
            if (bus.CRozOdvetvi_id.Value == System.DBNull.Value)
            {
                // The filter counts rows whose parent is this node. For example, a top-level node
                // with 3 children gives intCnt 3 and a result of true, while one with no children
                // gives 0 and false.
                intCnt = CYVETODataCommunication.GetResultRowCountFromDataStore(bus.SQLObjectName, bus.SessionId, " O.cRozOdvetvi_id = '" + bus.ID.ToString().Trim() + "' ", null);
                if (intCnt == 0)
                {
                    bManage = false;
                }
                else
                {
                    bManage = true;
                }
            }

            return bManage;
        }
    }
}
