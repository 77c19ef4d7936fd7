/*
 * Keeps one session's login to a cash register and the state that goes with it: the register, its
 * processing state, period, centre, document type IDs and cash amount. These are stored in
 * Session.Current.StaticStack under fixed string keys, so each session sees its own values.
 * JePrihlasen(true) fills them through the login form and then runs the automatic period closing.
 * OdhlasSe runs on the main form's UserLogout and clears the login, but it refuses while agendas
 * registered through PridejZavislostNaAgende are still open. InfoText and InfoTextDoGridu build
 * status-bar lines from the stored state and server sums, and RefreshStatusBarVAgendach pushes
 * them to one agenda and to every registered one.
 */
using CYVETO.LanbeVan.RegistrZamestnancu;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using CYVETO.LanbeVan.GlobalniCiselniky;


namespace CYVETO.LanbeVan.PKPokladna
{
	/// <summary>
	/// Class that collects information about active related stuff
	/// </summary>
	public class PKAktualniPristup
	{

		/// <summary>
		/// A plain static, so it is shared by every session in the process, unlike the
		/// StaticStack-backed properties. It makes the UserLogout subscription happen once per
		/// process.
		/// </summary>
		private static bool uzSemSeZachytil = false;
		/// <summary>
		/// A plain static rather than a session value. It is copied from the session at a
		/// successful login and reset to a null DBGuid in OdhlasSe.
		/// </summary>
		public static DBGuid cUcetniRok_id = (DBGuid)(string)null;


		public static bool JePrihlasen()
		{
			// Only reports the current state and never opens the login form.
			return JePrihlasen(false);
		}

		/// <summary>
		/// Jako AktualniPristup.JePrihlasen: s jedinou pristupnou pokladnou bez dialogu, jinak po OK v dialogu;
		/// pokladna bez otevreneho obdobi se odmitne hlasenim (OnlyMessageBoxException).
		/// </summary>
		public static bool JePrihlasen(bool ZkusHoPrihlasit)
		{
			// The logout handler is attached lazily, on the first call to either overload. Until
			// something checks the login, logging out does not run OdhlasSe.
			if (!uzSemSeZachytil)
			{
				CYVETOAplication.Instance.GetMainAppFormObject().UserLogout += OdhlasSe;
				uzSemSeZachytil = true;
			}

			// Being logged in means only that a register is stored for this session.
			bool ret = Pokladna != null;
			if (!ret && ZkusHoPrihlasit)
			{
				// jako AktualniPristup: formulář se po použití uvolní (časovač jeho seznamu)
				using (frmPrihlaseniPKPokladna frmPrihlasovani = new frmPrihlaseniPKPokladna())
				{
					DataTable dt = frmPrihlasovani.GridSeznamPristupu.AvROGrid1.GetDataTable();
					// With exactly one accessible register the dialog is skipped, because the ||
					// short-circuits, and the grid's current row is used. Otherwise the user has
					// to confirm with OK.
					if (dt.Rows.Count == 1 || frmPrihlasovani.ShowAsDialog() == System.Windows.Forms.DialogResult.OK)
					{
						DataRow drRadekVGridu = frmPrihlasovani.GridSeznamPristupu.AvROGrid1.CurrentDataRow;
						// A row number of -1 means no row is selected; ret then stays false and
						// nothing is stored.
						if (frmPrihlasovani.GridSeznamPristupu.AvROGrid1.CurrentRowNumber > -1)
						{
							string pokladnaId = drRadekVGridu["cPKPokladna_id"].ToString();
							// The period is checked before anything is stored. A register without
							// an open period throws out of JePrihlasen and leaves the session
							// logged out.
							cPKObdobi aktObd = cPKObdobiSingl_Proxy.SoucasneObdobi(CYVETOFramework.Session.Current.ID, pokladnaId);
							if (aktObd == null) throw new OnlyMessageBoxException("Pro pokladnu není založeno pokladní období. Přihlásit se k ní lze až po založení období.");

							cPKPokladna pokladnaLoad = new cPKPokladna(CYVETOFramework.Session.Current.ID);
							Pokladna = (cPKPokladna)pokladnaLoad.ClientLoad(pokladnaId);

							cPKStavZpracovani stavLoad = new cPKStavZpracovani(CYVETOFramework.Session.Current.ID);
							StavZpracovani = (cPKStavZpracovani)stavLoad.ClientLoad(drRadekVGridu["cPKStavZpracovani_id"].ToString());

							// Pokladna and Obdobi must both be set before ProjedAutomatickeAkce
							// runs, because it reads both of them.
							Obdobi = aktObd;
							SeznamIDDruhuDokladu = frmPrihlasovani.SeznamIDDruhuDokladu;
							cUcetniRok_id = CYVETOFramework.Session.Current.CUcetniRok_id;

							ret = true;

							ProjedAutomatickeAkce();
						}
					}
				}
			}

			return ret;
		}

