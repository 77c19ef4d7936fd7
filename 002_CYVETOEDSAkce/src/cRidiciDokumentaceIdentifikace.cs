/*
 * Maps one row of the _eRidiciDokumentaceIdentifikace data object to a serializable entity built
 * on cIsprofinCommunication, with each column held in a DBString, DBDateTime or DBGuid field.
 * Loading runs from a DataRow into the fields through FillPropertiesFromDataRowAfterLoadMDA.
 * Saving runs back through FillDataRowFromPropertiesBeforeSaveMDA, which writes every field except
 * hashbyteCol. Between the two, callers use public properties that ask the base class for read or
 * write rights by column key: a denied read returns an AccessDeny marker, and a denied write that
 * would change the value throws OnlyInformationException. Static helpers turn a where string or a
 * LINQ expression into a query and return a list, a count, an existence flag or one object.
 */
using CYVETO.CYVETOFramework;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework.Exceptions;
using System.ServiceModel.Activation;
using CYVETO.EDS.Base;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;



namespace CYVETO.EDS.Akce {
	/// <summary>
	/// Each instance is bound to the user identifier passed to its public constructor. The static
	/// query helpers create a short-lived instance only to reach the base-class loaders and
	/// SQLObjectName. Fields match columns one to one, so a new column needs an enum member, a
	/// field, a line in each Fill method and a property, all with matching key strings.
	/// </summary>
	[Serializable]
	public class cRidiciDokumentaceIdentifikace  : cIsprofinCommunication 
	{
        /// <summary>
        /// Holds ID plus one member per mapped column, in PascalCase. Apart from ID, each member
        /// has the same name as a public property below. SetPropertiesFromDataRow passes this enum
        /// as the type argument and a chosen subset as propertiesToSet to the base method, so keep
        /// member names and property names the same when renaming either.
        /// </summary>
        public enum Properties {

            /// <summary>
            /// ID
            /// </summary>
            ID,

            /// <summary>
            /// identifikacniCisloEDS
            /// </summary>
            IdentifikacniCisloEDS,

            /// <summary>
            /// identifikacniCisloSF
            /// </summary>
            IdentifikacniCisloSF,

            /// <summary>
            /// kapitola
            /// </summary>
            Kapitola,

            /// <summary>
            /// vykonovaStruktura
            /// </summary>
            VykonovaStruktura,

            /// <summary>
            /// nazevProjektu
            /// </summary>
            NazevProjektu,

            /// <summary>
            /// formaFinancovani
            /// </summary>
            FormaFinancovani,

            /// <summary>
            /// stredisko
            /// </summary>
            Stredisko,

            /// <summary>
            /// kodPriorityProjektu
            /// </summary>
            KodPriorityProjektu,

            /// <summary>
            /// prioritaSpravceI
            /// </summary>
            PrioritaSpravceI,

            /// <summary>
            /// prioritaSpravceII
            /// </summary>
            PrioritaSpravceII,

            /// <summary>
            /// ucastnikNazev
            /// </summary>
            UcastnikNazev,

            /// <summary>
            /// ucastnikObchodniJmeno
            /// </summary>
            UcastnikObchodniJmeno,

            /// <summary>
            /// ucastnikJmeno
            /// </summary>
            UcastnikJmeno,

            /// <summary>
            /// ucastnikPrijmeni
            /// </summary>
            UcastnikPrijmeni,

            /// <summary>
            /// ucastnikTitulPred
            /// </summary>
            UcastnikTitulPred,

            /// <summary>
            /// ucastnikTitulZa
            /// </summary>
            UcastnikTitulZa,

            /// <summary>
            /// ucastnikStat
            /// </summary>
            UcastnikStat,

            /// <summary>
            /// ucastnikUlice
            /// </summary>
            UcastnikUlice,

            /// <summary>
            /// ucastnikCisPopis
            /// </summary>
            UcastnikCisPopis,

            /// <summary>
            /// ucastnikCisEvid
            /// </summary>
            UcastnikCisEvid,

            /// <summary>
            /// ucastnikCisOri
            /// </summary>
            UcastnikCisOri,

            /// <summary>
            /// ucastnikPSC
            /// </summary>
            UcastnikPSC,

            /// <summary>
            /// ucastnikObec
            /// </summary>
            UcastnikObec,

            /// <summary>
            /// ucastnikDorucPosta
            /// </summary>
            UcastnikDorucPosta,

            /// <summary>
            /// ucastnikOkresLAU
            /// </summary>
            UcastnikOkresLAU,

            /// <summary>
            /// ucastnikOkresLAUNazev
            /// </summary>
            UcastnikOkresLAUNazev,

            /// <summary>
            /// ic
            /// </summary>
            Ic,

            /// <summary>
            /// dic
            /// </summary>
            Dic,

            /// <summary>
            /// rc
            /// </summary>
            Rc,

            /// <summary>
            /// icZahranici
            /// </summary>
            IcZahranici,

            /// <summary>
            /// pravniForma
            /// </summary>
            PravniForma,

            /// <summary>
            /// cisloUctu
            /// </summary>
            CisloUctu,

            /// <summary>
            /// kodBanky
            /// </summary>
            KodBanky,

            /// <summary>
            /// iban
            /// </summary>
            Iban,

            /// <summary>
            /// swift
            /// </summary>
            Swift,

            /// <summary>
            /// kontakt
            /// </summary>
            Kontakt,

            /// <summary>
            /// kontaktTel
            /// </summary>
            KontaktTel,

            /// <summary>
            /// kontaktFax
            /// </summary>
            KontaktFax,

            /// <summary>
            /// kontaktEmail
            /// </summary>
            KontaktEmail,

            /// <summary>
            /// statutar
            /// </summary>
            Statutar,

            /// <summary>
            /// statutarTel
            /// </summary>
            StatutarTel,

            /// <summary>
            /// statutarFax
            /// </summary>
            StatutarFax,

            /// <summary>
            /// statutarEmail
            /// </summary>
            StatutarEmail,

            /// <summary>
            /// statutarFunkce
            /// </summary>
            StatutarFunkce,

            /// <summary>
            /// realizaceCisEvid
            /// </summary>
            RealizaceCisEvid,

            /// <summary>
            /// realizaceCisOri
            /// </summary>
            RealizaceCisOri,

            /// <summary>
            /// realizaceCisPopis
            /// </summary>
            RealizaceCisPopis,

            /// <summary>
            /// realizacePSC
            /// </summary>
            RealizacePSC,

            /// <summary>
            /// realizaceObec
            /// </summary>
            RealizaceObec,

            /// <summary>
            /// realizaceDorucPosta
            /// </summary>
            RealizaceDorucPosta,

            /// <summary>
            /// realizaceUlice
            /// </summary>
            RealizaceUlice,

            /// <summary>
            /// realizaceStat
            /// </summary>
            RealizaceStat,

            /// <summary>
            /// realizaceLinie
            /// </summary>
            RealizaceLinie,

            /// <summary>
            /// alokaceOkresLau
            /// </summary>
            AlokaceOkresLau,

            /// <summary>
            /// okresLauNazev
            /// </summary>
            OkresLauNazev,

            /// <summary>
            /// ksd
            /// </summary>
            Ksd,

            /// <summary>
            /// prilohy
            /// </summary>
            Prilohy,

            /// <summary>
            /// bilanceZobrazeni
            /// </summary>
            BilanceZobrazeni,

            /// <summary>
            /// paragraf
            /// </summary>
            Paragraf,

            /// <summary>
            /// zapsalDoSystemu
            /// </summary>
            ZapsalDoSystemu,

            /// <summary>
            /// datumZapisu
            /// </summary>
            DatumZapisu,

            /// <summary>
            /// zapsanoNaZaklade
            /// </summary>
            ZapsanoNaZaklade,

            /// <summary>
            /// eRidiciDokumentace_id
            /// </summary>
            ERidiciDokumentace_id,

            /// <summary>
            /// Matches the read-only HashbyteCol property and the single column name returned by
            /// OnlySelectColumns.
            /// </summary>
            HashbyteCol,
        }
 

		/// <summary>
		/// Backing fields hold the last loaded or assigned value of each column. The public
		/// properties reach them only after a rights check, while both Fill methods read and write
		/// them directly with no check at all.
		/// </summary>
		private DBString identifikacniCisloEDS;
		
		private DBString identifikacniCisloSF;
		
		private DBString kapitola;
		
		private DBString vykonovaStruktura;
		
		private DBString nazevProjektu;
		
