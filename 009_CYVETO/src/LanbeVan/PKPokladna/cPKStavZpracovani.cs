/*
 * Maps one processing-state row, with its single stav column, between a DataRow and a DBString
 * field through the load and save hooks.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Stav zpracovani registracni pokladny, ke kteremu se uzivatel prihlasuje (zobrazuje se
    /// ve stavovem radku).
    /// </summary>
    [Serializable]
    public class cPKStavZpracovani : SmallBaseObject
    {
        private DBString stav;

        private cPKStavZpracovani()
        {
        }

        public cPKStavZpracovani(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cPKStavZpracovani"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // A NULL state becomes an empty string before the DBString conversion, since
            // DBNull.ToString returns one.
            this.stav = dr["stav"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Saves the wrapped Value under the same column the load hook reads.
            dr["stav"] = this.stav.Value;
        }

        public DBString Stav { get { return this.stav; } set { this.stav = value; } }
    }
}