		public static void ProjedAutomatickeAkce()
		{
			int stavHlavni = Convert.ToInt32(CYVETOFramework.cParametr.DejHodnotu("OO", "PK", "MaxValueHlavni", CYVETOFramework.Session.Current.ID));

			// Only a period other than the running one (the whole RRMM text, year included) triggers
			// the automatic closing, and only when the cash register has it enabled. Obdobi must be
			// set, otherwise this throws before the try block.
			if (Pokladna.AutomatickaUzaverka.ToBoolean() && Obdobi.Obdobi.ToString() != DateTime.Now.ToString("yyMM", System.Globalization.CultureInfo.InvariantCulture))
			{
				// Closing errors do not undo the login, and JePrihlasen still returns true. An
				// OnlyMessageBoxException is swallowed silently, and any other exception is passed
				// to CYVETOErrors.UserErrors. For example, a stored period "2312" read in January
				// 2024 ("2401") runs the closing.
				try
				{
					cPKPokladnaSingl_Proxy.UdelejUzaverku(Pokladna);

					Prizpusobeni.CYVETOAplication.MessageBox.Show("Byly splěny podmínky pro automatickou uzávěrku. Pokladní období předcházejícího měsíce bylo uzavřeno.",
												  "Info",
												  CYVETOMessageBoxButtons.OK,
												  CYVETOMessageBoxIcon.Warning);

					// ObnovSiObdobi sees the session as logged in, because Pokladna is already
					// stored. It replaces the closed period with the register's current one.
					ObnovSiObdobi();
				}
				catch (OnlyMessageBoxException)
				{
					
				}
				catch(Exception ex)
				{
					CYVETOErrors.UserErrors(ex, CYVETOFramework.Session.Current.ID, CYVETOFramework.Session.Current.LoginName);
				}
			}

		}

		public static void OdhlasSe(object sender, EventArgs e)
		{
			// If any agenda is still registered, the method throws before clearing anything, and
			// the exception leaves through the UserLogout event. With agendas labelled A and B the
			// message reads "Nejsou ukončeny tyto agendy: A, B, ".
			IDefiniceAgendy[] aktivniAgendy = SeznamZavislosti();
            

			if (aktivniAgendy != null)
			{

				string naklikaneAgendy = "Nejsou ukončeny tyto agendy: " ;

				for (int i = 0; i < aktivniAgendy.Length; i++)
				{
					naklikaneAgendy += aktivniAgendy[i].Label + ", ";
				}
			
               
				throw new POUzivateleNelzeOdlogovatException(naklikaneAgendy);
			}

			// Obdobi, SeznamIDDruhuDokladu and PenezNaKase are not reset here. The next successful
			// login overwrites Obdobi and the document type list.
			Pokladna = null;
			StavZpracovani = null;
			Stredisko = null;
            cUcetniRok_id = (DBGuid)(string)null;
		}

