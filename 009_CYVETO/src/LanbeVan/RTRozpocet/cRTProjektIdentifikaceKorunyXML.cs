/*
 * Maps a row holding a project reference, an amount and eight budget classification text columns
 * to typed fields and back. Loading reads every column as text, so the amount is parsed from its
 * string form by DBDecimal. Saving writes each field's Value under the same column name. Nothing
 * here checks or combines the values; they move between row and object unchanged in meaning.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RTRozpocet
{
    /// <summary>
    /// Identifikace koruny projektu: akce (isp_eProjekt), castka a rozpoctova skladba
    /// (polozka, paragraf, zdroj, ucel, PVS, ucelovy znak, uzemni a zaznamova jednotka).
    /// </summary>
    [Serializable]
    public class cRTProjektIdentifikaceKorunyXML : SmallBaseObject
    {
        private DBGuid isp_eProjekt_id;
        /// <summary>
        /// The only numeric field; apart from the isp_eProjekt_id reference, all the others are
        /// DBString.
        /// </summary>
        private DBDecimal castka;
        private DBString polozkaRozpoctova;
        private DBString paragraf;
        private DBString zdroj;
        private DBString ucel;
        private DBString pvs;
        private DBString znakUcelovy;
        private DBString jednotkaUzemni;
        private DBString jednotkaZaznamova;

        /// <summary>
        /// Private, so instances are created through the session-id constructor.
        /// </summary>
        private cRTProjektIdentifikaceKorunyXML()
        {
        }

        public cRTProjektIdentifikaceKorunyXML(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            // Equal to the class name, including the XML suffix. It is a literal, so it does not
            // follow a class rename.
            get { return "cRTProjektIdentifikaceKorunyXML"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.isp_eProjekt_id = dr["isp_eProjekt_id"].ToString();
            // The amount passes through its string form here. Decimal.ToString() uses the current
            // culture, so the text DBDecimal converts carries that culture's decimal separator;
            // for example, 12.5 may arrive as "12,5".
            this.castka = dr["castka"].ToString();
            this.polozkaRozpoctova = dr["polozkaRozpoctova"].ToString();
            this.paragraf = dr["paragraf"].ToString();
            this.zdroj = dr["zdroj"].ToString();
            this.ucel = dr["ucel"].ToString();
            this.pvs = dr["pvs"].ToString();
            this.znakUcelovy = dr["znakUcelovy"].ToString();
            this.jednotkaUzemni = dr["jednotkaUzemni"].ToString();
            this.jednotkaZaznamova = dr["jednotkaZaznamova"].ToString();
        }

        /// <summary>
        /// Mirrors the ten columns of the load method. A new classification column needs lines in
        /// both methods and in the table.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["isp_eProjekt_id"] = this.isp_eProjekt_id.Value;
            dr["castka"] = this.castka.Value;
            dr["polozkaRozpoctova"] = this.polozkaRozpoctova.Value;
            dr["paragraf"] = this.paragraf.Value;
            dr["zdroj"] = this.zdroj.Value;
            dr["ucel"] = this.ucel.Value;
            dr["pvs"] = this.pvs.Value;
            dr["znakUcelovy"] = this.znakUcelovy.Value;
            dr["jednotkaUzemni"] = this.jednotkaUzemni.Value;
            dr["jednotkaZaznamova"] = this.jednotkaZaznamova.Value;
        }

        public DBGuid Isp_eProjekt_id { get { return this.isp_eProjekt_id; } set { this.isp_eProjekt_id = value; } }
        public DBDecimal Castka { get { return this.castka; } set { this.castka = value; } }
        public DBString PolozkaRozpoctova { get { return this.polozkaRozpoctova; } set { this.polozkaRozpoctova = value; } }
        public DBString Paragraf { get { return this.paragraf; } set { this.paragraf = value; } }
        public DBString Zdroj { get { return this.zdroj; } set { this.zdroj = value; } }
        public DBString Ucel { get { return this.ucel; } set { this.ucel = value; } }
        public DBString Pvs { get { return this.pvs; } set { this.pvs = value; } }
        public DBString ZnakUcelovy { get { return this.znakUcelovy; } set { this.znakUcelovy = value; } }
        public DBString JednotkaUzemni { get { return this.jednotkaUzemni; } set { this.jednotkaUzemni = value; } }
        public DBString JednotkaZaznamova { get { return this.jednotkaZaznamova; } set { this.jednotkaZaznamova = value; } }
    }
}
