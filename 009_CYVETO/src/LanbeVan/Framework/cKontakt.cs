/*
 * Represents one contact value attached to a record of any type. IdObjektu holds that record's id
 * and CObjectName names its object, so one table serves every owner. The fields are loaded from a
 * DataRow and written back to it column by column, and the properties only pass values through.
 * Validity is stored as two dates, and nothing here compares them with each other or with the
 * current date.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Framework
{
    /// <summary>
    /// Kontakt (telefon, e-mail ...) zaznamu libovolneho objektu: druh kontaktu, hodnota, poznamka,
    /// platnost a vazba na objekt (IdObjektu, CObjectName). Import oznacuje kontakt prevzaty importem
    /// a dosud rucne nezmeneny.
    /// </summary>
    [Serializable]
    public class cKontakt : SmallBaseObject
    {
        /// <summary>
        /// Refers to a contact-kind record by id; the value is stored as given, with no check that
        /// such a record exists.
        /// </summary>
        private DBGuid cDruhKontaktu_id;
        private DBString kontakt;
        private DBString poznamka;
        private DBGuid idObjektu;
        private DBString cObjectName;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;
        /// <summary>
        /// A DBBool read, like every field here, from the column's ToString text; the class never
        /// changes it on its own.
        /// </summary>
        private DBBool import;

        private cKontakt()
        {
        }

        public cKontakt(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cKontakt"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Column names here must match the stored object exactly: a missing one makes the DataRow
        /// indexer throw, and database nulls come through as empty strings.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cDruhKontaktu_id = dr["cDruhKontaktu_id"].ToString();
            this.kontakt = dr["kontakt"].ToString();
            this.poznamka = dr["poznamka"].ToString();
            this.idObjektu = dr["idObjektu"].ToString();
            this.cObjectName = dr["cObjectName"].ToString();
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
            this.import = dr["import"].ToString();
        }

        /// <summary>
        /// Mirrors the load method column for column; when adding a field, keep the two lists in
        /// step.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cDruhKontaktu_id"] = this.cDruhKontaktu_id.Value;
            dr["kontakt"] = this.kontakt.Value;
            dr["poznamka"] = this.poznamka.Value;
            dr["idObjektu"] = this.idObjektu.Value;
            dr["cObjectName"] = this.cObjectName.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
            dr["import"] = this.import.Value;
        }

        public DBGuid CDruhKontaktu_id { get { return this.cDruhKontaktu_id; } set { this.cDruhKontaktu_id = value; } }
        public DBString Kontakt { get { return this.kontakt; } set { this.kontakt = value; } }
        public DBString Poznamka { get { return this.poznamka; } set { this.poznamka = value; } }
        public DBGuid IdObjektu { get { return this.idObjektu; } set { this.idObjektu = value; } }
        public DBString CObjectName { get { return this.cObjectName; } set { this.cObjectName = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
        public DBBool Import { get { return this.import; } set { this.import = value; } }
    }
}