		private DBString formaFinancovani;
		
		private DBString stredisko;
		
		private DBString kodPriorityProjektu;
		
		private DBString prioritaSpravceI;
		
		private DBString prioritaSpravceII;
		
		private DBString ucastnikNazev;
		
		private DBString ucastnikObchodniJmeno;
		
		private DBString ucastnikJmeno;
		
		private DBString ucastnikPrijmeni;
		
		private DBString ucastnikTitulPred;
		
		private DBString ucastnikTitulZa;
		
		private DBString ucastnikStat;
		
		private DBString ucastnikUlice;
		
		private DBString ucastnikCisPopis;
		
		private DBString ucastnikCisEvid;
		
		private DBString ucastnikCisOri;
		
		private DBString ucastnikPSC;
		
		private DBString ucastnikObec;
		
		private DBString ucastnikDorucPosta;
		
		private DBString ucastnikOkresLAU;
		
		private DBString ucastnikOkresLAUNazev;
		
		private DBString ic;
		
		private DBString dic;
		
		private DBString rc;
		
		private DBString icZahranici;
		
		private DBString pravniForma;
		
		private DBString cisloUctu;
		
		private DBString kodBanky;
		
		private DBString iban;
		
		private DBString swift;
		
		private DBString kontakt;
		
		private DBString kontaktTel;
		
		private DBString kontaktFax;
		
		private DBString kontaktEmail;
		
		private DBString statutar;
		
		private DBString statutarTel;
		
		private DBString statutarFax;
		
		private DBString statutarEmail;
		
		private DBString statutarFunkce;
		
		private DBString realizaceCisEvid;
		
		private DBString realizaceCisOri;
		
		private DBString realizaceCisPopis;
		
		private DBString realizacePSC;
		
		private DBString realizaceObec;
		
		private DBString realizaceDorucPosta;
		
		private DBString realizaceUlice;
		
		private DBString realizaceStat;
		
		private DBString realizaceLinie;
		
		private DBString alokaceOkresLau;
		
		private DBString okresLauNazev;
		
		private DBString ksd;
		
		private DBString prilohy;
		
		private DBString bilanceZobrazeni;
		
		private DBString paragraf;
		
		private DBString zapsalDoSystemu;
		
		/// <summary>
		/// datumZapisu is the only DBDateTime field, so it uses DBDateTime.AccessDeny rather than
		/// the DBString marker in its property.
		/// </summary>
		private DBDateTime datumZapisu;
		
		private DBString zapsanoNaZaklade;
		
		/// <summary>
		/// eRidiciDokumentace_id is the only DBGuid field. Like datumZapisu, it is filled from the
		/// cell's text form on load.
		/// </summary>
		private DBGuid eRidiciDokumentace_id;
		
		/// <summary>
		/// hashbyteCol is filled on load, has no setter, and is not written back by the save
		/// method, so its value can only come from the data row.
		/// </summary>
		private DBString hashbyteCol;
		
		/// <summary>
		/// The parameterless constructor is private, so outside code must supply a user identifier
		/// through the DBGuid constructor. This one assigns no field.
		/// </summary>
		private cRidiciDokumentaceIdentifikace() {}

        /// <summary>
        /// Konstruktor. Specifikuje identifikátor objektu uloženého v IS. Načte data z IS.
        /// <example>cObjekt objekt = new cObjekt(new DBGuid("uuid")) </example>
        /// </summary>
        /// <param name="sId">identifikátor.</param>
		
		public cRidiciDokumentaceIdentifikace(DBGuid sId) : 	base(sId)
		{
		}

        /// <summary>
        /// Jméno IS objektu
        /// </summary>
		public override string SQLObjectName
		{
			// Returns the fixed object name that addresses the data store. GetRecordsCount reads
			// it from a new instance to name the source it counts, so changing it moves both
			// loading and counting.
			get { return("_eRidiciDokumentaceIdentifikace"); }
		}
     

        /// <summary>
        /// Generická metoda pro vytvoření snapshotů jako vlastností objektu (FillPropertiesFromDataRow). Konkrétní instance typu musí modelovat webové pripojení.
        /// </summary>
        /// <param name="dr"></param>
        public void SetPropertiesFromDataRow(DataRow dr, params Properties[] propertiesToSet) {
                // Forwards to the generic base method with Properties as the type argument, so
                // callers choose columns by enum member rather than by string. With no members
                // passed, propertiesToSet is an empty array, and what that means is decided by the
                // base method.
                base.SetPropertiesFromDataRow<Properties>(dr, propertiesToSet);
        }

        /// <summary>
        /// Metoda pro naplnění snapshotů z datového řádku. Zděděná metoda je volána ze SetPropertiesFromDataRow v base třídě.
        /// </summary>
        /// <param name="dr"></param>		
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			
			// Each column is read by name, turned into text with ToString, and cast to its wrapper
			// type. A DBNull cell therefore arrives as an empty string, so null and empty cannot
			// be told apart after a load. A column missing from the row's table makes the DataRow
			// indexer throw ArgumentException, which stops the fill part way with the earlier
			// fields already replaced.
			identifikacniCisloEDS = (DBString) dr["identifikacniCisloEDS"].ToString();
			
			identifikacniCisloSF = (DBString) dr["identifikacniCisloSF"].ToString();
			
			kapitola = (DBString) dr["kapitola"].ToString();
			
			vykonovaStruktura = (DBString) dr["vykonovaStruktura"].ToString();
			
			nazevProjektu = (DBString) dr["nazevProjektu"].ToString();
			
			formaFinancovani = (DBString) dr["formaFinancovani"].ToString();
			
			stredisko = (DBString) dr["stredisko"].ToString();
			
			kodPriorityProjektu = (DBString) dr["kodPriorityProjektu"].ToString();
			
			prioritaSpravceI = (DBString) dr["prioritaSpravceI"].ToString();
			
			prioritaSpravceII = (DBString) dr["prioritaSpravceII"].ToString();
			
			// The same read-text-and-cast step repeats for each column below. The column name
			// string must match the key used by that column's property and the name used in the
			// save method.
			ucastnikNazev = (DBString) dr["ucastnikNazev"].ToString();
			
			ucastnikObchodniJmeno = (DBString) dr["ucastnikObchodniJmeno"].ToString();
			
			ucastnikJmeno = (DBString) dr["ucastnikJmeno"].ToString();
			
			ucastnikPrijmeni = (DBString) dr["ucastnikPrijmeni"].ToString();
			
			ucastnikTitulPred = (DBString) dr["ucastnikTitulPred"].ToString();
			
			ucastnikTitulZa = (DBString) dr["ucastnikTitulZa"].ToString();
			
			ucastnikStat = (DBString) dr["ucastnikStat"].ToString();
			
			ucastnikUlice = (DBString) dr["ucastnikUlice"].ToString();
			
			ucastnikCisPopis = (DBString) dr["ucastnikCisPopis"].ToString();
			
			ucastnikCisEvid = (DBString) dr["ucastnikCisEvid"].ToString();
			
			ucastnikCisOri = (DBString) dr["ucastnikCisOri"].ToString();
			
			ucastnikPSC = (DBString) dr["ucastnikPSC"].ToString();
			
			ucastnikObec = (DBString) dr["ucastnikObec"].ToString();
			
			ucastnikDorucPosta = (DBString) dr["ucastnikDorucPosta"].ToString();
			
			ucastnikOkresLAU = (DBString) dr["ucastnikOkresLAU"].ToString();
			
			ucastnikOkresLAUNazev = (DBString) dr["ucastnikOkresLAUNazev"].ToString();
			
			ic = (DBString) dr["ic"].ToString();
			
			dic = (DBString) dr["dic"].ToString();
			
			rc = (DBString) dr["rc"].ToString();
			
			icZahranici = (DBString) dr["icZahranici"].ToString();
			
			pravniForma = (DBString) dr["pravniForma"].ToString();
			
			cisloUctu = (DBString) dr["cisloUctu"].ToString();
			
			kodBanky = (DBString) dr["kodBanky"].ToString();
			
			iban = (DBString) dr["iban"].ToString();
			
			swift = (DBString) dr["swift"].ToString();
			
			kontakt = (DBString) dr["kontakt"].ToString();
			
			kontaktTel = (DBString) dr["kontaktTel"].ToString();
			
			kontaktFax = (DBString) dr["kontaktFax"].ToString();
			
			kontaktEmail = (DBString) dr["kontaktEmail"].ToString();
			
