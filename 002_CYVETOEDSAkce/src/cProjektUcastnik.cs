/*
 * Holds one project participant record (business and personal details, address, bank account,
 * contact and statutory person) and moves it between the database, DataRows, single-row DataTables
 * used for file save and restore, and access-checked public properties. Protected fields mirror
 * the table's columns. FillPropertiesFromDataRowAfterLoadMDA fills every field from a row, and
 * FillDataRowFromPropertiesBeforeSaveMDA writes every field back except the two select-only
 * columns. Static helpers turn a lambda filter into an SQL where clause and run the query through
 * a throwaway instance that carries the session id. UpravHistoryPredSave rewrites the change
 * history so that, when the participant belongs to a project, changes are filed under that project
 * with readable codes instead of Guids.
 */
#pragma warning disable 1591
#region Using directives

using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using CYVETO;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Security;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys.SQLUtils;


using CYVETO.EDS.Base;
using CYVETO.EDS.Ciselniky;
using CYVETO.EDS.Akce;

#endregion

namespace CYVETO.EDS.Akce
{
	/// <summary>
	///		Ucastnik projektu - obchodni a osobni udaje, adresa, bankovni spojeni, kontakty a statutar.
	/// </summary>
	[Serializable]
	public class cProjektUcastnik : cIsprofinCommunication, IPlatnostOdDo
	{
	    
		/// <summary>
		/// Each field holds the value of the DataRow column with the same name. The load method
		/// reads all of them, and the save method writes all of them except eProjektNotNull and
		/// hashbyteCol. Public properties wrap these fields with read and write checks, but the
		/// fill methods assign the fields directly and bypass those checks.
		/// </summary>
		protected DBString obchodniJmeno;
		/// <summary>
		/// Guid into the legal-form code list; UpravHistoryPredSave turns it into the readable
		/// KodPravniForma for history.
		/// </summary>
		protected DBGuid eKodyPravniForma_id;
		protected DBString ulice;
		protected DBString cisloEvidencni;
		protected DBString cisloPopisne;
		protected DBString cisloOrientacni;
		protected DBString psc;
		protected DBString obec;
		protected DBString dorucovaciPosta;
		/// <summary>
		/// Guid into the territory code list; UpravHistoryPredSave turns it into the readable
		/// KodUzemi for history.
		/// </summary>
		protected DBGuid eKodyUzemi_id;
		/// <summary>
		/// Set to the session's default state by of_DataVychozi unless the session is the clone
		/// session.
		/// </summary>
		protected DBGuid cStat_id;
		protected DBString iC;
		protected DBString dIC;
		protected DBString iCZahranici;
		protected DBString rodneCislo;
		protected DBString prijmeni;
		protected DBString jmeno;
		protected DBString titulPred;
		protected DBString titulZa;
		protected DBGuid cStredisko_id;
		protected DBString ucet;
		protected DBString kodBanky;
		protected DBString iban;
		protected DBString swift;
		protected DBString kontakt;
		protected DBString kontaktTelefon;
		protected DBString kontaktFax;
		protected DBString kontaktEmail;
		protected DBString statutar;
		protected DBString statutarFunkce;
		protected DBString statutarTelefon;
		protected DBString statutarFax;
		protected DBString statutarEmail;
		/// <summary>
		/// Replaced with the current server time by every ServerLoad, so a value loaded from the
		/// database does not survive loading.
		/// </summary>
		protected DBDateTime datumZapisu;
		/// <summary>
		/// Its null state decides which history table SQLObjectNameOfHistory returns.
		/// </summary>
		protected DBGuid eProjekt_id;
		/// <summary>
		/// Select-only: it has a getter but no setter, it is loaded but never written back, and it
		/// is listed in OnlySelectColumns.
		/// </summary>
		protected DBString eProjektNotNull;
		protected DBGuid eKodyKapitola_id;
		protected DBGuid rezervaUni1;
		protected DBGuid rezervaUni2;
		protected DBString rezerva1;
		protected DBString rezerva2;
		/// <summary>
		/// platnostOd and platnostDo are exposed through PlatnostOd and PlatnostDo, which belong to
		/// the IPlatnostOdDo interface the class implements.
		/// </summary>
		protected DBDateTime platnostOd;
		protected DBDateTime platnostDo;
		/// <summary>
		/// Select-only like eProjektNotNull: it is loaded, never saved, has no setter, and is
		/// listed in OnlySelectColumns.
		/// </summary>
		protected DBString hashbyteCol;
		protected DBDateTime datumNarozeni;
				
		
		
		

		/// <summary>
		/// Metoda pro ulozeni objektu do souboru, pouze vlastnosti objektu a ne sloupce
		/// </summary>
		/// <param name="vzor">Vzor</param>
		/// <returns>data table</returns>
		public DataTable GetDataProUlozeniDoSouboru(DataTable vzor)
		{
			// With no template, the column layout comes from the first table of FillEmpty's
			// result. Copy gives a separate table, so renaming it below does not touch the
			// FillEmpty result. Whether the table is passed in or built here, it must already hold
			// at least one row, because only Rows[0] is written and an empty table throws on that
			// index.
			if (vzor == null)
			{
				vzor = this.FillEmpty().Tables[0].Copy();
			}
			
			// All writable fields go into the first row only; any further rows in the template are
			// returned unchanged. An empty ID leaves the row's existing id value in place.
			FillDataRowFromPropertiesBeforeSaveMDA(vzor.Rows[0]);
			//nutne zkopirovat id, jinak se nedostane do dataRow
			if (!string.IsNullOrEmpty(this.ID))
			    vzor.Rows[0]["id"] = this.ID;
			// The table is named after SQLObjectName, so the returned table is always called
			// "_eProjektUcastnik" whatever the template was called. NastavPropertyDleSouboru reads
			// such a table back.
			vzor.TableName = this.SQLObjectName;
			return vzor;
			
		}

