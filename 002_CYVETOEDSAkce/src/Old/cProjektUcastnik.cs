/*
 * Holds one record of the "_eProjektUcastnik" object as typed fields. It copies that record to and
 * from a DataTable row: ServerLoad and NastavPropertyDleSouboru read row 0 into the fields through
 * DataDoBussines, while ServerSave and GetDataProUlozeniDoSouboru write the fields into row 0
 * through DataDoDT. ServerSave can start from the stored row or from an empty template. After
 * saving, it may bump the cached code-list version. Each public property checks read or write
 * access under its own field-name key; a denied read returns the type's AccessDeny value and a
 * denied write does nothing.
 */
namespace CYVETO.EDS.Akce.Old
{
	using System;
	using System.Data;
	using CYVETO.CYVETOFramework;
	using CYVETO.EDS.Base;

	/// <summary>
	/// Object cProjektUcastnik.
	/// </summary>
	[Serializable]
	public class cProjektUcastnik : cIsprofinAkceCommunication
	{
	
		/// <summary>
		/// Each field mirrors the database column of the same name, except the IC/DIC fields, whose
		/// columns are upper case. Every field here except platnostOd and platnostDo is filled by
		/// DataDoBussines and written back by DataDoDT.
		/// </summary>
		private DBString obchodniJmeno;
		private DBGuid eKodyPravniForma_ID;
		private DBString ulice;
		private DBString cisloEvidencni;
		private DBString cisloPopisne;
		private DBString cisloOrientacni;
		private DBString psc;
		private DBString obec;
		private DBString dorucovaciPosta;
		private DBGuid eKodyUzemi_ID;
		private DBGuid cStat_id;
		private DBString iC;
		private DBString dIC;
		private DBString iCZahranici;
		private DBString rodneCislo;
		private DBString prijmeni;
		private DBString jmeno;
		private DBString titulPred;
		private DBString titulZa;
		private DBGuid cStredisko_ID;
		private DBString ucet;
		private DBString kodBanky;
		private DBString iban;
		private DBString swift;
		private DBString kontakt;
		private DBString kontaktTelefon;
		private DBString kontaktFax;
		private DBString kontaktEmail;
		private DBString statutar;
		private DBString statutarFunkce;
		private DBString statutarTelefon;
		private DBString statutarFax;
		private DBString statutarEmail;
		/// <summary>
		/// Set to the server's current time by of_DataVychozi for new records; a loaded or imported
		/// row replaces it with the stored value.
		/// </summary>
		private DBDateTime datumZapisu;
		private DBGuid eProjekt_ID;
		private DBGuid kodyka_id;
		private DBGuid rezervaUni1;
		private DBGuid rezervaUni2;
		private DBString rezerva1;
		private DBString rezerva2;
		/// <summary>
		/// Neither DataDoBussines nor DataDoDT maps platnostOd or platnostDo, so these two values
		/// exist only in memory through their properties.
		/// </summary>
		private DBDateTime platnostOd;
		private DBDateTime platnostDo;
		private DBGuid kamarad_ID;
		
		
        /// <summary>
        /// Konstruktor.
        /// </summary>
		public cProjektUcastnik () : base()
		{
		}

        /// <summary>
        /// Konstruktor se zadanim GUID objektu.
        /// </summary>
        /// <param name="sId">ID objektu.</param>		
		public cProjektUcastnik (DBGuid sId) : base(sId)
		{
		}

		/// <summary>
		/// The same string is passed to the cache version change in ServerSave and becomes the
		/// table name of the exported DataTable.
		/// </summary>
		public override string SQLObjectName
		{
			get
			{
				return "_eProjektUcastnik";
			}
		}
		/// <summary>
		/// Writes the current field values into row 0 of vzor and returns it. When vzor is null,
		/// the first table of an empty FillEmpty dataset is copied, so the template dataset itself
		/// is not changed. A non-null vzor is changed in place and must already have a row 0 with
		/// every mapped column, or DataDoDT throws.
		/// </summary>
		public System.Data.DataTable GetDataProUlozeniDoSouboru(DataTable vzor)
		{
			if (vzor==null)
			{
				DataSet dsSrc=FillEmpty();
				// recivy nevyplnime
				vzor = dsSrc.Tables[0].Copy();
			}

			DataDoDT(vzor);
			vzor.TableName=SQLObjectName;
			return vzor;
		}

