/*
 * Maps a row of the _ePoznamka SQL object to a serializable object holding an order number, note
 * text and version. It loads the row by id, saves it through a filled row, and guards each
 * property by its column name. The base class's default-value method is extended so that a new
 * note starts with order number -1.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce.Old
{
    [Serializable]
    public class cPoznamka : cIsprofinPodAkceCommunication
    {
        private DBInt     poradoveCislo;
        private DBString  poznamka;
        private DBInt     lastVersion;

        public cPoznamka(DBGuid sId) : base(sId)
        { }

        #region Abstract Methods

        public override string SQLObjectName
        {
            get { return "_ePoznamka"; }
        }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = LoadDataset(Guid);
            // Fields are filled only when exactly one row comes back. The assignment after the
            // block still sets ID to the requested Guid in every case.
            if (ds.Tables[0].Rows.Count == 1)
            {
                poradoveCislo = (DBInt)ds.Tables[0].Rows[0]["poradoveCislo"].ToString();
                poznamka  = (DBString)ds.Tables[0].Rows[0]["poznamka"].ToString();
                this.ID = ds.Tables[0].Rows[0]["id"].ToString();
                this.EProjekt_ID = (DBString)ds.Tables[0].Rows[0]["eProjekt_ID"].ToString();
                lastVersion = (DBInt)ds.Tables[0].Rows[0]["lastVersion"].ToString();
            }
            this.ID = Guid;
        }

        public override void ServerSave()
        {
            // The order number, note, project link and version are written into the row at index 0
            // that FillEmpty provides. The id column is not set here.
            DataSet ds = FillEmpty();
            DataRow drow = ds.Tables[0].Rows[0];
            drow["poradoveCislo"] = poradoveCislo.Value;
            drow["poznamka"] = poznamka.Value;
            drow["eProjekt_ID"] = EProjekt_ID.Value;
            drow["lastVersion"] = lastVersion.Value;
            SaveDataSet(ds);
        }
        #endregion

        #region Default Value Methods

        protected override void of_DataVychozi()
        {
            // Base defaults are applied first, then poradoveCislo gets -1 through the implicit
            // conversion from int to DBInt.
            base.of_DataVychozi();
            this.poradoveCislo = -1;
        } // of_DataVychozi()

        #endregion

        #region Properties

        public DBInt PoradoveCislo
        {
            get
            {
                // A denied read returns DBInt.AccessDeny instead of the value, and a denied write
                // in the setter below is dropped without notice.
                if (IsAccessRead("poradoveCislo"))
                    return poradoveCislo;
                else
                    return DBInt.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("poradoveCislo"))
                    poradoveCislo = value;
            }
        } // SQLDBInt

        public DBString Poznamka
        {
            get
            {
                if (IsAccessRead("poznamka"))
                    return poznamka;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("poznamka"))
                    poznamka = value;
            }
        } // SQLDBString

        /// <summary>
        /// This uses the same guard as the other properties, keyed by lastVersion; nothing in this
        /// class increments the value.
        /// </summary>
        public DBInt LastVersion
        {
            get
            {
                if (IsAccessRead("lastVersion"))
                    return lastVersion;
                else
                    return DBInt.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("lastVersion"))
                    lastVersion = value;
            }
        } // SQLDBInt

        #endregion
    }
}