			statutar = (DBString) dr["statutar"].ToString();
			
			statutarTel = (DBString) dr["statutarTel"].ToString();
			
			statutarFax = (DBString) dr["statutarFax"].ToString();
			
			statutarEmail = (DBString) dr["statutarEmail"].ToString();
			
			statutarFunkce = (DBString) dr["statutarFunkce"].ToString();
			
			realizaceCisEvid = (DBString) dr["realizaceCisEvid"].ToString();
			
			realizaceCisOri = (DBString) dr["realizaceCisOri"].ToString();
			
			realizaceCisPopis = (DBString) dr["realizaceCisPopis"].ToString();
			
			realizacePSC = (DBString) dr["realizacePSC"].ToString();
			
			realizaceObec = (DBString) dr["realizaceObec"].ToString();
			
			realizaceDorucPosta = (DBString) dr["realizaceDorucPosta"].ToString();
			
			realizaceUlice = (DBString) dr["realizaceUlice"].ToString();
			
			realizaceStat = (DBString) dr["realizaceStat"].ToString();
			
			realizaceLinie = (DBString) dr["realizaceLinie"].ToString();
			
			alokaceOkresLau = (DBString) dr["alokaceOkresLau"].ToString();
			
			okresLauNazev = (DBString) dr["okresLauNazev"].ToString();
			
			ksd = (DBString) dr["ksd"].ToString();
			
			prilohy = (DBString) dr["prilohy"].ToString();
			
			bilanceZobrazeni = (DBString) dr["bilanceZobrazeni"].ToString();
			
			paragraf = (DBString) dr["paragraf"].ToString();
			
			zapsalDoSystemu = (DBString) dr["zapsalDoSystemu"].ToString();
			
			// datumZapisu also goes through text. For a DateTime cell, ToString formats it in the
			// current culture, and that text is cast to DBDateTime, so the conversion has to read
			// back that same format. An empty cell gives an empty string to the cast.
			datumZapisu = (DBDateTime) dr["datumZapisu"].ToString();
			
			zapsanoNaZaklade = (DBString) dr["zapsanoNaZaklade"].ToString();
			
			// The Guid cell becomes its text form before the cast to DBGuid. An empty cell yields
			// an empty string, and how that is handled is left to the DBGuid conversion.
			eRidiciDokumentace_id = (DBGuid) dr["eRidiciDokumentace_id"].ToString();
			
			// hashbyteCol is loaded like the other text columns but has no matching line in the
			// save method, so it travels only from the row into the object.
			hashbyteCol = (DBString) dr["hashbyteCol"].ToString();
					
		}

        /// <summary>
        /// Metoda pro uložení snapshotu do data row, ktery je ukládany DB metodou SaveChanges.
        /// </summary>
        /// <param name="dr"></param>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            
			// Writes each field's Value straight into the row under the same column name used on
			// load, bypassing the property rights checks. Whatever a field holds therefore goes to
			// the row, including an AccessDeny marker stored by a caller with write right.
			// hashbyteCol is skipped, so that column keeps whatever the row already held.
			dr["identifikacniCisloEDS"] =  identifikacniCisloEDS.Value;
			
			dr["identifikacniCisloSF"] =  identifikacniCisloSF.Value;
			
			dr["kapitola"] =  kapitola.Value;
			
			dr["vykonovaStruktura"] =  vykonovaStruktura.Value;
			
			dr["nazevProjektu"] =  nazevProjektu.Value;
			
			dr["formaFinancovani"] =  formaFinancovani.Value;
			
			dr["stredisko"] =  stredisko.Value;
			
			dr["kodPriorityProjektu"] =  kodPriorityProjektu.Value;
			
			dr["prioritaSpravceI"] =  prioritaSpravceI.Value;
			
			dr["prioritaSpravceII"] =  prioritaSpravceII.Value;
			
			dr["ucastnikNazev"] =  ucastnikNazev.Value;
			
			dr["ucastnikObchodniJmeno"] =  ucastnikObchodniJmeno.Value;
			
			dr["ucastnikJmeno"] =  ucastnikJmeno.Value;
			
			dr["ucastnikPrijmeni"] =  ucastnikPrijmeni.Value;
			
			dr["ucastnikTitulPred"] =  ucastnikTitulPred.Value;
			
			dr["ucastnikTitulZa"] =  ucastnikTitulZa.Value;
			
			dr["ucastnikStat"] =  ucastnikStat.Value;
			
			dr["ucastnikUlice"] =  ucastnikUlice.Value;
			
			dr["ucastnikCisPopis"] =  ucastnikCisPopis.Value;
			
			dr["ucastnikCisEvid"] =  ucastnikCisEvid.Value;
			
			dr["ucastnikCisOri"] =  ucastnikCisOri.Value;
			
			dr["ucastnikPSC"] =  ucastnikPSC.Value;
			
			dr["ucastnikObec"] =  ucastnikObec.Value;
			
			dr["ucastnikDorucPosta"] =  ucastnikDorucPosta.Value;
			
			dr["ucastnikOkresLAU"] =  ucastnikOkresLAU.Value;
			
			dr["ucastnikOkresLAUNazev"] =  ucastnikOkresLAUNazev.Value;
			
			dr["ic"] =  ic.Value;
			
			dr["dic"] =  dic.Value;
			
			dr["rc"] =  rc.Value;
			
			dr["icZahranici"] =  icZahranici.Value;
			
			dr["pravniForma"] =  pravniForma.Value;
			
			dr["cisloUctu"] =  cisloUctu.Value;
			
			dr["kodBanky"] =  kodBanky.Value;
			
			dr["iban"] =  iban.Value;
			
			dr["swift"] =  swift.Value;
			
			dr["kontakt"] =  kontakt.Value;
			
			dr["kontaktTel"] =  kontaktTel.Value;
			
			dr["kontaktFax"] =  kontaktFax.Value;
			
			dr["kontaktEmail"] =  kontaktEmail.Value;
			
			dr["statutar"] =  statutar.Value;
			
			dr["statutarTel"] =  statutarTel.Value;
			
			dr["statutarFax"] =  statutarFax.Value;
			
			dr["statutarEmail"] =  statutarEmail.Value;
			
			dr["statutarFunkce"] =  statutarFunkce.Value;
			
			dr["realizaceCisEvid"] =  realizaceCisEvid.Value;
			
			dr["realizaceCisOri"] =  realizaceCisOri.Value;
			
			dr["realizaceCisPopis"] =  realizaceCisPopis.Value;
			
			dr["realizacePSC"] =  realizacePSC.Value;
			
			dr["realizaceObec"] =  realizaceObec.Value;
			
			dr["realizaceDorucPosta"] =  realizaceDorucPosta.Value;
			
			dr["realizaceUlice"] =  realizaceUlice.Value;
			
			dr["realizaceStat"] =  realizaceStat.Value;
			
			dr["realizaceLinie"] =  realizaceLinie.Value;
			
			dr["alokaceOkresLau"] =  alokaceOkresLau.Value;
			
			dr["okresLauNazev"] =  okresLauNazev.Value;
			
			dr["ksd"] =  ksd.Value;
			
			dr["prilohy"] =  prilohy.Value;
			
			dr["bilanceZobrazeni"] =  bilanceZobrazeni.Value;
			
			dr["paragraf"] =  paragraf.Value;
			
			dr["zapsalDoSystemu"] =  zapsalDoSystemu.Value;
			
			// datumZapisu.Value is assigned as it is; the DataRow converts or rejects it according
			// to the column's data type.
			dr["datumZapisu"] =  datumZapisu.Value;
			
			dr["zapsanoNaZaklade"] =  zapsanoNaZaklade.Value;
			