		/// <summary>
		/// Loads the fields from row 0 of the table by assigning them directly. This skips the
		/// IsAccessWrite checks that the public setters apply, so every mapped field is
		/// overwritten.
		/// </summary>
		public void NastavPropertyDleSouboru(DataTable data)
		{
			DataDoBussines(data);
		}
		
		/// <summary>
		/// Reads the record with the given guid and copies its single row into the fields. If no
		/// row comes back, Rows[0] throws IndexOutOfRangeException.
		/// </summary>
		public override void ServerLoad(string Guid)
		{
			datumZapisu=(DBDateTime)Enviroment.ServerInfo.Now;
			
			DataSet dsSrc=LoadDataset(Guid);
			
			DataDoBussines(dsSrc.Tables[0]);
		}

		/// <summary>
		/// Each cell passes through ToString before the implicit conversion to DBString, DBGuid or
		/// DBDateTime. A DBNull cell therefore arrives as an empty string, and dates and guids
		/// round-trip through their text form. Every listed column must exist in the table, or the
		/// indexer throws.
		/// </summary>
		private void DataDoBussines(DataTable data)
		{
			obchodniJmeno = data.Rows[0]["obchodniJmeno"].ToString();
			eKodyPravniForma_ID = data.Rows[0]["eKodyPravniForma_ID"].ToString();
			ulice = data.Rows[0]["ulice"].ToString();
			cisloEvidencni = data.Rows[0]["cisloEvidencni"].ToString();
			cisloPopisne = data.Rows[0]["cisloPopisne"].ToString();
			cisloOrientacni = data.Rows[0]["cisloOrientacni"].ToString();
			psc = data.Rows[0]["psc"].ToString();
			obec = data.Rows[0]["obec"].ToString();
			dorucovaciPosta = data.Rows[0]["dorucovaciPosta"].ToString();
			eKodyUzemi_ID = data.Rows[0]["eKodyUzemi_ID"].ToString();
			cStat_id = data.Rows[0]["cStat_id"].ToString();
			// The column names "IC", "DIC" and "ICZahranici" differ in case from the field names.
			// The DataRow indexer still finds them because DataColumnCollection falls back to a
			// case-insensitive match.
			iC = data.Rows[0]["IC"].ToString();
			dIC = data.Rows[0]["DIC"].ToString();
			iCZahranici = data.Rows[0]["ICZahranici"].ToString();
			rodneCislo = data.Rows[0]["rodneCislo"].ToString();
			prijmeni = data.Rows[0]["prijmeni"].ToString();
			jmeno = data.Rows[0]["jmeno"].ToString();
			titulPred = data.Rows[0]["titulPred"].ToString();
			titulZa = data.Rows[0]["titulZa"].ToString();
			cStredisko_ID = data.Rows[0]["cStredisko_ID"].ToString();
			ucet = data.Rows[0]["ucet"].ToString();
			kodBanky = data.Rows[0]["kodBanky"].ToString();
			iban = data.Rows[0]["iban"].ToString();
			swift = data.Rows[0]["swift"].ToString();
			kontakt = data.Rows[0]["kontakt"].ToString();
			kontaktTelefon = data.Rows[0]["kontaktTelefon"].ToString();
			kontaktFax = data.Rows[0]["kontaktFax"].ToString();
			kontaktEmail = data.Rows[0]["kontaktEmail"].ToString();
			statutar = data.Rows[0]["statutar"].ToString();
			statutarFunkce = data.Rows[0]["statutarFunkce"].ToString();
			statutarTelefon = data.Rows[0]["statutarTelefon"].ToString();
			statutarFax = data.Rows[0]["statutarFax"].ToString();
			statutarEmail = data.Rows[0]["statutarEmail"].ToString();
			datumZapisu = data.Rows[0]["datumZapisu"].ToString();
			eProjekt_ID = data.Rows[0]["eProjekt_ID"].ToString();
			kodyka_id = data.Rows[0]["kodyka_id"].ToString();
			rezervaUni1 = data.Rows[0]["rezervaUni1"].ToString();
			rezervaUni2 = data.Rows[0]["rezervaUni2"].ToString();
			rezerva1 = data.Rows[0]["rezerva1"].ToString();
			rezerva2 = data.Rows[0]["rezerva2"].ToString();
			// Stores the row's key in the base ID. DataDoDT writes it back under "id", which
			// resolves to the same column through the case-insensitive lookup.
			this.ID = data.Rows[0]["ID"].ToString();
            kamarad_ID = data.Rows[0]["kamarad_ID"].ToString();
		}

