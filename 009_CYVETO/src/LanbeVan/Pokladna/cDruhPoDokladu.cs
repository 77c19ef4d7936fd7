/*
 * Maps a cash-document type row (code, description and type letter) between a DataRow and DBString
 * fields through the load and save hooks.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Druh pokladniho dokladu: kod, popis a typ (P prijem, jinak vydej).
    /// </summary>
    [Serializable]
    public class cDruhPoDokladu : SmallBaseObject
    {
        private DBString kodDruhu;
        private DBString popisDruhu;
        private DBString typDruhu;

        private cDruhPoDokladu()
        {
        }

        public cDruhPoDokladu(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cDruhPoDokladu"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // NULL columns arrive as empty strings, since DBNull.ToString returns one.
            this.kodDruhu = dr["kodDruhu"].ToString();
            this.popisDruhu = dr["popisDruhu"].ToString();
            // The type letter is copied as read; this class does not restrict it to "P" or any
            // other value.
            this.typDruhu = dr["typDruhu"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes each field's Value back under the column name it was read from.
            dr["kodDruhu"] = this.kodDruhu.Value;
            dr["popisDruhu"] = this.popisDruhu.Value;
            dr["typDruhu"] = this.typDruhu.Value;
        }

        public DBString KodDruhu { get { return this.kodDruhu; } set { this.kodDruhu = value; } }
        public DBString PopisDruhu { get { return this.popisDruhu; } set { this.popisDruhu = value; } }
        public DBString TypDruhu { get { return this.typDruhu; } set { this.typDruhu = value; } }
    }
}
