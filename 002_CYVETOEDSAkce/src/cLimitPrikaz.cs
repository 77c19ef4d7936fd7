/*
 * Maps one row of the database object named by SQLObjectName onto a serializable class that holds
 * one typed field per column. The base class calls two overrides here: one fills the fields from a
 * DataRow after a load, and the other copies them back into a DataRow before a save. Each public
 * property guards its field with read and write checks keyed by the lowercase column name. A
 * denied read yields the type's AccessDeny value, and a real change made without write right
 * throws. Saving and deleting run the base operation first, then call
 * CiselnikCacheCislaVerzi_Proxy.ZmenVerzi with a fixed key. Static helpers build a throwaway
 * instance for the caller's sId and delegate list, count, existence and single-row queries to it,
 * turning lambda filters into SQL WHERE text first.
 */
using System;
using System.Data;
using System.Collections.Generic;

using CYVETO.Sys.SQLUtils;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
    /// <summary>
    /// Třída modelující data vlastnosti <see cref="CYVETO.EDS.Akce.cLimitPrikaz"/>.
    /// (data jsou uložena v _eLimitPrikaz)
    /// </summary>
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance", Justification = "To by se s tím sneslo")]
    public class cLimitPrikaz:cIsprofinCommunication
    {
		#region Properties Enumeration

        /// <summary>
        /// Properties for better selection</summary>
        public enum Properties : int
		{
			/// <summary>
			/// The members take implicit int values counting from 0 in declaration order, so ID is
			/// 0, EProjekt_id is 1 and Limit is 50. Inserting a member in the middle renumbers
			/// every member after it. Apart from ID, the names and order match the data properties
			/// declared below one for one, which is what callers of SetPropertiesFromDataRow use to
			/// pick properties.
			/// </summary>
			ID,
			EProjekt_id,
			Poradi,
			CisloJednaci,
			CisloEDS,
			NazevProjektu,
			Rok,
			NaVrubKodBanky,
			NaVrubNazevBanky,
			NaVrubBankovniUcet,
			ObchodniJmeno,
			Prijmeni,
			Jmeno,
			UcastnikTitulPred,
			UcastnikTitulZa,
			Ic,
			Dic,
			RodneCislo,
			IcZahranici,
			Ulice,
			CisloPopisne,
			CisloEvidencni,
			CisloOrientacni,
			Obec,
			DorucovaciPosta,
			Psc,
			Stat,
			PrijemceKodBanky,
			PrijemceNazevBanky,
			PrijemceBankovniUcet,
			PrijemceSwift,
			PrijemceIban,
			VariabilniSymbol,
			KonstantniSymbol,
			SpecifickySymbol,
			KontaktUcastnika,
			TelefonUcastnika,
			EmailUcastnika,
			StatutarUcastnika,
			Vypracoval,
			VypracovalTelefon,
			VypracovalEmail,
			Utvar,
			Poskytovatel,
			Schvalil,
			SchvalilFunkce,
			DatumSchvaleniRD,
			DatumUlozeni,
			DatumSchvaleni,
			PoznamkaPokynySpravce,
			Limit,
			StavZablokovani,
			VecnaSpecifikace,
			Oduvodneni,
			Upozorneni,
			EKodyFunkceStatu_id
		}

		#endregion Properties Enumeration

        #region Private fields

        /// <summary>
        /// Backing fields, one per column. The load and save overrides read and write them
        /// directly, so those two paths skip the access checks the public properties apply. Field
        /// name, column name and access key are spelled alike; for example, eProjekt_id is read
        /// from dr["eProjekt_id"] and checked with IsAccessWrite("eProjekt_id").
        /// </summary>
        private DBGuid eProjekt_id;
        /// <summary>
        /// poradi and rok are the only DBInt fields. Both are filled from the column's text, so a
        /// stored 7 arrives as "7" and goes through the DBInt conversion from string that the load
        /// assignments rely on.
        /// </summary>
        private DBInt poradi;
        /// <summary>
        /// Of the 55 fields, 47 are DBString, so most columns are carried as text whatever their
        /// meaning.
        /// </summary>
        private DBString cisloJednaci;
        private DBString cisloEDS;
        private DBString nazevProjektu;
        private DBInt rok;
        private DBString naVrubKodBanky;
        private DBString naVrubNazevBanky;
        private DBString naVrubBankovniUcet;
        private DBString obchodniJmeno;
        private DBString prijmeni;
        private DBString jmeno;
        private DBString ucastnikTitulPred;
        private DBString ucastnikTitulZa;
        private DBString ic;
        private DBString dic;
        private DBString rodneCislo;
        private DBString icZahranici;
        private DBString ulice;
        private DBString cisloPopisne;
        private DBString cisloEvidencni;
        private DBString cisloOrientacni;
        private DBString obec;
        private DBString dorucovaciPosta;
        private DBString psc;
        private DBString stat;
        private DBString prijemceKodBanky;
        private DBString prijemceNazevBanky;
        private DBString prijemceBankovniUcet;
        private DBString prijemceSwift;
        private DBString prijemceIban;
        private DBString variabilniSymbol;
        private DBString konstantniSymbol;
        private DBString specifickySymbol;
        private DBString kontaktUcastnika;
        private DBString telefonUcastnika;
        private DBString emailUcastnika;
        private DBString statutarUcastnika;
        private DBString vypracoval;
        private DBString vypracovalTelefon;
        private DBString vypracovalEmail;
        private DBString utvar;
        private DBString poskytovatel;
        private DBString schvalil;
        private DBString schvalilFunkce;
        /// <summary>
        /// datumSchvaleniRD, datumUlozeni and datumSchvaleni are the only DBDateTime fields. Like
        /// the others, they are filled from text on load.
        /// </summary>
        private DBDateTime datumSchvaleniRD;
        private DBDateTime datumUlozeni;
        private DBDateTime datumSchvaleni;
        private DBString poznamkaPokynySpravce;
        private DBString limit;
        /// <summary>
        /// stavZablokovani is the only field with an initializer, so a new instance holds false
        /// here until a load replaces it. Every other field keeps its type's default until then.
        /// </summary>
        private DBBool stavZablokovani = false;
        private DBString vecnaSpecifikace;
        private DBString oduvodneni;
        private DBString upozorneni;
        /// <summary>
        /// eKodyFunkceStatu_id and eProjekt_id are the two DBGuid fields. Both are loaded from the
        /// column text, so a NULL column hands an empty string to the conversion.
        /// </summary>
        private DBGuid eKodyFunkceStatu_id;

        #endregion Private fields

        /// <summary>
        /// Dummy constructor is not allowed.
        /// </summary>
        private cLimitPrikaz()
        { }

        /// <summary>
        /// Constructor with unique identifier property of the class instance.
        /// If id parameter is set to null or to the empty string
        /// the class instance will be in not edited mode and ready to use.
        /// </summary>
        /// <param name="sId">Unique identifier of the class instance.</param>
        public cLimitPrikaz(DBGuid sId)
         : base(sId)
        {}

        /// <summary>Name od the database object.</summary>
        public override string SQLObjectName
        {
            get 
            {
                // The name is a constant, so every instance maps to the same database object.
                // GetRecordsCount builds an instance only to read this value for its count query.
                return "_eLimitPrikaz";
            }
        }

        /// <summary>
        /// Method for setting of properties of the class instance
        /// from database data row with variable set of properties to set.
        /// </summary>
        /// <param name="dr">Database data row from which the propeties are set.</param>
        /// <param name="propertiesToSet">Optional set of the properties to set.</param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet)
        {
            // Forwards the typed enum array unchanged to the base implementation, which does the
            // per-column work. Called with no property arguments, the params array arrives empty,
            // not null.
            base.SetPropertiesFromDataRow(dr, propertiesToSet); 
        }

        #region Work with server - save, load, delete

        /// <summary>
        /// Method for setting the class instace value properties from the value row of database table or view
        /// after Load method was called.
        /// </summary>
        /// <param name="dr">Database data row.</param> 
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Each column is read by name and turned into text before the implicit conversion to
            // the field's type. DBNull.Value.ToString() gives the empty string, so a NULL column
            // arrives as "". If a column is missing from the row, the DataRow indexer throws
            // ArgumentException, which stops the fill part way with the earlier fields already
            // replaced. Because the assignments go straight to the fields, read and write rights
            // never limit what is loaded.
            eProjekt_id = dr["eProjekt_id"].ToString();
            poradi = dr["poradi"].ToString();
            cisloJednaci = dr["cisloJednaci"].ToString();
            cisloEDS = dr["cisloEDS"].ToString();
            nazevProjektu = dr["nazevProjektu"].ToString();
            // rok follows the same text path as poradi: the stored number becomes its decimal
            // string and is then converted back by DBInt.
            rok = dr["rok"].ToString();
            naVrubKodBanky = dr["naVrubKodBanky"].ToString();
            naVrubNazevBanky = dr["naVrubNazevBanky"].ToString();
            naVrubBankovniUcet = dr["naVrubBankovniUcet"].ToString();
            obchodniJmeno = dr["obchodniJmeno"].ToString();
            prijmeni = dr["prijmeni"].ToString();
            jmeno = dr["jmeno"].ToString();
            ucastnikTitulPred = dr["ucastnikTitulPred"].ToString();
            ucastnikTitulZa = dr["ucastnikTitulZa"].ToString();
            ic = dr["ic"].ToString();
            dic = dr["dic"].ToString();
            rodneCislo = dr["rodneCislo"].ToString();
            icZahranici = dr["icZahranici"].ToString();
            ulice = dr["ulice"].ToString();
            cisloPopisne = dr["cisloPopisne"].ToString();
            cisloEvidencni = dr["cisloEvidencni"].ToString();
            cisloOrientacni = dr["cisloOrientacni"].ToString();
            obec = dr["obec"].ToString();
            dorucovaciPosta = dr["dorucovaciPosta"].ToString();
            psc = dr["psc"].ToString();
            stat = dr["stat"].ToString();
            prijemceKodBanky = dr["prijemceKodBanky"].ToString();
            prijemceNazevBanky = dr["prijemceNazevBanky"].ToString();
            prijemceBankovniUcet = dr["prijemceBankovniUcet"].ToString();
            prijemceSwift = dr["prijemceSwift"].ToString();
            prijemceIban = dr["prijemceIban"].ToString();
            variabilniSymbol = dr["variabilniSymbol"].ToString();
            konstantniSymbol = dr["konstantniSymbol"].ToString();
            specifickySymbol = dr["specifickySymbol"].ToString();
            kontaktUcastnika = dr["kontaktUcastnika"].ToString();
            telefonUcastnika = dr["telefonUcastnika"].ToString();
            emailUcastnika = dr["emailUcastnika"].ToString();
            statutarUcastnika = dr["statutarUcastnika"].ToString();
            vypracoval = dr["vypracoval"].ToString();
            vypracovalTelefon = dr["vypracovalTelefon"].ToString();
            vypracovalEmail = dr["vypracovalEmail"].ToString();
            utvar = dr["utvar"].ToString();
            poskytovatel = dr["poskytovatel"].ToString();
            schvalil = dr["schvalil"].ToString();
            schvalilFunkce = dr["schvalilFunkce"].ToString();
			// The date columns pass through DateTime.ToString(), whose format follows the current
			// thread culture. The text handed to DBDateTime is therefore in that culture's format,
			// not a fixed one.
			datumSchvaleniRD = dr["datumSchvaleniRD"].ToString();
            datumUlozeni = dr["datumUlozeni"].ToString();
            datumSchvaleni = dr["datumSchvaleni"].ToString();
            poznamkaPokynySpravce = dr["poznamkaPokynySpravce"].ToString();
            limit = dr["limit"].ToString();
			// A bit column arrives as "True" or "False" from Boolean.ToString(), or as "" when
			// NULL. That text replaces the false this field starts with.
			stavZablokovani = dr["stavZablokovani"].ToString();
            vecnaSpecifikace = dr["vecnaSpecifikace"].ToString();
            oduvodneni = dr["oduvodneni"].ToString();
            upozorneni = dr["upozorneni"].ToString();
            // Last of the 55 named columns read here. Every one of those names must exist in the
            // row the base load supplies, or the indexer throws.
            eKodyFunkceStatu_id = dr["eKodyFunkceStatu_id"].ToString();
        }            

        /// <summary>
        /// Virtual method definition for putting the
        /// property values to the database row before saving the class instance
        /// to database.
        /// (Vsechny parametry v metode jsou bud Guid.NULL nebo String.Empty pokud
        /// ma hodnotu v databazi NULL. Pro DateTime funguje SQLDateTimeNull, kde je
        /// test na stav NULL. 
        /// Pro dateTime ve sloupcich zalozenych na TimeStampu platid Guid.NULL, ale
        /// Protoze ted nemame zadny sloupec, ktery je timest. nemuzu override
        /// FillDataRowFromPropertiesBeforeSaveMDA(StSQLTransaction tr, DataRow dr).)
        /// </summary>
        /// <param name="dr">Database data row.</param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Copies each field's Value into the column of the same name. Like the load, it writes
            // from the fields directly, so a value hidden from the current user by a read check is
            // still saved as held. Assignment order does not matter, because each column is set
            // independently.
            dr["eProjekt_id"] = eProjekt_id.Value;
            dr["poradi"] = poradi.Value; 
            dr["cisloJednaci"] = cisloJednaci.Value; 
            dr["cisloEDS"] = cisloEDS.Value; 
            dr["nazevProjektu"] = nazevProjektu.Value; 
            dr["rok"] = rok.Value; 
            dr["naVrubKodBanky"] = naVrubKodBanky.Value; 
            dr["naVrubNazevBanky"] = naVrubNazevBanky.Value; 
            dr["naVrubBankovniUcet"] = naVrubBankovniUcet.Value; 
            dr["obchodniJmeno"] = obchodniJmeno.Value; 
            dr["prijmeni"] = prijmeni.Value; 
            dr["jmeno"] = jmeno.Value; 
            dr["ucastnikTitulPred"] = ucastnikTitulPred.Value; 
            dr["ucastnikTitulZa"] = ucastnikTitulZa.Value; 
            dr["ic"] = ic.Value; 
            dr["dic"] = dic.Value; 
            dr["rodneCislo"] = rodneCislo.Value; 
            dr["icZahranici"] = icZahranici.Value; 
            dr["ulice"] = ulice.Value; 
            dr["cisloPopisne"] = cisloPopisne.Value; 
            dr["cisloEvidencni"] = cisloEvidencni.Value; 
            dr["cisloOrientacni"] = cisloOrientacni.Value; 
            dr["obec"] = obec.Value; 
            dr["dorucovaciPosta"] = dorucovaciPosta.Value; 
            dr["psc"] = psc.Value; 
            dr["stat"] = stat.Value; 
            dr["prijemceKodBanky"] = prijemceKodBanky.Value; 
            dr["prijemceNazevBanky"] = prijemceNazevBanky.Value; 
            dr["prijemceBankovniUcet"] = prijemceBankovniUcet.Value; 
            dr["prijemceSwift"] = prijemceSwift.Value; 
            dr["prijemceIban"] = prijemceIban.Value; 
            dr["variabilniSymbol"] = variabilniSymbol.Value; 
            dr["konstantniSymbol"] = konstantniSymbol.Value; 
            dr["specifickySymbol"] = specifickySymbol.Value; 
            dr["kontaktUcastnika"] = kontaktUcastnika.Value; 
            dr["telefonUcastnika"] = telefonUcastnika.Value; 
            dr["emailUcastnika"] = emailUcastnika.Value; 
            dr["statutarUcastnika"] = statutarUcastnika.Value; 
            dr["vypracoval"] = vypracoval.Value; 
            dr["vypracovalTelefon"] = vypracovalTelefon.Value; 
            dr["vypracovalEmail"] = vypracovalEmail.Value; 
            dr["utvar"] = utvar.Value; 
            dr["poskytovatel"] = poskytovatel.Value;
            dr["schvalil"] = schvalil.Value; 
            dr["schvalilFunkce"] = schvalilFunkce.Value; 
            dr["datumSchvaleniRD"] = datumSchvaleniRD.Value; 
            dr["datumUlozeni"] = datumUlozeni.Value; 
            dr["datumSchvaleni"] = datumSchvaleni.Value; 
            dr["poznamkaPokynySpravce"] = poznamkaPokynySpravce.Value; 
            dr["limit"] = limit.Value;
			// If no load ever ran, this column receives the Value of the false the field was
			// initialized with.
			dr["stavZablokovani"] = stavZablokovani.Value;
            dr["vecnaSpecifikace"] = vecnaSpecifikace.Value; 
            dr["oduvodneni"] = oduvodneni.Value; 
            dr["upozorneni"] = upozorneni.Value; 
            // The save writes the same 55 columns the load reads, name for name. A new column
            // therefore needs a field, a line in both overrides, a property and an enum member.
            dr["eKodyFunkceStatu_id"] = eKodyFunkceStatu_id.Value; 
        }

        /// <summary>Saving the class instance to database.</summary>
        protected override void ServerSaveMDA()
        {
            // The base save runs first. Only when it returns without throwing does the next call
            // happen, so a failed save skips the ZmenVerzi call.
            base.ServerSaveMDA();

            // Uses the fixed key "_eKodyRaLimityDD", the same key ServerDelete passes, after every
            // save of this class that completes.
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
        }

		/// <summary>Deleting the database row for current ID.</summary> 
		/// <param name="guid">Guid of the class instance.</param>
		public override void ServerDelete(string guid)
		{
			// Deletes by the guid passed in, which need not be this instance's own identifier. As
			// in ServerSaveMDA, the ZmenVerzi call below runs only after this returns without an
			// exception, since there is no try/finally here.
			base.ServerDelete(guid);

            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eKodyRaLimityDD");
		}
		
		#endregion Work with server - save, load, delete 

        #region Data Properties

        /// <summary>Identifikátor Projektu</summary>
        public DBGuid EProjekt_id
        {
            // The setter has three outcomes. Without write right, it throws unless the value is
            // DBGuid.AccessDeny or equals the current field; in those two cases it silently does
            // nothing. With write right, it stores any value, the sentinel included. For example,
            // a caller lacking the "eProjekt_id" right who copies a read result back passes
            // AccessDeny in and gets no exception, while setting a different guid throws.
            set
            {
                // IsAccessWrite is evaluated first, and && stops there when writing is allowed.
                // The sentinel and equality comparisons therefore run only for callers without the
                // right.
                if (!IsAccessWrite("eProjekt_id") && value != DBGuid.AccessDeny && !eProjekt_id.Equals(value))
                {
                    // Every property's message differs only by the key in parentheses,
                    // isp_eLimitPrikaz/ followed by the column name. That suffix tells which
                    // property refused the change.
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/eProjekt_id)");
                }
                // Write right is asked for again instead of reusing the result above. Without it,
                // this is where the tolerated sentinel and unchanged-value cases end with no
                // effect.
                if (IsAccessWrite("eProjekt_id"))
                {
                    eProjekt_id = value;
                }
            }
            get
            {
                // Reading is checked independently of writing. A caller with write but no read
                // right can set eProjekt_id and still gets DBGuid.AccessDeny back from this
                // getter.
                if (IsAccessRead("eProjekt_id"))
                    return eProjekt_id;
                else
                    return DBGuid.AccessDeny;
            }
        }

        /// <summary>Pořadí prviku rejstříku mezi stejně pojmenovanými</summary>
        public DBInt Poradi
        {
            set
            {
                // Keyed by "poradi", with DBInt.AccessDeny as the sentinel. Without the right,
                // assigning 2 while 2 is held passes the Equals test and is ignored, while
                // assigning 3 throws.
                if (!IsAccessWrite("poradi") && value != DBInt.AccessDeny && !poradi.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/poradi)");
                }
                if (IsAccessWrite("poradi"))
                {
                    poradi = value;
                }
            }
            get
            {
                if (IsAccessRead("poradi"))
                    return poradi;
                else
                    return DBInt.AccessDeny;
            }
        }

        /// <summary>Číslo jednací zásadníka.</summary>
        public DBString CisloJednaci
        {
            set
            {
                // The key "cisloJednaci" is spelled exactly like the column read in the load
                // override and written in the save override. Every property in this class keeps
                // key, column and field name identical.
                if (!IsAccessWrite("cisloJednaci") && value != DBString.AccessDeny && !cisloJednaci.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/cisloJednaci)");
                }
                if (IsAccessWrite("cisloJednaci"))
                {
                    cisloJednaci = value;
                }
            }
            get
            {
                if (IsAccessRead("cisloJednaci"))
                    return cisloJednaci;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Číslo EDS zásadníka.</summary>
        public DBString CisloEDS
        {
            set
            {
                if (!IsAccessWrite("cisloEDS") && value != DBString.AccessDeny && !cisloEDS.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/cisloEDS)");
                }
                if (IsAccessWrite("cisloEDS"))
                {
                    cisloEDS = value;
                }
            }
            get
            {
                // Reading never throws. Without the "cisloEDS" read right, the getter answers
                // DBString.AccessDeny, and callers can tell a hidden value from a real one only by
                // comparing with that sentinel.
                if (IsAccessRead("cisloEDS"))
                    return cisloEDS;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Název projektu.</summary>
        public DBString NazevProjektu
        {
            set
            {
                if (!IsAccessWrite("nazevProjektu") && value != DBString.AccessDeny && !nazevProjektu.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/nazevProjektu)");
                }
                // With write right, the value is stored without comparing it to the current one.
                // Every permitted set is therefore an assignment, even when the name does not
                // change.
                if (IsAccessWrite("nazevProjektu"))
                {
                    nazevProjektu = value;
                }
            }
            get
            {
                if (IsAccessRead("nazevProjektu"))
                    return nazevProjektu;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Rok projektu.</summary>
        public DBInt Rok
        {
            set
            {
                // Rok shares DBInt with Poradi. Without the "rok" right, only DBInt.AccessDeny or
                // the year already held are accepted silently.
                if (!IsAccessWrite("rok") && value != DBInt.AccessDeny && !rok.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/rok)");
                }
                if (IsAccessWrite("rok"))
                {
                    rok = value;
                }
            }
            get
            {
                if (IsAccessRead("rok"))
                    return rok;
                else
                    return DBInt.AccessDeny;
            }
        }

        /// <summary>Kód banky, do které je prováděna úhrada.</summary>
        public DBString NaVrubKodBanky
        {
            set
            {
                // No format or length check is made here. When "naVrubKodBanky" is writable, any
                // DBString is stored as given.
                if (!IsAccessWrite("naVrubKodBanky") && value != DBString.AccessDeny && !naVrubKodBanky.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/naVrubKodBanky)");
                }
                if (IsAccessWrite("naVrubKodBanky"))
                {
                    naVrubKodBanky = value;
                }
            }
            get
            {
                if (IsAccessRead("naVrubKodBanky"))
                    return naVrubKodBanky;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Název banky, do které je prováděna úhrada.</summary>
        public DBString NaVrubNazevBanky
        {
            set
            {
                if (!IsAccessWrite("naVrubNazevBanky") && value != DBString.AccessDeny && !naVrubNazevBanky.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/naVrubNazevBanky)");
                }
                if (IsAccessWrite("naVrubNazevBanky"))
                {
                    // Stored only under write right. A caller lacking it never gets here: either
                    // the condition above threw, or the value was the sentinel or unchanged.
                    naVrubNazevBanky = value;
                }
            }
            get
            {
                if (IsAccessRead("naVrubNazevBanky"))
                    return naVrubNazevBanky;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Bankovní účet, do kter je prováděna úhrada.</summary>
        public DBString NaVrubBankovniUcet
        {
            set
            {
                // The account is a DBString rather than a numeric type, and the setter passes the
                // value through unchanged once "naVrubBankovniUcet" is writable.
                if (!IsAccessWrite("naVrubBankovniUcet") && value != DBString.AccessDeny && !naVrubBankovniUcet.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/naVrubBankovniUcet)");
                }
                if (IsAccessWrite("naVrubBankovniUcet"))
                {
                    naVrubBankovniUcet = value;
                }
            }
            get
            {
                if (IsAccessRead("naVrubBankovniUcet"))
                    return naVrubBankovniUcet;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Název účastníka, pokud jde o osobu, která není fyzickou osobou.</summary>
        public DBString ObchodniJmeno
        {
            set
            {
                // Nothing here ties ObchodniJmeno to Prijmeni and Jmeno. Each of the three is
                // checked and set on its own key, so all may hold values at once.
                if (!IsAccessWrite("obchodniJmeno") && value != DBString.AccessDeny && !obchodniJmeno.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/obchodniJmeno)");
                }
                if (IsAccessWrite("obchodniJmeno"))
                {
                    obchodniJmeno = value;
                }
            }
            get
            {
                if (IsAccessRead("obchodniJmeno"))
                    return obchodniJmeno;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Příjmení účastníka, pokud jde o fyzickou osobu.</summary>
        public DBString Prijmeni
        {
            set
            {
                if (!IsAccessWrite("prijmeni") && value != DBString.AccessDeny && !prijmeni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/prijmeni)");
                }
                if (IsAccessWrite("prijmeni"))
                {
                    prijmeni = value;
                }
            }
            get
            {
                // With read denied on "prijmeni", the getter returns DBString.AccessDeny. Passing
                // that straight back into the setter is ignored without write right, so copying
                // this property between instances does not throw on a hidden value.
                if (IsAccessRead("prijmeni"))
                    return prijmeni;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Jméno účastníka, pokud jde o fyzickou osobu.</summary>
        public DBString Jmeno
        {
            set
            {
                // The right is looked up twice per set, here and in the assignment test below.
                // When writing is allowed, the && chain stops after this first call.
                if (!IsAccessWrite("jmeno") && value != DBString.AccessDeny && !jmeno.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/jmeno)");
                }
                if (IsAccessWrite("jmeno"))
                {
                    jmeno = value;
                }
            }
            get
            {
                if (IsAccessRead("jmeno"))
                    return jmeno;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Titul před jménem účastníka, pokud jde o fyzickou osobu.</summary>
        public DBString UcastnikTitulPred
        {
            set
            {
                if (!IsAccessWrite("ucastnikTitulPred") && value != DBString.AccessDeny && !ucastnikTitulPred.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/ucastnikTitulPred)");
                }
                // The title before the name and UcastnikTitulZa are separate columns, each checked
                // on its own key.
                if (IsAccessWrite("ucastnikTitulPred"))
                {
                    ucastnikTitulPred = value;
                }
            }
            get
            {
                if (IsAccessRead("ucastnikTitulPred"))
                    return ucastnikTitulPred;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Titul za jménem účastníka, pokud jde o fyzickou osobu.</summary>
        public DBString UcastnikTitulZa
        {
            set
            {
                if (!IsAccessWrite("ucastnikTitulZa") && value != DBString.AccessDeny && !ucastnikTitulZa.Equals(value))
                {
                    // The exception is raised before any assignment, so after a refused set the
                    // field keeps its previous value.
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/ucastnikTitulZa)");
                }
                if (IsAccessWrite("ucastnikTitulZa"))
                {
                    ucastnikTitulZa = value;
                }
            }
            get
            {
                if (IsAccessRead("ucastnikTitulZa"))
                    return ucastnikTitulZa;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>IČ účastníka. Pokud účastník nemá IČ, je hodnota této vlastnosti nastavena na hodnotu Not available.</summary>
        public DBString Ic
        {
            set
            {
                // Any DBString is stored when "ic" is writable. The setter makes no distinction
                // between a real number and placeholder text.
                if (!IsAccessWrite("ic") && value != DBString.AccessDeny && !ic.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/ic)");
                }
                if (IsAccessWrite("ic"))
                {
                    ic = value;
                }
            }
            get
            {
                if (IsAccessRead("ic"))
                    return ic;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>DIČ účastníka. Pokud účastník nemá DIČ, je hodnota této vlastnosti nastavena na hodnotu Not available.</summary>
        public DBString Dic
        {
            set
            {
                // Same rule as Ic, but on the "dic" key. A refused change throws
                // OnlyInformationException with "dic" in its message suffix.
                if (!IsAccessWrite("dic") && value != DBString.AccessDeny && !dic.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/dic)");
                }
                if (IsAccessWrite("dic"))
                {
                    dic = value;
                }
            }
            get
            {
                if (IsAccessRead("dic"))
                    return dic;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Rodné číslo účastníka. Pokud jde o právnickou osobu, je hodnota této vlastnosti nastavena na hodnotu Not available.</summary>
        public DBString RodneCislo
        {
            set
            {
                if (!IsAccessWrite("rodneCislo") && value != DBString.AccessDeny && !rodneCislo.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/rodneCislo)");
                }
                if (IsAccessWrite("rodneCislo"))
                {
                    rodneCislo = value;
                }
            }
            get
            {
                // Returned only with the "rodneCislo" read right, although the load and save
                // overrides still carry the column through the row for every user.
                if (IsAccessRead("rodneCislo"))
                    return rodneCislo;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>IČ účastníka pro zahraniční právnické osoby.</summary>
        public DBString IcZahranici
        {
            set
            {
                // Kept apart from Ic with its own key "icZahranici". Nothing in this class makes
                // the two mutually exclusive.
                if (!IsAccessWrite("icZahranici") && value != DBString.AccessDeny && !icZahranici.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/icZahranici)");
                }
                if (IsAccessWrite("icZahranici"))
                {
                    icZahranici = value;
                }
            }
            get
            {
                if (IsAccessRead("icZahranici"))
                    return icZahranici;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Ulice účastníka.</summary>
        public DBString Ulice
        {
            set
            {
                if (!IsAccessWrite("ulice") && value != DBString.AccessDeny && !ulice.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/ulice)");
                }
                if (IsAccessWrite("ulice"))
                {
                    // The previous value is overwritten and not kept anywhere in this class, so a
                    // property has no undo of its own.
                    ulice = value;
                }
            }
            get
            {
                if (IsAccessRead("ulice"))
                    return ulice;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Číslo popisné adresního místa stavby nebo jiného zařízení nebo číslo popisné objektu, u něhož není dáno adresní místo.</summary>
        public DBString CisloPopisne
        {
            set
            {
                // The field is a DBString, so a value such as "12a" is stored as given when
                // "cisloPopisne" is writable.
                if (!IsAccessWrite("cisloPopisne") && value != DBString.AccessDeny && !cisloPopisne.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/cisloPopisne)");
                }
                if (IsAccessWrite("cisloPopisne"))
                {
                    cisloPopisne = value;
                }
            }
            get
            {
                if (IsAccessRead("cisloPopisne"))
                    return cisloPopisne;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Číslo evidenční adresního místa stavby nebo jiného zařízení nebo číslo evidenční pozemku.</summary>
        public DBString CisloEvidencni
        {
            set
            {
                if (!IsAccessWrite("cisloEvidencni") && value != DBString.AccessDeny && !cisloEvidencni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/cisloEvidencni)");
                }
                if (IsAccessWrite("cisloEvidencni"))
                {
                    cisloEvidencni = value;
                }
            }
            get
            {
                // Readable only with the "cisloEvidencni" right, otherwise DBString.AccessDeny. If
                // that sentinel is written back while write right is held, the setter stores the
                // sentinel itself, since it accepts any value then.
                if (IsAccessRead("cisloEvidencni"))
                    return cisloEvidencni;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Číslo orientační adresního místa stavby nebo jiného zařízení nebo číslo orientační pozemku.</summary>
        public DBString CisloOrientacni
        {
            set
            {
                // The only gate on this address number is the "cisloOrientacni" write right; no
                // content check precedes the store.
                if (!IsAccessWrite("cisloOrientacni") && value != DBString.AccessDeny && !cisloOrientacni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/cisloOrientacni)");
                }
                if (IsAccessWrite("cisloOrientacni"))
                {
                    cisloOrientacni = value;
                }
            }
            get
            {
                if (IsAccessRead("cisloOrientacni"))
                    return cisloOrientacni;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Název obce.</summary>
        public DBString Obec
        {
            set
            {
                // Without the "obec" right, writing back the value just read (when reading is
                // allowed) equals the field and is a silent no-op, so an unchanged value never
                // throws.
                if (!IsAccessWrite("obec") && value != DBString.AccessDeny && !obec.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/obec)");
                }
                if (IsAccessWrite("obec"))
                {
                    obec = value;
                }
            }
            get
            {
                if (IsAccessRead("obec"))
                    return obec;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Doručovací pošta</summary>
        public DBString DorucovaciPosta
        {
            set
            {
                if (!IsAccessWrite("dorucovaciPosta") && value != DBString.AccessDeny && !dorucovaciPosta.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/dorucovaciPosta)");
                }
                if (IsAccessWrite("dorucovaciPosta"))
                {
                    // Reached under write right for any value, including the empty string a NULL
                    // column produces on load.
                    dorucovaciPosta = value;
                }
            }
            get
            {
                if (IsAccessRead("dorucovaciPosta"))
                    return dorucovaciPosta;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>PSČ účastníka.</summary>
        public DBString Psc
        {
            set
            {
                // Psc is text here. No digit or length rule is applied before the store.
                if (!IsAccessWrite("psc") && value != DBString.AccessDeny && !psc.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/psc)");
                }
                if (IsAccessWrite("psc"))
                {
                    psc = value;
                }
            }
            get
            {
                if (IsAccessRead("psc"))
                    return psc;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Název státu účastníka.</summary>
        public DBString Stat
        {
            set
            {
                if (!IsAccessWrite("stat") && value != DBString.AccessDeny && !stat.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/stat)");
                }
                if (IsAccessWrite("stat"))
                {
                    stat = value;
                }
            }
            get
            {
                // The getter ignores write right. A caller with "stat" readable but not writable
                // sees the value, yet gets an exception when changing it to something else.
                if (IsAccessRead("stat"))
                    return stat;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Kód banky příjemce.</summary>
        public DBString PrijemceKodBanky
        {
            set
            {
                // PrijemceKodBanky, PrijemceNazevBanky and PrijemceBankovniUcet parallel the three
                // NaVrub properties, but each is checked on its own key.
                if (!IsAccessWrite("prijemceKodBanky") && value != DBString.AccessDeny && !prijemceKodBanky.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/prijemceKodBanky)");
                }
                if (IsAccessWrite("prijemceKodBanky"))
                {
                    prijemceKodBanky = value;
                }
            }
            get
            {
                if (IsAccessRead("prijemceKodBanky"))
                    return prijemceKodBanky;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Název banky příjemce.</summary>
        public DBString PrijemceNazevBanky
        {
            set
            {
                if (!IsAccessWrite("prijemceNazevBanky") && value != DBString.AccessDeny && !prijemceNazevBanky.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/prijemceNazevBanky)");
                }
                if (IsAccessWrite("prijemceNazevBanky"))
                {
                    // Stored as given. This class never derives the bank name from
                    // PrijemceKodBanky or checks the two against each other.
                    prijemceNazevBanky = value;
                }
            }
            get
            {
                if (IsAccessRead("prijemceNazevBanky"))
                    return prijemceNazevBanky;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Bankovní účet příjemce.</summary>
        public DBString PrijemceBankovniUcet
        {
            set
            {
                if (!IsAccessWrite("prijemceBankovniUcet") && value != DBString.AccessDeny && !prijemceBankovniUcet.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/prijemceBankovniUcet)");
                }
                if (IsAccessWrite("prijemceBankovniUcet"))
                {
                    prijemceBankovniUcet = value;
                }
            }
            get
            {
                // A hidden read yields DBString.AccessDeny in place of the account, so code
                // reading several Prijemce properties may get a mix of real values and sentinels.
                if (IsAccessRead("prijemceBankovniUcet"))
                    return prijemceBankovniUcet;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>S.W.I.F.T. Kód banky příjemce.</summary>
        public DBString PrijemceSwift
        {
            set
            {
                // SWIFT and IBAN are plain DBString values. The setter neither checks their
                // structure nor fills one from the other.
                if (!IsAccessWrite("prijemceSwift") && value != DBString.AccessDeny && !prijemceSwift.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/prijemceSwift)");
                }
                if (IsAccessWrite("prijemceSwift"))
                {
                    prijemceSwift = value;
                }
            }
            get
            {
                if (IsAccessRead("prijemceSwift"))
                    return prijemceSwift;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>IBAN Kód banky příjemce.</summary>
        public DBString PrijemceIban
        {
            set
            {
                if (!IsAccessWrite("prijemceIban") && value != DBString.AccessDeny && !prijemceIban.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/prijemceIban)");
                }
                if (IsAccessWrite("prijemceIban"))
                {
                    // Past the rights test the assignment is unconditional, so an empty DBString
                    // replaces the field and that empty Value is what the next save writes.
                    prijemceIban = value;
                }
            }
            get
            {
                if (IsAccessRead("prijemceIban"))
                    return prijemceIban;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Variabilní symbol, který je nutné uvést v příkazu k úhradě.</summary>
        public DBString VariabilniSymbol
        {
            set
            {
                // The three payment symbols are DBString rather than numeric types. Only the
                // "variabilniSymbol" right is tested before the store.
                if (!IsAccessWrite("variabilniSymbol") && value != DBString.AccessDeny && !variabilniSymbol.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/variabilniSymbol)");
                }
                if (IsAccessWrite("variabilniSymbol"))
                {
                    variabilniSymbol = value;
                }
            }
            get
            {
                if (IsAccessRead("variabilniSymbol"))
                    return variabilniSymbol;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Konstantní symbol, který je nutné uvést v příkazu k úhradě.</summary>
        public DBString KonstantniSymbol
        {
            set
            {
                if (!IsAccessWrite("konstantniSymbol") && value != DBString.AccessDeny && !konstantniSymbol.Equals(value))
                {
                    // Raised only when the "konstantniSymbol" right is missing and the new value
                    // is neither the sentinel nor the current one.
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/konstantniSymbol)");
                }
                if (IsAccessWrite("konstantniSymbol"))
                {
                    konstantniSymbol = value;
                }
            }
            get
            {
                if (IsAccessRead("konstantniSymbol"))
                    return konstantniSymbol;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Specifický symbol, který je nutné uvést v příkazu k úhradě.</summary>
        public DBString SpecifickySymbol
        {
            set
            {
                if (!IsAccessWrite("specifickySymbol") && value != DBString.AccessDeny && !specifickySymbol.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/specifickySymbol)");
                }
                if (IsAccessWrite("specifickySymbol"))
                {
                    specifickySymbol = value;
                }
            }
            get
            {
                // Each symbol has its own read key, so "specifickySymbol" may be hidden while the
                // other two symbols are shown.
                if (IsAccessRead("specifickySymbol"))
                    return specifickySymbol;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Kontaktní osoba účastníka</summary>
        public DBString KontaktUcastnika
        {
            set
            {
                // Guarded by "kontaktUcastnika" alone. Changing this contact does not touch
                // TelefonUcastnika or EmailUcastnika, which are set separately.
                if (!IsAccessWrite("kontaktUcastnika") && value != DBString.AccessDeny && !kontaktUcastnika.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/kontaktUcastnika)");
                }
                if (IsAccessWrite("kontaktUcastnika"))
                {
                    kontaktUcastnika = value;
                }
            }
            get
            {
                if (IsAccessRead("kontaktUcastnika"))
                    return kontaktUcastnika;
                else
                    return DBString.AccessDeny;
            }
        }


        /// <summary>Telefon účastníka.</summary>
        public DBString TelefonUcastnika
        {
            set
            {
                // Phone text is stored unchanged under the "telefonUcastnika" right; no number
                // format is enforced here.
                if (!IsAccessWrite("telefonUcastnika") && value != DBString.AccessDeny && !telefonUcastnika.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/telefonUcastnika)");
                }
                if (IsAccessWrite("telefonUcastnika"))
                {
                    telefonUcastnika = value;
                }
            }
            get
            {
                if (IsAccessRead("telefonUcastnika"))
                    return telefonUcastnika;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Email účastníka.</summary>
        public DBString EmailUcastnika
        {
            set
            {
                // Stored as given when "emailUcastnika" is writable. This setter checks no address
                // syntax.
                if (!IsAccessWrite("emailUcastnika") && value != DBString.AccessDeny && !emailUcastnika.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/emailUcastnika)");
                }
                if (IsAccessWrite("emailUcastnika"))
                {
                    emailUcastnika = value;
                }
            }
            get
            {
                if (IsAccessRead("emailUcastnika"))
                    return emailUcastnika;
                else
                    return DBString.AccessDeny;
            }
        }


        /// <summary>Statutář</summary>
        public DBString StatutarUcastnika
        {
            set
            {
                if (!IsAccessWrite("statutarUcastnika") && value != DBString.AccessDeny && !statutarUcastnika.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/statutarUcastnika)");
                }
                if (IsAccessWrite("statutarUcastnika"))
                {
                    statutarUcastnika = value;
                }
            }
            get
            {
                // Without the "statutarUcastnika" read right, DBString.AccessDeny is returned
                // instead of the stored text.
                if (IsAccessRead("statutarUcastnika"))
                    return statutarUcastnika;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Vypracoval</summary>
        public DBString Vypracoval
        {
            set
            {
                // Vypracoval, VypracovalTelefon and VypracovalEmail are independent properties.
                // Setting one leaves the other two untouched.
                if (!IsAccessWrite("vypracoval") && value != DBString.AccessDeny && !vypracoval.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/vypracoval)");
                }
                if (IsAccessWrite("vypracoval"))
                {
                    vypracoval = value;
                }
            }
            get
            {
                if (IsAccessRead("vypracoval"))
                    return vypracoval;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Kontaktní telefon osoby, která projekt vytvořila.</summary>
        public DBString VypracovalTelefon
        {
            set
            {
                if (!IsAccessWrite("vypracovalTelefon") && value != DBString.AccessDeny && !vypracovalTelefon.Equals(value))
                {
                    // The refused-write message names "vypracovalTelefon", which separates it from
                    // the plain Vypracoval property's message.
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/vypracovalTelefon)");
                }
                if (IsAccessWrite("vypracovalTelefon"))
                {
                    vypracovalTelefon = value;
                }
            }
            get
            {
                if (IsAccessRead("vypracovalTelefon"))
                    return vypracovalTelefon;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Kontaktní email osoby, která projekt vytvořila.</summary>
        public DBString VypracovalEmail
        {
            set
            {
                // Equal values are tolerated without write right, so assigning the current email
                // back to "vypracovalEmail" is harmless.
                if (!IsAccessWrite("vypracovalEmail") && value != DBString.AccessDeny && !vypracovalEmail.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/vypracovalEmail)");
                }
                if (IsAccessWrite("vypracovalEmail"))
                {
                    vypracovalEmail = value;
                }
            }
            get
            {
                if (IsAccessRead("vypracovalEmail"))
                    return vypracovalEmail;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Útvar</summary>
        public DBString Utvar
        {
            set
            {
                if (!IsAccessWrite("utvar") && value != DBString.AccessDeny && !utvar.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/utvar)");
                }
                if (IsAccessWrite("utvar"))
                {
                    // With the "utvar" right granted, any value, the sentinel included, becomes
                    // the new field value.
                    utvar = value;
                }
            }
            get
            {
                if (IsAccessRead("utvar"))
                    return utvar;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Poskytovatel</summary>
        public DBString Poskytovatel
        {
            set
            {
                // Uses the same guard pattern as the other DBString properties, keyed by
                // "poskytovatel".
                if (!IsAccessWrite("poskytovatel") && value != DBString.AccessDeny && !poskytovatel.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/poskytovatel)");
                }
                if (IsAccessWrite("poskytovatel"))
                {
                    poskytovatel = value;
                }
            }
            get
            {
                if (IsAccessRead("poskytovatel"))
                    return poskytovatel;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Jméno osoby, která projekt schválila.</summary>
        public DBString Schvalil
        {
            set
            {
                // Schvalil and SchvalilFunkce are checked on separate keys, so either can be
                // refused while the other is set.
                if (!IsAccessWrite("schvalil") && value != DBString.AccessDeny && !schvalil.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/schvalil)");
                }
                if (IsAccessWrite("schvalil"))
                {
                    schvalil = value;
                }
            }
            get
            {
                if (IsAccessRead("schvalil"))
                    return schvalil;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Funkce osoby, která projekt schválila.</summary>
        public DBString SchvalilFunkce
        {
            set
            {
                if (!IsAccessWrite("schvalilFunkce") && value != DBString.AccessDeny && !schvalilFunkce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/schvalilFunkce)");
                }
                if (IsAccessWrite("schvalilFunkce"))
                {
                    schvalilFunkce = value;
                }
            }
            get
            {
                // A denied read on "schvalilFunkce" returns DBString.AccessDeny; the stored
                // function text stays in the field and is still saved.
                if (IsAccessRead("schvalilFunkce"))
                    return schvalilFunkce;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Datum schválení podle zákona o rozpočtových pravidlech.</summary>
        public DBDateTime DatumSchvaleniRD
        {
            set
            {
                // DBDateTime uses its own sentinel, DBDateTime.AccessDeny. Without the
                // "datumSchvaleniRD" right, only that sentinel or the date already held are
                // accepted without an exception.
                if (!IsAccessWrite("datumSchvaleniRD") && value != DBDateTime.AccessDeny && !datumSchvaleniRD.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/datumSchvaleniRD)");
                }
                if (IsAccessWrite("datumSchvaleniRD"))
                {
                    datumSchvaleniRD = value;
                }
            }
            get
            {
                if (IsAccessRead("datumSchvaleniRD"))
                    return datumSchvaleniRD;
                else
                    return DBDateTime.AccessDeny;
            }
        }

        /// <summary>Datum poslední úpravy projektu.</summary>
        public DBDateTime DatumUlozeni
        {
            set
            {
                if (!IsAccessWrite("datumUlozeni") && value != DBDateTime.AccessDeny && !datumUlozeni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/datumUlozeni)");
                }
                // Nothing in ServerSaveMDA sets this date. It is saved with whatever value the
                // caller or the last load left in the field.
                if (IsAccessWrite("datumUlozeni"))
                {
                    datumUlozeni = value;
                }
            }
            get
            {
                if (IsAccessRead("datumUlozeni"))
                    return datumUlozeni;
                else
                    return DBDateTime.AccessDeny;
            }
        }

        /// <summary>Datum schválení projektu.</summary>
        public DBDateTime DatumSchvaleni
        {
            set
            {
                // Independent of DatumSchvaleniRD: each of the two dates has its own key, field
                // and column, and neither is copied to the other here.
                if (!IsAccessWrite("datumSchvaleni") && value != DBDateTime.AccessDeny && !datumSchvaleni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/datumSchvaleni)");
                }
                if (IsAccessWrite("datumSchvaleni"))
                {
                    datumSchvaleni = value;
                }
            }
            get
            {
                if (IsAccessRead("datumSchvaleni"))
                    return datumSchvaleni;
                else
                    return DBDateTime.AccessDeny;
            }
        }

        /// <summary>Doplňující informace o limitní listině.</summary>
        public DBString PoznamkaPokynySpravce
        {
            set
            {
                // Free text gated only by the "poznamkaPokynySpravce" write right; no length limit
                // is applied in this class.
                if (!IsAccessWrite("poznamkaPokynySpravce") && value != DBString.AccessDeny && !poznamkaPokynySpravce.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/poznamkaPokynySpravce)");
                }
                if (IsAccessWrite("poznamkaPokynySpravce"))
                {
                    poznamkaPokynySpravce = value;
                }
            }
            get
            {
                if (IsAccessRead("poznamkaPokynySpravce"))
                    return poznamkaPokynySpravce;
                else
                    return DBString.AccessDeny;
            }
        }


        /// <summary>Limit</summary>
        public DBString Limit
        {
            set
            {
                // Limit is held as a DBString, so no numeric parsing or range check takes place in
                // this setter.
                if (!IsAccessWrite("limit") && value != DBString.AccessDeny && !limit.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/limit)");
                }
                if (IsAccessWrite("limit"))
                {
                    limit = value;
                }
            }
            get
            {
                if (IsAccessRead("limit"))
                    return limit;
                else
                    return DBString.AccessDeny;
            }
        }
		
		/// <summary>Stav IDS zablokování účtu</summary>
        public DBBool StavZablokovani
        {
            set
            {
                // The boolean sentinel is DBBool.AccessDeny. Without the "stavZablokovani" right,
                // assigning false to a never-loaded instance equals the initial false and is
                // ignored, while true throws.
                if (!IsAccessWrite("stavZablokovani") && value != DBBool.AccessDeny && !stavZablokovani.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/stavZablokovani)");
                }
                if (IsAccessWrite("stavZablokovani"))
                {
                    stavZablokovani = value;
                }
            }
            get
            {
                // A denied read returns DBBool.AccessDeny rather than true or false, so a simple
                // truth test on this getter must first rule out the sentinel.
                if (IsAccessRead("stavZablokovani"))
                    return stavZablokovani;
                else
                    return DBBool.AccessDeny;
            }
        }


        /// <summary>Věcná specifikace - ožnačení předmětu zásadníku. (Výměna za věcnou specifikaci dle účtu v daném roce.)</summary>
        public DBString VecnaSpecifikace
        {
            set
            {
                // Stored under the "vecnaSpecifikace" right as given; this class does not look the
                // text up per year or per account.
                if (!IsAccessWrite("vecnaSpecifikace") && value != DBString.AccessDeny && !vecnaSpecifikace.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/vecnaSpecifikace)");
                }
                if (IsAccessWrite("vecnaSpecifikace"))
                {
                    vecnaSpecifikace = value;
                }
            }
            get
            {
                if (IsAccessRead("vecnaSpecifikace"))
                    return vecnaSpecifikace;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Odůvodnění běžných případů.</summary>
        public DBString Oduvodneni
        {
            set
            {
                // Same three-way guard as the other DBString properties, keyed by "oduvodneni".
                if (!IsAccessWrite("oduvodneni") && value != DBString.AccessDeny && !oduvodneni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/oduvodneni)");
                }
                if (IsAccessWrite("oduvodneni"))
                {
                    oduvodneni = value;
                }
            }
            get
            {
                if (IsAccessRead("oduvodneni"))
                    return oduvodneni;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Upozornění se kterým se vytváří limitní listina.</summary>
        public DBString Upozorneni
        {
            set
            {
                // A refused change leaves upozorneni as it was, and the exception propagates to
                // the caller of the setter.
                if (!IsAccessWrite("upozorneni") && value != DBString.AccessDeny && !upozorneni.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/upozorneni)");
                }
                if (IsAccessWrite("upozorneni"))
                {
                    upozorneni = value;
                }
            }
            get
            {
                if (IsAccessRead("upozorneni"))
                    return upozorneni;
                else
                    return DBString.AccessDeny;
            }
        }

        /// <summary>Identifikátor záznamu v číselníku funkcí - &lt;eKodyFunkceStatu&gt;</summary>
        public DBGuid EKodyFunkceStatu_id
        {
            set
            {
                // Second DBGuid property, with DBGuid.AccessDeny as the tolerated sentinel. The
                // guid is stored as given and not checked against any other table here.
                if (!IsAccessWrite("eKodyFunkceStatu_id") && value != DBGuid.AccessDeny && !eKodyFunkceStatu_id.Equals(value))
                {
                    throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eLimitPrikaz/eKodyFunkceStatu_id)");
                }
                if (IsAccessWrite("eKodyFunkceStatu_id"))
                {
                    eKodyFunkceStatu_id = value;
                }
            }
            get
            {
                // The read check uses the same key as the write check, "eKodyFunkceStatu_id",
                // matching the column the load and save overrides use.
                if (IsAccessRead("eKodyFunkceStatu_id"))
                    return eKodyFunkceStatu_id;
                else
                    return DBGuid.AccessDeny;
            }
        }
        #endregion

        /// <summary>
        /// Indicates whether this object is a modeled object
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            get
            {
                // A constant true for every instance, not derived from any loaded data.
                return true;
            }
        }

		#region Loading of small lists of an object of class cLimitPrikaz
		
		/// <summary>
		/// Method directly returns list of the objects cLimitPrikaz satisfying the conditions as an generic List with type cLimitPrikaz.
		/// </summary>
		/// <param name="sId">Identified of the instance caller.</param>
		/// <param name="_where">Condition to filterring the list.</param>
		/// <param name="_addp">Additional parameters.</param>
		/// <returns>Generic List of type cLimitPrikaz satisfying the conditions.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public static List<cLimitPrikaz> LoadToList(DBGuid sId, string _where = null, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
			// A new instance is created per call only to carry the caller's sId into the inherited
			// generic LoadToList, which runs the query. If _where is left out, null is passed on
			// as the filter.
			return new cLimitPrikaz(sId).LoadToList<cLimitPrikaz>(_where, _addp);
		}

        /// <summary>
        /// Method directly returns list of the objects cLimitPrikaz satisfying the conditions as an generic List with type cLimitPrikaz.
        /// </summary>
        /// <param name="sId">Identified of the instance caller.</param>
        /// <param name="expression">A strongly-typed expression to filter list.</param>
        /// <param name="_addp">Additional parameters.</param>
        /// <returns>Generic List of type cLimitPrikaz satisfying the conditions.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public static List<cLimitPrikaz> LoadToList(DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikaz, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
        {
            // The lambda is turned into SQL WHERE text using the caller's sId. From there the same
            // path as the string overload is taken.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cLimitPrikaz(sId).LoadToList<cLimitPrikaz>(_where, _addp);
        }

        /// <summary>
        /// Method returns the count of rows of the class cLimitPrikaz specified by the lambda expression
        /// </summary>
        /// <param name="sId">Identified of the instance caller.</param>
        /// <param name="expression">A strongly-typed expression to filter list.</param>
        /// <param name="parameters">Additional parameters.</param>
        /// <returns>Count of the rows of the cLimitPrikaz specified by the lambda expression.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public static int GetRecordsCount(DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikaz, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Unlike the list methods, the count goes straight to the static data-communication
            // call. The temporary instance is built only to obtain SQLObjectName.
            var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return CYVETO.CYVETOFramework.CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cLimitPrikaz(sId).SQLObjectName, sId, _where, parameters);
        }

        /// <summary>
        /// Method returns true if exists at last one row of the class cLimitPrikaz specified by the overloaded lambda expresion.
        /// </summary>
        /// <param name="sId">Identified of the instance caller.</param>
        /// <param name="expression">A strongly-typed expression to filter list.</param>
        /// <param name="parameters">Additional parameters.</param>
        /// <returns>true if exists at last one row of the class cLimitPrikaz specified by the overloaded lambda expresion.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public static bool ExistsRecords(DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikaz, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null)
        {
            // Runs the full count and compares it with zero, so a count of 3 gives true and 0
            // gives false. No row data is turned into instances.
            return GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// Method directly returns instance of the cLimitPrikaz class if the row
        /// satisfies the conditions or null. The first accessible row will be returned
        /// when the conditions are not mutually exclusive.
        /// </summary>
        /// <param name="sId">Identified of the instance caller.</param>
        /// <param name="expression">A strongly-typed expression to filter list.</param>
        /// <param name="parameters">Additional parameters.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text for message box exception if rows count is more than one row.</param>
        /// <returns>Instance of the cLimitPrikaz class if the row
        /// satisfies the conditions or null.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public static cLimitPrikaz GetSingleOrNull(DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikaz, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Same WHERE translation as the other lambda overloads. The inherited GetSingleOrNull
            // on a temporary instance then decides between returning an instance and returning
            // null.
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            return new cLimitPrikaz(sId).GetSingleOrNull<cLimitPrikaz>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// Method directly returns instance of the cLimitPrikaz class if the row
        /// satisfies the conditions.
        /// </summary>
        /// <param name="sId">Identified of the instance caller.</param>
        /// <param name="expression">A strongly-typed expression to filter list.</param>
        /// <param name="parameters">Additional parameters.</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">Text for message box exception if rows count is more than one row.</param>
        /// <param name="textProNullOnlyMessageBoxException">Text for message box exception if row for the conditions was not found.</param>
        /// <returns>Instance of the cLimitPrikaz class if the row
        /// satisfies the conditions.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public static cLimitPrikaz GetSingle(DBGuid sId, System.Linq.Expressions.Expression<Func<cLimitPrikaz, bool>> expression, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Differs from GetSingleOrNull by the extra text for the not-found case, which is
            // forwarded with the other text unchanged to the inherited GetSingle.
            return new cLimitPrikaz(sId).GetSingle<cLimitPrikaz>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }
		
		#endregion

	}
}
