/*
 * Holds one employee record as five text values and converts it to and from a DataRow. The load
 * override reads each named column into a field, and the save override writes each field's Value
 * back under the same column name. TitulPrijmeniJmenoTitul builds a display name from four of
 * those fields.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RegistrZamestnancu
{
    /// <summary>
    /// Zamestnanec: osobni cislo, jmeno, prijmeni a tituly pred a za jmenem.
    /// </summary>
    [Serializable]
    public class cZamestnanec : SmallBaseObject
    {
        private DBString osobniCislo;
        private DBString titulPred;
        private DBString prijmeni;
        private DBString jmeno;
        private DBString titulZa;

        private cZamestnanec()
        {
        }

        public cZamestnanec(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cZamestnanec"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read through ToString and assigned to a DBString field. The column
            // names must match the row exactly, because the DataRow indexer throws for an unknown
            // name.
            this.osobniCislo = dr["osobniCislo"].ToString();
            this.titulPred = dr["titulPred"].ToString();
            this.prijmeni = dr["prijmeni"].ToString();
            this.jmeno = dr["jmeno"].ToString();
            this.titulZa = dr["titulZa"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["osobniCislo"] = this.osobniCislo.Value;
            dr["titulPred"] = this.titulPred.Value;
            dr["prijmeni"] = this.prijmeni.Value;
            dr["jmeno"] = this.jmeno.Value;
            dr["titulZa"] = this.titulZa.Value;
        }

        public DBString OsobniCislo { get { return this.osobniCislo; } set { this.osobniCislo = value; } }

        /// <summary>
        /// Cele jmeno ve tvaru "titul prijmeni jmeno titul"; chybejici casti se vynechaji.
        /// </summary>
        public string TitulPrijmeniJmenoTitul
        {
            get
            {
                string[] casti = { this.titulPred.ToString(), this.prijmeni.ToString(), this.jmeno.ToString(), this.titulZa.ToString() };
                // Whitespace-only parts are dropped before joining, but the parts that are kept
                // are not trimmed. For example, titles "Ing." and "" with surname "A" and given
                // name "B" give "Ing. A B".
                return string.Join(" ", Array.FindAll(casti, c => !string.IsNullOrWhiteSpace(c)));
            }
        }
    }
}
