/*
 * Represents one branch row linked to a partner through cPartner_id and copies its eight columns
 * between a DataRow and typed fields. Loading converts every column from its ToString text, and
 * saving writes each field's Value back under the same column name. The class checks neither that
 * the partner exists nor that platnostOd precedes platnostDo.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.ObchodniPripad
{
    /// <summary>
    /// Pobocka partnera: partner, kod a typ pobocky, dalsi radky nazvu, poznamka a platnost.
    /// </summary>
    [Serializable]
    public class cPobocka : SmallBaseObject
    {
        private DBGuid cPartner_id;
        private DBString kodPobocky;
        private DBString typPobocky;
        private DBString nazev2;
        private DBString nazev3;
        private DBString poznamka;
        private DBDateTime platnostOd;
        private DBDateTime platnostDo;

        /// <summary>
        /// Outside the class, an instance needs a session id, which the public constructor passes
        /// to the base.
        /// </summary>
        private cPobocka()
        {
        }

        public cPobocka(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPobocka"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The guid and both dates arrive as text: a NULL becomes an empty string, and a date
            // becomes its current-culture string form before the DB types convert it.
            this.cPartner_id = dr["cPartner_id"].ToString();
            this.kodPobocky = dr["kodPobocky"].ToString();
            this.typPobocky = dr["typPobocky"].ToString();
            this.nazev2 = dr["nazev2"].ToString();
            this.nazev3 = dr["nazev3"].ToString();
            this.poznamka = dr["poznamka"].ToString();
            this.platnostOd = dr["platnostOd"].ToString();
            this.platnostDo = dr["platnostDo"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Columns are written in the same order the load hook reads them, so both lists can be
            // compared line by line when a column is added.
            dr["cPartner_id"] = this.cPartner_id.Value;
            dr["kodPobocky"] = this.kodPobocky.Value;
            dr["typPobocky"] = this.typPobocky.Value;
            dr["nazev2"] = this.nazev2.Value;
            dr["nazev3"] = this.nazev3.Value;
            dr["poznamka"] = this.poznamka.Value;
            dr["platnostOd"] = this.platnostOd.Value;
            dr["platnostDo"] = this.platnostDo.Value;
        }

        public DBGuid CPartner_id { get { return this.cPartner_id; } set { this.cPartner_id = value; } }
        public DBString KodPobocky { get { return this.kodPobocky; } set { this.kodPobocky = value; } }
        public DBString TypPobocky { get { return this.typPobocky; } set { this.typPobocky = value; } }
        public DBString Nazev2 { get { return this.nazev2; } set { this.nazev2 = value; } }
        public DBString Nazev3 { get { return this.nazev3; } set { this.nazev3 = value; } }
        public DBString Poznamka { get { return this.poznamka; } set { this.poznamka = value; } }
        public DBDateTime PlatnostOd { get { return this.platnostOd; } set { this.platnostOd = value; } }
        public DBDateTime PlatnostDo { get { return this.platnostDo; } set { this.platnostDo = value; } }
    }
}