		public static void ObnovSiObdobi()
		{
			// Does nothing when no register is stored. If the server returns no current period,
			// the previous Obdobi is kept.
			if (JePrihlasen())
			{
				cPKObdobi co = cPKObdobiSingl_Proxy.SoucasneObdobi(CYVETOFramework.Session.Current.ID, Pokladna.ID);

				if (co != null) Obdobi = co;

			}
		}


		/// <summary>
		/// Background attribute - could be static nullable object...
		/// </summary>
		public static cPKPokladna Pokladna
		{
			get
			{
				var pokladna = default(cPKPokladna);

				// A missing entry yields null, which the rest of the class treats as "not logged
				// in".
				if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Pokladna"] != null)
					pokladna = (cPKPokladna)CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Pokladna"];

				return pokladna;
			}

			set
			{
				CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Pokladna"] = value;
			}
		}
      
			
		/// <summary>
		/// Denotes whether it is adocument taxable or not
		/// </summary>
		public static bool IsDanovyDoklad
		{
			// IsDanovyDoklad and PrijemVydej are backed by plain static fields, not the session
			// stack, so all sessions in the process share one value.
			get 
			{
				return isDanovyDoklad;
			}

			set
			{
				isDanovyDoklad = value;
			}
		}

		/// <summary>
		/// Denotes whether it is an document income or outcome
		/// </summary>
		public static PKAktualniPristup.PrijemVydejEnum PrijemVydej
		{
			get
			{
				return prijemVydej;
			}

			set
			{
				prijemVydej = value;
			}
		}



		/// <summary>
		/// Background attribut - could be static nullable object...
		/// </summary>
		public static cPKStavZpracovani StavZpracovani
		{
			get
			{
                var stavZpracovani = default(cPKStavZpracovani);

				if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.StavZpracovani"] != null)
					stavZpracovani = (cPKStavZpracovani)CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.StavZpracovani"];

				return stavZpracovani;
			}

			set
			{
				CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.StavZpracovani"] = value;
			}
		}

		/// <summary>
		/// Background attribute - could be static nullable object...
		/// </summary>
		public static cStredisko Stredisko
		{
			get
			{
				var stredisko = default(cStredisko);

				if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Stredisko"] != null)
					stredisko = (cStredisko)CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Stredisko"];

				// When nothing is stored, the centre is loaded from the session's CStredisko_id
				// and cached, so it is available even without a register login. After OdhlasSe
				// stores null, the next read loads it again.
				if (stredisko == null)
				{
					cStredisko st = new cStredisko(CYVETOFramework.Session.Current.ID);
					stredisko = (cStredisko)st.ClientLoad(CYVETOFramework.Session.Current.CStredisko_id.ToString());
                    
                    if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Stredisko"] == null)
					    Stredisko = stredisko;
				}

				return stredisko;
			}

			set
			{
				CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Stredisko"] = value;
			}
		}

		/// <summary>
		/// Background attribut - could be static nullable variable...
		/// </summary>
		public static cPKObdobi Obdobi
		{
			get
			{
				cPKObdobi idObdobi = null;

				if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Obdobi"] != null)
					idObdobi = (cPKObdobi)CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Obdobi"];

				return idObdobi;
			}

			set
			{
				CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.Obdobi"] = value;
			}
		}

		/// <summary>
		/// Background attribut - could be static nullable list of strings...
		/// </summary>
		public static string[] SeznamIDDruhuDokladu
		{
			get
			{
				string[] ids = null;

				if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.SeznamIDDruhuDokladu"] != null)
					ids = (string[])CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.SeznamIDDruhuDokladu"];

				return ids;
			}

			set
			{
				CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.SeznamIDDruhuDokladu"] = value;
			}
		}

