/*
 * Saves a control document (řídící dokumentace) with all its child rows, or re-applies an already
 * saved one to its project, each inside one transaction. Both public methods first call helpers
 * that only load and change objects in memory: zmenaDatumuSchvaleni collects other documents that
 * must lose the "valid for evaluation" flag, and updateBilanceRoky works out changed balance-year
 * amounts and balance bindings from the document's balance rows. OpravDatumSchvaleni also collects
 * schedule and parameter changes. Nothing is written until the document's transaction is opened;
 * then everything is saved and committed, or rolled back and rethrown. After a successful commit,
 * OpravDatumSchvaleni can print the document to PDF and store a history item and attachment in a
 * second transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;

using CYVETO;
using CYVETO.Sestavy;
using CYVETO.CYVETOFramework;
using static CYVETO.CYVETOFramework.ReportUtility;
using CYVETO.CYVETOFramework.Attribute;

using CYVETO.EDS.Base;

namespace CYVETO.EDS.Akce
{
	#region cRidiciDokumentaceSingl
	[ServerSide(ServerMode.ServerOnly)]
	internal class cRidiciDokumentaceSingl : cIsprofinCommunicationSingle
	{
		/// <summary>
		/// The class has no fields, so each method works only on its arguments and what it loads
		/// through the session ID they carry.
		/// </summary>
		public cRidiciDokumentaceSingl(): base()
		{

		}

		#region member funkce
		#region method

		/// <summary>
		/// Funkce pro uložení nové nebo editované řídící dokumentace v závislosti na hlavičce - a sčítání rubriky
		/// </summary>
		[CYVETO.CYVETOFramework.MethodSingl]
		public string UlozRidiciDokumentaci(cProjekt _cProjekt, cRidiciDokumentace _cRidiciDokumentace, cRidiciDokumentaceIdentifikace _cRidiciDokumentaceIdentifikace, cRidiciDokumentaceCil[] pole_Cil, cRidiciDokumentaceIndikator[] pole_Identifikator, cRidiciDokumentaceParametr[] pole_Parametr, cRidiciDokumentaceTerminy[] pole_Termin, cRidiciDokumentaceBilance[] pole_Bilance, cRidiciDokumentaceSouhlasMF _cRidiciDokumentaceSouhlasMF)
		{
			// Stays empty until the document has been saved. It is read back after ServerSave, so
			// a new document returns the ID it was just given.
			string idRidiciDokumentace = "";
			
			// Runs before the transaction. The list holds other documents of the same project,
			// already switched off as valid for evaluation, and they are saved later inside the
			// transaction. It is empty when this document is not flagged.
			ArrayList dokToSave = zmenaDatumuSchvaleni(_cRidiciDokumentace);
			List<cBilanceRoky> listBilanceRoky = new List<cBilanceRoky>();
			List<cBilance> listBilance = new List<cBilance>();

			// Called with pole_Bilance, the rows passed in, rather than rows from the database.
			// The sums therefore reflect the unsaved edits. Only listBilance is saved below; the
			// changed year records reach it through cBilance.AddRok inside the helper.
			updateBilanceRoky(listBilanceRoky, listBilance, _cRidiciDokumentace, pole_Bilance);

			// Every save from here to CommitTransaction runs between the document's begin and
			// commit. Any exception rolls the transaction back and is rethrown to the caller.
			_cRidiciDokumentace.BeginTransaction();

			try
			{
				// The header is saved first because its ID is the foreign key written into every
				// child row below.
				_cRidiciDokumentace.ServerSave();

				if (_cProjekt != null)
					_cProjekt.ServerSave();

				// Entries are checked for null one by one because an ArrayList accepts null items.
				if (dokToSave != null)
					foreach (cRidiciDokumentace doc in dokToSave)
						if (doc != null)
							doc.ServerSave();

				// Read after the save, so for a new document this is the freshly assigned ID.
				idRidiciDokumentace = _cRidiciDokumentace.ID;

				_cRidiciDokumentaceIdentifikace.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
				_cRidiciDokumentaceIdentifikace.ServerSave();

				// The child arrays are enumerated with no null check, so callers must pass empty
				// arrays, not null, for goals, indicators, parameters, terms and balances.
				foreach (cRidiciDokumentaceCil _rdCil in pole_Cil)
				{
					_rdCil.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
					_rdCil.ServerSave();
				}

				foreach (cRidiciDokumentaceIndikator _rdIden in pole_Identifikator)
				{
					_rdIden.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
					_rdIden.ServerSave();
				}

				foreach (cRidiciDokumentaceParametr _rdPara in pole_Parametr)
				{
					_rdPara.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
					_rdPara.ServerSave();
				}

				foreach (cRidiciDokumentaceTerminy _rdTerm in pole_Termin)
				{
					_rdTerm.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
					_rdTerm.ServerSave();
				}

				foreach (cRidiciDokumentaceBilance _rdBil in pole_Bilance)
				{
					_rdBil.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
					_rdBil.ServerSave();
				}

				// The ministry consent record is optional; null simply skips it.
				if (_cRidiciDokumentaceSouhlasMF != null)
				{
					_cRidiciDokumentaceSouhlasMF.ERidiciDokumentace_id = _cRidiciDokumentace.ID;
					_cRidiciDokumentaceSouhlasMF.ServerSave();
				}

				// Uložení bilanci a jejich roků
				foreach (cBilance _bilance in listBilance)
				{
					// Each collected balance is tied to the project object before saving, together
					// with the year records attached to it in updateBilanceRoky.
					_bilance.BusinessObject = _cProjekt;
					_bilance.ServerSave();
				}

				_cRidiciDokumentace.CommitTransaction();
			}
			catch (Exception)
			{
				// The bare throw rethrows the original exception with its stack trace after the
				// rollback.
				_cRidiciDokumentace.RollbackTransaction();
				throw;
			}

			return idRidiciDokumentace;
		}



        /// <summary>
        /// Funkce která opravuje již provedené datumy v řídícím dokumentu - kvůli vyhodnocení apod
        /// </summary>

        [CYVETO.CYVETOFramework.MethodSingl]
        public void OpravDatumSchvaleni(cRidiciDokumentace _cRidiciDokumentace, cProjekt _cProjekt, bool vyhodnoceni, bool exportovatDotinfo, bool doHistorie)
        {
			// Same preparation as the save method. Balance rows are read from the database because
			// the null array below makes updateBilanceRoky load the document's saved rows.
			ArrayList dokToSave = zmenaDatumuSchvaleni(_cRidiciDokumentace);

			List<cBilanceRoky> listBilanceRoky = new List<cBilanceRoky>();
			List<cBilance> listBilance = new List<cBilance>();

			updateBilanceRoky(listBilanceRoky, listBilance, _cRidiciDokumentace, null);

			// Schedule items whose completion date and binding are copied from this document's
			// terms. The list is empty for documents of type EA8.
			List<cHarmonogram> listHarmonogram = updateRidiciDokumentaceTerminy(_cRidiciDokumentace);

			// Project parameters whose binding or int range differs from this document's parameter
			// rows.
			List<cParametr> listParametry = updateParametry(_cRidiciDokumentace);

			_cRidiciDokumentace.BeginTransaction();

			try
			{
				_cRidiciDokumentace.ServerSave();

				if (_cProjekt != null)
					_cProjekt.ServerSave();

				foreach (cHarmonogram harmonogram in listHarmonogram)
				{
					// Schedules are tied to the project passed in, just as balances and parameters
					// are below.
					harmonogram.BusinessObject = _cProjekt;
					harmonogram.ServerSave();
				}

				if (dokToSave != null)
					foreach (cRidiciDokumentace doc in dokToSave)
						if (doc != null)
							doc.ServerSave();


				foreach (cBilance _bilance in listBilance)
				{
					_bilance.BusinessObject = _cProjekt;
					_bilance.ServerSave();
				}

				// Uložení parametrů
				foreach (cParametr _parametr in listParametry)
				{
					_parametr.BusinessObject = _cProjekt;
					_parametr.ServerSave();
				}

				// Commit happens before any export, so all corrections above are kept even if
				// printing or the history save fails afterwards.
				_cRidiciDokumentace.CommitTransaction();

			}
			catch (Exception)
			{
				_cRidiciDokumentace.RollbackTransaction();
				throw;
			}
			// Runs outside the first transaction and opens its own, so it only ever sees committed
			// data.
			tiskRDExport(_cRidiciDokumentace, _cProjekt, vyhodnoceni, exportovatDotinfo, doHistorie);
        }



		#endregion
		#endregion
		#region member funkce
		#region method
		/// <summary>
		/// Funkce, která nastaví aktuální řídící dokumenntace jako platnou pro vyhodnocení
		/// a stávající platný ŘD se odznačí jako platný pro vyhodnocení
		/// </summary>
		/// <param name="_cRidiciDokumentace"></param>
		/// <returns></returns>
		private ArrayList zmenaDatumuSchvaleni(cRidiciDokumentace _cRidiciDokumentace)
		{
			//Prochází se všechny ŘD a hledá se ten, který už má nastavenou platnost pro vyhodnocení - pouze jedna ŘD může mít nastaven typ výhodnocení- jinak vyhodnocení nebude fungovat
			ArrayList ret = new ArrayList();
			// Only a flagged document displaces others. Otherwise an empty list, not null, is
			// returned.
			if (_cRidiciDokumentace.PlatnyProVyhodnoceni.ToBoolean())
			{
				Hashtable ht = new Hashtable();
				ht.Add("eProjekt_id", _cRidiciDokumentace.EProjekt_id.ToString());
				ht.Add("platnyProVyhodnoceni", 1);

				// The parameters pass the project ID and flag value 1 to the named query. It
				// returns the project's documents currently flagged as valid for evaluation.
				DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentacePuvodni", _cRidiciDokumentace.SessionId, null, ht);

				foreach (DataRow dr in dt.Rows)
				{
					// Skips the document itself. A new document has a null ID and matches no row,
					// so every flagged document is switched off. Example: A is flagged and B is
					// saved flagged; A is loaded, set to false and returned, while B is left
					// alone.
					if (_cRidiciDokumentace.ID == null || _cRidiciDokumentace.ID != dr["id"].ToString())
					{
						cRidiciDokumentace doc = new cRidiciDokumentace(_cRidiciDokumentace.SessionId);
						doc.ServerLoad(dr["id"].ToString());
						doc.PlatnyProVyhodnoceni = false;
						// Not saved here; the caller saves these within its transaction.
						ret.Add(doc);
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Metoda, která zajišťuje aktualizaci cílů přenesených pro závazné harmonogramy sledování
		/// </summary>
		/// <param name="_cRidiciDokumentace">Řídící dokument pro který se aktualizují cíle</param>
		/// <returns>Upravené cíle v řídícím dokumentu</returns>
		private List<cHarmonogram> updateRidiciDokumentaceTerminy(cRidiciDokumentace _cRidiciDokumentace)
		{
			// Items are loaded and changed but not saved; the caller saves them with the project
			// as business object.
			List<cHarmonogram> retList = new List<cHarmonogram>();

			// Case-insensitive type check. For EA8 the method returns an empty list and no
			// schedule is touched.
			if(!_cRidiciDokumentace.TypRD.ToString().Equals("EA8",StringComparison.OrdinalIgnoreCase))
			{
				// Loads this document's term rows through a filter string that embeds the document
				// ID.
				DataTable dtRDTerminy = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceTerminy", _cRidiciDokumentace.SessionId, "eRidiciDokumentace_id='" + _cRidiciDokumentace.ID + "'");

				Hashtable ht = new Hashtable();

				// Added once so the indexer below can overwrite the value for each row.
				ht.Add("eProjekt_ID", "");

				// Procházení dat z databaze
				foreach (DataRow dr in dtRDTerminy.Rows)
				{
					ht["eProjekt_ID"] = _cRidiciDokumentace.EProjekt_id.ToString();

					// Finds the project schedule row whose K.kodRadku equals the term's
					// KodHarmonogram. Single quotes in the code are doubled so it fits inside the
					// SQL string literal.
					DataTable dtHarmonogram = cBaseDataCommunication.VratTabulkuZSQL("_eHarmonogramGrid", _cRidiciDokumentace.SessionId, "K.kodRadku='" + dr["KodHarmonogram"].ToString().Replace("'", "''") + "'", ht);

					// Pokud byl nalezen odpovídající harmonogram
					if (dtHarmonogram.Rows.Count > 0)
					{
						// Only the first matching row is used. A term with no match is skipped
						// silently.
						cHarmonogram harm = new cHarmonogram(_cRidiciDokumentace.SessionId);
						harm.ServerLoad(dtHarmonogram.Rows[0]["id"].ToString());

						// Zapsání nového data do zatím neuloženého objektu cHarmonogram
						harm.DatumUkonceni = dr["Dokonceni"].ToString();
						harm.ZavaznostDatumUkonceni = dr["DokonceniZavaznost"].ToString();
						retList.Add(harm);
					}
				}
			}

			return retList;
		}

		/// <summary>
		/// Metoda, která zajišťuje aktualizaci prepodkladů přenesených pro závazné harmonogramy sledování
		/// </summary>
		/// <param name="_cRidiciDokumentace">Řídící dokument pro který se aktualizují parametry</param>
		/// <returns>Upravené parametry v ŘD</returns>
		private List<cParametr> updateParametry(cRidiciDokumentace _cRidiciDokumentace)
		{
			List<cParametr> retList = new List<cParametr>();

			decimal minRD = 0;
			decimal maxRD = 0;
			decimal min = 0;
			decimal max = 0;

			// Porovnání parametrů
			// Load hlavičky v ŘD (find RD Header)
			int poradovychislo;
			// This document's parameter rows, later searched by name and order number.
			DataView dvRD = new DataView(cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceParametr", _cRidiciDokumentace.SessionId
				, string.Format(" eRidiciDokumentace_id = '{0}' ", _cRidiciDokumentace.ID.ToString())));

			// FindRows searches by the sort columns in this order, so the key array below must be
			// name first, then order number.
			dvRD.Sort = "parametrNazev, poradoveCislo";

			Hashtable ht = new Hashtable();
			ht.Add("eProjekt_ID", _cRidiciDokumentace.EProjekt_id.ToString());

			// Load parametrů v projektu
			DataTable dtParametr = cBaseDataCommunication.VratTabulkuZSQL("_eParametr"
				, _cRidiciDokumentace.SessionId, null, ht);

			DataRowView[] dvr = null;
			foreach (DataRow _parametr in dtParametr.Rows)
			{
				if (int.TryParse(_parametr["poradoveCislo"].ToString(), out poradovychislo))
				{
					// Matches the project parameter's "parametr" column against the document's
					// parametrNazev, and the two order numbers against each other.
					dvr = dvRD.FindRows(new object[] { _parametr["parametr"].ToString(), poradovychislo });

					// Pokud byl nalezen parametr v RD (pokud nebyl -> byl smazán nebo nově přidán -> byla již nastavena default hodnota v metodě nactiNeplatnostParametru,
					//	která byla zavolána před touto metodou)
					if (dvr.Length > 0)
					{
						// Kontrola pro INT
						minRD = 0;
						// Reset for each row. decimal.TryParse also writes 0 on failure, so an
						// empty or non-numeric min or max compares as 0.
						maxRD = 0;
						min = 0;
						max = 0;
						decimal.TryParse(_parametr["minHodnota"].ToString(), out min);
						decimal.TryParse(_parametr["maxHodnota"].ToString(), out max);
						decimal.TryParse(dvr[0]["minHodnota"].ToString(), out minRD);
						decimal.TryParse(dvr[0]["maxHodnota"].ToString(), out maxRD);

						// Porovnaní míst, kde se zavaznost zjišťovat nemusí
						if (_parametr["zavaznost"].ToString() != dvr[0]["zavaznost"].ToString()
							|| (_parametr["zavaznost"].ToString() == "int"
								&& (minRD != min
									|| maxRD != max)))
						{
							// The document's binding and bounds overwrite the project parameter.
							// It is returned unsaved.
							cParametr par = new cParametr(_cRidiciDokumentace.SessionId);
							par.ServerLoad(_parametr["id"].ToString());
							par.Zavaznost = dvr[0]["zavaznost"].ToString();
							par.MinHodnota = minRD;
							par.MaxHodnota = maxRD;
							retList.Add(par);
						}
					}
				}
				else
				{
					// A project parameter without an integer order number aborts the whole
					// correction. This happens before any transaction is opened, so nothing has
					// been written yet.
					throw new Exception("Pořadové číslo není vyplněno nebo není typu integer.");
				}
			}
			return retList;
		}

		/// <summary>
		/// Metoda pro opravy dílčích částí při vyhodnocení ŘD nebo při jeho tisku s vyhodnocením
		/// </summary>
		/// <param name="list_cBilanceRoky"> List, do kterého se přidávají hodnoty k aktualizaci</param>
		/// <param name="list_cBilance"> List, do kterého se přidávají hodnoty k aktualizaci</param>
		/// <param name="_cRidiciDokumentace">ŘD</param>
		/// <param name="_poleRidiciDokumentace">Přídavné hodnoty k opravě -> při sačení jen opravovány</param>
		private void updateBilanceRoky(List<cBilanceRoky> _list_cBilanceRoky, List<cBilance> _list_cBilance, cRidiciDokumentace _cRidiciDokumentace, cRidiciDokumentaceBilance[] _poleRidiciDokumentace)
		{	// N2 nesčítat
			// Case-insensitive N2 branch: balances are not summed. Every balance year of the
			// project with nonzero dokumentace is set to 0, and the passed rows are ignored.
			if (_cRidiciDokumentace.TypRD.ToString().ToUpper() == "N2")
			{
				DataTable dtBilanceRoky = getTableBilanceRoky(_cRidiciDokumentace);
				foreach (DataRow _bilanceRoky in dtBilanceRoky.Rows)
                {					
					decimal dokumentace = Convert.ToDecimal(_bilanceRoky["dokumentace"]);
					if (dokumentace != 0)
					{
						cBilanceRoky cBl = new cBilanceRoky(_cRidiciDokumentace.SessionId);
						cBl.ServerLoad(_bilanceRoky["id"].ToString());
						cBl.Dokumentace = 0;
						_list_cBilanceRoky.Add(cBl);
						// Looks up the balance already collected by case-insensitive ID. Each
						// balance is loaded once, and all its zeroed years are attached to it.
						cBilance bilN2 = _list_cBilance.Find(b => string.Compare(b.ID, cBl.EBilance_id.ToString(), true) == 0);
						if (bilN2 == null)
						{
							bilN2 = new cBilance(_cRidiciDokumentace.SessionId);
							bilN2.ServerLoad(cBl.EBilance_id.ToString());
							_list_cBilance.Add(bilN2);
						}
						bilN2.AddRok(cBl);
					}
				}
			}
			else
			{
				//Nenulová položka u ŘD
				if (_cRidiciDokumentace.PlatnyProVyhodnoceni.ToBoolean())
				{
					// There is one accumulator per year offset, from 0 (castkaR) to 5 (castkaR5).
					// Each is keyed by the row-uniqueness key, and the lists across years line up
					// through the same key.
					Dictionary<string, decimal> dic_castkaRxKoduradku;
					Dictionary<string, decimal> dic_castkaRxKoduradku1;
					Dictionary<string, decimal> dic_castkaRxKoduradku2;
					Dictionary<string, decimal> dic_castkaRxKoduradku3;
					Dictionary<string, decimal> dic_castkaRxKoduradku4;
					Dictionary<string, decimal> dic_castkaRxKoduradku5;

					// These hold per balance ID the binding and bounds taken from the document's
					// rows. They are compared with the stored balances further down.
					Dictionary<string, string> dic_zavaznostBilance = new Dictionary<string, string>();
					Dictionary<string, decimal> dic_minBilance = new Dictionary<string, decimal>();
					Dictionary<string, decimal> dic_maxBilance = new Dictionary<string, decimal>();

					dic_castkaRxKoduradku = new Dictionary<string, decimal>();
					dic_castkaRxKoduradku1 = new Dictionary<string, decimal>();
					dic_castkaRxKoduradku2 = new Dictionary<string, decimal>();
					dic_castkaRxKoduradku3 = new Dictionary<string, decimal>();
					dic_castkaRxKoduradku4 = new Dictionary<string, decimal>();
					dic_castkaRxKoduradku5 = new Dictionary<string, decimal>();

					// Načtení dat

					// Při sčítání
					decimal _min = new Decimal();
					decimal _max = new Decimal();


					decimal _castka = new Decimal();
					decimal _castka1 = new Decimal();
					decimal _castka2 = new Decimal();
					decimal _castka3 = new Decimal();
					decimal _castka4 = new Decimal();
					decimal _castka5 = new Decimal();
					// Null means OpravDatumSchvaleni, so the saved rows are read. An array means
					// the unsaved rows from UlozRidiciDokumentaci.
					if (_poleRidiciDokumentace == null)
					{
						DataTable dtRidiciDokumentaceBilance = cBaseDataCommunication.VratTabulkuZSQL("_eRidiciDokumentaceBilance", _cRidiciDokumentace.SessionId
							, string.Format(" eRidiciDokumentace_id = '{0}' ", _cRidiciDokumentace.ID));

						foreach (DataRow radek in dtRidiciDokumentaceBilance.Rows)
						{
							_min = new Decimal();
							_max = new Decimal();
							_castka = new Decimal();
							_castka1 = new Decimal();
							_castka2 = new Decimal();
							_castka3 = new Decimal();
							_castka4 = new Decimal();
							_castka5 = new Decimal();

							// Empty or unparsable cells stay 0 because TryParse writes 0 on
							// failure.
							decimal.TryParse(radek["minHodnota"].ToString(), out _min);
							decimal.TryParse(radek["maxHodnota"].ToString(), out _max);
							decimal.TryParse(radek["castkaR"].ToString(), out _castka);
							decimal.TryParse(radek["castkaR1"].ToString(), out _castka1);
							decimal.TryParse(radek["castkaR2"].ToString(), out _castka2);
							decimal.TryParse(radek["castkaR3"].ToString(), out _castka3);
							decimal.TryParse(radek["castkaR4"].ToString(), out _castka4);
							decimal.TryParse(radek["castkaR5"].ToString(), out _castka5);

							nactiCastkuRKodyRadku(radek["kodRadku"].ToString(), dic_castkaRxKoduradku, dic_castkaRxKoduradku1, dic_castkaRxKoduradku2,
								dic_castkaRxKoduradku3, dic_castkaRxKoduradku4, dic_castkaRxKoduradku5, radek["eKodyRadku_id"].ToString(), radek["kodDruhoveTrideni"].ToString(),
								radek["spolufinancovani"].ToString(), radek["ucelovyZnak"].ToString(), radek["cRSPKodyUcel_id"].ToString(),
								radek["cRSPKodyZdroj_id"].ToString(), radek["eKodyOdvetvoveTrideni_id"].ToString(), _castka, _castka1, _castka2,
								_castka3, _castka4, _castka5, dic_zavaznostBilance, radek["eBilance_id"].ToString(), radek["zavaznost"].ToString(), dic_minBilance, dic_maxBilance, _min, _max);
						}
					}
					else
					{
						foreach (var radek in _poleRidiciDokumentace)
						{
							_min = new Decimal();
							_max = new Decimal();
							// A null min or max in a passed row counts as 0, as in the database
							// branch.
							if (!radek.MinHodnota.IsNull)
								_min = radek.MinHodnota.ToDecimal();
							if (!radek.MaxHodnota.IsNull)
								_max = radek.MaxHodnota.ToDecimal();

							nactiCastkuRKodyRadku(radek.KodRadku.ToString(), dic_castkaRxKoduradku, dic_castkaRxKoduradku1, dic_castkaRxKoduradku2,
								dic_castkaRxKoduradku3, dic_castkaRxKoduradku4, dic_castkaRxKoduradku5, radek.EKodyRadku_id.ToString(), radek.KodDruhoveTrideni.ToString(),
								radek.Spolufinancovani.ToString(), radek.UcelovyZnak.ToString(), radek.CRSPKodyUcel_id.ToString(),
								radek.CRSPKodyZdroj_id.ToString(), radek.EKodyOdvetvoveTrideni_id.ToString(), radek.CastkaR.ToDecimal(), radek.CastkaR1.ToDecimal(), radek.CastkaR2.ToDecimal(),
								radek.CastkaR3.ToDecimal(), radek.CastkaR4.ToDecimal(), radek.CastkaR5.ToDecimal(), dic_zavaznostBilance, radek.EBilance_id.ToString(), radek.Zavaznost.ToString(),
								dic_minBilance, dic_maxBilance, _min, _max);
						}
					}
					// opravy
					DataTable dtBilanceRoky = getTableBilanceRoky(_cRidiciDokumentace);
					// rok určitě jednoznačně musí být v tabulce roky z Project infa nebo výše - zde: cProject 
					cProjekt _cProjekt = new cProjekt(_cRidiciDokumentace.SessionId);
					_cProjekt.ServerLoad(_cRidiciDokumentace.EProjekt_id.ToString());
					// Base year for the offsets, taken from the project's kapitola. Year amounts
					// are placed relative to it.
					int rokProjekt = cIsprofinMain.VratRok(_cRidiciDokumentace.SessionId, _cProjekt.EKodyKapitola_id);

					string vytvoreniKliceRadku;
					int rokAktualniRadek = 0;
					int vzdalenostRokuProjektuAkt = 0;

					foreach (DataRow _bilanceRoky in dtBilanceRoky.Rows)
                    {						
						// vytvoreni klice

						vytvoreniKliceRadku = RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(_bilanceRoky["eKodyRadku_id"].ToString(),
							_bilanceRoky["kodPolozky"].ToString(), _bilanceRoky["spolufinancovani"].ToString(), _bilanceRoky["kodUcelovyZnak"].ToString(),
							_bilanceRoky["cRSPKodyUcel_id"].ToString(), _bilanceRoky["cRSPKodyZdroj_id"].ToString(), _bilanceRoky["eKodyOdvetvoveTrideni_id"].ToString());

						rokAktualniRadek = Convert.ToInt32(_bilanceRoky["rok"]);
						vzdalenostRokuProjektuAkt = rokAktualniRadek - rokProjekt;
						Dictionary<string, decimal> tmp_dict = null;
						// Example: base year 2020 and row year 2022 give offset 2, so the castkaR2
						// sums apply. Years before the base year or more than five after it leave
						// tmp_dict null and are not corrected.
						switch (vzdalenostRokuProjektuAkt)
						{
							case 0:
								tmp_dict = dic_castkaRxKoduradku;
								break;
							case 1:
								tmp_dict = dic_castkaRxKoduradku1;
								break;
							case 2:
								tmp_dict = dic_castkaRxKoduradku2;
								break;
							case 3:
								tmp_dict = dic_castkaRxKoduradku3;
								break;
							case 4:
								tmp_dict = dic_castkaRxKoduradku4;
								break;
							case 5:
								tmp_dict = dic_castkaRxKoduradku5;
								break;
						}

						if (tmp_dict != null)
							opravBilanceRoky(ref _list_cBilanceRoky, _cRidiciDokumentace, tmp_dict, _bilanceRoky, vytvoreniKliceRadku);
					}

					// load bilance a predchozi Z
						DataTable dtRidiciDokumentaceBilanceNew = getTableBilance(_cRidiciDokumentace);
						bool update = false;

						string tmpId;
						string zavaznost;
						string puvodniZavaznost;
						foreach (DataRow _bilance in dtRidiciDokumentaceBilanceNew.Rows)
						{
							update = false;
							tmpId = _bilance["id"].ToString();

							// Only balances referenced by at least one summed row have a new
							// binding to compare.
							if (dic_zavaznostBilance.ContainsKey(tmpId))
							{
								zavaznost = dic_zavaznostBilance[tmpId];
								puvodniZavaznost = _bilance["zavaznost"].ToString();
								decimal puvodniMin = 0;
								decimal puvodniMax = 0;
								decimal.TryParse(_bilance["minHodnota"].ToString(), out puvodniMin);
								decimal.TryParse(_bilance["maxHodnota"].ToString(), out puvodniMax);

								// Same rule as for parameters: the binding differs, or it is "int"
								// and a bound differs.
								if (zavaznost != puvodniZavaznost
									|| (zavaznost == "int"
										&& (dic_minBilance[tmpId] != puvodniMin
											|| dic_maxBilance[tmpId] != puvodniMax)))
								{
									cBilance bil = new cBilance(_cRidiciDokumentace.SessionId);
									bil.ServerLoad(tmpId);
									bil.Zavaznost = zavaznost;
									bil.MinHodnota = dic_minBilance[tmpId];
									bil.MaxHodnota = dic_maxBilance[tmpId];
									_list_cBilance.Add(bil);
									update = true;
								}
							}
							if (!update)
							{	// Bilance se neaktualizuje, jen se načte
								// Loaded unchanged, only so that year records can be attached to
								// it and saved with it.
								cBilance bil = new cBilance(_cRidiciDokumentace.SessionId);
								bil.ServerLoad(tmpId);
								_list_cBilance.Add(bil);
								update = false;
							}

						}
					// propojeni
					// nacteni BilanceL z nove RD a priradeni BilanceRokLu

					// existovat musi, jinak chyba

					bool nalezen = false;

					// Attaches each changed year to its balance by case-insensitive ID. A year
					// whose balance is missing throws before any transaction starts in either
					// caller.
					foreach (cBilanceRoky _bilroky in _list_cBilanceRoky)
					{
						foreach (cBilance _bil in _list_cBilance)
						{
							if (string.Compare(_bil.ID, _bilroky.EBilance_id.ToString(), true) == 0)
							{
								_bil.AddRok(_bilroky);
								nalezen = true;
							}
						}
						if (!nalezen)
							throw new Exception("Nenašel se řádek bilance");

						nalezen = false;
					}

				}
			}
		}

		/// <summary>
		/// Metoda pro opravu rocnich roku v bilanci
		/// </summary>
		/// <param name="_list_cBilanceRoky">List, do kterého se přidávají hodnoty k aktualizaci</param>
		/// <param name="_cRidiciDokumentace">ŘD project</param>
		/// <param name="_dic_castkaRxKoduradku">Rok,Dictionary s hodnotami rozdlenými k danému roku</param>
		/// <param name="dr">řádek cBilanceRoku</param>
		/// <param name="_eKodyRadku_id">Klíč daného řádku cBilanceRoku</param>
		private void opravBilanceRoky(ref List<cBilanceRoky> _list_cBilanceRoky, cRidiciDokumentace _cRidiciDokumentace, Dictionary<string, decimal> _dic_castkaRxKoduradku, DataRow dr, string _eKodyRadku_id)
		{
			// A row with no summed value for its key keeps its amount.
			if (_dic_castkaRxKoduradku.ContainsKey(_eKodyRadku_id))
			{
				decimal dokumentace = Convert.ToDecimal(dr["dokumentace"]);
				decimal po = _dic_castkaRxKoduradku[_eKodyRadku_id];
				// A record is loaded and changed only when the sum differs. Example: stored 100
				// against a summed 150 sets Dokumentace to 150; stored 150 adds nothing.
				if (dokumentace != po)
				{
					cBilanceRoky cBl = new cBilanceRoky(_cRidiciDokumentace.SessionId);
					cBl.ServerLoad(dr["id"].ToString());
					cBl.Dokumentace = po;
					_list_cBilanceRoky.Add(cBl);
				}
			}
		}
		/// <summary>
		/// Metoda pro načítání tabulky cBilanceRoky
		/// </summary>
		/// <param name="_cRidiciDokumentace">ŘD, CUS, Project</param>
		/// <returns>Díčí část z požadavků</returns>
		private DataTable getTableBilanceRoky(cRidiciDokumentace _cRidiciDokumentace)
		{
			// Covers all balance years of the project, not just those tied to this document.
			Hashtable param = new Hashtable();
			param.Add("eProjekt_ID", _cRidiciDokumentace.EProjekt_id.ToString());

			return cBaseDataCommunication.VratTabulkuZSQL("_eBilanceRokyRidiciDokumentace", _cRidiciDokumentace.SessionId, null, param);
		}

		/// <summary>
		/// Metoda pro načítání tabulky cBilance
		/// </summary>
		/// <param name="_cRidiciDokumentace">ŘD, CUS, Project</param>
		/// <returns>Díčí část z požadavků</returns>
		private DataTable getTableBilance(cRidiciDokumentace _cRidiciDokumentace)
		{
			// All balances of the project, filtered by a string that embeds the project ID.
			return cBaseDataCommunication.VratTabulkuZSQL("_eBilance", _cRidiciDokumentace.SessionId
				, string.Format(" eProjekt_ID = '{0}' ", _cRidiciDokumentace.EProjekt_id.ToString()));
		}

		/// <summary>
		/// Metoda ktrerá se využívá v oblastech bilance a bilance roky. 
		/// Dané hodnoty navýšuje o hodnoty ukládající se do příslušných místních slovníků.
		/// </summary>
		/// <param name="_kodRadku">Název daného bilančního šablonového kódu</param>
		/// <param name="_dic_castkaRKoduradku">Slovník castkaR, kam se dány hodnoty dělají</param>
		/// <param name="_dic_castkaR1Koduradku">Slovník castkaR1, kam se dány hodnoty dělají</param>
		/// <param name="_dic_castkaR2Koduradku">Slovník castkaR2, kam se dány hodnoty dělají</param>
		/// <param name="_dic_castkaR3Koduradku">Slovník castkaR3, kam se dány hodnoty dělají</param>
		/// <param name="_dic_castkaR4Koduradku">Slovník castkaR4, kam se dány hodnoty dělají</param>
		/// <param name="_dic_castkaR5Koduradku">Slovník castkaR5, kam se dány hodnoty dělají</param>
		/// <param name="_eKodyRadku_id">Id záznamu v tabulce eKodyRadkukódu v centrálním slovníku</param>
		/// <param name="_rpd">Druh rozpočtové skladby</param>
		/// <param name="_spolufinancovani">Data podpolďku spolufinancování</param>
		/// <param name="_ucelovyZnak">Data podrpolďku účelový znak</param>
		/// <param name="_cRSPKodyUcel_id">Id záznamu v tabulce cRSPKodyUcel v centrálním slovníku</param>
		/// <param name="_cRSPKodyZdroj_id">Id záznamu v tabulce cRSPKodyZdroj v centrálním slovníku</param>
		/// <param name="_eKodyOdvetvoveTrideni_id">Id záznamu v tabulce eKodyOdvetvoveTrideni v centrálním slovníku</param>
		/// <param name="_castkaR">Data podpolďku castkaR</param>
		/// <param name="_castkaR1">Data podpolďku castkaR1</param>
		/// <param name="_castkaR2">Data podpolďku castkaR2</param>
		/// <param name="_castkaR3">Data podpolďku castkaR3</param>
		/// <param name="_castkaR4">Data podpolďku castkaR4</param>
		/// <param name="_castkaR5">Data podpolďku castkaR5</param>
		/// <param name="_dic_zavaznostBilance">Slovník pro zjistění závanosti neplatných hodnot</param>
		/// <param name="_eBilance_id">Id záznamu v tabulce eBilance v centrálním slovníku</param>
		/// <param name="_zavaznost">Data podpolďku závaznost</param>
		/// <param name="_dic_minBilance">Slovník pro zjistění závanosti neplatných hodnot - min hodnota</param>
		/// <param name="_dic_maxBilance">Slovník pro zjistění závanosti neplatných hodnot - max hodnota</param>
		/// <param name="_min">Data podpolďku MinHodnota</param>
		/// <param name="_max">Data podpolďku MaxHodnota</param>
		private void nactiCastkuRKodyRadku(string _kodRadku, Dictionary<string, decimal> _dic_castkaRKoduradku, Dictionary<string, decimal> _dic_castkaR1Koduradku, Dictionary<string, decimal> _dic_castkaR2Koduradku,
			Dictionary<string, decimal> _dic_castkaR3Koduradku, Dictionary<string, decimal> _dic_castkaR4Koduradku, Dictionary<string, decimal> _dic_castkaR5Koduradku,
			string _eKodyRadku_id, string _rpd, string _spolufinancovani, string _ucelovyZnak, string _cRSPKodyUcel_id, string _cRSPKodyZdroj_id, string _eKodyOdvetvoveTrideni_id,
			decimal _castka, decimal _castka1, decimal _castka2, decimal _castka3, decimal _castka4, decimal _castka5, Dictionary<string, string> _dic_zavaznostBilance, string _eBilance_id,
			string _zavaznost, Dictionary<string, decimal> _dic_minBilance, Dictionary<string, decimal> _dic_maxBilance, decimal _min, decimal _max)
		{
			// Rows whose kodRadku contains "S" in either case are skipped entirely. They add no
			// amount and register no binding.
			if (!_kodRadku.ToUpper().Contains("S"))
			{
				// Rows with the same key are summed. Example: two rows with castkaR 100 and 50
				// under one key give 150.
				string key = RDLUtils.VytvoreniKliceProUnikatnostRadkuRidiciDokumentace(_eKodyRadku_id, _rpd, _spolufinancovani, _ucelovyZnak,
					_cRSPKodyUcel_id, _cRSPKodyZdroj_id, _eKodyOdvetvoveTrideni_id);

				// Each of the six accumulators is added to on its own in the same way: insert on
				// the first sight of a key, add on later ones.
				if (!_dic_castkaRKoduradku.ContainsKey(key))
				{
					_dic_castkaRKoduradku.Add(key, _castka);
				}
				else
				{
					_dic_castkaRKoduradku[key] += _castka;
				}

				if (!_dic_castkaR1Koduradku.ContainsKey(key))
				{
					_dic_castkaR1Koduradku.Add(key, _castka1);
				}
				else
				{
					_dic_castkaR1Koduradku[key] += _castka1;
				}

				if (!_dic_castkaR2Koduradku.ContainsKey(key))
				{
					_dic_castkaR2Koduradku.Add(key, _castka2);
				}
				else
				{
					_dic_castkaR2Koduradku[key] += _castka2;
				}

				if (!_dic_castkaR3Koduradku.ContainsKey(key))
				{
					_dic_castkaR3Koduradku.Add(key, _castka3);
				}
				else
				{
					_dic_castkaR3Koduradku[key] += _castka3;
				}

				if (!_dic_castkaR4Koduradku.ContainsKey(key))
				{
					_dic_castkaR4Koduradku.Add(key, _castka4);
				}
				else
				{

					_dic_castkaR4Koduradku[key] += _castka4;
				}

				if (!_dic_castkaR5Koduradku.ContainsKey(key))
				{
					_dic_castkaR5Koduradku.Add(key, _castka5);
				}
				else
				{
					_dic_castkaR5Koduradku[key] += _castka5;
				}

				// The first summed row of a balance decides its binding and bounds. Later rows of
				// the same balance do not overwrite them.
				if (!_dic_zavaznostBilance.ContainsKey(_eBilance_id))
				{
					_dic_zavaznostBilance.Add(_eBilance_id, _zavaznost);
				}
				if (!_dic_minBilance.ContainsKey(_eBilance_id))
				{
					_dic_minBilance.Add(_eBilance_id, _min);
				}
				if (!_dic_maxBilance.ContainsKey(_eBilance_id))
				{
					_dic_maxBilance.Add(_eBilance_id, _max);
				}
			}
		}
		/// <summary>
		/// Everything happens only when doHistorie is true. With false the method does nothing.
		/// </summary>
		private void tiskRDExport(cRidiciDokumentace _cRidiciDokumentace, cProjekt _cProjekt, bool vyhodnoceni, bool exportovatDotinfo, bool doHistorie){
			cPriloha priloha = null;
			DataSet ds = null;
			// Never changed here, so the report's "nahled" formula field is always "N".
			bool nahled = false;

			SmallHistoricItem historicItem=null;
			if (doHistorie)
			{
				//historie 
                historicItem = _cProjekt.CreateNewHistoricItem();
                historicItem.Property = "Export DotInfo";
                historicItem.StaraHodnota = null;
                // The change number is the project's last one plus one, read before anything is
                // saved.
                historicItem.PoradoveCisloZmeny = SmallHistoricObjectUtils.GetPosledniZmena(_cProjekt) + 1;
                historicItem.TableName = _cProjekt.SQLObjectName;
                historicItem.IDObjektu = _cProjekt.ID;
                historicItem.IDUzivatel = ServerSession.GetUserID(_cProjekt.SessionId, false).ToString();

				// Without export, only a history item saying the document or the evaluation was
				// refused is stored. No report is built.
				if (!exportovatDotinfo)
                    historicItem.NovaHodnota = (vyhodnoceni)? "Vyhodnocení zakázáno": "Řídící dokument zakázán";
                else
                {
                    historicItem.NovaHodnota = (vyhodnoceni) ? "Vyhodnocení připraveno" : "Řídící dokument připraven";
					//vytiskni ŘD
					Hashtable ht = new Hashtable();
					ht.Add("idObjektu", _cRidiciDokumentace.ID);
					// The data set query is chosen by vyhodnoceni and matches the template picked
					// for PathRpt below.
					if(vyhodnoceni)
						ds = cBaseDataCommunication.VratDataSetZSQL("_eRidiciDokumentaceTiskHodnoceniRPT", _cProjekt.SessionId, null, ht);
					else
						ds = cBaseDataCommunication.VratDataSetZSQL("_eRidiciDokumentaceTiskBezHodnoceniRPT", _cProjekt.SessionId, null, ht);
					// The report definition is built for this user and machine: no filter or sort,
					// portrait, rendered as PDF.
					DefiniceSestavy defSestavy = new DefiniceSestavy(_cProjekt.SessionId, ServerSession.GetUserID(_cProjekt.SessionId, false), Environment.MachineName);
					defSestavy.HaveFilter = false;
					defSestavy.HaveSort = false;
					defSestavy.HaveReport = true;
					defSestavy.GeneralTemplate = false; 
					defSestavy.ReportPaperOrientation = ReportPaperOrientations.Portrait;
					defSestavy.PathRpt = (vyhodnoceni) ? @"EDS\Formulare\RD_Hodnoceni.rpt" : @"EDS\Formulare\RD_BezHodnoceni.rpt";
					defSestavy.ReportFormat = ReportFormats.PDF;
					Hashtable formulaFields = new Hashtable();
					formulaFields.Add("nahled", (nahled) ? "A" : "N");
					defSestavy.FormulaFields = formulaFields;

                    NH_Object_String_Bool _retReport = cReturnReportFromServer_Proxy.ReturnReportObject(defSestavy, "A4", false, ds, null);

                    // An attachment is created only when the report comes back as a MemoryStream.
                    // Otherwise only the history item is saved.
                    if (_retReport != null && _retReport.Sestava != null && _retReport.Sestava is MemoryStream)
                    {
                        #region Priloha
                        priloha = new cPriloha(_cProjekt.SessionId);
                        priloha.Dokument = new cPrilohaDokument(_cProjekt.SessionId);
                        // The PDF bytes are stored as the attachment's document content.
                        priloha.Dokument.Dokument = (_retReport.Sestava as MemoryStream).ToArray();
                        priloha.AnotaceDokumentu = string.Format("{0}\n\r Číslo jednací:{1}.pdf\n Číslo EDS: {2}\n Vypracoval: {3}\n Schválil: {4}\n Funkce: {5}"
                        , _cRidiciDokumentace.TypRDNazev.ToString(), _cRidiciDokumentace.CisloJednaci.ToString(), _cProjekt.CisloEDS.ToString(), _cRidiciDokumentace.Vypracoval.ToString(), _cRidiciDokumentace.Schvalil.ToString(), _cRidiciDokumentace.SchvalilFunkce.ToString());
                        priloha.PopisDokumentu = priloha.AnotaceDokumentu;
                        // Example: a type name of X, case number 5 and EDS number 7 give
                        // "RDX_5_7.pdf".
                        priloha.NazevSouboru = string.Format("RD{0}_{1}_{2}.pdf", _cRidiciDokumentace.TypRDNazev.ToString()
                        , _cRidiciDokumentace.CisloJednaci.ToString(), _cProjekt.CisloEDS.ToString());

                        // Publication, effective and signing dates are all set to the document's
                        // approval date.
                        priloha.DatumZverejneniPrilohy = _cRidiciDokumentace.DatumSchvaleni;
                        priloha.DatumUcinnosti = _cRidiciDokumentace.DatumSchvaleni;
                        priloha.DatumPodpisu = _cRidiciDokumentace.DatumSchvaleni;
                        priloha.EProjekt_id = _cProjekt.ID;
                        #endregion Priloha

                    }
                }

				// A second transaction, independent of the one in OpravDatumSchvaleni. A failure
				// here rolls back only the history item and attachment.
				_cRidiciDokumentace.BeginTransaction();
				try
				{
                    if(historicItem!=null) historicItem.ServerSave();
                    if (priloha != null) priloha.ServerSave();
				
					_cRidiciDokumentace.CommitTransaction();
				}
				catch (Exception)
				{
					_cRidiciDokumentace.RollbackTransaction();
					throw;
				}

			}

			
		}
		#endregion
		#endregion
	}
	#endregion
}
