/*
 * Maps a registry record with its numbers, their registry counterparts, a responsible person, a
 * status, a reference and four dates to typed fields and back. Two static helpers serve callers
 * that hold only an id, and neither needs an instance. GetIdSORegistrSmluvZalozka finds the record
 * id for a document through the column that links them. GetOdpovednaOsoba returns a fixed
 * three-column table of person data read from the cZamestnanec store.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.RegistrSmluv
{
    /// <summary>
    /// Zaznam registru smluv k dokladu (smlouve, objednavce nebo samostatny): cisla dokladu
    /// a jejich ID v registru (RS), odpovedna osoba, stav a data podpisu, vystaveni, exportu
    /// a zverejneni.
    /// </summary>
    [Serializable]
    public class cSORegistrSmluv : SmallBaseObject
    {
        /// <summary>
        /// Sloupec, kterym je zaznam registru navazan na svuj doklad; RegistrSmluv znamena zaznam
        /// vedeny primo v registru (ID dokladu je ID zaznamu).
        /// </summary>
        public enum VazebniSloupec_id
        {
            /// <summary>
            /// The member names other than RegistrSmluv are used verbatim as column names by
            /// GetIdSORegistrSmluvZalozka, so renaming one changes the column searched.
            /// </summary>
            RegistrSmluv,
            cSmlouva_id,
            cObjednavka_id
        }

        private DBString typDokladuRS;
        private DBString cisloDokladu;
        private DBString cisloSmlouvy;
        private DBString cisloObjednavky;
        private DBString cisloDokladuRS;
        private DBString cisloSmlouvyRS;
        private DBString cisloObjednavkyRS;
        private DBString odpovednaOsobaJmeno;
        private DBString odpovednaOsobaPrijmeni;
        private DBString odpovednaOsobaPozice;
        private DBGuid cACDefinovatelnyCiselnik_id;
        private DBString stav;
        private DBDateTime datumPodpisuSmlouvy;
        private DBDateTime datumVystaveniObjednavky;
        private DBDateTime datumExportu;
        private DBDateTime datumZverejneniRS;

        private cSORegistrSmluv()
        {
        }

        public cSORegistrSmluv(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            // GetIdSORegistrSmluvZalozka passes the same text to the store as its own literal, so
            // the two must change together.
            get { return "cSORegistrSmluv"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// ID zaznamu registru k dokladu cDoklad_id navazanemu sloupcem vazebniSloupec; prazdny
        /// retezec, kdyz zaznam jeste neexistuje.
        /// </summary>
        public static string GetIdSORegistrSmluvZalozka(VazebniSloupec_id vazebniSloupec, string cDoklad_id, string sessionId)
        {
            // A null or empty id returns at once without querying the store.
            if (string.IsNullOrEmpty(cDoklad_id))
                return "";
            // RegistrSmluv maps to the record's own id column. Every other member supplies its
            // name, so cObjednavka_id searches column cObjednavka_id.
            string sloupec = vazebniSloupec == VazebniSloupec_id.RegistrSmluv ? "id" : vazebniSloupec.ToString();
            // The filter is built as text against alias HL, with single quotes in the id doubled
            // so the value stays one literal; for example, id ab'c becomes HL.[cSmlouva_id] =
            // 'ab''c'.
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cSORegistrSmluv", sessionId,
                where: String.Format("HL.[{0}] = '{1}'", sloupec, cDoklad_id.Replace("'", "''")));
            // Only the first matching row counts and further rows are ignored. No match gives an
            // empty string, the same as a missing id.
            return dt.Rows.Count > 0 ? dt.Rows[0]["id"].ToString() : "";
        }

        /// <summary>
        /// Jmeno, prijmeni a pozice zamestnance cZamestnanec_id jako odpovedne osoby (sloupce jmeno,
        /// prijmeni, pozice); bez zamestnance prazdna tabulka.
        /// </summary>
        public static DataTable GetOdpovednaOsoba(string cZamestnanec_id, DBGuid sId)
        {
            // The columns are created before the id check, so callers always receive the same
            // three-column schema whether or not it holds rows.
            DataTable dt = new DataTable();
            dt.Columns.Add("jmeno", typeof(string));
            dt.Columns.Add("prijmeni", typeof(string));
            dt.Columns.Add("pozice", typeof(string));
            // An empty or null employee id returns the empty table without a store call.
            if (string.IsNullOrEmpty(cZamestnanec_id))
                return dt;
            // Reads the cZamestnanec store with the id as the third argument. Each returned row
            // adds one output row.
            DataTable zam = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cZamestnanec", sId, cZamestnanec_id);
            foreach (DataRow dr in zam.Rows)
                dt.Rows.Add(dr["jmeno"] as string, dr["prijmeni"] as string, zam.Columns.Contains("pozice") ? dr["pozice"] as string : null);
            return dt;
        }

        /// <summary>
        /// All sixteen columns are required in the row. NULL dates and texts reach the fields as
        /// empty strings via DBNull.ToString().
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.typDokladuRS = dr["typDokladuRS"].ToString();
            this.cisloDokladu = dr["cisloDokladu"].ToString();
            this.cisloSmlouvy = dr["cisloSmlouvy"].ToString();
            this.cisloObjednavky = dr["cisloObjednavky"].ToString();
            this.cisloDokladuRS = dr["cisloDokladuRS"].ToString();
            this.cisloSmlouvyRS = dr["cisloSmlouvyRS"].ToString();
            this.cisloObjednavkyRS = dr["cisloObjednavkyRS"].ToString();
            this.odpovednaOsobaJmeno = dr["odpovednaOsobaJmeno"].ToString();
            this.odpovednaOsobaPrijmeni = dr["odpovednaOsobaPrijmeni"].ToString();
            this.odpovednaOsobaPozice = dr["odpovednaOsobaPozice"].ToString();
            this.cACDefinovatelnyCiselnik_id = dr["cACDefinovatelnyCiselnik_id"].ToString();
            this.stav = dr["stav"].ToString();
            this.datumPodpisuSmlouvy = dr["datumPodpisuSmlouvy"].ToString();
            this.datumVystaveniObjednavky = dr["datumVystaveniObjednavky"].ToString();
            this.datumExportu = dr["datumExportu"].ToString();
            this.datumZverejneniRS = dr["datumZverejneniRS"].ToString();
        }

        /// <summary>
        /// Writes the same sixteen columns in the same order as the load method. Keep both lists in
        /// step when adding a field.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["typDokladuRS"] = this.typDokladuRS.Value;
            dr["cisloDokladu"] = this.cisloDokladu.Value;
            dr["cisloSmlouvy"] = this.cisloSmlouvy.Value;
            dr["cisloObjednavky"] = this.cisloObjednavky.Value;
            dr["cisloDokladuRS"] = this.cisloDokladuRS.Value;
            dr["cisloSmlouvyRS"] = this.cisloSmlouvyRS.Value;
            dr["cisloObjednavkyRS"] = this.cisloObjednavkyRS.Value;
            dr["odpovednaOsobaJmeno"] = this.odpovednaOsobaJmeno.Value;
            dr["odpovednaOsobaPrijmeni"] = this.odpovednaOsobaPrijmeni.Value;
            dr["odpovednaOsobaPozice"] = this.odpovednaOsobaPozice.Value;
            dr["cACDefinovatelnyCiselnik_id"] = this.cACDefinovatelnyCiselnik_id.Value;
            dr["stav"] = this.stav.Value;
            dr["datumPodpisuSmlouvy"] = this.datumPodpisuSmlouvy.Value;
            dr["datumVystaveniObjednavky"] = this.datumVystaveniObjednavky.Value;
            dr["datumExportu"] = this.datumExportu.Value;
            dr["datumZverejneniRS"] = this.datumZverejneniRS.Value;
        }

        public DBString TypDokladuRS { get { return this.typDokladuRS; } set { this.typDokladuRS = value; } }
        public DBString CisloDokladu { get { return this.cisloDokladu; } set { this.cisloDokladu = value; } }
        public DBString CisloSmlouvy { get { return this.cisloSmlouvy; } set { this.cisloSmlouvy = value; } }
        public DBString CisloObjednavky { get { return this.cisloObjednavky; } set { this.cisloObjednavky = value; } }
        public DBString CisloDokladuRS { get { return this.cisloDokladuRS; } set { this.cisloDokladuRS = value; } }
        public DBString CisloSmlouvyRS { get { return this.cisloSmlouvyRS; } set { this.cisloSmlouvyRS = value; } }
        public DBString CisloObjednavkyRS { get { return this.cisloObjednavkyRS; } set { this.cisloObjednavkyRS = value; } }
        public DBString OdpovednaOsobaJmeno { get { return this.odpovednaOsobaJmeno; } set { this.odpovednaOsobaJmeno = value; } }
        public DBString OdpovednaOsobaPrijmeni { get { return this.odpovednaOsobaPrijmeni; } set { this.odpovednaOsobaPrijmeni = value; } }
        public DBString OdpovednaOsobaPozice { get { return this.odpovednaOsobaPozice; } set { this.odpovednaOsobaPozice = value; } }
        public DBGuid CACDefinovatelnyCiselnik_id { get { return this.cACDefinovatelnyCiselnik_id; } set { this.cACDefinovatelnyCiselnik_id = value; } }
        public DBString Stav { get { return this.stav; } set { this.stav = value; } }
        public DBDateTime DatumPodpisuSmlouvy { get { return this.datumPodpisuSmlouvy; } set { this.datumPodpisuSmlouvy = value; } }
        public DBDateTime DatumVystaveniObjednavky { get { return this.datumVystaveniObjednavky; } set { this.datumVystaveniObjednavky = value; } }
        public DBDateTime DatumExportu { get { return this.datumExportu; } set { this.datumExportu = value; } }
        public DBDateTime DatumZverejneniRS { get { return this.datumZverejneniRS; } set { this.datumZverejneniRS = value; } }
    }
}
