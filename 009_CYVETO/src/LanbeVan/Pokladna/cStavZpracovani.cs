/*
 * Maps the single stav column of a cStavZpracovani row to a DBInt field and back. The column's
 * text is converted on load, and the field's Value is written on save.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Stav zpracovani pokladny, ke kteremu se uzivatel prihlasuje; ciselny stav se porovnava
    /// s parametrem MaxValueHlavni (OO/PO).
    /// </summary>
    [Serializable]
    public class cStavZpracovani : SmallBaseObject
    {
        private DBInt stav;

        private cStavZpracovani()
        {
        }

        public cStavZpracovani(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cStavZpracovani"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The field is the object's only state. The save method writes it back under the same
            // column name, so both must be renamed together.
            this.stav = dr["stav"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["stav"] = this.stav.Value;
        }

        public DBInt Stav { get { return this.stav; } set { this.stav = value; } }
    }
}
