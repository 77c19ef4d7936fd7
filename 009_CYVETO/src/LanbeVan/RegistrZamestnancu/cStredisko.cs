/*
 * Copies the cislo, nazev and cAdresa_id columns of a cStredisko row into typed fields and back.
 * The address is kept only as a reference id and is never loaded here.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
    /// <summary>
    /// Stredisko: cislo, nazev a adresa (adresa vydavatele na tiscich dokladu pokladny).
    /// </summary>
    [Serializable]
    public class cStredisko : SmallBaseObject
    {
        private DBString cislo;
        private DBString nazev;
        private DBGuid cAdresa_id;

        /// <summary>
        /// Private, so outside code can only create instances through the session-id constructor.
        /// </summary>
        private cStredisko()
        {
        }

        public cStredisko(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cStredisko"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// A NULL column becomes an empty string through DBNull.ToString() before conversion. The
        /// three names must match the save method and the table, because the DataRow indexer throws
        /// for an unknown column.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cislo = dr["cislo"].ToString();
            this.nazev = dr["nazev"].ToString();
            this.cAdresa_id = dr["cAdresa_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cislo"] = this.cislo.Value;
            dr["nazev"] = this.nazev.Value;
            dr["cAdresa_id"] = this.cAdresa_id.Value;
        }

        public DBString Cislo { get { return this.cislo; } set { this.cislo = value; } }
        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBGuid CAdresa_id { get { return this.cAdresa_id; } set { this.cAdresa_id = value; } }
    }
}