		///<summary>
		///  Metoda of_DataVychozi
		///  Co dela :  mimo klon ==>
		///             Nastaveni defaultni hodnoty pro properties cStat_id
		///
		///             Nastaveni defaultni hodnoty pro properties datumZapisu
		///</summary>
		protected override void of_DataVychozi()
		{
			//  Predchudce
			base.of_DataVychozi();

			// The flag is true when SessionId differs from CloneGuid. The defaults below are
			// therefore applied for every session except the clone session, whose values would
			// come from the object being cloned.
			var isGuidClone =  (this.SessionId != CYVETO.CYVETOFramework.cBaseDataCommunication.CloneGuid);

			if(isGuidClone) 
			{
				// The default state is looked up per session, so two sessions can get different
				// defaults.
				this.cStat_id = CYVETO.EDS.Base.cIsprofinMain.VratDefaultStat(this.SessionId);

				// Server time is used rather than the local clock. ServerLoad overwrites this
				// value again after a load.
				this.datumZapisu = (DBDateTime)Enviroment.ServerInfo.Now;

			}

		}

		/// <summary>
		/// Metoda provede nastaveni vlastnosti objektu na zaklade posledniho souboru
		/// </summary>
		/// <param name="data">DataTable</param>
		public void NastavPropertyDleSouboru(DataTable data)
		{
            // Counterpart of GetDataProUlozeniDoSouboru. The table needs at least one row and
            // every column the fill method reads plus "id"; a missing column makes the DataRow
            // indexer throw. Only the first row is used.
            this.FillPropertiesFromDataRowAfterLoadMDA(data.Rows[0]);
			// The ID is taken from the row after the fields are filled. A DBNull id becomes an
			// empty string through ToString.
			this.ID = data.Rows[0]["id"].ToString();

		}
		
		
		//Datum zapisu je nastavenno na ServerLoadu z duvodu default hodnoty DateTime.Now, 
		//default hodnota predana do parametru se nazachova, proto je nastavovano z ServerInfo
		public override void ServerLoad(string Guid)
		{
			// The base load must run first. Setting datumZapisu before it would be overwritten by
			// the loaded value, so the order of these two lines matters.
			base.ServerLoad(Guid);

			this.datumZapisu = (DBDateTime)Enviroment.ServerInfo.Now;
		}

	    /// <summary>
	    /// Nazev objektu v SQL pouzity v procedure platnostPl_ApendPlatnostProHistoriiMDA ( _nazevObjektu)
	    /// </summary>
	    public override string SQLObjectNameOfHistory
	    {
	        // Participants tied to a project share the project's history table. For example, a
	        // prefix of "isp" gives "isp_eProjektHistoryMDA", while a participant without
	        // eProjekt_id falls back to the base class's name.
	        get
	        {

	            // This reads the raw field, not the access-checked EProjekt_id property, so the
	            // choice of table does not depend on the user's read rights.
	            if(eProjekt_id.IsNull)  return base.SQLObjectNameOfHistory;
	            else 	                return this.is_SQLTablePrefix  + "_eProjektHistoryMDA";


	        }
	    }
		
		/// <summary>
		/// Provede upravy v HistoryItems pred ulozenim
		/// </summary>
		/// <param name="history">HistoryItems</param>
		public override void UpravHistoryPredSave(ref SmallHistoricItemCollection history)
	    {
	        // The base adjustment runs first, so the removals and rewrites below work on the items
	        // it produced.
	        base.UpravHistoryPredSave(ref history);

	        // A collection whose Items is null is left as the base class returned it, and the
	        // rewrite block below is skipped as well.
	        if (history.Items != null)
	        {
	            // The entries named "cKodyKapitola_id" and "DatumZapisu" are dropped, so changes
	            // to them never reach the stored history. Removal goes by these exact strings.
	            history.RemoveItem("cKodyKapitola_id");
	            history.RemoveItem("DatumZapisu");
	        }

			// Rewriting only happens when the participant is attached to a business object. That
			// object is cast to cProjekt below, so any other type there throws
			// InvalidCastException.
			if (this.BusinessObject != null && history.Items != null)
	        {
	            // One lookup instance per code list is created up front and reused for every item.
	            // Each ServerLoad replaces its content before the code is read.
	            var _kodUzemi = new cKodyUzemi(this.SessionId);
	            var _kodPravniForma = new cKodyPravniForma(this.SessionId);

	            foreach (var historyItem in history.Items)
	            {
	                // Each item is stamped with the parent project's change number and ID under
	                // table "isp_eProjekt". Participant changes are then recorded as changes of
	                // the owning project rather than of this row.
	                historyItem.PoradoveCisloZmeny = ((cProjekt)this.BusinessObject).PoradoveCisloZmeny;
	                historyItem.IDObjektu = this.BusinessObject.ID;
	                historyItem.TableName = "isp_eProjekt";
					

	                // The cases match the exact strings "EKodyUzemi_ID" and "EKodyPravniForma_ID";
	                // a property name spelled differently skips translation. All other properties
	                // keep their raw old and new values.
	                switch (historyItem.Property)
	                {
						//případ kdy pracuju s i cisliky nebo platnym seznamem
	                    case "EKodyUzemi_ID":
	                        // Old and new values are translated independently, so an item with
	                        // only a new value (such as a first assignment) still gets a readable
	                        // new code. A null side stays null.
	                        if (historyItem.StaraHodnota != null)
	                        {
	                            _kodUzemi.ServerLoad(historyItem.StaraHodnota.ToString());
	                            historyItem.StaraHodnota = _kodUzemi.KodUzemi;
	                        }
	                        if (historyItem.NovaHodnota != null)
	                        {
	                            _kodUzemi.ServerLoad(historyItem.NovaHodnota.ToString());
	                            historyItem.NovaHodnota = _kodUzemi.KodUzemi;
	                        }
	                        break;
	                    // Same translation as for the territory code, here turning legal-form
	                    // Guids into KodPravniForma.
	                    case "EKodyPravniForma_ID":
	                        if (historyItem.StaraHodnota != null)
	                        {
	                            _kodPravniForma.ServerLoad(historyItem.StaraHodnota.ToString());
	                            historyItem.StaraHodnota = _kodPravniForma.KodPravniForma;
	                        }
	                        if (historyItem.NovaHodnota != null)
	                        {
	                            _kodPravniForma.ServerLoad(historyItem.NovaHodnota.ToString());
	                            historyItem.NovaHodnota = _kodPravniForma.KodPravniForma;
	                        }
	                        break;
	                }

	                // The prefix is added after the switch, because the switch has to see the
	                // unprefixed name. For example, "Ulice" becomes "Účastník - Ulice".
	                historyItem.Property = "Účastník - " + historyItem.Property;

	            }
	        }
	    }