		/// <summary>
		/// Background atribute denotes whether cash amound lower than zero
		/// </summary>
		public static decimal PenezNaKase
		{
			get
			{
				// Returns -1 until a value has been stored. Each read of InfoText stores the
				// register's sumaCelkem here.
				decimal penezNaKase = (decimal)(-1);

				if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.PenezNaKase"] != null)
					penezNaKase = (decimal)CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.PenezNaKase"];

				return penezNaKase;
			}
			set
			{
				CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.PenezNaKase"] = value;
			}
		}


		/// <summary>
		/// Text about actual state of user
		/// </summary>
		public static string[] InfoText
		{
			get 
			{
				// Four lines: register, state, period and centre. When logged out only the first
				// line gets text, and the other three stay as bare labels.
				var radky = new string[]{ "Aktuální pokladna: ",
                                          "Stav přihlášení: ",
                                          "Období: ",                                          
                                          "Středisko: " };

				if (Pokladna != null)
				{
					// Only the first row of the returned table is read, so an empty table would
					// make Rows[0] throw.
					DataTable sumyPokladny = cPKPokladnaSingl_Proxy.GetPoklInfo(Pokladna.ID, Pokladna.SessionId);

					var sumaCelkem = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaCelkem"]);
					var sumaZaknihovano = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaZaknihovano"]);


					var sumaCelkemCM = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaCelkemCM"]);
					var sumaZaknihovanoCM = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaZaknihovanoCM"]);

					// Reading this property has a side effect: it updates PenezNaKase.
					PenezNaKase = sumaCelkem;

					radky[0] += Pokladna.KodPokladny + ", " +  Pokladna.PopisPokladny;
					radky[1] += StavZpracovani.Stav;

					if (Obdobi != null)
					{
						radky[2] += Obdobi.Obdobi;
					}
					else
					{
						radky[2] += "Nenalezeno";
					}

					// Stredisko loads itself from the session if nothing is stored.
					// StavZpracovani, by contrast, is expected to be set by the login.
					radky[3] += Stredisko.Cislo;
				}
				else
				{
					radky[0] += "Uživatel není přihlášen k žádné pokladně.";
				}
				return radky;
			}
		}


		/// <summary>
		/// Text about actual state of user
		/// </summary>
		public static string[] InfoTextDoGridu
		{
			get
			{
				// Two localized labels, for the total amount and the booked amount, each looked up
				// by key.
				var radky = new string[]{ Helpdesk.cWritening.FindWriteningByString("TXTSYE061958"),
                                          Helpdesk.cWritening.FindWriteningByString("TXTSYE061960")};

				if (Pokladna != null)
				{
					DataTable sumyPokladny = cPKPokladnaSingl_Proxy.GetPoklInfo(Pokladna.ID, Pokladna.SessionId);

					var sumaCelkem = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaCelkem"]);
					var sumaZaknihovano = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaZaknihovano"]);

                    var sumaCelkemCM = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaCelkemCM"]);
					var sumaZaknihovanoCM = Convert.ToDecimal(sumyPokladny.Rows[0]["sumaZaknihovanoCM"]);

					// A register in a foreign currency shows the CM sums followed by the currency
					// code. A home-currency register shows the base sums without a code. N2 gives
					// two decimals in the current culture, e.g. 1234.5 becomes "1 234,50" under
					// Czech formatting.
					if (Pokladna.CMena_id != Enviroment.GetCDomaciMena_id(CYVETOFramework.Session.Current.ID))
					{
						var mena = new GlobalniCiselniky.cMena(CYVETOFramework.Session.Current.ID);
							  mena = (cMena)mena.ClientLoad(Pokladna.CMena_id.ToString());
						
						radky[0] += sumaCelkemCM.ToString("N2") + " " + mena.Kod;
						radky[1] += sumaZaknihovanoCM.ToString("N2") + " " + mena.Kod;
					}
					else
					{
						radky[0] += sumaCelkem.ToString("N2");
						radky[1] += sumaZaknihovano.ToString("N2");
					}
				}
				else
				{
					radky[0] += "Uživatel není přihlášen k žádné pokladně.";
				}
				return radky;
			}
		}