		/// <summary>
		/// Overwrites only the mapped columns of the table's first row. Any other columns, such as
		/// platnostOd and platnostDo, keep whatever the row already held; that is why
		/// ServerSave(true) starts from the stored row. The table must have at least one row.
		/// </summary>
		private void DataDoDT(DataTable dt)
		{
			DataRow r = dt.Rows[0];

			r["obchodniJmeno"] = obchodniJmeno.Value;
			r["eKodyPravniForma_ID"] = eKodyPravniForma_ID.Value;
			r["ulice"] = ulice.Value;
			r["cisloEvidencni"] = cisloEvidencni.Value;
			r["cisloPopisne"] = cisloPopisne.Value;
			r["cisloOrientacni"] = cisloOrientacni.Value;
			r["psc"] = psc.Value;
			r["obec"] = obec.Value;
			r["dorucovaciPosta"] = dorucovaciPosta.Value;
			r["eKodyUzemi_ID"] = eKodyUzemi_ID.Value;
			r["cStat_id"] = cStat_id.Value;
			r["IC"] = iC.Value;
			r["DIC"] = dIC.Value;
			r["ICZahranici"] = iCZahranici.Value;
			r["rodneCislo"] = rodneCislo.Value;
			r["prijmeni"] = prijmeni.Value;
			r["jmeno"] = jmeno.Value;
			r["titulPred"] = titulPred.Value;
			r["titulZa"] = titulZa.Value;
			r["cStredisko_ID"] = cStredisko_ID.Value;
			r["ucet"] = ucet.Value;
			r["kodBanky"] = kodBanky.Value;
			r["iban"] = iban.Value;
			r["swift"] = swift.Value;
			r["kontakt"] = kontakt.Value;
			r["kontaktTelefon"] = kontaktTelefon.Value;
			r["kontaktFax"] = kontaktFax.Value;
			r["kontaktEmail"] = kontaktEmail.Value;
			r["statutar"] = statutar.Value;
			r["statutarFunkce"] = statutarFunkce.Value;
			r["statutarTelefon"] = statutarTelefon.Value;
			r["statutarFax"] = statutarFax.Value;
			r["statutarEmail"] = statutarEmail.Value;
			r["datumZapisu"] = datumZapisu.Value;
			r["eProjekt_ID"] = eProjekt_ID.Value;
			r["kodyka_id"] = kodyka_id.Value;
			r["rezervaUni1"] = rezervaUni1.Value;
			r["rezervaUni2"] = rezervaUni2.Value;
			r["rezerva1"] = rezerva1.Value;
			r["rezerva2"] = rezerva2.Value;
			r["kamarad_ID"] = kamarad_ID.Value;

			// An empty ID is written as DBNull rather than an empty string, so a record without an
			// ID is saved with a null key column.
			if (string.IsNullOrEmpty(this.ID)) 
				r["id"] = DBNull.Value;
			else
				r["id"] = this.ID;
		}
		
		/// <summary>
		/// The default save builds from the empty template, so unmapped columns are not carried
		/// over from the stored row.
		/// </summary>
		public override void ServerSave()
		{
			ServerSave(false);
		}