		/// <summary>
		/// Keeps parameterless construction inside the class; outside callers must go through the
		/// constructor that takes a session id.
		/// </summary>
		private cProjektUcastnik() { }

		/// <summary>
		/// Hlavni konstruktor.
		/// </summary>
		public cProjektUcastnik(DBGuid sId)
			: base(sId)
		{
		}

		/// <summary>
	    /// Nazev objektu v SQL.
	    /// </summary>
	    public override string SQLObjectName
	    {
	        // This name is also used as the exported DataTable's name in
	        // GetDataProUlozeniDoSouboru and as the object queried by GetRecordsCount.
	        get
	        {
	    		
	            return "_eProjektUcastnik";
	        }
	    }
		/// <summary>
		/// Metoda nastavi properties podle daneho pole enumeratoru
		/// </summary>
		/// <param name="dr">cislo pole</param>
		/// <param name="propertiesToSet">pole enumeratoru</param>
		public void SetPropertiesFromDataRow(System.Data.DataRow dr, params cProjektUcastnik.Properties[] propertiesToSet)
		{
			// Only the properties listed in propertiesToSet are taken from the row; all others
			// keep their current values. The enum is passed as the generic argument so the base
			// class can map its member names.
			base.SetPropertiesFromDataRow<cProjektUcastnik.Properties>(dr, propertiesToSet);
		}

		/// <summary>
		/// Naplni vsechny vlastnosti objektu z DataRow.
		/// </summary>
		/// <param name="dr">
		/// The next parameter specifies the DataRow object.
		/// </param>
		protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
		{
			// Every cell is read through ToString, so a DBNull cell arrives as an empty string.
			// The implicit string conversion of DBString, DBGuid or DBDateTime then decides what
			// the field holds. Fields are assigned directly, so read and write rights do not limit
			// loading.
			this.obchodniJmeno = dr["obchodniJmeno"].ToString();
			this.eKodyPravniForma_id = dr["eKodyPravniForma_id"].ToString();
			this.ulice = dr["ulice"].ToString();
			this.cisloEvidencni = dr["cisloEvidencni"].ToString();
			this.cisloPopisne = dr["cisloPopisne"].ToString();
			this.cisloOrientacni = dr["cisloOrientacni"].ToString();
			this.psc = dr["psc"].ToString();
			this.obec = dr["obec"].ToString();
			this.dorucovaciPosta = dr["dorucovaciPosta"].ToString();
			this.eKodyUzemi_id = dr["eKodyUzemi_id"].ToString();
			this.cStat_id = dr["cStat_id"].ToString();
			this.iC = dr["iC"].ToString();
			this.dIC = dr["dIC"].ToString();
			this.iCZahranici = dr["iCZahranici"].ToString();
			this.rodneCislo = dr["rodneCislo"].ToString();
			this.prijmeni = dr["prijmeni"].ToString();
			this.jmeno = dr["jmeno"].ToString();
			this.titulPred = dr["titulPred"].ToString();
			this.titulZa = dr["titulZa"].ToString();
			this.cStredisko_id = dr["cStredisko_id"].ToString();
			this.ucet = dr["ucet"].ToString();
			this.kodBanky = dr["kodBanky"].ToString();
			this.iban = dr["iban"].ToString();
			this.swift = dr["swift"].ToString();
			this.kontakt = dr["kontakt"].ToString();
			this.kontaktTelefon = dr["kontaktTelefon"].ToString();
			this.kontaktFax = dr["kontaktFax"].ToString();
			this.kontaktEmail = dr["kontaktEmail"].ToString();
			this.statutar = dr["statutar"].ToString();
			this.statutarFunkce = dr["statutarFunkce"].ToString();
			this.statutarTelefon = dr["statutarTelefon"].ToString();
			this.statutarFax = dr["statutarFax"].ToString();
			this.statutarEmail = dr["statutarEmail"].ToString();
			// Dates also pass through ToString, so the result depends on the string form of the
			// cell value and on DBDateTime's parsing of it.
			this.datumZapisu = dr["datumZapisu"].ToString();
			this.eProjekt_id = dr["eProjekt_id"].ToString();
			// eProjektNotNull and hashbyteCol are filled here even though the save method never
			// writes them back.
			this.eProjektNotNull = dr["eProjektNotNull"].ToString();
			this.eKodyKapitola_id = dr["eKodyKapitola_id"].ToString();
			this.rezervaUni1 = dr["rezervaUni1"].ToString();
			this.rezervaUni2 = dr["rezervaUni2"].ToString();
			this.rezerva1 = dr["rezerva1"].ToString();
			this.rezerva2 = dr["rezerva2"].ToString();
			this.platnostOd = dr["platnostOd"].ToString();
			this.platnostDo = dr["platnostDo"].ToString();
			this.hashbyteCol = dr["hashbyteCol"].ToString();
			this.datumNarozeni = dr["datumNarozeni"].ToString();
			
		}

