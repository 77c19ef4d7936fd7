/*
 * Warehouse record with code, name and cStredisko link, copied between data row and fields on load
 * and save. A static LoadToList returns the typed list for a session. StrediskoObjekt turns the
 * stored id into a loaded cStredisko on first read and keeps it in a private field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.VystrojniSklad
{
    /// <summary>
    /// Vystrojni sklad: kod, nazev a stredisko.
    /// </summary>
    [Serializable]
    public class cVsSklad : SmallBaseObject
    {
        private DBString kod;
        private DBString nazev;
        private DBGuid cStredisko_id;
        /// <summary>
        /// Cache for StrediskoObjekt only; neither fill method reads or writes it.
        /// </summary>
        private CYVETO.LanbeVan.RegistrZamestnancu.cStredisko strediskoObjekt;

        private cVsSklad()
        {
        }

        public cVsSklad(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cVsSklad"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.kod = dr["kod"].ToString();
            this.nazev = dr["nazev"].ToString();
            this.cStredisko_id = dr["cStredisko_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kod"] = this.kod.Value;
            dr["nazev"] = this.nazev.Value;
            dr["cStredisko_id"] = this.cStredisko_id.Value;
        }

        public static List<cVsSklad> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            return new cVsSklad(sId).LoadToList<cVsSklad>(_where, _addp);
        }

        public DBString Kod { get { return this.kod; } set { this.kod = value; } }
        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBGuid CStredisko_id { get { return this.cStredisko_id; } set { this.cStredisko_id = value; } }

        /// <summary>
        /// Stredisko skladu, nactene pri prvnim cteni; null, kdyz sklad stredisko nema.
        /// </summary>
        public CYVETO.LanbeVan.RegistrZamestnancu.cStredisko StrediskoObjekt
        {
            get
            {
                // Loads only when nothing is cached and an id exists. With no id it returns null
                // and tries again on each read. Setting CStredisko_id afterwards does not clear
                // the cache, so the object loaded for the earlier id is kept.
                if (this.strediskoObjekt == null && !this.cStredisko_id.IsNull)
                    this.strediskoObjekt = (CYVETO.LanbeVan.RegistrZamestnancu.cStredisko)new CYVETO.LanbeVan.RegistrZamestnancu.cStredisko(this.SessionId).ClientLoad(this.cStredisko_id.ToString());
                return this.strediskoObjekt;
            }
        }
    }
}
