/*
 * Holds one expenditure limit record of the _eTitulVydajovyLimit object: an amount and two GUID
 * references, loaded and saved through the data methods of cIsprofinCommunication. ServerLoad
 * copies the first returned row into private fields, and ServerSave writes those fields into an
 * empty DataSet row. The three public properties check read and write permission by column name
 * before they touch a field.
 */
using System;
using System.Data;

using CYVETO.CYVETOFramework;

namespace CYVETO.EDS.Ciselniky.Old
{
    [Serializable()]
    public class cTitulVydajovyLimit : EDS.Base.cIsprofinCommunication
    {
        #region declarations

        private DBDecimal castka;
        private DBGuid eKodyFunkceStatu_id;
        private DBGuid eKodySystemovyRok_id;

        #endregion

        #region constructor

        public cTitulVydajovyLimit(DBGuid sId)
            : base(sId)
        {
        }

        #endregion

        #region overrides

        public override string SQLObjectName
        {
            get
            {
                return "_eTitulVydajovyLimit";
            }
        }

        public override void ServerLoad(string Guid)
        {
            // Only the first row of the first table is read, so a load that returns no row fails
            // at Rows[0]; each value is turned into a string before it is assigned to the DB-typed
            // field.
            DataSet dataSet = LoadDataset(Guid);

            this.ID = dataSet.Tables[0].Rows[0]["id"].ToString();
            castka = dataSet.Tables[0].Rows[0]["castka"].ToString();
            eKodyFunkceStatu_id = dataSet.Tables[0].Rows[0]["eKodyFunkceStatu_id"].ToString();
            eKodySystemovyRok_id = dataSet.Tables[0].Rows[0]["eKodySystemovyRok_id"].ToString();

        }

        public override void ServerSave()
        {
            // FillEmpty supplies the single row to fill; only the three data columns are written
            // here, not ID.
            DataSet dataSet = FillEmpty();
            DataRow row = dataSet.Tables[0].Rows[0];

            row["castka"] = castka.Value;
            row["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value;
            row["eKodySystemovyRok_id"] = eKodySystemovyRok_id.Value;

            this.SaveDataSet(dataSet);
        }
        #endregion

        #region properties

        public DBDecimal Castka
        {
            get
            {
                // Without read permission the getter returns the DBDecimal.AccessDeny marker
                // instead of the stored amount; it does not throw.
                if (IsAccessRead("castka"))
                    return castka;
                else
                    return DBDecimal.AccessDeny;
            }
            set
            {
                // Without write permission the assignment is dropped silently, so the old value
                // stays and is what ServerSave writes.
                if (IsAccessWrite("castka"))
                    castka = value;
            }
        }

        public DBGuid EKodyFunkceStatu_id
        {
            get
            {
                // Same gating as Castka, keyed on the column name eKodyFunkceStatu_id.
                if (IsAccessRead("eKodyFunkceStatu_id"))
                    return eKodyFunkceStatu_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eKodyFunkceStatu_id"))
                    eKodyFunkceStatu_id = value;
            }
        }

        public DBGuid EKodySystemovyRok_id
        {
            get
            {
                // Same gating again, keyed on eKodySystemovyRok_id.
                if (IsAccessRead("eKodySystemovyRok_id"))
                    return eKodySystemovyRok_id;
                else
                    return DBGuid.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("eKodySystemovyRok_id"))
                    eKodySystemovyRok_id = value;
            }
        }

        #endregion
    }
}