		/// <summary>
		/// Zapise vlastnosti objektu do DataRow pred ulozenim.
		/// </summary>
		/// <param name="dr">The next parameter specifies the DataRow object.</param>
		protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
		{
			// Each field's Value goes straight into its column, with no access check.
			// eProjektNotNull and hashbyteCol are left out because they appear in
			// OnlySelectColumns. A column missing from dr makes the indexer throw.
			dr["obchodniJmeno"] = this.obchodniJmeno.Value;
			dr["eKodyPravniForma_id"] = this.eKodyPravniForma_id.Value;
			dr["ulice"] = this.ulice.Value;
			dr["cisloEvidencni"] = this.cisloEvidencni.Value;
			dr["cisloPopisne"] = this.cisloPopisne.Value;
			dr["cisloOrientacni"] = this.cisloOrientacni.Value;
			dr["psc"] = this.psc.Value;
			dr["obec"] = this.obec.Value;
			dr["dorucovaciPosta"] = this.dorucovaciPosta.Value;
			dr["eKodyUzemi_id"] = this.eKodyUzemi_id.Value;
			dr["cStat_id"] = this.cStat_id.Value;
			dr["iC"] = this.iC.Value;
			dr["dIC"] = this.dIC.Value;
			dr["iCZahranici"] = this.iCZahranici.Value;
			dr["rodneCislo"] = this.rodneCislo.Value;
			dr["prijmeni"] = this.prijmeni.Value;
			dr["jmeno"] = this.jmeno.Value;
			dr["titulPred"] = this.titulPred.Value;
			dr["titulZa"] = this.titulZa.Value;
			dr["cStredisko_id"] = this.cStredisko_id.Value;
			dr["ucet"] = this.ucet.Value;
			dr["kodBanky"] = this.kodBanky.Value;
			dr["iban"] = this.iban.Value;
			dr["swift"] = this.swift.Value;
			dr["kontakt"] = this.kontakt.Value;
			dr["kontaktTelefon"] = this.kontaktTelefon.Value;
			dr["kontaktFax"] = this.kontaktFax.Value;
			dr["kontaktEmail"] = this.kontaktEmail.Value;
			dr["statutar"] = this.statutar.Value;
			dr["statutarFunkce"] = this.statutarFunkce.Value;
			dr["statutarTelefon"] = this.statutarTelefon.Value;
			dr["statutarFax"] = this.statutarFax.Value;
			dr["statutarEmail"] = this.statutarEmail.Value;
			// This is the server time set by ServerLoad or of_DataVychozi, unless a caller with
			// write rights changed it afterwards.
			dr["datumZapisu"] = this.datumZapisu.Value;
			// eProjekt_id is saved, so a reload sees the same project link and
			// SQLObjectNameOfHistory picks the same history table.
			dr["eProjekt_id"] = this.eProjekt_id.Value;
			dr["eKodyKapitola_id"] = this.eKodyKapitola_id.Value;
			dr["rezervaUni1"] = this.rezervaUni1.Value;
			dr["rezervaUni2"] = this.rezervaUni2.Value;
			dr["rezerva1"] = this.rezerva1.Value;
			dr["rezerva2"] = this.rezerva2.Value;
			dr["platnostOd"] = this.platnostOd.Value;
			dr["platnostDo"] = this.platnostDo.Value;
			dr["datumNarozeni"] = this.datumNarozeni.Value;

			
		}
		/// <summary>
		/// A constant true for this class; the base class reads it to choose its behaviour.
		/// </summary>
		public override bool JeToModelovanyObjekt
		{
			get
			{	    
 				return true;
			}
		}
		/// <summary>
		/// Also constant true; it is read by the base class, whose code decides what it switches
		/// on.
		/// </summary>
		public override bool UseStandard4Procedures {
	        get { return true; }
		}

		/// <summary>
		/// Static method that executes Load method. By this method, it is possible to create a new instance of cProjektUcastnik and load data in one step.
		///  </summary>
		/// <param name="sId">
		/// Parameter of DBGuid is passed to the constructor of cProjektUcastnik. There is the Guid of Session.
		/// </param>
		/// <param name="_where">
		/// Where condition passed to the method Load.
		/// </param>
		/// <returns>
		/// List of new instances of cProjektUcastnik loaded by Load.
		/// </returns>
		public static List<cProjektUcastnik> LoadToList(DBGuid sId, string _where = null, CYVETO.CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters _addp = null)
		{
		    // The instance exists only to carry the session id into the generic base query. The
		    // returned list holds separate new instances, one per loaded row.
		    return (new cProjektUcastnik(sId)).LoadToList<cProjektUcastnik>(_where, _addp);
		}

		/// <summary>
		/// Static method that creates a new instance of cProjektUcastnik and loads a list from the given data table.
		///  </summary>
		/// <param name="sId">
		/// Parameter of DBGuid is passed to the constructor of cProjektUcastnik. There is the Guid of Session.
		/// </param>
		/// <param name="dataTable">
		/// Source data.
		/// </param>
		/// <returns>
		/// List of new instances of cProjektUcastnik.
		/// </returns>
		public static List<cProjektUcastnik> LoadToList(DBGuid sId, DataTable dataTable)
		{
		    // Builds the list from rows already in dataTable instead of querying the store.
		    return (new cProjektUcastnik(sId)).LoadToList<cProjektUcastnik>(dataTable);
		}

