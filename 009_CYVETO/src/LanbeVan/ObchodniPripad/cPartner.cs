/*
 * Holds one partner row and copies its six columns between a DataRow and DBString fields. The load
 * hook fills the fields from a row and the save hook writes them back. The properties only read
 * and write the fields, so no value is checked or normalised here.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.ObchodniPripad
{
    /// <summary>
    /// Partner: kod, IC, DIC, nazev, typ osoby (P pravnicka, F fyzicka) a priznak jednorazoveho partnera (A).
    /// </summary>
    [Serializable]
    public class cPartner : SmallBaseObject
    {
        private DBString kodPartnera;
        private DBString ico;
        private DBString dic;
        private DBString nazev;
        private DBString typOsoby;
        private DBString jednorazovy;

        /// <summary>
        /// Code outside the class must supply a session id, which the public constructor hands to
        /// the base.
        /// </summary>
        private cPartner()
        {
        }

        public cPartner(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPartner"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read through ToString, so a NULL becomes an empty string before the
            // DBString conversion.
            this.kodPartnera = dr["kodPartnera"].ToString();
            this.ico = dr["ico"].ToString();
            this.dic = dr["dic"].ToString();
            this.nazev = dr["nazev"].ToString();
            this.typOsoby = dr["typOsoby"].ToString();
            this.jednorazovy = dr["jednorazovy"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Column names here must equal those read in the load hook, or a loaded value is not
            // written back to the same column.
            dr["kodPartnera"] = this.kodPartnera.Value;
            dr["ico"] = this.ico.Value;
            dr["dic"] = this.dic.Value;
            dr["nazev"] = this.nazev.Value;
            dr["typOsoby"] = this.typOsoby.Value;
            dr["jednorazovy"] = this.jednorazovy.Value;
        }

        public DBString KodPartnera { get { return this.kodPartnera; } set { this.kodPartnera = value; } }
        public DBString Ico { get { return this.ico; } set { this.ico = value; } }
        public DBString Dic { get { return this.dic; } set { this.dic = value; } }
        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBString TypOsoby { get { return this.typOsoby; } set { this.typOsoby = value; } }
        public DBString Jednorazovy { get { return this.jednorazovy; } set { this.jednorazovy = value; } }
    }
}
