/*
 * Holds one general note attached to a row of any table, identified by the table name and the row
 * id. It maps the note to and from a DataRow for SmallBaseObject persistence under the SQL object
 * "cObecnaPoznamka". Loading turns each column's text into a DB wrapper type, and saving writes
 * each wrapper's Value back under the same column name. Nothing here fills defaults on save, so
 * frmObecnaPoznamka sets the author and creation time itself.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.WinControls.Ciselniky
{
    /// <summary>
    /// Obecna poznamka k zaznamu tabulky (parentTable, idZaznamu): nadpis, text, datum vytvoreni,
    /// autor, privatni a zda ji smi smazat kdokoli (allDelete).
    /// </summary>
    [Serializable]
    public class cObecnaPoznamka : SmallBaseObject
    {
        /// <summary>
        /// Name of the owning table; together with idZaznamu it links the note to one record.
        /// </summary>
        private DBString parentTable;
        private DBGuid idZaznamu;
        private DBString nadpis;
        private DBString poznamka;
        private DBDateTime datumVytvoreni;
        private DBBool privatni;
        private DBBool allDelete;
        /// <summary>
        /// Author's user id, which frmObecnaPoznamka takes from the session user when the note is
        /// new.
        /// </summary>
        private DBGuid cUzivatel_id;

        /// <summary>
        /// Private, so instances must be created with a session id.
        /// </summary>
        private cObecnaPoznamka()
        {
        }

        public cObecnaPoznamka(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cObecnaPoznamka"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.parentTable = dr["parentTable"].ToString();
            // Guid columns are read through their text form as well and converted by DBGuid.
            this.idZaznamu = dr["idZaznamu"].ToString();
            this.nadpis = dr["nadpis"].ToString();
            this.poznamka = dr["poznamka"].ToString();
            this.datumVytvoreni = dr["datumVytvoreni"].ToString();
            this.privatni = dr["privatni"].ToString();
            this.allDelete = dr["allDelete"].ToString();
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Every wrapper's Value is written as it stands, so datumVytvoreni is saved exactly as
            // the caller set it.
            dr["parentTable"] = this.parentTable.Value;
            dr["idZaznamu"] = this.idZaznamu.Value;
            dr["nadpis"] = this.nadpis.Value;
            dr["poznamka"] = this.poznamka.Value;
            dr["datumVytvoreni"] = this.datumVytvoreni.Value;
            dr["privatni"] = this.privatni.Value;
            dr["allDelete"] = this.allDelete.Value;
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
        }

        public DBString ParentTable { get { return this.parentTable; } set { this.parentTable = value; } }
        public DBGuid IdZaznamu { get { return this.idZaznamu; } set { this.idZaznamu = value; } }
        public DBString Nadpis { get { return this.nadpis; } set { this.nadpis = value; } }
        public DBString Poznamka { get { return this.poznamka; } set { this.poznamka = value; } }
        public DBDateTime DatumVytvoreni { get { return this.datumVytvoreni; } set { this.datumVytvoreni = value; } }
        public DBBool Privatni { get { return this.privatni; } set { this.privatni = value; } }
        public DBBool AllDelete { get { return this.allDelete; } set { this.allDelete = value; } }
        public DBGuid CUzivatel_id { get { return this.cUzivatel_id; } set { this.cUzivatel_id = value; } }
    }
}
