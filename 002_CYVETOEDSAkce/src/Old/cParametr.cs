/*
 * Maps one row of the _eParametr SQL object onto a serializable object with typed DB wrapper
 * fields. It loads the row by id, writes it back through a freshly filled row, and exposes each
 * field through a property guarded by its column name. ServerLoad and ServerSave move the same
 * column set, plus eProjekt_ID, between the fields and a DataRow. The properties decide per column
 * whether the caller may see or change a value. Deletion is passed unchanged to the base class.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce.Old
{
    [Serializable]
    public class cParametr : cIsprofinPodAkceCommunication
    {
        /// <summary>
        /// Each backing field maps to the column of the same name in ServerLoad and ServerSave.
        /// That same name is also the key the matching property passes to the access checks, so
        /// renaming a column means changing all three places.
        /// </summary>
        private DBString cislo;
        private DBInt poradoveCislo;
        private DBString parametr;
        private DBString jednotka;
        private DBDecimal hodnota;
        private DBString zavaznost;
        private DBDecimal minHodnota;
        private DBDecimal maxHodnota;
        private DBInt lastVersion;

        public cParametr(DBGuid sId) : base(sId)
        { }

        #region Abstract Methods

        public override string SQLObjectName
        {
            // This is the SQL object name this entity reports to its base class.
            get { return "_eParametr"; }
        }

        public override void ServerLoad(string Guid)
        {
            // Fields are copied only when exactly one row comes back. With zero rows or several,
            // the fields keep whatever values they held before.
            DataSet ds = LoadDataset(Guid);
            if (ds.Tables[0].Rows.Count == 1)
            {
                // Each cell is turned into text with ToString and then cast to the field's wrapper
                // type, so the wrapper's explicit conversion from string does the parsing of
                // integers and decimals.
                cislo  = (DBString)ds.Tables[0].Rows[0]["cislo"].ToString();
                poradoveCislo = (DBInt)ds.Tables[0].Rows[0]["poradoveCislo"].ToString();
                parametr  = (DBString)ds.Tables[0].Rows[0]["parametr"].ToString();
                jednotka  = (DBString)ds.Tables[0].Rows[0]["jednotka"].ToString();
                hodnota  = (DBDecimal)ds.Tables[0].Rows[0]["hodnota"].ToString();
                zavaznost  = (DBString)ds.Tables[0].Rows[0]["zavaznost"].ToString();
                minHodnota  = (DBDecimal)ds.Tables[0].Rows[0]["minHodnota"].ToString();
                maxHodnota  = (DBDecimal)ds.Tables[0].Rows[0]["maxHodnota"].ToString();
                // ID is taken from the row's id column here, but the assignment after the if block
                // overwrites it.
                this.ID = ds.Tables[0].Rows[0]["id"].ToString();
                this.EProjekt_ID = (DBString)ds.Tables[0].Rows[0]["eProjekt_ID"].ToString();
                lastVersion = (DBInt)ds.Tables[0].Rows[0]["lastVersion"].ToString();
            }
            // This runs whether or not a row was found, so after the call ID always equals the
            // Guid passed in.
            this.ID = Guid;
        }

        public override void ServerSave()
        {
            // The code needs FillEmpty to return a first table with a row at index 0. Every data
            // column is written into that row and the whole dataset is handed to SaveDataSet.
            DataSet ds = FillEmpty();
            DataRow drow = ds.Tables[0].Rows[0];
            drow["cislo"] = cislo.Value;
            drow["poradoveCislo"] = poradoveCislo.Value;
            drow["parametr"] = parametr.Value;
            drow["jednotka"] = jednotka.Value;
            drow["hodnota"] = hodnota.Value;
            drow["zavaznost"] = zavaznost.Value;
            drow["minHodnota"] = minHodnota.Value;
            drow["maxHodnota"] = maxHodnota.Value;
            // The id column is not written in this method; only the data columns, the project link
            // and the version go into the row.
            drow["eProjekt_ID"] = EProjekt_ID.Value;
            drow["lastVersion"] = lastVersion.Value;
            SaveDataSet(ds);
        }

        public override void ServerDelete(string guid)
        {
            // This passes the guid straight to the inherited delete and adds no behaviour of its
            // own.
            base.ServerDelete(guid);
        }

        #endregion

        #region Properties

        public DBString Cislo
        {
            // The getter returns the stored value only when read access to column cislo is
            // granted, and returns DBString.AccessDeny otherwise. Callers therefore get a marker
            // value rather than an exception on a denied read.
            get
            {
                if (IsAccessRead("cislo"))
                    return cislo;
                else
                    return DBString.AccessDeny;
            }
            // If write access to cislo is denied, the assignment is dropped without any exception
            // or return value to signal it.
            set
            {
                if (IsAccessWrite("cislo"))
                    cislo = value;
            }
        }

        public DBInt PoradoveCislo
        {
            get
            {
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

        public DBString Parametr
        {
            get
            {
                if (IsAccessRead("parametr"))
                    return parametr;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("parametr"))
                    parametr = value;
            }
        } // SQLDBString

        public DBString Jednotka
        {
            get
            {
                if (IsAccessRead("jednotka"))
                    return jednotka;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("jednotka"))
                    jednotka = value;
            }
        } // SQLDBString

        /// <summary>
        /// This uses the same guard as Cislo, keyed by hodnota; a denied read yields
        /// DBDecimal.AccessDeny.
        /// </summary>
        public DBDecimal Hodnota
        {
            get
            {
                if (IsAccessRead("hodnota"))
                    return hodnota;
                else
                    return DBDecimal.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("hodnota"))
                    hodnota = value;
            }
        } // SQLDBDecimal

        public DBString Zavaznost
        {
            get
            {
                if (IsAccessRead("zavaznost"))
                    return zavaznost;
                else
                    return DBString.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("zavaznost"))
                    zavaznost = value;
            }
        } // SQLDBString

        /// <summary>
        /// No check ties MinHodnota to MaxHodnota or to Hodnota, so any combination of values is
        /// stored as given.
        /// </summary>
        public DBDecimal MinHodnota
        {
            get
            {
                if (IsAccessRead("minHodnota"))
                    return minHodnota;
                else
                    return DBDecimal.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("minHodnota"))
                    minHodnota = value;
            }
        } // SQLDBDecimal

        public DBDecimal MaxHodnota
        {
            get
            {
                if (IsAccessRead("maxHodnota"))
                    return maxHodnota;
                else
                    return DBDecimal.AccessDeny;
            }
            set
            {
                if (IsAccessWrite("maxHodnota"))
                    maxHodnota = value;
            }
        } // SQLDBDecimal

        /// <summary>
        /// lastVersion is loaded and saved like any other column, and nothing in this class changes
        /// its value.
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
