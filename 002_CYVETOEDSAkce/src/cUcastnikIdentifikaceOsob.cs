/*
 * Holds one record of the participant identification table as an object. Each column lives in a
 * private DB-typed field, and a property guards it by calling IsAccessRead and IsAccessWrite with
 * the column name. FillPropertiesFromDataRowAfterLoadMDA copies a loaded DataRow into the fields.
 * FillDataRowFromPropertiesBeforeSaveMDA writes the fields back, leaving out hashAktualni, the one
 * column named in OnlySelectColumns. Before a save, CheckBeforeSave gathers the address and
 * identifier rules into a single message, and ServerSave numbers a record that has no number yet
 * after the highest poradoveCislo in its project. The static methods turn a lambda into SQL WHERE
 * text and run list, count, existence and single-record queries through a temporary instance bound
 * to the session.
 */
namespace CYVETO.EDS.Akce
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Text;
    using System.Data;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Exceptions;
    using CYVETO.Sys.SQLUtils;

    /// <summary>
    /// Třída pro práci s tabulkou //isp_eUcastnikIdentifikaceOsob//
    /// </summary>
    [System.Serializable]
    public class cUcastnikIdentifikaceOsob: CYVETO.EDS.Base.cIsprofinCommunication
    {
        /// <summary>
        /// Property objektu s identifikací pro ciselnik //dbo.pCiselnikKodyVztahuOsobaUcastnik//
        /// </summary>
        private DBString kodVztahuOsobaUcastnik;
        /// <summary>
        /// Property objektu s poradoveCislo
        /// </summary>
        private DBInt poradoveCislo;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString statutarniOrgan;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBDecimal podil;
        /// <summary>
        /// Property objektu s ic
        /// </summary>
        private DBString ic;
        /// <summary>
        /// Property objektu s dic
        /// </summary>
        private DBString dic;
        /// <summary>
        /// Property objektu s rodneCislo
        /// </summary>
        private DBString rodneCislo;
        /// <summary>
        /// Property objektu s datumNarozeni
        /// </summary>
        private DBDateTime datumNarozeni;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString icZahranici;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString obchodniJmeno;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString jmeno;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString prijmeni;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString titulPred;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString titulZa;
        /// <summary>
        /// Property objektu s identifikací pro ciselnik dbo/eKody
        /// </summary>
        private DBGuid eKodyPravniForma_id;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBDateTime datumVzniku;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBDateTime datumZaniku;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBDateTime datumZapisu;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBDateTime datumVymazu;
        /// <summary>
        /// Property objektu s identifikací pro ciselnik dbo/eKody
        /// </summary>
        private DBGuid eKodyUzemi_id;
        /// <summary>
        /// Property objektu s CStat_id
        /// </summary>
        private DBGuid cStat_id;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevObce;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString dorucovaciPosta;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBInt cisloPopisne;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBInt cisloEvidencni;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString cisloOrientacni;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString ulice;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodRS;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevRS;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodKraje;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevKraje;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodVUSC;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevVUSC;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodOkresu;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevOkresu;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodORP;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevORP;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodPOU;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodObce;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodNadOkresu;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodStatusObce;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodSOP;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevSOP;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodMOP;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevMOP;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodMOMC;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevMOMC;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString kodCastiObce;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevCastiObce;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString psc;
        /// <summary>
        /// Property objektu s identifikací pro ciselnik dbo/ePoradoveProjekty
        /// </summary>
        private DBGuid eProjekt_id;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString nazevPOU;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBString pravnickaOsoba;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private byte[] hashMinuly;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private byte[] hashAktualni;
        /// <summary>
        /// Property objektu s title
        /// </summary>
        private DBDateTime exportovano;
        /// <summary>
        /// Vyčíslení všech properties
        /// </summary>
        public enum Properties
        {
			/// <summary>
			/// ID
			/// </summary>
			ID,
            /// <summary>
            /// View For: kodVztahuOsobaUcastnik
			/// </summary>
			KodVztahuOsobaUcastnik,
            /// <summary>
            /// View For: poradoveCislo
			/// </summary>
			PoradoveCislo,
            /// <summary>
            /// View For: statutarniOrgan
			/// </summary>
			StatutarniOrgan,
            /// <summary>
            /// View For: podil
			/// </summary>
			Podil,
            /// <summary>
            /// View For: ic
			/// </summary>
			Ic,
            /// <summary>
            /// View For: dic
			/// </summary>
			Dic,
            /// <summary>
            /// View For: rodneCislo
			/// </summary>
			RodneCislo,
            /// <summary>
            /// View For: datumNarozeni
			/// </summary>
			DatumNarozeni,
            /// <summary>
            /// View For: icZahranici
			/// </summary>
			IcZahranici,
            /// <summary>
            /// View For: obchodniJmeno
			/// </summary>
			ObchodniJmeno,
            /// <summary>
            /// View For: jmeno
			/// </summary>
			Jmeno,
            /// <summary>
            /// View For: prijmeni
			/// </summary>
			Prijmeni,
            /// <summary>
            /// View For: titulPred
			/// </summary>
			TitulPred,
            /// <summary>
            /// View For: titulZa
			/// </summary>
			TitulZa,
            /// <summary>
            /// View For: eKodyPravniForma_id
			/// </summary>
			EKodyPravniForma_id,
            /// <summary>
            /// View For: datumVzniku
			/// </summary>
			DatumVzniku,
            /// <summary>
            /// View For: datumZaniku
			/// </summary>
			DatumZaniku,
            /// <summary>
            /// View For: datumZapisu
			/// </summary>
			DatumZapisu,
            /// <summary>
            /// View For: datumVymazu
			/// </summary>
			DatumVymazu,
            /// <summary>
            /// View For: eKodyUzemi_id
			/// </summary>
			EKodyUzemi_id,
            /// <summary>
            /// View For: cStat_id
			/// </summary>
			CStat_id,
            /// <summary>
            /// View For: nazevObce
			/// </summary>
			NazevObce,
            /// <summary>
            /// View For: dorucovaciPosta
			/// </summary>
			DorucovaciPosta,
            /// <summary>
            /// View For: cisloPopisne
			/// </summary>
			CisloPopisne,
            /// <summary>
            /// View For: cisloEvidencni
			/// </summary>
			CisloEvidencni,
            /// <summary>
            /// View For: cisloOrientacni
			/// </summary>
			CisloOrientacni,
            /// <summary>
            /// View For: ulice
			/// </summary>
			Ulice,
            /// <summary>
            /// View For: kodRS
			/// </summary>
			KodRS,
            /// <summary>
            /// View For: nazevRS
			/// </summary>
			NazevRS,
            /// <summary>
            /// View For: kodKraje
			/// </summary>
			KodKraje,
            /// <summary>
            /// View For: nazevKraje
			/// </summary>
			NazevKraje,
            /// <summary>
            /// View For: kodVUSC
			/// </summary>
			KodVUSC,
            /// <summary>
            /// View For: nazevVUSC
			/// </summary>
			NazevVUSC,
            /// <summary>
            /// View For: kodOkresu
			/// </summary>
			KodOkresu,
            /// <summary>
            /// View For: nazevOkresu
			/// </summary>
			NazevOkresu,
            /// <summary>
            /// View For: kodORP
			/// </summary>
			KodORP,
            /// <summary>
            /// View For: nazevORP
			/// </summary>
			NazevORP,
            /// <summary>
            /// View For: kodPOU
			/// </summary>
			KodPOU,
            /// <summary>
            /// View For: kodObce
			/// </summary>
			KodObce,
            /// <summary>
            /// View For: kodNadOkresu
			/// </summary>
			KodNadOkresu,
            /// <summary>
            /// View For: kodStatusObce
			/// </summary>
			KodStatusObce,
            /// <summary>
            /// View For: kodSOP
			/// </summary>
			KodSOP,
            /// <summary>
            /// View For: nazevSOP
			/// </summary>
			NazevSOP,
            /// <summary>
            /// View For: kodMOP
			/// </summary>
			KodMOP,
            /// <summary>
            /// View For: nazevMOP
			/// </summary>
			NazevMOP,
            /// <summary>
            /// View For: kodMOMC
			/// </summary>
			KodMOMC,
            /// <summary>
            /// View For: nazevMOMC
			/// </summary>
			NazevMOMC,
            /// <summary>
            /// View For: kodCastiObce
			/// </summary>
			KodCastiObce,
            /// <summary>
            /// View For: nazevCastiObce
			/// </summary>
			NazevCastiObce,
            /// <summary>
            /// View For: psc
			/// </summary>
			Psc,
            /// <summary>
            /// View For: eProjekt_id
			/// </summary>
			EProjekt_id,
            /// <summary>
            /// View For: nazevPOU
			/// </summary>
			NazevPOU,
            /// <summary>
            /// View For: pravnickaOsoba
			/// </summary>
			PravnickaOsoba,
            /// <summary>
            /// View For: hashMinuly
			/// </summary>
			HashMinuly,
            /// <summary>
            /// View For: hashAktualni
			/// </summary>
			HashAktualni,
            /// <summary>
            /// View For: exportovano
			/// </summary>
			Exportovano,
        }


        /// <summary>
        /// Metoda přenesla data z RAM na SQL server
        /// </summary>
        public override void ServerSave()
        {
            // Holds the highest existing poradoveCislo found for the project. It stays 0 whenever
            // the lookup does not return exactly one row, and 0 makes the new number 1.
            int sortIndex = 0;
            // Numbering runs only while the field is null. A record loaded with a number, or given
            // one by the caller beforehand, keeps that number on every later save.
            if (poradoveCislo.IsNull)
            {
                // Fetches the rows whose poradoveCislo equals the maximum within the same
                // eProjekt_id and whose eProjekt_id equals this record's. The subquery alias S is
                // tied to the outer row through HL, and the project id is inserted into the
                // condition as text. Example: with numbers 1, 2 and 5 in the project, the row
                // carrying 5 comes back.
                DataTable dt = cBaseDataCommunication.VratTabulkuZSQL(this.SQLObjectName, this.SessionId, "poradoveCislo=(select max(poradoveCislo) from dbo.isp_eUcastnikIdentifikaceOsob as S where S.eProjekt_id =HL.eProjekt_id) and HL.eProjekt_id= '" + this.eProjekt_id + "'");
                // Only a single matching row is used. No rows, as for the first record of a
                // project, leaves sortIndex at 0. If two rows share the highest number, the count
                // is 2, so sortIndex also stays 0.
                if (dt.Rows.Count == 1)
                {
                    // Reads the project's current highest number from the one returned row and
                    // casts it to int.
                    sortIndex = (int) (dt.Rows[0]["poradoveCislo"] ?? 0);
                }
                // Assigns the field directly, so the PoradoveCislo setter and its write-access
                // check are bypassed. Example: a maximum of 5 gives 6, and an empty project gives
                // 1.
                this.poradoveCislo = 1 + sortIndex;
            }
            // The base save runs only after the number is assigned, so the new poradoveCislo is
            // already part of the object's state when saving starts.
            base.ServerSave();
        }

        /// <summary>
        /// Kontroluje polozky pred ulozenim
        /// </summary>  
        public override void CheckBeforeSave()
        {
            // Collects every failed rule as its own line, so all problems are reported together in
            // one exception instead of stopping at the first.
            var message = new StringBuilder();
            // The base checks run before this class's rules. If the base throws, none of the rules
            // below are evaluated.
            base.CheckBeforeSave();
            // Fails only when both the municipality name and the delivery post office are null;
            // either one alone is enough. Both values are read through the properties, so they
            // pass the read-access check first.
            if (this.DorucovaciPosta.IsNull && this.NazevObce.IsNull)
                message.AppendLine("Musí být zadán název obce nebo doručovací pošta.");
            // Needs at least one of the two building numbers. These two are read from the fields,
            // not the properties, so the session's read rights do not change the outcome of this
            // rule.
            if (this.cisloPopisne.IsNull && this.cisloEvidencni.IsNull)
                message.AppendLine("Musí být zadáno číslo popisné nebo číslo evidenční.");
            // Requires either the municipality code or the postal code; one of them alone
            // satisfies the rule.
            if (this.KodObce.IsNull && this.Psc.IsNull)
                message.AppendLine("Musí být zadán kód obce nebo PSČ.");

            // The IC rule applies only when a value is present, so a record without an IC passes
            // this part.
            if (!this.Ic.IsNull)
            {
                // Compares only the length: exactly 8 characters pass, while 7 or 9 add the
                // message. The characters themselves are not inspected.
                if (Ic.Length != 8) message.AppendLine("IČ má mít právě 8 číslic");
            }
            // As with IC, the DIC rule is skipped when the value is null.
            if (!this.Dic.IsNull)
            {
                // Accepts lengths 10, 11 and 12, inclusive; 9 or 13 characters add the message.
                // Only the length is compared, not the content.
                if (Dic.Length > 12 || Dic.Length < 10) message.AppendLine("DIČ má mít 10 až 12 číslic");
            }

            // Any appended message is longer than one character, so a single failed rule is enough
            // to throw. With no failures the builder stays empty and the method returns normally.
            if (message.Length > 1)
            {
                // Every collected line ends with the line break added by AppendLine, and all of
                // them go into one OnlyMessageBoxException.
                throw new OnlyMessageBoxException(message.ToString());
            }

            
        }

        /// <summary>
        /// empty konstruktor
        /// </summary>
        private cUcastnikIdentifikaceOsob()
            : base()
        {
            
        }

        /// <summary>
        /// Konstruktor, volá se po SQl dotazu na strane serveru
        /// </summary>
        /// <param name="sId">session ID</param>  
        public cUcastnikIdentifikaceOsob(DBGuid sId)
            : base(sId)
        {
            // Each instance built with a session id starts with a one-byte hashMinuly, so a save
            // writes a byte array even if no load has filled it. A later load replaces it only
            // when the column is not DBNull.
            this.hashMinuly = new byte[] { 1 };
        }

        #region overrides

        /// <summary>
        /// Vraťí skutečný název tabulky s "podtržíkem".
        /// </summary>
        public override string SQLObjectName
        {
            get
            {
                // Includes the leading underscore. The static count query passes this name, while
                // the numbering query in ServerSave spells out the table name itself.
                return "_eUcastnikIdentifikaceOsob";
            }
        }

        /// <summary>
        /// Metoda nastaví hodnotu vlastností v parametru //propertiesToSet// (z objektu //dataRow//).
        /// </summary>
        public void SetPropertiesFromDataRow(DataRow dr, params cUcastnikIdentifikaceOsob.Properties[] propertiesToSet)
        {
            // Passes the chosen Properties values straight to the base implementation, which does
            // the actual copying from dr. This overload lets callers name the properties with this
            // class's own enum.
            base.SetPropertiesFromDataRow(dr, propertiesToSet);
            
        }

        /// <summary>
        /// Metoda slouží k naplnění vlastností (properties) třídy hodnotami
        /// z DataRow objektu dr z metody MDA.
        /// </summary>
        /// <param name="dr">DataRow objekt, ve kterém je předávaný řádek informací o entitě.</param>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            
            // Each column is converted with ToString and assigned to a DB-typed field, relying on
            // those types' conversions from string. A DBNull column yields an empty string. A
            // column missing from the row makes the DataRow indexer throw ArgumentException, so
            // the result set must contain every column named here. Fields are set directly, so the
            // property write checks do not apply while loading.
            this.kodVztahuOsobaUcastnik = dr["kodVztahuOsobaUcastnik"].ToString();
            // poradoveCislo arrives as text and becomes a DBInt. A loaded, non-null number is what
            // later makes ServerSave skip renumbering.
            this.poradoveCislo = dr["poradoveCislo"].ToString();
            this.statutarniOrgan = dr["statutarniOrgan"].ToString();
            // podil arrives as text and is converted to DBDecimal by the same string conversion as
            // the other fields.
            this.podil = dr["podil"].ToString();
            this.ic = dr["ic"].ToString();
            this.dic = dr["dic"].ToString();
            this.rodneCislo = dr["rodneCislo"].ToString();
            // Dates are loaded as their ToString text and converted back into DBDateTime.
            this.datumNarozeni = dr["datumNarozeni"].ToString();
            this.icZahranici = dr["icZahranici"].ToString();
            this.obchodniJmeno = dr["obchodniJmeno"].ToString();
            this.jmeno = dr["jmeno"].ToString();
            this.prijmeni = dr["prijmeni"].ToString();
            this.titulPred = dr["titulPred"].ToString();
            this.titulZa = dr["titulZa"].ToString();
            // Foreign-key ids are also passed as text and converted to DBGuid; the same applies to
            // eKodyUzemi_id, cStat_id and eProjekt_id below.
            this.eKodyPravniForma_id = dr["eKodyPravniForma_id"].ToString();
            this.datumVzniku = dr["datumVzniku"].ToString();
            this.datumZaniku = dr["datumZaniku"].ToString();
            this.datumZapisu = dr["datumZapisu"].ToString();
            this.datumVymazu = dr["datumVymazu"].ToString();
            this.eKodyUzemi_id = dr["eKodyUzemi_id"].ToString();
            this.cStat_id = dr["cStat_id"].ToString();
            this.nazevObce = dr["nazevObce"].ToString();
            this.dorucovaciPosta = dr["dorucovaciPosta"].ToString();
            // The two building numbers are DBInt fields, unlike cisloOrientacni, which stays a
            // DBString.
            this.cisloPopisne = dr["cisloPopisne"].ToString();
            this.cisloEvidencni = dr["cisloEvidencni"].ToString();
            this.cisloOrientacni = dr["cisloOrientacni"].ToString();
            this.ulice = dr["ulice"].ToString();
            this.kodRS = dr["kodRS"].ToString();
            this.nazevRS = dr["nazevRS"].ToString();
            this.kodKraje = dr["kodKraje"].ToString();
            this.nazevKraje = dr["nazevKraje"].ToString();
            this.kodVUSC = dr["kodVUSC"].ToString();
            this.nazevVUSC = dr["nazevVUSC"].ToString();
            this.kodOkresu = dr["kodOkresu"].ToString();
            this.nazevOkresu = dr["nazevOkresu"].ToString();
            this.kodORP = dr["kodORP"].ToString();
            this.nazevORP = dr["nazevORP"].ToString();
            this.kodPOU = dr["kodPOU"].ToString();
            this.kodObce = dr["kodObce"].ToString();
            this.kodNadOkresu = dr["kodNadOkresu"].ToString();
            this.kodStatusObce = dr["kodStatusObce"].ToString();
            this.kodSOP = dr["kodSOP"].ToString();
            this.nazevSOP = dr["nazevSOP"].ToString();
            this.kodMOP = dr["kodMOP"].ToString();
            this.nazevMOP = dr["nazevMOP"].ToString();
            this.kodMOMC = dr["kodMOMC"].ToString();
            this.nazevMOMC = dr["nazevMOMC"].ToString();
            this.kodCastiObce = dr["kodCastiObce"].ToString();
            this.nazevCastiObce = dr["nazevCastiObce"].ToString();
            this.psc = dr["psc"].ToString();
            // The project id loaded here is the value ServerSave places in its lookup for the
            // highest existing number.
            this.eProjekt_id = dr["eProjekt_id"].ToString();
            this.nazevPOU = dr["nazevPOU"].ToString();
            this.pravnickaOsoba = dr["pravnickaOsoba"].ToString();
            // The hash columns are binary, so they are cast to byte[] rather than converted
            // through text, and DBNull is skipped. In that case hashMinuly keeps the one-byte
            // array from the constructor.
            if (dr["hashMinuly"] != System.DBNull.Value)
                this.hashMinuly = (byte[])(dr["hashMinuly"]);
            // hashAktualni is assigned only here and in no other method of this class. When the
            // column is DBNull, the previous array, possibly null, stays.
            if (dr["hashAktualni"] != System.DBNull.Value)
                this.hashAktualni = (byte[])(dr["hashAktualni"]);
            // exportovano is read back as text into DBDateTime, like the other dates.
            this.exportovano = dr["exportovano"].ToString();
            
        }

        /// <summary>
        /// Metoda slouží k naplnění DataRow objektu z vlastností (properties) třídy pro potřeby uložení metodou MDA.
        /// </summary>
        /// <param name="dr">DataRow objekt, do kterého se mají vlastnosti uložit.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            
            // Writes the Value of each field into dr. The fields are read directly, so a column
            // the session may not read is still saved with its real content.
            dr["kodVztahuOsobaUcastnik"] = this.kodVztahuOsobaUcastnik.Value;
            // By this point ServerSave has given poradoveCislo a number if it was null, provided
            // the save went through ServerSave.
            dr["poradoveCislo"] = this.poradoveCislo.Value;
            dr["statutarniOrgan"] = this.statutarniOrgan.Value;
            dr["podil"] = this.podil.Value;
            dr["ic"] = this.ic.Value;
            dr["dic"] = this.dic.Value;
            dr["rodneCislo"] = this.rodneCislo.Value;
            dr["datumNarozeni"] = this.datumNarozeni.Value;
            dr["icZahranici"] = this.icZahranici.Value;
            dr["obchodniJmeno"] = this.obchodniJmeno.Value;
            dr["jmeno"] = this.jmeno.Value;
            dr["prijmeni"] = this.prijmeni.Value;
            dr["titulPred"] = this.titulPred.Value;
            dr["titulZa"] = this.titulZa.Value;
            dr["eKodyPravniForma_id"] = this.eKodyPravniForma_id.Value;
            dr["datumVzniku"] = this.datumVzniku.Value;
            dr["datumZaniku"] = this.datumZaniku.Value;
            dr["datumZapisu"] = this.datumZapisu.Value;
            dr["datumVymazu"] = this.datumVymazu.Value;
            dr["eKodyUzemi_id"] = this.eKodyUzemi_id.Value;
            dr["cStat_id"] = this.cStat_id.Value;
            dr["nazevObce"] = this.nazevObce.Value;
            dr["dorucovaciPosta"] = this.dorucovaciPosta.Value;
            dr["cisloPopisne"] = this.cisloPopisne.Value;
            dr["cisloEvidencni"] = this.cisloEvidencni.Value;
            dr["cisloOrientacni"] = this.cisloOrientacni.Value;
            dr["ulice"] = this.ulice.Value;
            dr["kodRS"] = this.kodRS.Value;
            dr["nazevRS"] = this.nazevRS.Value;
            dr["kodKraje"] = this.kodKraje.Value;
            dr["nazevKraje"] = this.nazevKraje.Value;
            dr["kodVUSC"] = this.kodVUSC.Value;
            dr["nazevVUSC"] = this.nazevVUSC.Value;
            dr["kodOkresu"] = this.kodOkresu.Value;
            dr["nazevOkresu"] = this.nazevOkresu.Value;
            dr["kodORP"] = this.kodORP.Value;
            dr["nazevORP"] = this.nazevORP.Value;
            dr["kodPOU"] = this.kodPOU.Value;
            dr["kodObce"] = this.kodObce.Value;
            dr["kodNadOkresu"] = this.kodNadOkresu.Value;
            dr["kodStatusObce"] = this.kodStatusObce.Value;
            dr["kodSOP"] = this.kodSOP.Value;
            dr["nazevSOP"] = this.nazevSOP.Value;
            dr["kodMOP"] = this.kodMOP.Value;
            dr["nazevMOP"] = this.nazevMOP.Value;
            dr["kodMOMC"] = this.kodMOMC.Value;
            dr["nazevMOMC"] = this.nazevMOMC.Value;
            dr["kodCastiObce"] = this.kodCastiObce.Value;
            dr["nazevCastiObce"] = this.nazevCastiObce.Value;
            dr["psc"] = this.psc.Value;
            // The project id written here is the same field the numbering lookup used, so the
            // number and the project stay paired in one save.
            dr["eProjekt_id"] = this.eProjekt_id.Value;
            dr["nazevPOU"] = this.nazevPOU.Value;
            dr["pravnickaOsoba"] = this.pravnickaOsoba.Value;
            // hashMinuly is written as the raw array reference, with no DBNull substitution in
            // this method.
            dr["hashMinuly"] = this.hashMinuly;
            // hashAktualni is not written back. It is the column in OnlySelectColumns, so it only
            // travels from the database into this object.
            dr["exportovano"] = this.exportovano.Value;
                
        }

        /// <summary>
        /// Property prozrazuje příslušnost k modelované množině (ohledně ukládání, ...).
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get 
            { 
                // A constant true for this class; what the framework does with it is decided
                // outside this class.
                return true;
            }
        }

        /// <summary>
        /// True: Use 'sp_Save', 'sp_Load', ... False: old 'SelectBySelectUpdateProcedures'          
        /// </summary>
        /// <remarks>If you want use this property, you have to change it in source code, because the procedures are generated.</remarks>
        public override bool UseStandard4Procedures
        {
            get
            {
                 return true;
            }
        }

        #endregion

        #region Static<cUcastnikIdentifikaceOsob>

        /// <summary>
        /// Vrátí kolekci objektů //cUcastnikIdentifikaceOsob//.
        ///<param name="sId">session ID</param>
        ///<param name="_where">Obsah WHERE klauzule bez slova where!</param>
        ///<param name="_addp">Případné další parametry</param>
        ///</summary>
        public static List<cUcastnikIdentifikaceOsob> LoadToList(DBGuid sId
            , string _where = null
            , CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // Creates a temporary instance only to carry the session id and call the generic
            // loader. A null _where is passed through unchanged.
            return new cUcastnikIdentifikaceOsob(sId).LoadToList<cUcastnikIdentifikaceOsob>(_where, _addp);
        }

        /// <summary>
        /// Vrátí kolekci objektů //cUcastnikIdentifikaceOsob//.
        ///<param name="sId">session ID</param>
        ///<param name="dataTable">DataTable s výsledky hledání v databazi</param>
        ///</summary>
        public static List<cUcastnikIdentifikaceOsob> LoadToList(DBGuid sId, DataTable dataTable)
        {
            // Turns an already fetched DataTable into objects without a new query, again through a
            // temporary instance for the session.
            return new cUcastnikIdentifikaceOsob(sId).LoadToList<cUcastnikIdentifikaceOsob>(dataTable);
        }

        /// <summary>
        /// Vrátí kolekci objektů
        /// </summary>
        /// <param name="sId">session ID</param>
        /// <param name="expression">Lambda předpis podmínek</param>
        /// <param name="_addp"></param>
        /// <returns>Kolekce nalezených objektů</returns>
        public static List<cUcastnikIdentifikaceOsob> LoadToList(DBGuid sId
            , Expression<Func<cUcastnikIdentifikaceOsob, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // Translates the lambda into WHERE text. The parameters go by ref, so any parameter
            // object the visitor creates or extends is the one passed to the load.
            var where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, false);
            // The WHERE text and the possibly updated parameters go to the same generic loader as
            // the string overload.
            return new cUcastnikIdentifikaceOsob(sId).LoadToList<cUcastnikIdentifikaceOsob>(where, _addp);
        }

        /// <summary>
        /// Vrátí počet záznamů vybraných dle zadaného where
        /// </summary>
        /// <param name="sId">session ID</param>
        /// <param name="expression">Podmínka Where v lambda</param>
        /// <param name="parameters">Případný parametr pro where s dotazem</param>
        /// <returns>Počet nalezených záznamů</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cUcastnikIdentifikaceOsob, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Uses the same translation as LoadToList, so a given lambda selects the same rows for
            // counting as for loading.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, false);
            // A temporary instance supplies SQLObjectName, and the framework counts the rows of
            // that object that match the translated condition.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cUcastnikIdentifikaceOsob(sId).SQLObjectName, sId, where, parameters);
        }

        /// <summary>
        /// Vrátí TRUE/FALSE jestli existují záznamy dle zadaného where
        /// </summary>
        /// <param name="sId">session ID</param>
        /// <param name="expression">Podmínka Where v lambda</param>
        /// <param name="parameters">Případný parametr pro where s dotazem</param>
        /// <returns>True jestli existuje alespoň jeden záznam</returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cUcastnikIdentifikaceOsob, bool>> expression,
            CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Built on the full count: 1 or more returns true, and 0 returns false.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Vrátí jedničku nalezenou dle zadaného where
        /// </summary>
        /// <param name="sId">session ID</param>
        /// <param name="expression">Podmínka Where v lambda</param>
        /// <param name="parameters">Parametry k 'where'</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Komentář k výjimce OnlyMessageBoxException pokud najde více záznamů</param>
        /// <returns>Jedničku s objektem</returns>
        public static cUcastnikIdentifikaceOsob GetSingleOrNull(DBGuid sId
            , Expression<Func<cUcastnikIdentifikaceOsob, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Translates the condition, then leaves the decision among zero, one and several
            // matches to the generic GetSingleOrNull. The optional text is used only when several
            // records match.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, false);
            return new cUcastnikIdentifikaceOsob(sId).GetSingleOrNull<cUcastnikIdentifikaceOsob>(where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Vrátí jedničku nalezenou dle zadaného where
        /// </summary>
        /// <param name="sId">session ID</param>
        /// <param name="expression">Podmínka Where v lambda</param>
        /// <param name="parameters">Parametry k 'where'</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Komentář k výjimce OnlyMessageBoxException pokud najde více záznamů</param>
        /// <param name="textProNullOnlyMessageBoxException">Výchozí text: 'Pozadovaný záznam nebyl nalezen.'</param>
        /// <returns>Jedničku s objektem</returns>
        public static cUcastnikIdentifikaceOsob GetSingle(DBGuid sId
            , Expression<Func<cUcastnikIdentifikaceOsob, bool>> expression
            , CYVETODataCommunication.CYVETODataProviderParameters parameters = null
            , string textProViceZaznamuOnlyMessageBoxException = null
            , string textProNullOnlyMessageBoxException = null)
        {
            // Uses the same translation as GetSingleOrNull, but also takes a text for the
            // not-found case and passes it along with the several-matches text.
            string where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, false);
            return new cUcastnikIdentifikaceOsob(sId).GetSingle<cUcastnikIdentifikaceOsob>
                (where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        #endregion

        /// <summary>
        /// Vrací sloupce, které se pouze načítají
        /// </summary>
        public override List<string> OnlySelectColumns
        {
            get
            {
                // Each read builds a new list, so a caller that changes the returned list does not
                // affect the next read.
                return new List<string>()
				{
					"HashAktualni"
				};                
            }        
        }

        /// <summary>
        /// Property objektu s identifikací pro ciselnik //dbo.pCiselnikKodyVztahuOsobaUcastnik//
        /// </summary>
        public DBString KodVztahuOsobaUcastnik
        {
            get 
            {
                // The column name string is the key for the access check. When reading is denied
                // the caller gets DBString.AccessDeny instead of the value, so code reading this
                // property must expect that sentinel.
                if(this.IsAccessRead("kodVztahuOsobaUcastnik")) return this.kodVztahuOsobaUcastnik;
                else return DBString.AccessDeny;
            }
            set 
            {
                // Throws only when all three hold: no write right, a value other than the
                // AccessDeny sentinel, and a value different from the current field. Example: a
                // read-denied session gets AccessDeny from the getter and assigns it back; nothing
                // is thrown and nothing is stored.
                if (!this.IsAccessWrite("kodVztahuOsobaUcastnik") && value != DBString.AccessDeny && !this.kodVztahuOsobaUcastnik.Equals(value) )
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodVztahuOsobaUcastnik)");
                }
                // The write right is checked again before storing. Without it, the assignments
                // that did not throw above leave the field as it was.
                if (this.IsAccessWrite("kodVztahuOsobaUcastnik"))
                {
                    this.kodVztahuOsobaUcastnik = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s poradoveCislo
        /// </summary>
        public DBInt PoradoveCislo
        {
            get
            {
                // A read-denied session gets DBInt.AccessDeny. ServerSave reads the field
                // directly, not this property.
                if (this.IsAccessRead("poradoveCislo")) return this.poradoveCislo;
                else return DBInt.AccessDeny;
            }
            set
            {
                // Follows the same three-part rule as the other setters, with DBInt.AccessDeny as
                // the sentinel. ServerSave assigns the field directly, so this rule does not apply
                // to it.
                if (!this.IsAccessWrite("poradoveCislo") && value != DBInt.AccessDeny && !this.poradoveCislo.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/poradoveCislo)");
                }
                if (this.IsAccessWrite("poradoveCislo"))
                {
                    // A number set here before saving stops ServerSave from computing one, because
                    // it numbers only when the field is null.
                    this.poradoveCislo = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString StatutarniOrgan 
        {
            get
            {
                // Returns statutarniOrgan, or DBString.AccessDeny, depending on the read right for
                // that column.
                if (this.IsAccessRead("statutarniOrgan")) return this.statutarniOrgan;
                else return DBString.AccessDeny;
            }
            set
            {
                // Without a write right, an unchanged value and the sentinel pass silently. Any
                // other value raises OnlyInformationException, whose text names the table and the
                // column.
                if (!this.IsAccessWrite("statutarniOrgan") && value != DBString.AccessDeny && !this.statutarniOrgan.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/statutarniOrgan)");
                }
                if (this.IsAccessWrite("statutarniOrgan"))
                {
                    this.statutarniOrgan = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBDecimal Podil
        {
            get
            {
                // podil is a DBDecimal, so a read-denied caller receives DBDecimal.AccessDeny.
                if (this.IsAccessRead("podil")) return this.podil;
                else return DBDecimal.AccessDeny;
            }
            set
            {
                // The comparison with the current value uses Equals, so assigning an equal
                // DBDecimal without a write right does not throw.
                if (!this.IsAccessWrite("podil") && value != DBDecimal.AccessDeny && !this.podil.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/podil)");
                }
                if (this.IsAccessWrite("podil"))
                {
                    this.podil = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s ic
        /// </summary>
        public DBString Ic
        {
            get
            {
                // CheckBeforeSave reads IC through this getter, so its length rule sees whatever
                // this returns under the session's read right.
                if (this.IsAccessRead("ic")) return this.ic;
                else return DBString.AccessDeny;
            }
            set
            {
                // Without a write right, any different IC throws. The 8-character rule is not
                // applied here; it runs only in CheckBeforeSave.
                if (!this.IsAccessWrite("ic") && value != DBString.AccessDeny && !this.ic.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/ic)");
                }
                if (this.IsAccessWrite("ic"))
                {
                    this.ic = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s dic
        /// </summary>
        public DBString Dic
        {
            get
            {
                // CheckBeforeSave also reads DIC through this getter for its length rule.
                if (this.IsAccessRead("dic")) return this.dic;
                else return DBString.AccessDeny;
            }
            set
            {
                // Nothing about length or format is checked on assignment; the 10-to-12 length
                // rule runs only at save time.
                if (!this.IsAccessWrite("dic") && value != DBString.AccessDeny && !this.dic.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/dic)");
                }
                if (this.IsAccessWrite("dic"))
                {
                    this.dic = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s rodneCislo
        /// </summary>
        public DBString RodneCislo
        {
            get
            {
                // rodneCislo uses the same read check and returns DBString.AccessDeny when reading
                // is denied.
                if (this.IsAccessRead("rodneCislo")) return this.rodneCislo;
                else return DBString.AccessDeny;
            }
            set
            {
                // Any new rodneCislo without a write right throws; this class checks no format for
                // this field.
                if (!this.IsAccessWrite("rodneCislo") && value != DBString.AccessDeny && !this.rodneCislo.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/rodneCislo)");
                }
                if (this.IsAccessWrite("rodneCislo"))
                {
                    this.rodneCislo = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s datumNarozeni
        /// </summary>
        public DBDateTime DatumNarozeni
        {
            get
            {
                // On denial the getter returns the DBDateTime.AccessDeny sentinel rather than the
                // stored date.
                if (this.IsAccessRead("datumNarozeni")) return this.datumNarozeni;
                else return DBDateTime.AccessDeny;
            }
            set
            {
                // DBDateTime values are compared with Equals, so assigning the same date again
                // without a write right is silently ignored.
                if (!this.IsAccessWrite("datumNarozeni") && value != DBDateTime.AccessDeny && !this.datumNarozeni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/datumNarozeni)");
                }
                if (this.IsAccessWrite("datumNarozeni"))
                {
                    this.datumNarozeni = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString IcZahranici 
        {
            get
            {
                // icZahranici has its own access key and is separate from the ic field. The IC
                // length rule in CheckBeforeSave does not look at it.
                if (this.IsAccessRead("icZahranici")) return this.icZahranici;
                else return DBString.AccessDeny;
            }
            set
            {
                // Unchecked for length or format; only the access rule can reject an assignment
                // here.
                if (!this.IsAccessWrite("icZahranici") && value != DBString.AccessDeny && !this.icZahranici.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/icZahranici)");
                }
                if (this.IsAccessWrite("icZahranici"))
                {
                    this.icZahranici = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString ObchodniJmeno 
        {
            get
            {
                // obchodniJmeno is read through its own column key, so its rights are set
                // independently of jmeno and prijmeni.
                if (this.IsAccessRead("obchodniJmeno")) return this.obchodniJmeno;
                else return DBString.AccessDeny;
            }
            set
            {
                // Raises OnlyInformationException only for a real change made without a write
                // right.
                if (!this.IsAccessWrite("obchodniJmeno") && value != DBString.AccessDeny && !this.obchodniJmeno.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/obchodniJmeno)");
                }
                if (this.IsAccessWrite("obchodniJmeno"))
                {
                    this.obchodniJmeno = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString Jmeno 
        {
            get
            {
                // jmeno is returned only with read access; otherwise the caller gets
                // DBString.AccessDeny.
                if (this.IsAccessRead("jmeno")) return this.jmeno;
                else return DBString.AccessDeny;
            }
            set
            {
                // The three conditions are joined with &&, so a write right alone is enough to
                // avoid the exception.
                if (!this.IsAccessWrite("jmeno") && value != DBString.AccessDeny && !this.jmeno.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/jmeno)");
                }
                if (this.IsAccessWrite("jmeno"))
                {
                    this.jmeno = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString Prijmeni 
        {
            get
            {
                // prijmeni is stored and checked independently of jmeno; the class builds no
                // combined name.
                if (this.IsAccessRead("prijmeni")) return this.prijmeni;
                else return DBString.AccessDeny;
            }
            set
            {
                // With a write right the value is stored whatever its content; without one, only
                // the sentinel or an unchanged value passes.
                if (!this.IsAccessWrite("prijmeni") && value != DBString.AccessDeny && !this.prijmeni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/prijmeni)");
                }
                if (this.IsAccessWrite("prijmeni"))
                {
                    this.prijmeni = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString TitulPred 
        {
            get
            {
                // titulPred is gated by its own column name like the other text fields.
                if (this.IsAccessRead("titulPred")) return this.titulPred;
                else return DBString.AccessDeny;
            }
            set
            {
                // No check here depends on titulZa or on the name fields.
                if (!this.IsAccessWrite("titulPred") && value != DBString.AccessDeny && !this.titulPred.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/titulPred)");
                }
                if (this.IsAccessWrite("titulPred"))
                {
                    this.titulPred = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString TitulZa 
        {
            get
            {
                // titulZa returns DBString.AccessDeny when the session may not read it.
                if (this.IsAccessRead("titulZa")) return this.titulZa;
                else return DBString.AccessDeny;
            }
            set
            {
                // Same rule: no right plus a real change throws, and anything else passes.
                if (!this.IsAccessWrite("titulZa") && value != DBString.AccessDeny && !this.titulZa.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/titulZa)");
                }
                if (this.IsAccessWrite("titulZa"))
                {
                    this.titulZa = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s identifikací pro ciselnik dbo/eKody
        /// </summary>
        public DBGuid EKodyPravniForma_id
        {
            get 
            {
                // Holds an id into the code list. Without read rights the caller gets
                // DBGuid.AccessDeny rather than the id.
                if(this.IsAccessRead("eKodyPravniForma_id")) return this.eKodyPravniForma_id;
                else return DBGuid.AccessDeny;
            }
            set 
            {
                // The id is compared with Equals against the current one, so re-assigning the same
                // id without a write right is a no-op.
                if (!this.IsAccessWrite("eKodyPravniForma_id") && value != DBGuid.AccessDeny && !this.eKodyPravniForma_id.Equals(value) )
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/eKodyPravniForma_id)");
                }
                if (this.IsAccessWrite("eKodyPravniForma_id"))
                {
                    this.eKodyPravniForma_id = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBDateTime DatumVzniku 
        {
            get
            {
                // datumVzniku is returned as stored, with no check against the other date fields.
                if (this.IsAccessRead("datumVzniku")) return this.datumVzniku;
                else return DBDateTime.AccessDeny;
            }
            set
            {
                // Nothing here enforces an order between datumVzniku and datumZaniku; only access
                // rights decide.
                if (!this.IsAccessWrite("datumVzniku") && value != DBDateTime.AccessDeny && !this.datumVzniku.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/datumVzniku)");
                }
                if (this.IsAccessWrite("datumVzniku"))
                {
                    this.datumVzniku = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBDateTime DatumZaniku 
        {
            get
            {
                // datumZaniku uses its own column key for the read check.
                if (this.IsAccessRead("datumZaniku")) return this.datumZaniku;
                else return DBDateTime.AccessDeny;
            }
            set
            {
                // A real change without a write right throws; a null or any other date is accepted
                // when the right exists.
                if (!this.IsAccessWrite("datumZaniku") && value != DBDateTime.AccessDeny && !this.datumZaniku.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/datumZaniku)");
                }
                if (this.IsAccessWrite("datumZaniku"))
                {
                    this.datumZaniku = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBDateTime DatumZapisu 
        {
            get
            {
                // datumZapisu is returned, or the DBDateTime sentinel on denial.
                if (this.IsAccessRead("datumZapisu")) return this.datumZapisu;
                else return DBDateTime.AccessDeny;
            }
            set
            {
                // No relation to datumVymazu is checked on assignment.
                if (!this.IsAccessWrite("datumZapisu") && value != DBDateTime.AccessDeny && !this.datumZapisu.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/datumZapisu)");
                }
                if (this.IsAccessWrite("datumZapisu"))
                {
                    this.datumZapisu = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBDateTime DatumVymazu 
        {
            get
            {
                // datumVymazu follows the same read check as the other dates.
                if (this.IsAccessRead("datumVymazu")) return this.datumVymazu;
                else return DBDateTime.AccessDeny;
            }
            set
            {
                // Throws only for a changed value without a write right.
                if (!this.IsAccessWrite("datumVymazu") && value != DBDateTime.AccessDeny && !this.datumVymazu.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/datumVymazu)");
                }
                if (this.IsAccessWrite("datumVymazu"))
                {
                    this.datumVymazu = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s identifikací pro ciselnik dbo/eKody
        /// </summary>
        public DBGuid EKodyUzemi_id
        {
            get 
            {
                // eKodyUzemi_id returns DBGuid.AccessDeny when reading is denied.
                if(this.IsAccessRead("eKodyUzemi_id")) return this.eKodyUzemi_id;
                else return DBGuid.AccessDeny;
            }
            set 
            {
                // The id is stored independently of the textual territory codes below; the class
                // does not keep them consistent.
                if (!this.IsAccessWrite("eKodyUzemi_id") && value != DBGuid.AccessDeny && !this.eKodyUzemi_id.Equals(value) )
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/eKodyUzemi_id)");
                }
                if (this.IsAccessWrite("eKodyUzemi_id"))
                {
                    this.eKodyUzemi_id = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s CStat_id
        /// </summary>
        public DBGuid CStat_id 
        {
            get
            {
                // cStat_id is read through the key "cStat_id", written with a lowercase c, while
                // the property name starts with CS.
                if (this.IsAccessRead("cStat_id")) return this.cStat_id;
                else return DBGuid.AccessDeny;
            }
            set
            {
                // Unchanged ids and the sentinel pass without a write right; other values throw.
                if (!this.IsAccessWrite("cStat_id") && value != DBGuid.AccessDeny && !this.cStat_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/cStat_id)");
                }
                if (this.IsAccessWrite("cStat_id"))
                {
                    this.cStat_id = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevObce 
        {
            get
            {
                // CheckBeforeSave reads this property, so a read-denied session feeds it
                // DBString.AccessDeny instead of the stored name.
                if (this.IsAccessRead("nazevObce")) return this.nazevObce;
                else return DBString.AccessDeny;
            }
            set
            {
                // Storing a null here is allowed; the either-or rule with dorucovaciPosta is
                // enforced only at save time.
                if (!this.IsAccessWrite("nazevObce") && value != DBString.AccessDeny && !this.nazevObce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevObce)");
                }
                if (this.IsAccessWrite("nazevObce"))
                {
                    this.nazevObce = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString DorucovaciPosta 
        {
            get
            {
                // Also read by CheckBeforeSave's rule that needs either this or the municipality
                // name.
                if (this.IsAccessRead("dorucovaciPosta")) return this.dorucovaciPosta;
                else return DBString.AccessDeny;
            }
            set
            {
                // Same rule as the other setters; clearing the value is accepted when the session
                // has a write right.
                if (!this.IsAccessWrite("dorucovaciPosta") && value != DBString.AccessDeny && !this.dorucovaciPosta.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/dorucovaciPosta)");
                }
                if (this.IsAccessWrite("dorucovaciPosta"))
                {
                    this.dorucovaciPosta = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBInt CisloPopisne 
        {
            get
            {
                // cisloPopisne is a DBInt. CheckBeforeSave reads the field, not this getter, so
                // the read right does not affect that rule.
                if (this.IsAccessRead("cisloPopisne")) return this.cisloPopisne;
                else return DBInt.AccessDeny;
            }
            set
            {
                // DBInt.AccessDeny is the sentinel that passes without a write right.
                if (!this.IsAccessWrite("cisloPopisne") && value != DBInt.AccessDeny && !this.cisloPopisne.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/cisloPopisne)");
                }
                if (this.IsAccessWrite("cisloPopisne"))
                {
                    this.cisloPopisne = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBInt CisloEvidencni 
        {
            get
            {
                // cisloEvidencni is the other DBInt checked with cisloPopisne; one of the two must
                // be set before saving.
                if (this.IsAccessRead("cisloEvidencni")) return this.cisloEvidencni;
                else return DBInt.AccessDeny;
            }
            set
            {
                // A null may be stored; the either-or requirement is enforced only in
                // CheckBeforeSave.
                if (!this.IsAccessWrite("cisloEvidencni") && value != DBInt.AccessDeny && !this.cisloEvidencni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/cisloEvidencni)");
                }
                if (this.IsAccessWrite("cisloEvidencni"))
                {
                    this.cisloEvidencni = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString CisloOrientacni 
        {
            get
            {
                // cisloOrientacni is a DBString, unlike the two integer building numbers, so it is
                // not parsed as a number on load.
                if (this.IsAccessRead("cisloOrientacni")) return this.cisloOrientacni;
                else return DBString.AccessDeny;
            }
            set
            {
                // Any text is accepted with a write right; there is no numeric check here.
                if (!this.IsAccessWrite("cisloOrientacni") && value != DBString.AccessDeny && !this.cisloOrientacni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/cisloOrientacni)");
                }
                if (this.IsAccessWrite("cisloOrientacni"))
                {
                    this.cisloOrientacni = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString Ulice 
        {
            get
            {
                // ulice is returned or replaced by DBString.AccessDeny, according to the read
                // right.
                if (this.IsAccessRead("ulice")) return this.ulice;
                else return DBString.AccessDeny;
            }
            set
            {
                // No CheckBeforeSave rule involves ulice, so a null passes the save checks.
                if (!this.IsAccessWrite("ulice") && value != DBString.AccessDeny && !this.ulice.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/ulice)");
                }
                if (this.IsAccessWrite("ulice"))
                {
                    this.ulice = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodRS 
        {
            get
            {
                // kodRS is a text code gated by its own column name.
                if (this.IsAccessRead("kodRS")) return this.kodRS;
                else return DBString.AccessDeny;
            }
            set
            {
                // Stored independently of nazevRS; nothing here derives one from the other.
                if (!this.IsAccessWrite("kodRS") && value != DBString.AccessDeny && !this.kodRS.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodRS)");
                }
                if (this.IsAccessWrite("kodRS"))
                {
                    this.kodRS = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevRS 
        {
            get
            {
                // nazevRS is read separately from kodRS, so the two can have different rights.
                if (this.IsAccessRead("nazevRS")) return this.nazevRS;
                else return DBString.AccessDeny;
            }
            set
            {
                // The usual rule: throw only on a real change without a write right.
                if (!this.IsAccessWrite("nazevRS") && value != DBString.AccessDeny && !this.nazevRS.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevRS)");
                }
                if (this.IsAccessWrite("nazevRS"))
                {
                    this.nazevRS = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodKraje 
        {
            get
            {
                // kodKraje returns DBString.AccessDeny on a denied read.
                if (this.IsAccessRead("kodKraje")) return this.kodKraje;
                else return DBString.AccessDeny;
            }
            set
            {
                // Stored independently of nazevKraje and of the territory id.
                if (!this.IsAccessWrite("kodKraje") && value != DBString.AccessDeny && !this.kodKraje.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodKraje)");
                }
                if (this.IsAccessWrite("kodKraje"))
                {
                    this.kodKraje = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevKraje 
        {
            get
            {
                // nazevKraje uses its own access key.
                if (this.IsAccessRead("nazevKraje")) return this.nazevKraje;
                else return DBString.AccessDeny;
            }
            set
            {
                // Same three-part condition as the other setters.
                if (!this.IsAccessWrite("nazevKraje") && value != DBString.AccessDeny && !this.nazevKraje.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevKraje)");
                }
                if (this.IsAccessWrite("nazevKraje"))
                {
                    this.nazevKraje = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodVUSC 
        {
            get
            {
                // kodVUSC is gated by the column name "kodVUSC".
                if (this.IsAccessRead("kodVUSC")) return this.kodVUSC;
                else return DBString.AccessDeny;
            }
            set
            {
                // No cross-check with kodKraje or nazevVUSC is made on assignment.
                if (!this.IsAccessWrite("kodVUSC") && value != DBString.AccessDeny && !this.kodVUSC.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodVUSC)");
                }
                if (this.IsAccessWrite("kodVUSC"))
                {
                    this.kodVUSC = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevVUSC 
        {
            get
            {
                // nazevVUSC returns the sentinel when reading is denied.
                if (this.IsAccessRead("nazevVUSC")) return this.nazevVUSC;
                else return DBString.AccessDeny;
            }
            set
            {
                // Throws for a changed value without a write right; otherwise the value is stored
                // or left alone.
                if (!this.IsAccessWrite("nazevVUSC") && value != DBString.AccessDeny && !this.nazevVUSC.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevVUSC)");
                }
                if (this.IsAccessWrite("nazevVUSC"))
                {
                    this.nazevVUSC = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodOkresu 
        {
            get
            {
                // kodOkresu is a text code with its own read check.
                if (this.IsAccessRead("kodOkresu")) return this.kodOkresu;
                else return DBString.AccessDeny;
            }
            set
            {
                // Kept independent of nazevOkresu and kodNadOkresu.
                if (!this.IsAccessWrite("kodOkresu") && value != DBString.AccessDeny && !this.kodOkresu.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodOkresu)");
                }
                if (this.IsAccessWrite("kodOkresu"))
                {
                    this.kodOkresu = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevOkresu 
        {
            get
            {
                // nazevOkresu is returned only with read access.
                if (this.IsAccessRead("nazevOkresu")) return this.nazevOkresu;
                else return DBString.AccessDeny;
            }
            set
            {
                // The usual rule applies; the sentinel and unchanged values never throw.
                if (!this.IsAccessWrite("nazevOkresu") && value != DBString.AccessDeny && !this.nazevOkresu.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevOkresu)");
                }
                if (this.IsAccessWrite("nazevOkresu"))
                {
                    this.nazevOkresu = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodORP 
        {
            get
            {
                // kodORP is gated by the key "kodORP".
                if (this.IsAccessRead("kodORP")) return this.kodORP;
                else return DBString.AccessDeny;
            }
            set
            {
                // Stored without checking it against nazevORP.
                if (!this.IsAccessWrite("kodORP") && value != DBString.AccessDeny && !this.kodORP.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodORP)");
                }
                if (this.IsAccessWrite("kodORP"))
                {
                    this.kodORP = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevORP 
        {
            get
            {
                // nazevORP returns DBString.AccessDeny on a denied read.
                if (this.IsAccessRead("nazevORP")) return this.nazevORP;
                else return DBString.AccessDeny;
            }
            set
            {
                // Same rule as the other string setters.
                if (!this.IsAccessWrite("nazevORP") && value != DBString.AccessDeny && !this.nazevORP.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevORP)");
                }
                if (this.IsAccessWrite("nazevORP"))
                {
                    this.nazevORP = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodPOU 
        {
            get
            {
                // kodPOU has its own access key; its name field nazevPOU appears further down.
                if (this.IsAccessRead("kodPOU")) return this.kodPOU;
                else return DBString.AccessDeny;
            }
            set
            {
                // Any text is stored with a write right; no format check applies.
                if (!this.IsAccessWrite("kodPOU") && value != DBString.AccessDeny && !this.kodPOU.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodPOU)");
                }
                if (this.IsAccessWrite("kodPOU"))
                {
                    this.kodPOU = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodObce 
        {
            get
            {
                // CheckBeforeSave reads this property in the rule that needs either kodObce or
                // psc.
                if (this.IsAccessRead("kodObce")) return this.kodObce;
                else return DBString.AccessDeny;
            }
            set
            {
                // A null may be stored; the either-or rule with psc is checked only at save time.
                if (!this.IsAccessWrite("kodObce") && value != DBString.AccessDeny && !this.kodObce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodObce)");
                }
                if (this.IsAccessWrite("kodObce"))
                {
                    this.kodObce = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodNadOkresu 
        {
            get
            {
                // kodNadOkresu is gated separately from kodOkresu.
                if (this.IsAccessRead("kodNadOkresu")) return this.kodNadOkresu;
                else return DBString.AccessDeny;
            }
            set
            {
                // Throws only on a real change without a write right.
                if (!this.IsAccessWrite("kodNadOkresu") && value != DBString.AccessDeny && !this.kodNadOkresu.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodNadOkresu)");
                }
                if (this.IsAccessWrite("kodNadOkresu"))
                {
                    this.kodNadOkresu = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodStatusObce 
        {
            get
            {
                // kodStatusObce returns the sentinel when reading is denied.
                if (this.IsAccessRead("kodStatusObce")) return this.kodStatusObce;
                else return DBString.AccessDeny;
            }
            set
            {
                // No allowed set of values is checked here.
                if (!this.IsAccessWrite("kodStatusObce") && value != DBString.AccessDeny && !this.kodStatusObce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodStatusObce)");
                }
                if (this.IsAccessWrite("kodStatusObce"))
                {
                    this.kodStatusObce = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodSOP 
        {
            get
            {
                // kodSOP is read under the key "kodSOP".
                if (this.IsAccessRead("kodSOP")) return this.kodSOP;
                else return DBString.AccessDeny;
            }
            set
            {
                // Stored independently of nazevSOP.
                if (!this.IsAccessWrite("kodSOP") && value != DBString.AccessDeny && !this.kodSOP.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodSOP)");
                }
                if (this.IsAccessWrite("kodSOP"))
                {
                    this.kodSOP = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevSOP 
        {
            get
            {
                // nazevSOP returns DBString.AccessDeny on a denied read.
                if (this.IsAccessRead("nazevSOP")) return this.nazevSOP;
                else return DBString.AccessDeny;
            }
            set
            {
                // Same three-part condition as the other setters.
                if (!this.IsAccessWrite("nazevSOP") && value != DBString.AccessDeny && !this.nazevSOP.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevSOP)");
                }
                if (this.IsAccessWrite("nazevSOP"))
                {
                    this.nazevSOP = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodMOP 
        {
            get
            {
                // kodMOP has its own read check.
                if (this.IsAccessRead("kodMOP")) return this.kodMOP;
                else return DBString.AccessDeny;
            }
            set
            {
                // Kept independent of nazevMOP; nothing here links them.
                if (!this.IsAccessWrite("kodMOP") && value != DBString.AccessDeny && !this.kodMOP.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodMOP)");
                }
                if (this.IsAccessWrite("kodMOP"))
                {
                    this.kodMOP = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevMOP 
        {
            get
            {
                // nazevMOP is returned only with read access.
                if (this.IsAccessRead("nazevMOP")) return this.nazevMOP;
                else return DBString.AccessDeny;
            }
            set
            {
                // The usual rule; unchanged values pass silently without a right.
                if (!this.IsAccessWrite("nazevMOP") && value != DBString.AccessDeny && !this.nazevMOP.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevMOP)");
                }
                if (this.IsAccessWrite("nazevMOP"))
                {
                    this.nazevMOP = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodMOMC 
        {
            get
            {
                // kodMOMC is gated by the column name "kodMOMC".
                if (this.IsAccessRead("kodMOMC")) return this.kodMOMC;
                else return DBString.AccessDeny;
            }
            set
            {
                // Stored independently of nazevMOMC.
                if (!this.IsAccessWrite("kodMOMC") && value != DBString.AccessDeny && !this.kodMOMC.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodMOMC)");
                }
                if (this.IsAccessWrite("kodMOMC"))
                {
                    this.kodMOMC = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevMOMC 
        {
            get
            {
                // nazevMOMC returns the sentinel on a denied read.
                if (this.IsAccessRead("nazevMOMC")) return this.nazevMOMC;
                else return DBString.AccessDeny;
            }
            set
            {
                // Throws for a changed value without a write right.
                if (!this.IsAccessWrite("nazevMOMC") && value != DBString.AccessDeny && !this.nazevMOMC.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevMOMC)");
                }
                if (this.IsAccessWrite("nazevMOMC"))
                {
                    this.nazevMOMC = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString KodCastiObce 
        {
            get
            {
                // kodCastiObce uses its own access key.
                if (this.IsAccessRead("kodCastiObce")) return this.kodCastiObce;
                else return DBString.AccessDeny;
            }
            set
            {
                // Not checked against nazevCastiObce or kodObce.
                if (!this.IsAccessWrite("kodCastiObce") && value != DBString.AccessDeny && !this.kodCastiObce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/kodCastiObce)");
                }
                if (this.IsAccessWrite("kodCastiObce"))
                {
                    this.kodCastiObce = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevCastiObce 
        {
            get
            {
                // nazevCastiObce returns DBString.AccessDeny when reading is denied.
                if (this.IsAccessRead("nazevCastiObce")) return this.nazevCastiObce;
                else return DBString.AccessDeny;
            }
            set
            {
                // Same rule as the other string setters.
                if (!this.IsAccessWrite("nazevCastiObce") && value != DBString.AccessDeny && !this.nazevCastiObce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevCastiObce)");
                }
                if (this.IsAccessWrite("nazevCastiObce"))
                {
                    this.nazevCastiObce = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString Psc 
        {
            get
            {
                // CheckBeforeSave reads psc here as the alternative to kodObce.
                if (this.IsAccessRead("psc")) return this.psc;
                else return DBString.AccessDeny;
            }
            set
            {
                // Any text is accepted with a write right; no postal-code format is checked.
                if (!this.IsAccessWrite("psc") && value != DBString.AccessDeny && !this.psc.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/psc)");
                }
                if (this.IsAccessWrite("psc"))
                {
                    this.psc = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s identifikací pro ciselnik dbo/ePoradoveProjekty
        /// </summary>
        public DBGuid EProjekt_id
        {
            get 
            {
                // Returns the project id or DBGuid.AccessDeny. ServerSave reads the field itself,
                // so numbering is unaffected by the read right.
                if(this.IsAccessRead("eProjekt_id")) return this.eProjekt_id;
                else return DBGuid.AccessDeny;
            }
            set 
            {
                // Changing the project after a number has been assigned does not renumber, because
                // ServerSave numbers only when poradoveCislo is null.
                if (!this.IsAccessWrite("eProjekt_id") && value != DBGuid.AccessDeny && !this.eProjekt_id.Equals(value) )
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/eProjekt_id)");
                }
                if (this.IsAccessWrite("eProjekt_id"))
                {
                    this.eProjekt_id = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString NazevPOU 
        {
            get
            {
                // nazevPOU is gated separately from kodPOU.
                if (this.IsAccessRead("nazevPOU")) return this.nazevPOU;
                else return DBString.AccessDeny;
            }
            set
            {
                // The usual rule; a real change without a write right throws.
                if (!this.IsAccessWrite("nazevPOU") && value != DBString.AccessDeny && !this.nazevPOU.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/nazevPOU)");
                }
                if (this.IsAccessWrite("nazevPOU"))
                {
                    this.nazevPOU = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBString PravnickaOsoba 
        {
            get
            {
                // pravnickaOsoba is a DBString, read through its own key.
                if (this.IsAccessRead("pravnickaOsoba")) return this.pravnickaOsoba;
                else return DBString.AccessDeny;
            }
            set
            {
                // Any text value is stored with a write right; no set of allowed values is
                // enforced.
                if (!this.IsAccessWrite("pravnickaOsoba") && value != DBString.AccessDeny && !this.pravnickaOsoba.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/pravnickaOsoba)");
                }
                if (this.IsAccessWrite("pravnickaOsoba"))
                {
                    this.pravnickaOsoba = value;
                }
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public byte[] HashMinuly
        {
            // Has no access check: unlike most properties, hashMinuly is read and written whatever
            // the session's rights.
            get { return this.hashMinuly; }
            // Stores the array reference. FillDataRowFromPropertiesBeforeSaveMDA later writes that
            // same array to the row.
            set { this.hashMinuly = value; }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public byte[] HashAktualni
        {
            get 
            { 
                // Read-only and without an access check. The value comes only from a load, and the
                // save never writes it back.
                return this.hashAktualni;
            }
        }
        /// <summary>
        /// Property objektu s title
        /// </summary>
        public DBDateTime Exportovano 
        {
            get
            {
                // exportovano is loaded and saved like the other dates and read through the usual
                // access check.
                if (this.IsAccessRead("exportovano")) return this.exportovano;
                else return DBDateTime.AccessDeny;
            }
            set
            {
                // Throws only when a changed date is assigned without a write right.
                if (!this.IsAccessWrite("exportovano") && value != DBDateTime.AccessDeny && !this.exportovano.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eUcastnikIdentifikaceOsob/exportovano)");
                }
                if (this.IsAccessWrite("exportovano"))
                {
                    this.exportovano = value;
                }
            }
        }
    }
}
