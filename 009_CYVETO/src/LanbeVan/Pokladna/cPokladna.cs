/*
 * Moves one cPokladna row between a DataRow and typed fields. Loading converts each column's text
 * through the field type, and saving writes each field's Value back under the same name. The
 * static LoadToList builds a throwaway instance bound to the session id and returns the inherited
 * loader's typed list, so every read goes through the same mapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Pokladna: kod a popis, typ (hlavni/vedlejsi; bez typu pro ucetni rok se k ni nelze prihlasit),
    /// mena, stredisko a organizace, zda se pri prihlaseni automaticky zauctuje a zda se pta na limit prenosu.
    /// </summary>
    [Serializable]
    public class cPokladna : SmallBaseObject
    {
        private DBString kodPokladny;
        private DBString popisPokladny;
        private DBString typPokladny;
        private DBGuid cMena_id;
        private DBGuid cStredisko_id;
        private DBString nazevOrganizace;
        private DBBool automatickyZauctovat;
        private DBBool ptatSePoLimitu;

        /// <summary>
        /// Private, so code outside the class can only create instances through the session-id
        /// constructor.
        /// </summary>
        private cPokladna()
        {
        }

        public cPokladna(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            // The literal equals the class name but is independent of it, so renaming the class
            // leaves this value unchanged.
            get { return "cPokladna"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// All eight column names must exist in the row, because the DataRow indexer throws for an
        /// unknown name. A NULL value becomes an empty string through DBNull.ToString() before the
        /// field conversion.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.kodPokladny = dr["kodPokladny"].ToString();
            this.popisPokladny = dr["popisPokladny"].ToString();
            this.typPokladny = dr["typPokladny"].ToString();
            this.cMena_id = dr["cMena_id"].ToString();
            this.cStredisko_id = dr["cStredisko_id"].ToString();
            this.nazevOrganizace = dr["nazevOrganizace"].ToString();
            this.automatickyZauctovat = dr["automatickyZauctovat"].ToString();
            this.ptatSePoLimitu = dr["ptatSePoLimitu"].ToString();
        }

        /// <summary>
        /// Writes the same eight columns the load method reads. A new field needs a matching line
        /// in both methods, or its value is lost on one side.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodPokladny"] = this.kodPokladny.Value;
            dr["popisPokladny"] = this.popisPokladny.Value;
            dr["typPokladny"] = this.typPokladny.Value;
            dr["cMena_id"] = this.cMena_id.Value;
            dr["cStredisko_id"] = this.cStredisko_id.Value;
            dr["nazevOrganizace"] = this.nazevOrganizace.Value;
            dr["automatickyZauctovat"] = this.automatickyZauctovat.Value;
            dr["ptatSePoLimitu"] = this.ptatSePoLimitu.Value;
        }

        /// <summary>
        /// _where and _addp default to null and are passed through unchanged.
        /// </summary>
        public static List<cPokladna> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            return new cPokladna(sId).LoadToList<cPokladna>(_where, _addp);
        }

        public DBString KodPokladny { get { return this.kodPokladny; } set { this.kodPokladny = value; } }
        public DBString PopisPokladny { get { return this.popisPokladny; } set { this.popisPokladny = value; } }
        public DBString TypPokladny { get { return this.typPokladny; } set { this.typPokladny = value; } }
        public DBGuid CMena_id { get { return this.cMena_id; } set { this.cMena_id = value; } }
        public DBGuid CStredisko_id { get { return this.cStredisko_id; } set { this.cStredisko_id = value; } }
        public DBString NazevOrganizace { get { return this.nazevOrganizace; } set { this.nazevOrganizace = value; } }
        public DBBool AutomatickyZauctovat { get { return this.automatickyZauctovat; } set { this.automatickyZauctovat = value; } }
        public DBBool PtatSePoLimitu { get { return this.ptatSePoLimitu; } set { this.ptatSePoLimitu = value; } }
    }
}
