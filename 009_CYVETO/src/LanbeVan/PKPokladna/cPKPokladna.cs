/*
 * Maps one cash-register row (code, description, currency id and automatic-closing flag) between a
 * DataRow and typed fields. A static loader returns all matching registers as a typed list.
 * cPKPokladnaSingl_Proxy.UdelejUzaverku takes an instance of this type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Pokladna pokladniho systemu: kod a popis, mena a zda se pri prihlaseni automaticky udela uzaverka.
    /// </summary>
    [Serializable]
    public class cPKPokladna : SmallBaseObject
    {
        private DBString kodPokladny;
        private DBString popisPokladny;
        private DBGuid cMena_id;
        private DBBool automatickaUzaverka;

        private cPKPokladna()
        {
        }

        public cPKPokladna(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPKPokladna"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.kodPokladny = dr["kodPokladny"].ToString();
            this.popisPokladny = dr["popisPokladny"].ToString();
            // The currency guid and the flag go through ToString, so a NULL arrives as an empty
            // string and a bit as "True" or "False".
            this.cMena_id = dr["cMena_id"].ToString();
            this.automatickaUzaverka = dr["automatickaUzaverka"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kodPokladny"] = this.kodPokladny.Value;
            dr["popisPokladny"] = this.popisPokladny.Value;
            dr["cMena_id"] = this.cMena_id.Value;
            dr["automatickaUzaverka"] = this.automatickaUzaverka.Value;
        }

        /// <summary>
        /// Builds a throwaway instance only to reach the generic LoadToList with this type. _where
        /// and _addp default to null and are passed on unchanged, so filtering follows the base
        /// loader.
        /// </summary>
        public static List<cPKPokladna> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            return new cPKPokladna(sId).LoadToList<cPKPokladna>(_where, _addp);
        }

        public DBString KodPokladny { get { return this.kodPokladny; } set { this.kodPokladny = value; } }
        public DBString PopisPokladny { get { return this.popisPokladny; } set { this.popisPokladny = value; } }
        public DBGuid CMena_id { get { return this.cMena_id; } set { this.cMena_id = value; } }
        public DBBool AutomatickaUzaverka { get { return this.automatickaUzaverka; } set { this.automatickaUzaverka = value; } }
    }
}