		/// <summary>
		/// Static method that executes Load method. By this method, it is possible to create a new instance of cProjektUcastnik and load data in one step.
		///  </summary>
		/// <param name="sId">
		/// Parameter of DBGuid is passed to the constructor of cProjektUcastnik. There is the Guid of Session.
		/// </param>
		/// <param name="expression">
		/// Filter expression.
		/// </param>
		/// <returns>
		/// List of new instances of cProjektUcastnik loaded by Load.
		/// </returns>
		public static List<cProjektUcastnik> LoadToList(DBGuid sId, Expression<Func<cProjektUcastnik, bool>> expression, CYVETODataProviderParameters _addp = null)
		{
		    // The visitor turns the lambda into an SQL where clause. _addp is passed by ref so the
		    // visitor can add query parameters, and the same object then goes to LoadToList, where
		    // those parameters are bound.
		    string _where  = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref _addp, null, true);
		    return (new cProjektUcastnik(sId)).LoadToList<cProjektUcastnik>(_where, _addp);
		}
	
	    /// <summary>
	    /// Returns count of records by given expression.
	    /// </summary>
	    /// <param name="sId">Guid of Session.</param>
	    /// <param name="expression">Filter expression.</param>
	    /// <param name="parameters">Optional parameters of query.</param>
	    /// <returns>Count of records by given expression.</returns>
	    public static int GetRecordsCount(DBGuid sId, Expression<Func<cProjektUcastnik, bool>> expression, CYVETODataProviderParameters parameters = null)
	    {
	        // parameters is passed by ref for the same reason as in LoadToList, so parameters
	        // created for the filter reach the count query.
	        var _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);