			// This is the last column written. ID is not set here, so the key column is left to
			// the base class.
			dr["eRidiciDokumentace_id"] =  eRidiciDokumentace_id.Value;
					
		}

        /// <summary>
        /// Generováno pro IS objekty, které obsahuje autorizační sloupce.
        /// </summary>
        public override bool JeToModelovanyObjekt
        {
            // Always true for this type. Its summary ties it to objects with authorization
            // columns, which matches the per-column rights checks made by every property below.
            get { return true; }
        }

        /// <summary>
        /// metoda načítající do seznamu všechny objekty typu cRidiciDokumentaceIdentifikace
        /// </summary>
        /// <param name="_where">podmínka v where klauzuli (bez klíčového slova WHERE)</param>
        /// <param name="sId">identifikační objekt uživatele</param>
        /// <param name="_addp">parametry pro konektivní vrstvu</param>
        /// <returns>pokud je načtena chyba, vrací null</returns>
        public static List<cRidiciDokumentaceIdentifikace> LoadToList(DBGuid sId, string _where = null, CYVETODataProviderParameters _addp = null)
        {
            // Builds a short-lived instance bound to sId and calls the generic base loader with
            // the raw where text. A null _where is passed through unchanged, and the third
            // argument is always null here. Per the summary, the result is null on a load error,
            // so check it before iterating.
            return new cRidiciDokumentaceIdentifikace(sId).LoadToList<cRidiciDokumentaceIdentifikace>(_where, _addp, null);
        }

        /// <summary>
        /// metoda načítající do seznamu všechny objekty typu cRidiciDokumentaceIdentifikace
        /// </summary>
        /// <param name="sId">identifikační objekt uživatele</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="_addp">parametry pro konektivní vrstvu</param>
        /// <returns>pokud je načtena chyba, vrací null</returns>
        public static List<cRidiciDokumentaceIdentifikace> LoadToList(DBGuid sId, Expression<Func<cRidiciDokumentaceIdentifikace, bool>> expression, CYVETODataProviderParameters _addp = null)
        {
            // Translates the lambda into SQL where text with the same visitor used by the counting
            // and single-object helpers. The user identifier goes in alongside the expression, so
            // the visitor can take it into account.
            string _where = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Once the where text exists, this is the same call as the string overload, so both
            // overloads share one load path and one error behaviour.
            return new cRidiciDokumentaceIdentifikace(sId).LoadToList<cRidiciDokumentaceIdentifikace>(_where, _addp, null);
        }

        /// <summary>
        /// metoda načítající do seznamu všechny objekty typu cRidiciDokumentaceIdentifikace
        /// </summary>
        /// <param name="sId">identifikační objekt uživatele</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">addp parametry pro konektivní vrstvu</param>
        /// <returns>pokud je načtena chyba, vrací 0</returns>
        public static int GetRecordsCount(DBGuid sId, Expression<Func<cRidiciDokumentaceIdentifikace, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // Builds the where text from the lambda exactly as LoadToList does, so a count matches
            // the rows a list load would return for the same expression.
            string s = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Asks the data communication layer for a row count by object name, user, where text
            // and parameters; no entity is built from the result here. The new instance exists
            // only so SQLObjectName can be read, which keeps the count on the same object name as
            // the loaders.
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(new cRidiciDokumentaceIdentifikace(sId).SQLObjectName, sId, s, parameters);
        }

        /// <summary>
        /// metoda tato rovna true pokud existují záznamy v metodě v datovém úložišti (nemusí být stáhnuté a nemusí být v paměti)
        /// </summary>
        /// <param name="sId">identifikační objekt uživatele</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">addp parametry pro konektivní vrstvu</param>
        /// <returns>pokud je načtena chyba, vrací false</returns>
        public static bool ExistsRecords(DBGuid sId, Expression<Func<cRidiciDokumentaceIdentifikace, bool>> expression, CYVETODataProviderParameters parameters = null)
        {
            // True only when the count is above zero: a count of 3 gives true and 0 gives false.
            // The 0 that GetRecordsCount documents for an error also reads as false, so an error
            // and an empty result look the same to the caller.
            return cRidiciDokumentaceIdentifikace.GetRecordsCount(sId, expression, parameters) > 0;
        }

        /// <summary>
        /// metoda načítající na server a vrací jeden objekt typu  (pokud je v dotazu vráceno více zanamů) 
        /// </summary>
        /// <param name="sId">identifikační objekt uživatele</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">addp parametry pro konektivní vrstvu</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text, který je uveden do jen informační chyby</param>
        /// <returns>pokud je načtena chyba, vrací false</returns>
        public static cRidiciDokumentaceIdentifikace GetSingleOrNull(DBGuid sId, Expression<Func<cRidiciDokumentaceIdentifikace, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
        {
            // Uses the same visitor to produce the where text, then hands off to the base
            // single-object loader.
            string s = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // The optional text is passed for the case where several rows match. How zero or
            // several rows are treated is decided by the base GetSingleOrNull.
            return new cRidiciDokumentaceIdentifikace(sId).GetSingleOrNull<cRidiciDokumentaceIdentifikace>(s, parameters, textProViceZaznamuOnlyMessageBoxException);
        }

        /// <summary>
        /// metoda načítající na server a vrací jeden objekt typu  (pokud je v dotazu vráceno více nebo 0 zanamů vyhodí výjimku OnlyInformationException - tj. chybu hlášenou uživateli) 
        /// </summary>
        /// <param name="sId">identifikační objekt uživatele</param>
        /// <param name="expression">LINQ expression</param>
        /// <param name="parameters">addp parametry pro konektivní vrstvu</param>
        /// <param name="textProViceZaznamuOnlyMessageBoxException">text, který je uveden do jen informační chyby, pokud uvedeno více objektů v dotazu, pokud neuvedeno defaultní text</param>
        /// <param name="textProNullOnlyMessageBoxException">text, který je uveden do jen informační chyby, pokud uvedeno 0 objektů v dotazu, pokud neuvedeno defaultní text</param>
        /// <returns>pokud je načtena chyba, vrací false</returns>
        public static cRidiciDokumentaceIdentifikace GetSingle(DBGuid sId, Expression<Func<cRidiciDokumentaceIdentifikace, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
        {
            // Where text is built the same way as in every other expression-based helper in this
            // class.
            string s = CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId);
            // Both optional texts are forwarded: one for several matching rows and one for none.
            // When either is null, the base method's default text is used, as the summary states.
            return new cRidiciDokumentaceIdentifikace(sId).GetSingle<cRidiciDokumentaceIdentifikace>(s, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// seznam sloupců pro jejich požadované LOADování
        /// </summary>
        public override List<string> OnlySelectColumns
        {
            // Returns a new list on every read, holding only HashbyteCol, so a caller can change
            // the list without affecting later reads.
            get { return new List<string> { "HashbyteCol" }; }
        }

		/// <summary>
        /// identifikacniCisloEDS
        /// </summary>
		public DBString IdentifikacniCisloEDS
		{
            // The setter separates three cases by the write right for key "identifikacniCisloEDS".
            // With the right, the value is stored. Without it, an unchanged value or the
            // AccessDeny marker is dropped silently. Without it, any other value throws before the
            // field changes.
            set
            {
		// Trace without write right, field holding text A: assigning A fails the third test, and
		// assigning DBString.AccessDeny fails the second, so neither throws. Assigning B passes
		// all three tests and throws OnlyInformationException. This lets code write back a value
		// it has just read without tripping on a column it may not change.
		if (!this.IsAccessWrite("identifikacniCisloEDS") && value != DBString.AccessDeny &&  !identifikacniCisloEDS.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/identifikacniCisloEDS)"));

                // Checked a second time instead of using an else, so the silent cases above fall
                // through here and leave the field as it was.
                if (this.IsAccessWrite("identifikacniCisloEDS"))
                    identifikacniCisloEDS = value;
            }
            // Reads need their own right. The read and write checks are separate calls, so a
            // caller may be allowed to write a column but not read it, or the reverse.
            get
            {
                // A denied read returns the AccessDeny marker instead of throwing. Code that uses
                // the result must compare it with DBString.AccessDeny before treating it as data.
                // Passing it back to the setter is one of the silent cases above.
                if (this.IsAccessRead("identifikacniCisloEDS")) return identifikacniCisloEDS; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// identifikacniCisloSF
        /// </summary>
		public DBString IdentifikacniCisloSF
		{
            set
            {
		// Same guard under key "identifikacniCisloSF". The key string is kept identical to the
		// column name used in both Fill methods, since it is passed as plain text.
		if (!this.IsAccessWrite("identifikacniCisloSF") && value != DBString.AccessDeny &&  !identifikacniCisloSF.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/identifikacniCisloSF)"));

                if (this.IsAccessWrite("identifikacniCisloSF"))
                    identifikacniCisloSF = value;
            }
            get
            {
                if (this.IsAccessRead("identifikacniCisloSF")) return identifikacniCisloSF; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// kapitola
        /// </summary>
		public DBString Kapitola
		{
            set
            {
		// For key "kapitola": a caller without write right who sets Kapitola to the text it
		// already holds passes silently. Setting a different text throws, with the column path in
		// the message.
		if (!this.IsAccessWrite("kapitola") && value != DBString.AccessDeny &&  !kapitola.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/kapitola)"));

                if (this.IsAccessWrite("kapitola"))
                    kapitola = value;
            }
            get
            {
                if (this.IsAccessRead("kapitola")) return kapitola; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// vykonovaStruktura
        /// </summary>
		public DBString VykonovaStruktura
		{
            set
            {
		if (!this.IsAccessWrite("vykonovaStruktura") && value != DBString.AccessDeny &&  !vykonovaStruktura.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/vykonovaStruktura)"));

                if (this.IsAccessWrite("vykonovaStruktura"))
                    vykonovaStruktura = value;
            }
            get
            {
                // A denied read of "vykonovaStruktura" yields DBString.AccessDeny, but the stored
                // value stays in the field and still reaches the row on save.
                if (this.IsAccessRead("vykonovaStruktura")) return vykonovaStruktura; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// nazevProjektu
        /// </summary>
		public DBString NazevProjektu
		{
            set
            {
		// IsAccessWrite is called up to twice per assignment of NazevProjektu, once in the guard
		// and once before storing; nothing here keeps the answer between the calls.
		if (!this.IsAccessWrite("nazevProjektu") && value != DBString.AccessDeny &&  !nazevProjektu.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/nazevProjektu)"));

                if (this.IsAccessWrite("nazevProjektu"))
                    nazevProjektu = value;
            }
            get
            {
                if (this.IsAccessRead("nazevProjektu")) return nazevProjektu; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// formaFinancovani
        /// </summary>
		public DBString FormaFinancovani
		{
            set
            {
		// The write right is tested first, so when it is granted, short-circuit evaluation skips
		// the comparisons against AccessDeny and the current formaFinancovani.
		if (!this.IsAccessWrite("formaFinancovani") && value != DBString.AccessDeny &&  !formaFinancovani.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/formaFinancovani)"));

                if (this.IsAccessWrite("formaFinancovani"))
                    formaFinancovani = value;
            }
            get
            {
                if (this.IsAccessRead("formaFinancovani")) return formaFinancovani; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// stredisko
        /// </summary>
		public DBString Stredisko
		{
            set
            {
		if (!this.IsAccessWrite("stredisko") && value != DBString.AccessDeny &&  !stredisko.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/stredisko)"));

                if (this.IsAccessWrite("stredisko"))
                    stredisko = value;
            }
            get
            {
                // With read right on "stredisko", the loaded value is returned even if it came
                // from a DBNull cell, in which case it holds the empty string produced on load.
                if (this.IsAccessRead("stredisko")) return stredisko; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// kodPriorityProjektu
        /// </summary>
		public DBString KodPriorityProjektu
		{
            set
            {
		// The throw happens before any assignment, so a denied change to kodPriorityProjektu
		// leaves the old value in place for a later save.
		if (!this.IsAccessWrite("kodPriorityProjektu") && value != DBString.AccessDeny &&  !kodPriorityProjektu.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/kodPriorityProjektu)"));

                if (this.IsAccessWrite("kodPriorityProjektu"))
                    kodPriorityProjektu = value;
            }
            get
            {
                if (this.IsAccessRead("kodPriorityProjektu")) return kodPriorityProjektu; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// prioritaSpravceI
        /// </summary>
		public DBString PrioritaSpravceI
		{
            set
            {
		// Keys "prioritaSpravceI" and "prioritaSpravceII" differ only in the last letter. Each
		// property asks for its own key, so their rights may differ.
		if (!this.IsAccessWrite("prioritaSpravceI") && value != DBString.AccessDeny &&  !prioritaSpravceI.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/prioritaSpravceI)"));

                if (this.IsAccessWrite("prioritaSpravceI"))
                    prioritaSpravceI = value;
            }
            get
            {
                if (this.IsAccessRead("prioritaSpravceI")) return prioritaSpravceI; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// prioritaSpravceII
        /// </summary>
		public DBString PrioritaSpravceII
		{
            set
            {
		if (!this.IsAccessWrite("prioritaSpravceII") && value != DBString.AccessDeny &&  !prioritaSpravceII.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/prioritaSpravceII)"));

                if (this.IsAccessWrite("prioritaSpravceII"))
                    prioritaSpravceII = value;
            }
            get
            {
                // Returns prioritaSpravceII only under its own read right, independent of the
                // right on prioritaSpravceI.
                if (this.IsAccessRead("prioritaSpravceII")) return prioritaSpravceII; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikNazev
        /// </summary>
		public DBString UcastnikNazev
		{
            set
            {
		// Without write right on "ucastnikNazev", assigning DBString.AccessDeny does nothing. With
		// the right, the marker is stored as the field value and later written to the row by the
		// save method.
		if (!this.IsAccessWrite("ucastnikNazev") && value != DBString.AccessDeny &&  !ucastnikNazev.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikNazev)"));

                if (this.IsAccessWrite("ucastnikNazev"))
                    ucastnikNazev = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikNazev")) return ucastnikNazev; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikObchodniJmeno
        /// </summary>
		public DBString UcastnikObchodniJmeno
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikObchodniJmeno") && value != DBString.AccessDeny &&  !ucastnikObchodniJmeno.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikObchodniJmeno)"));

                if (this.IsAccessWrite("ucastnikObchodniJmeno"))
                    ucastnikObchodniJmeno = value;
            }
            get
            {
                // Readers without the right see AccessDeny here, while the load and save methods
                // still move the real ucastnikObchodniJmeno between the row and the field.
                if (this.IsAccessRead("ucastnikObchodniJmeno")) return ucastnikObchodniJmeno; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikJmeno
        /// </summary>
		public DBString UcastnikJmeno
		{
            set
            {
		// Worked case for "ucastnikJmeno" with read and write both denied: the getter returns
		// AccessDeny, and writing that back through this setter raises nothing and changes
		// nothing.
		if (!this.IsAccessWrite("ucastnikJmeno") && value != DBString.AccessDeny &&  !ucastnikJmeno.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikJmeno)"));

                if (this.IsAccessWrite("ucastnikJmeno"))
                    ucastnikJmeno = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikJmeno")) return ucastnikJmeno; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikPrijmeni
        /// </summary>
		public DBString UcastnikPrijmeni
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikPrijmeni") && value != DBString.AccessDeny &&  !ucastnikPrijmeni.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikPrijmeni)"));

                // With write right on "ucastnikPrijmeni", the value is stored whether or not it
                // equals the current one, so an equal assignment still replaces the field.
                if (this.IsAccessWrite("ucastnikPrijmeni"))
                    ucastnikPrijmeni = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikPrijmeni")) return ucastnikPrijmeni; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikTitulPred
        /// </summary>
		public DBString UcastnikTitulPred
		{
            set
            {
		// The message names the path ending in ucastnikTitulPred, so the text shown identifies the
		// column. Update it together with the key if the key changes.
		if (!this.IsAccessWrite("ucastnikTitulPred") && value != DBString.AccessDeny &&  !ucastnikTitulPred.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikTitulPred)"));

                if (this.IsAccessWrite("ucastnikTitulPred"))
                    ucastnikTitulPred = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikTitulPred")) return ucastnikTitulPred; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikTitulZa
        /// </summary>
		public DBString UcastnikTitulZa
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikTitulZa") && value != DBString.AccessDeny &&  !ucastnikTitulZa.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikTitulZa)"));

                if (this.IsAccessWrite("ucastnikTitulZa"))
                    ucastnikTitulZa = value;
            }
            get
            {
                // The read right on "ucastnikTitulZa" is checked separately from the one on
                // ucastnikTitulPred, so each column can be visible on its own.
                if (this.IsAccessRead("ucastnikTitulZa")) return ucastnikTitulZa; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikStat
        /// </summary>
		public DBString UcastnikStat
		{
            set
            {
		// A denied assignment to UcastnikStat throws only when the value differs from the stored
		// one according to DBString.Equals; that method decides what counts as equal.
		if (!this.IsAccessWrite("ucastnikStat") && value != DBString.AccessDeny &&  !ucastnikStat.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikStat)"));

                if (this.IsAccessWrite("ucastnikStat"))
                    ucastnikStat = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikStat")) return ucastnikStat; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikUlice
        /// </summary>
		public DBString UcastnikUlice
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikUlice") && value != DBString.AccessDeny &&  !ucastnikUlice.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikUlice)"));

                if (this.IsAccessWrite("ucastnikUlice"))
                    ucastnikUlice = value;
            }
            get
            {
                // The read check for "ucastnikUlice" runs on every get, so two reads in a row ask
                // the base class twice.
                if (this.IsAccessRead("ucastnikUlice")) return ucastnikUlice; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikCisPopis
        /// </summary>
		public DBString UcastnikCisPopis
		{
            set
            {
		// ucastnikCisPopis, ucastnikCisEvid and ucastnikCisOri each carry their own key and
		// therefore their own rights, even though they are guarded the same way.
		if (!this.IsAccessWrite("ucastnikCisPopis") && value != DBString.AccessDeny &&  !ucastnikCisPopis.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikCisPopis)"));

                if (this.IsAccessWrite("ucastnikCisPopis"))
                    ucastnikCisPopis = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikCisPopis")) return ucastnikCisPopis; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikCisEvid
        /// </summary>
		public DBString UcastnikCisEvid
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikCisEvid") && value != DBString.AccessDeny &&  !ucastnikCisEvid.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikCisEvid)"));

                // Reached only after the guard has passed. With write right on "ucastnikCisEvid",
                // the new value replaces the field; without it this test fails and the field stays
                // as loaded.
                if (this.IsAccessWrite("ucastnikCisEvid"))
                    ucastnikCisEvid = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikCisEvid")) return ucastnikCisEvid; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikCisOri
        /// </summary>
		public DBString UcastnikCisOri
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikCisOri") && value != DBString.AccessDeny &&  !ucastnikCisOri.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikCisOri)"));

                if (this.IsAccessWrite("ucastnikCisOri"))
                    ucastnikCisOri = value;
            }
            get
            {
                // Denied readers get the marker. Code that tests for an empty ucastnikCisOri must
                // handle the marker as a separate case, because a DBNull cell loads as an empty
                // string instead.
                if (this.IsAccessRead("ucastnikCisOri")) return ucastnikCisOri; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikPSC
        /// </summary>
		public DBString UcastnikPSC
		{
            set
            {
		// ucastnikPSC is a DBString, so no numeric check is made here; any string that passes the
		// rights guard is stored as given.
		if (!this.IsAccessWrite("ucastnikPSC") && value != DBString.AccessDeny &&  !ucastnikPSC.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikPSC)"));

                if (this.IsAccessWrite("ucastnikPSC"))
                    ucastnikPSC = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikPSC")) return ucastnikPSC; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikObec
        /// </summary>
		public DBString UcastnikObec
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikObec") && value != DBString.AccessDeny &&  !ucastnikObec.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikObec)"));

                if (this.IsAccessWrite("ucastnikObec"))
                    ucastnikObec = value;
            }
            get
            {
                // Returns ucastnikObec as loaded or last set when read is allowed, and the marker
                // otherwise; no other column is used as a fallback.
                if (this.IsAccessRead("ucastnikObec")) return ucastnikObec; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikDorucPosta
        /// </summary>
		public DBString UcastnikDorucPosta
		{
            set
            {
		// Guard for "ucastnikDorucPosta": a denied caller assigning the text already stored, for
		// example after reading it and writing it back unchanged, passes without an exception.
		if (!this.IsAccessWrite("ucastnikDorucPosta") && value != DBString.AccessDeny &&  !ucastnikDorucPosta.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikDorucPosta)"));

                if (this.IsAccessWrite("ucastnikDorucPosta"))
                    ucastnikDorucPosta = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikDorucPosta")) return ucastnikDorucPosta; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikOkresLAU
        /// </summary>
		public DBString UcastnikOkresLAU
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikOkresLAU") && value != DBString.AccessDeny &&  !ucastnikOkresLAU.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikOkresLAU)"));

                // Second right check for "ucastnikOkresLAU". ucastnikOkresLAU and
                // ucastnikOkresLAUNazev are separate properties, so setting one does not update
                // the other.
                if (this.IsAccessWrite("ucastnikOkresLAU"))
                    ucastnikOkresLAU = value;
            }
            get
            {
                if (this.IsAccessRead("ucastnikOkresLAU")) return ucastnikOkresLAU; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ucastnikOkresLAUNazev
        /// </summary>
		public DBString UcastnikOkresLAUNazev
		{
            set
            {
		if (!this.IsAccessWrite("ucastnikOkresLAUNazev") && value != DBString.AccessDeny &&  !ucastnikOkresLAUNazev.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ucastnikOkresLAUNazev)"));

                if (this.IsAccessWrite("ucastnikOkresLAUNazev"))
                    ucastnikOkresLAUNazev = value;
            }
            get
            {
                // The read of "ucastnikOkresLAUNazev" is checked under its own key, so a caller
                // may see ucastnikOkresLAU but not this column, or the reverse.
                if (this.IsAccessRead("ucastnikOkresLAUNazev")) return ucastnikOkresLAUNazev; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ic
        /// </summary>
		public DBString Ic
		{
            set
            {
		// Guard for "ic". The same pattern guards dic, rc and icZahranici, each under its own key.
		if (!this.IsAccessWrite("ic") && value != DBString.AccessDeny &&  !ic.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ic)"));

                if (this.IsAccessWrite("ic"))
                    ic = value;
            }
            get
            {
                if (this.IsAccessRead("ic")) return ic; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// dic
        /// </summary>
		public DBString Dic
		{
            set
            {
		if (!this.IsAccessWrite("dic") && value != DBString.AccessDeny &&  !dic.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/dic)"));

                if (this.IsAccessWrite("dic"))
                    dic = value;
            }
            get
            {
                // Denied readers receive AccessDeny for "dic", while the field keeps the loaded
                // text and is still saved.
                if (this.IsAccessRead("dic")) return dic; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// rc
        /// </summary>
		public DBString Rc
		{
            set
            {
		// Trace for "rc" without write right, stored text X: assigning X or AccessDeny passes
		// silently, while assigning Y throws and leaves X in place.
		if (!this.IsAccessWrite("rc") && value != DBString.AccessDeny &&  !rc.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/rc)"));

                if (this.IsAccessWrite("rc"))
                    rc = value;
            }
            get
            {
                if (this.IsAccessRead("rc")) return rc; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// icZahranici
        /// </summary>
		public DBString IcZahranici
		{
            set
            {
		if (!this.IsAccessWrite("icZahranici") && value != DBString.AccessDeny &&  !icZahranici.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/icZahranici)"));

                // Stores only under write right on "icZahranici". That right is independent of the
                // one on "ic", so the two columns can be editable separately.
                if (this.IsAccessWrite("icZahranici"))
                    icZahranici = value;
            }
            get
            {
                if (this.IsAccessRead("icZahranici")) return icZahranici; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// pravniForma
        /// </summary>
		public DBString PravniForma
		{
            set
            {
		if (!this.IsAccessWrite("pravniForma") && value != DBString.AccessDeny &&  !pravniForma.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/pravniForma)"));

                if (this.IsAccessWrite("pravniForma"))
                    pravniForma = value;
            }
            get
            {
                // Returns pravniForma under read right. The value is plain text as loaded, with no
                // lookup or conversion made here.
                if (this.IsAccessRead("pravniForma")) return pravniForma; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// cisloUctu
        /// </summary>
		public DBString CisloUctu
		{
            set
            {
		// cisloUctu, kodBanky, iban and swift are four separate properties with four keys, and
		// none is checked against the others here.
		if (!this.IsAccessWrite("cisloUctu") && value != DBString.AccessDeny &&  !cisloUctu.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/cisloUctu)"));

                if (this.IsAccessWrite("cisloUctu"))
                    cisloUctu = value;
            }
            get
            {
                if (this.IsAccessRead("cisloUctu")) return cisloUctu; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// kodBanky
        /// </summary>
		public DBString KodBanky
		{
            set
            {
		if (!this.IsAccessWrite("kodBanky") && value != DBString.AccessDeny &&  !kodBanky.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/kodBanky)"));

                if (this.IsAccessWrite("kodBanky"))
                    kodBanky = value;
            }
            get
            {
                // A denied read of "kodBanky" gives the marker, so code that combines it with
                // cisloUctu must handle the marker coming from either property.
                if (this.IsAccessRead("kodBanky")) return kodBanky; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// iban
        /// </summary>
		public DBString Iban
		{
            set
            {
		// No format check is made on iban here; only the rights guard decides whether the text is
		// stored or the assignment throws.
		if (!this.IsAccessWrite("iban") && value != DBString.AccessDeny &&  !iban.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/iban)"));

                if (this.IsAccessWrite("iban"))
                    iban = value;
            }
            get
            {
                if (this.IsAccessRead("iban")) return iban; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// swift
        /// </summary>
		public DBString Swift
		{
            set
            {
		if (!this.IsAccessWrite("swift") && value != DBString.AccessDeny &&  !swift.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/swift)"));

                // Assigns swift only under write right. When the right is missing, this test
                // fails, and the guard above has already either thrown or let the call pass
                // silently.
                if (this.IsAccessWrite("swift"))
                    swift = value;
            }
            get
            {
                if (this.IsAccessRead("swift")) return swift; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// kontakt
        /// </summary>
		public DBString Kontakt
		{
            set
            {
		// Guard for "kontakt". The keys for kontaktTel, kontaktFax and kontaktEmail are checked
		// independently of this one.
		if (!this.IsAccessWrite("kontakt") && value != DBString.AccessDeny &&  !kontakt.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/kontakt)"));

                if (this.IsAccessWrite("kontakt"))
                    kontakt = value;
            }
            get
            {
                if (this.IsAccessRead("kontakt")) return kontakt; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// kontaktTel
        /// </summary>
		public DBString KontaktTel
		{
            set
            {
		if (!this.IsAccessWrite("kontaktTel") && value != DBString.AccessDeny &&  !kontaktTel.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/kontaktTel)"));

                if (this.IsAccessWrite("kontaktTel"))
                    kontaktTel = value;
            }
            get
            {
                // Returns kontaktTel under read right, or the marker; the stored text is not
                // reformatted.
                if (this.IsAccessRead("kontaktTel")) return kontaktTel; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// kontaktFax
        /// </summary>
		public DBString KontaktFax
		{
            set
            {
		// Without write right on "kontaktFax", only an equal value or the marker avoids the
		// exception; any other text throws before assignment.
		if (!this.IsAccessWrite("kontaktFax") && value != DBString.AccessDeny &&  !kontaktFax.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/kontaktFax)"));

                if (this.IsAccessWrite("kontaktFax"))
                    kontaktFax = value;
            }
            get
            {
                if (this.IsAccessRead("kontaktFax")) return kontaktFax; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// kontaktEmail
        /// </summary>
		public DBString KontaktEmail
		{
            set
            {
		if (!this.IsAccessWrite("kontaktEmail") && value != DBString.AccessDeny &&  !kontaktEmail.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/kontaktEmail)"));

                if (this.IsAccessWrite("kontaktEmail"))
                    kontaktEmail = value;
            }
            get
            {
                // Returns kontaktEmail as text under read right; no address check happens here.
                if (this.IsAccessRead("kontaktEmail")) return kontaktEmail; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// statutar
        /// </summary>
		public DBString Statutar
		{
            set
            {
		// Guard for "statutar". statutarTel, statutarFax, statutarEmail and statutarFunkce each
		// have their own key and are not updated by this setter.
		if (!this.IsAccessWrite("statutar") && value != DBString.AccessDeny &&  !statutar.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/statutar)"));

                if (this.IsAccessWrite("statutar"))
                    statutar = value;
            }
            get
            {
                if (this.IsAccessRead("statutar")) return statutar; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// statutarTel
        /// </summary>
		public DBString StatutarTel
		{
            set
            {
		if (!this.IsAccessWrite("statutarTel") && value != DBString.AccessDeny &&  !statutarTel.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/statutarTel)"));

                if (this.IsAccessWrite("statutarTel"))
                    statutarTel = value;
            }
            get
            {
                // The read of "statutarTel" is checked independently of the one on "statutar", so
                // one may be visible while the other returns the marker.
                if (this.IsAccessRead("statutarTel")) return statutarTel; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// statutarFax
        /// </summary>
		public DBString StatutarFax
		{
            set
            {
		// Same three-way guard under "statutarFax": store with the right, skip silently on an
		// equal value or the marker, and throw on anything else.
		if (!this.IsAccessWrite("statutarFax") && value != DBString.AccessDeny &&  !statutarFax.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/statutarFax)"));

                if (this.IsAccessWrite("statutarFax"))
                    statutarFax = value;
            }
            get
            {
                if (this.IsAccessRead("statutarFax")) return statutarFax; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// statutarEmail
        /// </summary>
		public DBString StatutarEmail
		{
            set
            {
		if (!this.IsAccessWrite("statutarEmail") && value != DBString.AccessDeny &&  !statutarEmail.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/statutarEmail)"));

                // With write right on "statutarEmail", any text, including the AccessDeny marker,
                // is stored as given and later written to the row.
                if (this.IsAccessWrite("statutarEmail"))
                    statutarEmail = value;
            }
            get
            {
                if (this.IsAccessRead("statutarEmail")) return statutarEmail; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// statutarFunkce
        /// </summary>
		public DBString StatutarFunkce
		{
            set
            {
		if (!this.IsAccessWrite("statutarFunkce") && value != DBString.AccessDeny &&  !statutarFunkce.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/statutarFunkce)"));

                if (this.IsAccessWrite("statutarFunkce"))
                    statutarFunkce = value;
            }
            get
            {
                // Returns statutarFunkce under read right, and the marker otherwise, whatever the
                // right on the other statutar columns.
                if (this.IsAccessRead("statutarFunkce")) return statutarFunkce; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceCisEvid
        /// </summary>
		public DBString RealizaceCisEvid
		{
            set
            {
		// Guard for "realizaceCisEvid". These columns mirror the ucastnik address columns but use
		// different keys, so their rights are set separately.
		if (!this.IsAccessWrite("realizaceCisEvid") && value != DBString.AccessDeny &&  !realizaceCisEvid.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceCisEvid)"));

                if (this.IsAccessWrite("realizaceCisEvid"))
                    realizaceCisEvid = value;
            }
            get
            {
                if (this.IsAccessRead("realizaceCisEvid")) return realizaceCisEvid; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceCisOri
        /// </summary>
		public DBString RealizaceCisOri
		{
            set
            {
		if (!this.IsAccessWrite("realizaceCisOri") && value != DBString.AccessDeny &&  !realizaceCisOri.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceCisOri)"));

                if (this.IsAccessWrite("realizaceCisOri"))
                    realizaceCisOri = value;
            }
            get
            {
                // A denied read of "realizaceCisOri" returns the marker, while the loaded text
                // stays in the field for saving.
                if (this.IsAccessRead("realizaceCisOri")) return realizaceCisOri; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceCisPopis
        /// </summary>
		public DBString RealizaceCisPopis
		{
            set
            {
		// Trace for "realizaceCisPopis" without write right: field P; assigning P passes silently,
		// assigning Q throws and P stays.
		if (!this.IsAccessWrite("realizaceCisPopis") && value != DBString.AccessDeny &&  !realizaceCisPopis.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceCisPopis)"));

                if (this.IsAccessWrite("realizaceCisPopis"))
                    realizaceCisPopis = value;
            }
            get
            {
                if (this.IsAccessRead("realizaceCisPopis")) return realizaceCisPopis; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizacePSC
        /// </summary>
		public DBString RealizacePSC
		{
            set
            {
		if (!this.IsAccessWrite("realizacePSC") && value != DBString.AccessDeny &&  !realizacePSC.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizacePSC)"));

                // Stores realizacePSC only under write right; as with ucastnikPSC, the value is
                // text and gets no numeric check.
                if (this.IsAccessWrite("realizacePSC"))
                    realizacePSC = value;
            }
            get
            {
                if (this.IsAccessRead("realizacePSC")) return realizacePSC; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceObec
        /// </summary>
		public DBString RealizaceObec
		{
            set
            {
		if (!this.IsAccessWrite("realizaceObec") && value != DBString.AccessDeny &&  !realizaceObec.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceObec)"));

                if (this.IsAccessWrite("realizaceObec"))
                    realizaceObec = value;
            }
            get
            {
                // Returns realizaceObec under its own read right; it is not derived from
                // ucastnikObec.
                if (this.IsAccessRead("realizaceObec")) return realizaceObec; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceDorucPosta
        /// </summary>
		public DBString RealizaceDorucPosta
		{
            set
            {
		// Guard for "realizaceDorucPosta": unchanged values and the marker are tolerated without
		// the right, and everything else throws.
		if (!this.IsAccessWrite("realizaceDorucPosta") && value != DBString.AccessDeny &&  !realizaceDorucPosta.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceDorucPosta)"));

                if (this.IsAccessWrite("realizaceDorucPosta"))
                    realizaceDorucPosta = value;
            }
            get
            {
                if (this.IsAccessRead("realizaceDorucPosta")) return realizaceDorucPosta; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceUlice
        /// </summary>
		public DBString RealizaceUlice
		{
            set
            {
		if (!this.IsAccessWrite("realizaceUlice") && value != DBString.AccessDeny &&  !realizaceUlice.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceUlice)"));

                if (this.IsAccessWrite("realizaceUlice"))
                    realizaceUlice = value;
            }
            get
            {
                // The read right on "realizaceUlice" is checked on every get, with no cached
                // result kept here.
                if (this.IsAccessRead("realizaceUlice")) return realizaceUlice; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceStat
        /// </summary>
		public DBString RealizaceStat
		{
            set
            {
		// DBString.Equals against the current realizaceStat decides whether a denied assignment
		// counts as unchanged.
		if (!this.IsAccessWrite("realizaceStat") && value != DBString.AccessDeny &&  !realizaceStat.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceStat)"));

                if (this.IsAccessWrite("realizaceStat"))
                    realizaceStat = value;
            }
            get
            {
                if (this.IsAccessRead("realizaceStat")) return realizaceStat; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// realizaceLinie
        /// </summary>
		public DBString RealizaceLinie
		{
            set
            {
		if (!this.IsAccessWrite("realizaceLinie") && value != DBString.AccessDeny &&  !realizaceLinie.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/realizaceLinie)"));

                if (this.IsAccessWrite("realizaceLinie"))
                    realizaceLinie = value;
            }
            get
            {
                // Returns realizaceLinie or the marker; the text is passed through exactly as
                // loaded or last set.
                if (this.IsAccessRead("realizaceLinie")) return realizaceLinie; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// alokaceOkresLau
        /// </summary>
		public DBString AlokaceOkresLau
		{
            set
            {
		// Guard for "alokaceOkresLau". okresLauNazev is a separate property with its own key and
		// is not filled from this value here.
		if (!this.IsAccessWrite("alokaceOkresLau") && value != DBString.AccessDeny &&  !alokaceOkresLau.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/alokaceOkresLau)"));

                if (this.IsAccessWrite("alokaceOkresLau"))
                    alokaceOkresLau = value;
            }
            get
            {
                if (this.IsAccessRead("alokaceOkresLau")) return alokaceOkresLau; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// okresLauNazev
        /// </summary>
		public DBString OkresLauNazev
		{
            set
            {
		if (!this.IsAccessWrite("okresLauNazev") && value != DBString.AccessDeny &&  !okresLauNazev.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/okresLauNazev)"));

                if (this.IsAccessWrite("okresLauNazev"))
                    okresLauNazev = value;
            }
            get
            {
                // A denied read of "okresLauNazev" gives the marker, even when alokaceOkresLau can
                // be read.
                if (this.IsAccessRead("okresLauNazev")) return okresLauNazev; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// ksd
        /// </summary>
		public DBString Ksd
		{
            set
            {
		// Without write right on "ksd", assigning the stored text again or the marker is silent,
		// and anything else throws.
		if (!this.IsAccessWrite("ksd") && value != DBString.AccessDeny &&  !ksd.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/ksd)"));

                if (this.IsAccessWrite("ksd"))
                    ksd = value;
            }
            get
            {
                if (this.IsAccessRead("ksd")) return ksd; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// prilohy
        /// </summary>
		public DBString Prilohy
		{
            set
            {
		if (!this.IsAccessWrite("prilohy") && value != DBString.AccessDeny &&  !prilohy.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/prilohy)"));

                if (this.IsAccessWrite("prilohy"))
                    prilohy = value;
            }
            get
            {
                // prilohy is held as one DBString value; under read right it is returned as
                // loaded, and otherwise the marker is returned.
                if (this.IsAccessRead("prilohy")) return prilohy; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// bilanceZobrazeni
        /// </summary>
		public DBString BilanceZobrazeni
		{
            set
            {
		// Stores bilanceZobrazeni as text after the rights guard; no other field depends on it in
		// this class.
		if (!this.IsAccessWrite("bilanceZobrazeni") && value != DBString.AccessDeny &&  !bilanceZobrazeni.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/bilanceZobrazeni)"));

                if (this.IsAccessWrite("bilanceZobrazeni"))
                    bilanceZobrazeni = value;
            }
            get
            {
                if (this.IsAccessRead("bilanceZobrazeni")) return bilanceZobrazeni; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// paragraf
        /// </summary>
		public DBString Paragraf
		{
            set
            {
		if (!this.IsAccessWrite("paragraf") && value != DBString.AccessDeny &&  !paragraf.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/paragraf)"));

                if (this.IsAccessWrite("paragraf"))
                    paragraf = value;
            }
            get
            {
                // Returns paragraf under read right. A DBNull cell shows up here as the empty
                // string produced on load.
                if (this.IsAccessRead("paragraf")) return paragraf; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// zapsalDoSystemu
        /// </summary>
		public DBString ZapsalDoSystemu
		{
            set
            {
		// Guard for "zapsalDoSystemu": the same write rules as the other text columns, with the
		// column path given in the message.
		if (!this.IsAccessWrite("zapsalDoSystemu") && value != DBString.AccessDeny &&  !zapsalDoSystemu.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/zapsalDoSystemu)"));

                if (this.IsAccessWrite("zapsalDoSystemu"))
                    zapsalDoSystemu = value;
            }
            get
            {
                if (this.IsAccessRead("zapsalDoSystemu")) return zapsalDoSystemu; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// datumZapisu
        /// </summary>
		public DBDateTime DatumZapisu
		{
            set
            {
		// The guard compares against DBDateTime.AccessDeny, the marker of this wrapper type, and
		// uses DBDateTime.Equals for the unchanged case. Apart from that, the rules match the text
		// properties.
		if (!this.IsAccessWrite("datumZapisu") && value != DBDateTime.AccessDeny &&  !datumZapisu.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/datumZapisu)"));

                if (this.IsAccessWrite("datumZapisu"))
                    datumZapisu = value;
            }
            get
            {
                // A denied read returns DBDateTime.AccessDeny cast to DBDateTime, so date code
                // must test for that marker before using the value.
                if (this.IsAccessRead("datumZapisu")) return datumZapisu; else return (DBDateTime) DBDateTime.AccessDeny;
                }
		}
		

		/// <summary>
        /// zapsanoNaZaklade
        /// </summary>
		public DBString ZapsanoNaZaklade
		{
            set
            {
		// Without write right on "zapsanoNaZaklade", only an equal value or the marker avoids the
		// exception.
		if (!this.IsAccessWrite("zapsanoNaZaklade") && value != DBString.AccessDeny &&  !zapsanoNaZaklade.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/zapsanoNaZaklade)"));

                if (this.IsAccessWrite("zapsanoNaZaklade"))
                    zapsanoNaZaklade = value;
            }
            get
            {
                if (this.IsAccessRead("zapsanoNaZaklade")) return zapsanoNaZaklade; else return (DBString)DBString.AccessDeny;
            }
		}
		

		/// <summary>
        /// eRidiciDokumentace_id
        /// </summary>
		public DBGuid ERidiciDokumentace_id
		{
            set
            {
		// Uses DBGuid.AccessDeny and DBGuid.Equals in the guard. With write right, any DBGuid is
		// stored and later written to the eRidiciDokumentace_id column.
		if (!this.IsAccessWrite("eRidiciDokumentace_id") && value != DBGuid.AccessDeny &&  !eRidiciDokumentace_id.Equals(value) ) 
                throw (new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eRidiciDokumentaceIdentifikace/eRidiciDokumentace_id)"));

                if (this.IsAccessWrite("eRidiciDokumentace_id"))
                    eRidiciDokumentace_id = value;
            }
            get
            {
                // A denied read returns the DBGuid marker, so code that follows this identifier
                // must check for the marker first.
                if (this.IsAccessRead("eRidiciDokumentace_id")) return eRidiciDokumentace_id; else return (DBGuid) DBGuid.AccessDeny;
                }
		}
		

		/// <summary>
        /// hashbyteCol
        /// </summary>
		public DBString HashbyteCol
		{
			
            // There is only a getter, so the value can be set solely by the load method. Readers
            // without the right on "hashbyteCol" get the marker.
            get
            {
                if (this.IsAccessRead("hashbyteCol")) return hashbyteCol; else return (DBString)DBString.AccessDeny;
            }
		}
		
	}


}