		/// <summary>
		/// With ulozVsechno set, the stored row for the current ID is loaded first, so the columns
		/// DataDoDT does not touch keep their saved values. Otherwise the save starts from an empty
		/// template.
		/// </summary>
		public void ServerSave(bool ulozVsechno)
		{
			DataSet dsSrc;
			
			if (ulozVsechno)
				dsSrc=LoadDataset(ID);
			else
				dsSrc=FillEmpty();
			
			// A lookup by an ID that is not yet stored returns no rows. Falling back to the
			// template gives DataDoDT the row 0 it requires.
			if (dsSrc.Tables[0].Rows.Count==0)
			{
				dsSrc=FillEmpty();
			}

			DataDoDT(dsSrc.Tables[0]);
			
			// The cache version for "_eProjektUcastnik" is changed only when the field eProjekt_ID
			// is null. The field is read directly, so this check ignores read access rights.
			SaveDataSet(dsSrc);
			// 27.7.2006 doplneno, musim resetovat verze ciselniku
			if (this.eProjekt_ID.IsNull)
				CiselnikCacheCislaVerzi_Proxy.ZmenVerzi("_eProjektUcastnik");
		}

		/// <summary>
		/// Sets defaults for a new record: the base defaults run first, then the state is set to
		/// the session's default and the entry date to the server's current time.
		/// </summary>
		protected override void of_DataVychozi()
		{
			base.of_DataVychozi();
			cStat_id =  cIsprofinMain.VratDefaultStat(this.SessionId);
			datumZapisu = (DBDateTime)Enviroment.ServerInfo.Now;
		}

		/// <summary>
		/// Pretizeni metody upravHistoryPredSave, pri uzavreni je treba upravit id kodyka_id
		/// </summary>
		/// <param name="history">Historie</param>
		public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
		{
			// Drops the "Kodyka_id" history item before the base processing sees the collection.
			// The null check avoids calling RemoveItem when there is no item list.
			if (history.Items != null)
				history.RemoveItem("Kodyka_id");

			base.UpravHistoryPredSave (ref history);
		}

        // ------------------------------------------------
        // Properties a methods
        // ------------------------------------------------
		public DBString ObchodniJmeno
		{
			// Every property below follows this pattern: the getter checks IsAccessRead and the
			// setter checks IsAccessWrite, both with the field name as the key. A denied write is
			// ignored without an error.
			get 
			{
				if (IsAccessRead("obchodniJmeno"))
					return this.obchodniJmeno;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("obchodniJmeno"))
					this.obchodniJmeno = value;
			}
		}