	        // Counts rows in SQLObjectName without loading them; a throwaway instance is built
	        // only to read that name.
	        return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr((new cProjektUcastnik(sId)).SQLObjectName, sId, _where, parameters);
	    }

	    /// <summary>
	    /// Returns if at least one record exists.
	    /// </summary>
	    /// <param name="sId">Guid of Session.</param>
	    /// <param name="expression">Filter expression.</param>
	    /// <param name="parameters">Optional parameters of query.</param>
	    /// <returns>True if at least one record exists.</returns>
	    public static bool ExistsRecords(DBGuid sId, Expression<Func<cProjektUcastnik, bool>> expression, CYVETODataProviderParameters parameters = null)
	    {
	        // This runs a full count rather than stopping at the first match. Any count of one or
	        // more gives true.
	        return GetRecordsCount(sId, expression, parameters) > 0;
	    }

	    /// <summary>
	    /// Returns data by given expression or null
	    /// </summary>
	    /// <returns>Data by given expression or null</returns>
	    public static cProjektUcastnik GetSingleOrNull(DBGuid sId, Expression<Func<cProjektUcastnik, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null)
	    {
	        // The filter is translated the same way as in LoadToList. Its parameters are then
	        // passed to the base call together with the message used when more than one record
	        // matches.
	        string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
	        return (new cProjektUcastnik(sId)).GetSingleOrNull<cProjektUcastnik>(_where, parameters, textProViceZaznamuOnlyMessageBoxException);
	    }

	    /// <summary>
	    /// Returns data by given expression.
	    /// </summary>
	    /// <param name="sId">Guid of Session.</param>
	    /// <param name="parameters">Query parameters.</param>
	    /// <returns>Data by given expression.</returns>
	    public static cProjektUcastnik GetSingle(DBGuid sId, Expression<Func<cProjektUcastnik, bool>> expression, CYVETODataProviderParameters parameters = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null)
	    {
	        // Unlike GetSingleOrNull, this also takes a message for the no-match case. Both texts
	        // go unchanged to the base GetSingle, which decides when each one applies.
	        string _where = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parameters, null, true);
	        return (new cProjektUcastnik(sId)).GetSingle<cProjektUcastnik>(_where, parameters, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
	    }

		/// <summary>
		/// Sloupce, ktere se pouze nacitaji.
		/// </summary>
		public override List<string> OnlySelectColumns
		{
			// A new list is built on every call. These two names match the only fields that have
			// no setter and that the save method never writes.
			get { return new List<string>() { "EProjektNotNull", "HashbyteCol" }; }
		}

		public bool CYVETOExpressionIsAktual()
		{
			// Constant true, independent of any state of the object.
			return true;
		}

		/// <summary>
		/// Every property below follows this pattern. The getter returns the field only if
		/// IsAccessRead allows the column, otherwise the AccessDeny sentinel. The setter throws
		/// only if write is denied, the value is not the sentinel, and the value differs from the
		/// current one; it assigns only if write is allowed.
		/// </summary>
		public DBString ObchodniJmeno
		{
			get
			{
				if (this.IsAccessRead("obchodniJmeno")) return obchodniJmeno;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				// For example, with write denied, assigning the same value or the AccessDeny
				// sentinel passes silently without changing anything. A different value throws
				// OnlyInformationException, whose message names the table and column.
				if ((DBBool)!this.IsAccessWrite("obchodniJmeno") && (value != (DBString)DBString.AccessDeny) && (DBBool)!obchodniJmeno.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/obchodniJmeno)");
				if (this.IsAccessWrite("obchodniJmeno"))
					obchodniJmeno = value;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno. History translates this Guid into a legal-form code when it
		/// changes.
		/// </summary>
		public DBGuid EKodyPravniForma_id
		{
			get
			{
				if (this.IsAccessRead("eKodyPravniForma_id")) return eKodyPravniForma_id;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("eKodyPravniForma_id") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!eKodyPravniForma_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/eKodyPravniForma_id)");
				if (this.IsAccessWrite("eKodyPravniForma_id"))
					eKodyPravniForma_id = value;
			}
		}

		public DBString Ulice
		{
			get
			{
				if (this.IsAccessRead("ulice")) return ulice;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("ulice") && (value != (DBString)DBString.AccessDeny) && (DBBool)!ulice.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/ulice)");
				if (this.IsAccessWrite("ulice"))
					ulice = value;
			}
		}

		public DBString CisloEvidencni
		{
			get
			{
				if (this.IsAccessRead("cisloEvidencni")) return cisloEvidencni;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("cisloEvidencni") && (value != (DBString)DBString.AccessDeny) && (DBBool)!cisloEvidencni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/cisloEvidencni)");
				if (this.IsAccessWrite("cisloEvidencni"))
					cisloEvidencni = value;
			}
		}

		public DBString CisloPopisne
		{
			get
			{
				if (this.IsAccessRead("cisloPopisne")) return cisloPopisne;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("cisloPopisne") && (value != (DBString)DBString.AccessDeny) && (DBBool)!cisloPopisne.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/cisloPopisne)");
				if (this.IsAccessWrite("cisloPopisne"))
					cisloPopisne = value;
			}
		}

		public DBString CisloOrientacni
		{
			get
			{
				if (this.IsAccessRead("cisloOrientacni")) return cisloOrientacni;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("cisloOrientacni") && (value != (DBString)DBString.AccessDeny) && (DBBool)!cisloOrientacni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/cisloOrientacni)");
				if (this.IsAccessWrite("cisloOrientacni"))
					cisloOrientacni = value;
			}
		}

		public DBString Psc
		{
			get
			{
				if (this.IsAccessRead("psc")) return psc;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("psc") && (value != (DBString)DBString.AccessDeny) && (DBBool)!psc.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/psc)");
				if (this.IsAccessWrite("psc"))
					psc = value;
			}
		}

		public DBString Obec
		{
			get
			{
				if (this.IsAccessRead("obec")) return obec;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("obec") && (value != (DBString)DBString.AccessDeny) && (DBBool)!obec.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/obec)");
				if (this.IsAccessWrite("obec"))
					obec = value;
			}
		}

		public DBString DorucovaciPosta
		{
			get
			{
				if (this.IsAccessRead("dorucovaciPosta")) return dorucovaciPosta;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("dorucovaciPosta") && (value != (DBString)DBString.AccessDeny) && (DBBool)!dorucovaciPosta.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/dorucovaciPosta)");
				if (this.IsAccessWrite("dorucovaciPosta"))
					dorucovaciPosta = value;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno. History translates this Guid into a territory code when it
		/// changes.
		/// </summary>
		public DBGuid EKodyUzemi_id
		{
			get
			{
				if (this.IsAccessRead("eKodyUzemi_id")) return eKodyUzemi_id;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("eKodyUzemi_id") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!eKodyUzemi_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/eKodyUzemi_id)");
				if (this.IsAccessWrite("eKodyUzemi_id"))
					eKodyUzemi_id = value;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno. of_DataVychozi sets the field directly to the session
		/// default, so that default is set even where write rights would block this setter.
		/// </summary>
		public DBGuid CStat_id
		{
			get
			{
				if (this.IsAccessRead("cStat_id")) return cStat_id;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("cStat_id") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!cStat_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/cStat_id)");
				if (this.IsAccessWrite("cStat_id"))
					cStat_id = value;
			}
		}

		public DBString IC
		{
			get
			{
				if (this.IsAccessRead("iC")) return iC;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("iC") && (value != (DBString)DBString.AccessDeny) && (DBBool)!iC.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/iC)");
				if (this.IsAccessWrite("iC"))
					iC = value;
			}
		}

		public DBString DIC
		{
			get
			{
				if (this.IsAccessRead("dIC")) return dIC;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("dIC") && (value != (DBString)DBString.AccessDeny) && (DBBool)!dIC.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/dIC)");
				if (this.IsAccessWrite("dIC"))
					dIC = value;
			}
		}

		public DBString ICZahranici
		{
			get
			{
				if (this.IsAccessRead("iCZahranici")) return iCZahranici;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("iCZahranici") && (value != (DBString)DBString.AccessDeny) && (DBBool)!iCZahranici.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/iCZahranici)");
				if (this.IsAccessWrite("iCZahranici"))
					iCZahranici = value;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno; without read rights callers get the AccessDeny sentinel
		/// instead of the stored value.
		/// </summary>
		public DBString RodneCislo
		{
			get
			{
				if (this.IsAccessRead("rodneCislo")) return rodneCislo;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("rodneCislo") && (value != (DBString)DBString.AccessDeny) && (DBBool)!rodneCislo.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/rodneCislo)");
				if (this.IsAccessWrite("rodneCislo"))
					rodneCislo = value;
			}
		}

		public DBString Prijmeni
		{
			get
			{
				if (this.IsAccessRead("prijmeni")) return prijmeni;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("prijmeni") && (value != (DBString)DBString.AccessDeny) && (DBBool)!prijmeni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/prijmeni)");
				if (this.IsAccessWrite("prijmeni"))
					prijmeni = value;
			}
		}

		public DBString Jmeno
		{
			get
			{
				if (this.IsAccessRead("jmeno")) return jmeno;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("jmeno") && (value != (DBString)DBString.AccessDeny) && (DBBool)!jmeno.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/jmeno)");
				if (this.IsAccessWrite("jmeno"))
					jmeno = value;
			}
		}

		public DBString TitulPred
		{
			get
			{
				if (this.IsAccessRead("titulPred")) return titulPred;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("titulPred") && (value != (DBString)DBString.AccessDeny) && (DBBool)!titulPred.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/titulPred)");
				if (this.IsAccessWrite("titulPred"))
					titulPred = value;
			}
		}

		public DBString TitulZa
		{
			get
			{
				if (this.IsAccessRead("titulZa")) return titulZa;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("titulZa") && (value != (DBString)DBString.AccessDeny) && (DBBool)!titulZa.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/titulZa)");
				if (this.IsAccessWrite("titulZa"))
					titulZa = value;
			}
		}

		public DBGuid CStredisko_id
		{
			get
			{
				if (this.IsAccessRead("cStredisko_id")) return cStredisko_id;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("cStredisko_id") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!cStredisko_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/cStredisko_id)");
				if (this.IsAccessWrite("cStredisko_id"))
					cStredisko_id = value;
			}
		}

		/// <summary>
		/// Ucet, KodBanky, Iban and Swift follow the same guard and are stored as plain strings
		/// with no format check in this class.
		/// </summary>
		public DBString Ucet
		{
			get
			{
				if (this.IsAccessRead("ucet")) return ucet;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("ucet") && (value != (DBString)DBString.AccessDeny) && (DBBool)!ucet.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/ucet)");
				if (this.IsAccessWrite("ucet"))
					ucet = value;
			}
		}

		public DBString KodBanky
		{
			get
			{
				if (this.IsAccessRead("kodBanky")) return kodBanky;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("kodBanky") && (value != (DBString)DBString.AccessDeny) && (DBBool)!kodBanky.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/kodBanky)");
				if (this.IsAccessWrite("kodBanky"))
					kodBanky = value;
			}
		}

		public DBString Iban
		{
			get
			{
				if (this.IsAccessRead("iban")) return iban;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("iban") && (value != (DBString)DBString.AccessDeny) && (DBBool)!iban.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/iban)");
				if (this.IsAccessWrite("iban"))
					iban = value;
			}
		}

		public DBString Swift
		{
			get
			{
				if (this.IsAccessRead("swift")) return swift;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("swift") && (value != (DBString)DBString.AccessDeny) && (DBBool)!swift.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/swift)");
				if (this.IsAccessWrite("swift"))
					swift = value;
			}
		}

		public DBString Kontakt
		{
			get
			{
				if (this.IsAccessRead("kontakt")) return kontakt;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("kontakt") && (value != (DBString)DBString.AccessDeny) && (DBBool)!kontakt.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/kontakt)");
				if (this.IsAccessWrite("kontakt"))
					kontakt = value;
			}
		}

		public DBString KontaktTelefon
		{
			get
			{
				if (this.IsAccessRead("kontaktTelefon")) return kontaktTelefon;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("kontaktTelefon") && (value != (DBString)DBString.AccessDeny) && (DBBool)!kontaktTelefon.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/kontaktTelefon)");
				if (this.IsAccessWrite("kontaktTelefon"))
					kontaktTelefon = value;
			}
		}

		public DBString KontaktFax
		{
			get
			{
				if (this.IsAccessRead("kontaktFax")) return kontaktFax;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("kontaktFax") && (value != (DBString)DBString.AccessDeny) && (DBBool)!kontaktFax.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/kontaktFax)");
				if (this.IsAccessWrite("kontaktFax"))
					kontaktFax = value;
			}
		}

		public DBString KontaktEmail
		{
			get
			{
				if (this.IsAccessRead("kontaktEmail")) return kontaktEmail;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("kontaktEmail") && (value != (DBString)DBString.AccessDeny) && (DBBool)!kontaktEmail.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/kontaktEmail)");
				if (this.IsAccessWrite("kontaktEmail"))
					kontaktEmail = value;
			}
		}

		public DBString Statutar
		{
			get
			{
				if (this.IsAccessRead("statutar")) return statutar;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("statutar") && (value != (DBString)DBString.AccessDeny) && (DBBool)!statutar.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/statutar)");
				if (this.IsAccessWrite("statutar"))
					statutar = value;
			}
		}

		public DBString StatutarFunkce
		{
			get
			{
				if (this.IsAccessRead("statutarFunkce")) return statutarFunkce;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("statutarFunkce") && (value != (DBString)DBString.AccessDeny) && (DBBool)!statutarFunkce.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/statutarFunkce)");
				if (this.IsAccessWrite("statutarFunkce"))
					statutarFunkce = value;
			}
		}

		public DBString StatutarTelefon
		{
			get
			{
				if (this.IsAccessRead("statutarTelefon")) return statutarTelefon;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("statutarTelefon") && (value != (DBString)DBString.AccessDeny) && (DBBool)!statutarTelefon.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/statutarTelefon)");
				if (this.IsAccessWrite("statutarTelefon"))
					statutarTelefon = value;
			}
		}

		public DBString StatutarFax
		{
			get
			{
				if (this.IsAccessRead("statutarFax")) return statutarFax;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("statutarFax") && (value != (DBString)DBString.AccessDeny) && (DBBool)!statutarFax.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/statutarFax)");
				if (this.IsAccessWrite("statutarFax"))
					statutarFax = value;
			}
		}

		public DBString StatutarEmail
		{
			get
			{
				if (this.IsAccessRead("statutarEmail")) return statutarEmail;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("statutarEmail") && (value != (DBString)DBString.AccessDeny) && (DBBool)!statutarEmail.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/statutarEmail)");
				if (this.IsAccessWrite("statutarEmail"))
					statutarEmail = value;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno. A value set here lasts only until the next ServerLoad,
		/// which overwrites it with server time.
		/// </summary>
		public DBDateTime DatumZapisu
		{
			get
			{
				if (this.IsAccessRead("datumZapisu")) return datumZapisu;
				else return (DBDateTime)DBDateTime.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("datumZapisu") && (value != (DBDateTime)DBDateTime.AccessDeny) && (DBBool)!datumZapisu.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/datumZapisu)");
				if (this.IsAccessWrite("datumZapisu"))
					datumZapisu = value;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno. Whether this is null decides which history table
		/// SQLObjectNameOfHistory returns.
		/// </summary>
		public DBGuid EProjekt_id
		{
			get
			{
				if (this.IsAccessRead("eProjekt_id")) return eProjekt_id;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("eProjekt_id") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!eProjekt_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/eProjekt_id)");
				if (this.IsAccessWrite("eProjekt_id"))
					eProjekt_id = value;
			}
		}

		/// <summary>
		/// Getter only. The value comes from the database on load and is never written back by this
		/// class.
		/// </summary>
		public DBString EProjektNotNull
		{
			get
			{
				if (this.IsAccessRead("eProjektNotNull")) return eProjektNotNull;
				else return (DBString)DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno. The field is written on save, but history drops the item
		/// named "cKodyKapitola_id".
		/// </summary>
		public DBGuid EKodyKapitola_id
		{
			get
			{
				if (this.IsAccessRead("eKodyKapitola_id")) return eKodyKapitola_id;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("eKodyKapitola_id") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!eKodyKapitola_id.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/eKodyKapitola_id)");
				if (this.IsAccessWrite("eKodyKapitola_id"))
					eKodyKapitola_id = value;
			}
		}

		public DBGuid RezervaUni1
		{
			get
			{
				if (this.IsAccessRead("rezervaUni1")) return rezervaUni1;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("rezervaUni1") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!rezervaUni1.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/rezervaUni1)");
				if (this.IsAccessWrite("rezervaUni1"))
					rezervaUni1 = value;
			}
		}

		public DBGuid RezervaUni2
		{
			get
			{
				if (this.IsAccessRead("rezervaUni2")) return rezervaUni2;
				else return (DBGuid)DBGuid.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("rezervaUni2") && (value != (DBGuid)DBGuid.AccessDeny) && (DBBool)!rezervaUni2.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/rezervaUni2)");
				if (this.IsAccessWrite("rezervaUni2"))
					rezervaUni2 = value;
			}
		}

		public DBString Rezerva1
		{
			get
			{
				if (this.IsAccessRead("rezerva1")) return rezerva1;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("rezerva1") && (value != (DBString)DBString.AccessDeny) && (DBBool)!rezerva1.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/rezerva1)");
				if (this.IsAccessWrite("rezerva1"))
					rezerva1 = value;
			}
		}

		public DBString Rezerva2
		{
			get
			{
				if (this.IsAccessRead("rezerva2")) return rezerva2;
				else return (DBString)DBString.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("rezerva2") && (value != (DBString)DBString.AccessDeny) && (DBBool)!rezerva2.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/rezerva2)");
				if (this.IsAccessWrite("rezerva2"))
					rezerva2 = value;
			}
		}

		/// <summary>
		/// PlatnostOd and PlatnostDo serve the IPlatnostOdDo interface and use the same guard as
		/// the other properties. This class does not check the order of the two dates.
		/// </summary>
		public DBDateTime PlatnostOd
		{
			get
			{
				if (this.IsAccessRead("platnostOd")) return platnostOd;
				else return (DBDateTime)DBDateTime.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("platnostOd") && (value != (DBDateTime)DBDateTime.AccessDeny) && (DBBool)!platnostOd.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/platnostOd)");
				if (this.IsAccessWrite("platnostOd"))
					platnostOd = value;
			}
		}

		public DBDateTime PlatnostDo
		{
			get
			{
				if (this.IsAccessRead("platnostDo")) return platnostDo;
				else return (DBDateTime)DBDateTime.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("platnostDo") && (value != (DBDateTime)DBDateTime.AccessDeny) && (DBBool)!platnostDo.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/platnostDo)");
				if (this.IsAccessWrite("platnostDo"))
					platnostDo = value;
			}
		}

		/// <summary>
		/// Getter only, like EProjektNotNull. It is filled on load, never saved, and listed in
		/// OnlySelectColumns.
		/// </summary>
		public DBString HashbyteCol
		{
			get
			{
				if (this.IsAccessRead("hashbyteCol")) return hashbyteCol;
				else return (DBString)DBString.AccessDeny;
			}
		}

		/// <summary>
		/// Same guard as ObchodniJmeno; DatumNarozeni is the last property and the last value (45)
		/// in Properties.
		/// </summary>
		public DBDateTime DatumNarozeni
		{
			get
			{
				if (this.IsAccessRead("datumNarozeni")) return datumNarozeni;
				else return (DBDateTime)DBDateTime.AccessDeny;
			}
			set
			{
				if ((DBBool)!this.IsAccessWrite("datumNarozeni") && (value != (DBDateTime)DBDateTime.AccessDeny) && (DBBool)!datumNarozeni.Equals(value))
					throw new OnlyInformationException("Systém se pokouší nastavit vlastnost, na kterou nemá právo zápisu. (isp_eProjektUcastnik/datumNarozeni)");
				if (this.IsAccessWrite("datumNarozeni"))
					datumNarozeni = value;
			}
		}

		/// <summary>
		/// Vycet vlastnosti objektu.
		/// </summary>
		public enum Properties : int
		{
			/// <summary>
			/// Values run 0 to 45 without gaps, with ID as 0 and the column properties in their
			/// field order. The member names match the public property names, which
			/// SetPropertiesFromDataRow passes to the base class.
			/// </summary>
			ID = 0,
			ObchodniJmeno = 1,
			EKodyPravniForma_id = 2,
			Ulice = 3,
			CisloEvidencni = 4,
			CisloPopisne = 5,
			CisloOrientacni = 6,
			Psc = 7,
			Obec = 8,
			DorucovaciPosta = 9,
			EKodyUzemi_id = 10,
			CStat_id = 11,
			IC = 12,
			DIC = 13,
			ICZahranici = 14,
			RodneCislo = 15,
			Prijmeni = 16,
			Jmeno = 17,
			TitulPred = 18,
			TitulZa = 19,
			CStredisko_id = 20,
			Ucet = 21,
			KodBanky = 22,
			Iban = 23,
			Swift = 24,
			Kontakt = 25,
			KontaktTelefon = 26,
			KontaktFax = 27,
			KontaktEmail = 28,
			Statutar = 29,
			StatutarFunkce = 30,
			StatutarTelefon = 31,
			StatutarFax = 32,
			StatutarEmail = 33,
			DatumZapisu = 34,
			EProjekt_id = 35,
			EProjektNotNull = 36,
			EKodyKapitola_id = 37,
			RezervaUni1 = 38,
			RezervaUni2 = 39,
			Rezerva1 = 40,
			Rezerva2 = 41,
			PlatnostOd = 42,
			PlatnostDo = 43,
			HashbyteCol = 44,
			DatumNarozeni = 45,
		}

	}
}