		/// <summary>
		/// The table is created on first access per session and keyed by agenda ID.
		/// </summary>
		static private System.Collections.Hashtable otevreneAgendy
		{
			get
			{
				if (CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.otevreneAgendy"] == null)
						CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.otevreneAgendy"] = new Hashtable();

                return (Hashtable)CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.otevreneAgendy"];
			}

			set
			{
				CYVETOFramework.Session.Current.StaticStack["CYVETO.LanbeVan.PKPokladna.PKAktualniPristup.otevreneAgendy"] = value; 
			}
		}

		public static void PridejZavislostNaAgende(IDefiniceAgendy agenda)
		{
			// The Hashtable indexer returns null for a missing key, so registering the same agenda
			// ID twice keeps the first entry.
			if (otevreneAgendy[agenda.ID] == null) otevreneAgendy.Add(agenda.ID, agenda);

		}

		public static void UberZavislostNaAgende(IDefiniceAgendy agenda)
		{
			// Removing an agenda that was never registered does nothing.
			if (otevreneAgendy[agenda.ID] != null)
				otevreneAgendy.Remove(agenda.ID);
		}

		public static IDefiniceAgendy[] SeznamZavislosti()
		{
			IDefiniceAgendy[] vysledek = null;
			
			if (otevreneAgendy.Count > 0)
			{
				// Returns null rather than an empty array when nothing is registered. The array's
				// runtime type is PraAgenda[], so storing an agenda of another IDefiniceAgendy
				// type would throw ArrayTypeMismatchException. The order follows Hashtable
				// enumeration, not the order of registration.
				vysledek = new PraAgenda[otevreneAgendy.Count];

				System.Collections.IDictionaryEnumerator enu = otevreneAgendy.GetEnumerator();

				int index = 0;
				while (enu.MoveNext())
					vysledek[index++] = (IDefiniceAgendy)enu.Value;
			}

			return vysledek;
		}

		/// <summary>
		/// Refreshes the info bar texts in the given agenda and in all dependent agendas
		/// </summary>
		public static void RefreshStatusBarVAgendach(PraAgenda agenda)
		{
			// Both text sets are built once, each with its own GetPoklInfo server call, and then
			// reused for every agenda.
			string[] statusBar = InfoText;
			string[] statusBarDoGridu = InfoTextDoGridu;

            // The given agenda receives only the InfoText lines. If it is also registered, the
            // loop below updates it a second time.
            if (agenda != null)
			{
				for (int i = 0; i < statusBar.Length; i++)
					agenda.SetInfoBarText(i, statusBar[i]);
			}
			
			IDefiniceAgendy[] ostatniAgendy = SeznamZavislosti();

			if (ostatniAgendy != null)
			{
				for (int j = 0; j < ostatniAgendy.Length; j++)
				{
					for (int i = 0; i < statusBar.Length; i++)
						((PraAgenda)ostatniAgendy[j]).SetInfoBarText(i, statusBar[i]);

					// Grid lines go only to registered agendas whose Seznam is an AvSeznamSCudly;
					// every registered agenda is cast to PraAgenda.
					for (int i = 0; i < statusBarDoGridu .Length; i++)
						if (((PraAgenda)ostatniAgendy[j]).Seznam is WinControls.Agendy.AvSeznamSCudly)
							((WinControls.Agendy.AvSeznamSCudly)((PraAgenda)ostatniAgendy[j]).Seznam).SetInfoBarText(i, statusBarDoGridu[i]);
				}
			}
		}

		public enum PrijemVydejEnum { Prijem, Vydej }
       
        private static bool isDanovyDoklad = false;
		private static PKAktualniPristup.PrijemVydejEnum prijemVydej = PKAktualniPristup.PrijemVydejEnum.Prijem;
	}
}