		public DBGuid EKodyPravniForma_ID
		{
			get 
			{
				if (IsAccessRead("eKodyPravniForma_ID"))
					return this.eKodyPravniForma_ID;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("eKodyPravniForma_ID"))
					this.eKodyPravniForma_ID = value;
			}
		}

		public DBString Ulice
		{
			get 
			{
				if (IsAccessRead("ulice"))
					return this.ulice;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("ulice"))
					this.ulice = value;
			}
		}

		public DBString CisloEvidencni
		{
			get 
			{
				if (IsAccessRead("cisloEvidencni"))
					return this.cisloEvidencni;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("cisloEvidencni"))
					this.cisloEvidencni = value;
			}
		}

		public DBString CisloPopisne
		{
			get 
			{
				if (IsAccessRead("cisloPopisne"))
					return this.cisloPopisne;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("cisloPopisne"))
					this.cisloPopisne = value;
			}
		}

		public DBString CisloOrientacni
		{
			get 
			{
				if (IsAccessRead("cisloOrientacni"))
					return this.cisloOrientacni;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("cisloOrientacni"))
					this.cisloOrientacni = value;
			}
		}

		public DBString Psc
		{
			get 
			{
				if (IsAccessRead("psc"))
					return this.psc;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("psc"))
					this.psc = value;
			}
		}

		public DBString Obec
		{
			get 
			{
				if (IsAccessRead("obec"))
					return this.obec;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("obec"))
					this.obec = value;
			}
		}

		public DBString DorucovaciPosta
		{
			get 
			{
				if (IsAccessRead("dorucovaciPosta"))
					return this.dorucovaciPosta;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("dorucovaciPosta"))
					this.dorucovaciPosta = value;
			}
		}

        /// <summary>
        /// ID tabulky ciselniku EKODY, v ktere jsou kody uzemi
        /// </summary>
		public DBGuid EKodyUzemi_ID
		{
			get 
			{
				if (IsAccessRead("eKodyUzemi_ID"))
					return this.eKodyUzemi_ID;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("eKodyUzemi_ID"))
					this.eKodyUzemi_ID = value;
			}
		}

		public DBGuid CStat_id
		{
			get 
			{
				if (IsAccessRead("cStat_id"))
					return this.cStat_id;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("cStat_id"))
					this.cStat_id = value;
			}
		}

		/// <summary>
		/// The access key here is "iC", matching the field name, while the database column is "IC".
		/// </summary>
		public DBString IC
		{
			get 
			{
				if (IsAccessRead("iC"))
					return this.iC;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("iC"))
					this.iC = value;
			}
		}

		public DBString DIC
		{
			get 
			{
				if (IsAccessRead("dIC"))
					return this.dIC;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("dIC"))
					this.dIC = value;
			}
		}

		public DBString ICZahranici
		{
			get 
			{
				if (IsAccessRead("iCZahranici"))
					return this.iCZahranici;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("iCZahranici"))
					this.iCZahranici = value;
			}
		}

		public DBString RodneCislo
		{
			get 
			{
				if (IsAccessRead("rodneCislo"))
					return this.rodneCislo;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("rodneCislo"))
					this.rodneCislo = value;
			}
		}

		public DBString Prijmeni
		{
			get 
			{
				if (IsAccessRead("prijmeni"))
					return this.prijmeni;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("prijmeni"))
					this.prijmeni = value;
			}
		}

		public DBString Jmeno
		{
			get 
			{
				if (IsAccessRead("jmeno"))
					return this.jmeno;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("jmeno"))
					this.jmeno = value;
			}
		}

		public DBString TitulPred
		{
			get 
			{
				if (IsAccessRead("titulPred"))
					return this.titulPred;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("titulPred"))
					this.titulPred = value;
			}
		}

		public DBString TitulZa
		{
			get 
			{
				if (IsAccessRead("titulZa"))
					return this.titulZa;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("titulZa"))
					this.titulZa = value;
			}
		}

		public DBGuid CStredisko_ID
		{
			get 
			{
				if (IsAccessRead("cStredisko_ID"))
					return this.cStredisko_ID;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("cStredisko_ID"))
					this.cStredisko_ID = value;
			}
		}

		public DBString Ucet
		{
			get 
			{
				if (IsAccessRead("ucet"))
					return this.ucet;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("ucet"))
					this.ucet = value;
			}
		}

		public DBString KodBanky
		{
			get 
			{
				if (IsAccessRead("kodBanky"))
					return this.kodBanky;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("kodBanky"))
					this.kodBanky = value;
			}
		}

		public DBString Iban
		{
			get 
			{
				if (IsAccessRead("iban"))
					return this.iban;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("iban"))
					this.iban = value;
			}
		}

		public DBString Swift
		{
			get 
			{
				if (IsAccessRead("swift"))
					return this.swift;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("swift"))
					this.swift = value;
			}
		}

		public DBString Kontakt
		{
			get 
			{
				if (IsAccessRead("kontakt"))
					return this.kontakt;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("kontakt"))
					this.kontakt = value;
			}
		}

		public DBString KontaktTelefon
		{
			get 
			{
				if (IsAccessRead("kontaktTelefon"))
					return this.kontaktTelefon;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("kontaktTelefon"))
					this.kontaktTelefon = value;
			}
		}

		public DBString KontaktFax
		{
			get 
			{
				if (IsAccessRead("kontaktFax"))
					return this.kontaktFax;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("kontaktFax"))
					this.kontaktFax = value;
			}
		}

		public DBString KontaktEmail
		{
			get 
			{
				if (IsAccessRead("kontaktEmail"))
					return this.kontaktEmail;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("kontaktEmail"))
					this.kontaktEmail = value;
			}
		}

		public DBString Statutar
		{
			get 
			{
				if (IsAccessRead("statutar"))
					return this.statutar;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("statutar"))
					this.statutar = value;
			}
		}

		public DBString StatutarFunkce
		{
			get 
			{
				if (IsAccessRead("statutarFunkce"))
					return this.statutarFunkce;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("statutarFunkce"))
					this.statutarFunkce = value;
			}
		}

		public DBString StatutarTelefon
		{
			get 
			{
				if (IsAccessRead("statutarTelefon"))
					return this.statutarTelefon;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("statutarTelefon"))
					this.statutarTelefon = value;
			}
		}

		public DBString StatutarFax
		{
			get 
			{
				if (IsAccessRead("statutarFax"))
					return this.statutarFax;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("statutarFax"))
					this.statutarFax = value;
			}
		}

		public DBString StatutarEmail
		{
			get 
			{
				if (IsAccessRead("statutarEmail"))
					return this.statutarEmail;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("statutarEmail"))
					this.statutarEmail = value;
			}
		}

		/// <summary>
		/// Of the date fields, only this one is mapped to a column; the field is also reset to the
		/// server time by of_DataVychozi.
		/// </summary>
		public DBDateTime DatumZapisu
		{
			get 
			{
				if (IsAccessRead("datumZapisu"))
					return this.datumZapisu;
				else
					return DBDateTime.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("datumZapisu"))
					this.datumZapisu = value;
			}
		}

		public DBGuid EProjekt_ID
		{
			get 
			{
				if (IsAccessRead("eProjekt_ID"))
					return this.eProjekt_ID;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("eProjekt_ID"))
					this.eProjekt_ID = value;
			}
		}

		/// <summary>
		/// UpravHistoryPredSave removes this value from the change history under the name
		/// "Kodyka_id".
		/// </summary>
		public DBGuid Kodyka_id
		{
			get 
			{
				if (IsAccessRead("kodyka_id"))
					return this.kodyka_id;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("kodyka_id"))
					this.kodyka_id = value;
			}
		}

		public DBGuid RezervaUni1
		{
			get 
			{
				if (IsAccessRead("rezervaUni1"))
					return this.rezervaUni1;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("rezervaUni1"))
					this.rezervaUni1 = value;
			}
		}

		public DBGuid RezervaUni2
		{
			get 
			{
				if (IsAccessRead("rezervaUni2"))
					return this.rezervaUni2;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("rezervaUni2"))
					this.rezervaUni2 = value;
			}
		}

		public DBString Rezerva1
		{
			get 
			{
				if (IsAccessRead("rezerva1"))
					return this.rezerva1;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("rezerva1"))
					this.rezerva1 = value;
			}
		}

		public DBString Rezerva2
		{
			get 
			{
				if (IsAccessRead("rezerva2"))
					return this.rezerva2;
				else
					return DBString.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("rezerva2"))
					this.rezerva2 = value;
			}
		}

		/// <summary>
		/// Only this property and PlatnostDo reach platnostOd and platnostDo, because neither
		/// mapping method copies them.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			get 
			{
				if (IsAccessRead("platnostOd"))
					return this.platnostOd;
				else
					return DBDateTime.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("platnostOd"))
					this.platnostOd = value;
			}
		}

		public DBDateTime PlatnostDo
		{
			get 
			{
				if (IsAccessRead("platnostDo"))
					return this.platnostDo;
				else
					return DBDateTime.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("platnostDo"))
					this.platnostDo = value;
			}
		}

		/// <summary>
		/// Unlike the platnost fields, kamarad_ID is read by DataDoBussines and written by
		/// DataDoDT, so it survives load, save and file round-trips.
		/// </summary>
		public DBGuid Kamarad_ID
		{
			get 
			{
				if (IsAccessRead("kamarad_ID"))
					return this.kamarad_ID;
				else
					return DBGuid.AccessDeny;
			}
			set 
			{
				if (IsAccessWrite("kamarad_ID"))
					this.kamarad_ID = value;
			}
		}
	}
}
