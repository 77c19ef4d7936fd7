/*
 * Maps one attachment record between a DataRow and typed fields for SmallBaseObject persistence
 * under the SQL object name "cFMSSouborVDB". Loading converts each column's ToString() text into a
 * DB wrapper type. The file content stays a raw byte array. Saving writes each wrapper's Value
 * back to the same column. The insertion time is filled in at save time only if it is still unset.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.Sys.FileManagementSystem
{
    /// <summary>
    /// Soubor prilozeny k zaznamu obchodniho objektu a ulozeny v databazi: id zaznamu (cObjectID),
    /// jeho objekt (vazbaNaObjekt = SQLObjectName), jmeno a obsah souboru, cas vlozeni a platnost.
    /// </summary>
    [Serializable]
    public class cFMSSouborVDB : SmallBaseObject
    {
        private DBGuid cObjectID;
        private DBString vazbaNaObjekt;
        private DBString nazevSouboru;
        private byte[] data;
        private DBDateTime datumVlozeni;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        /// <summary>
        /// Private, so outside code can only create an instance through the session-id constructor.
        /// </summary>
        private cFMSSouborVDB()
        {
        }

        public cFMSSouborVDB(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cFMSSouborVDB"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Columns are read as text and converted implicitly into the DB wrapper types, while
            // data is read with "as", so a DBNull column yields a null array instead of throwing.
            this.cObjectID = dr["cObjectID"].ToString();
            this.vazbaNaObjekt = dr["vazbaNaObjekt"].ToString();
            this.nazevSouboru = dr["nazevSouboru"].ToString();
            this.data = dr["data"] as byte[];
            this.datumVlozeni = dr["datumVlozeni"].ToString();
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Only an unset insertion time gets the current local time, so a record that was
            // loaded with a datumVlozeni keeps it on every later save.
            if (this.datumVlozeni.IsNull)
                this.datumVlozeni = DateTime.Now;
            dr["cObjectID"] = this.cObjectID.Value;
            dr["vazbaNaObjekt"] = this.vazbaNaObjekt.Value;
            dr["nazevSouboru"] = this.nazevSouboru.Value;
            // A DataRow column takes DBNull.Value rather than a C# null, so missing content is
            // stored as a database NULL.
            dr["data"] = (object)this.data ?? DBNull.Value;
            dr["datumVlozeni"] = this.datumVlozeni.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
        }

        /// <summary>
        /// There is no accessor for datumVlozeni, so it changes only by loading or by the first
        /// save.
        /// </summary>
        public DBGuid CObjectID { get { return this.cObjectID; } set { this.cObjectID = value; } }
        public DBString VazbaNaObjekt { get { return this.vazbaNaObjekt; } set { this.vazbaNaObjekt = value; } }
        public DBString NazevSouboru { get { return this.nazevSouboru; } set { this.nazevSouboru = value; } }
        public byte[] Data { get { return this.data; } set { this.data = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
    }
}
