/*
 * Keeps, for the current session, which cash register the user is working in: the register, its
 * processing state, the user's centre, the current period, the allowed document kinds and the cash
 * balance, all stored in Session.Current.StaticStack under fixed keys. JePrihlasen is the entry
 * point. On its first call it hooks OdhlasSe to the main form's UserLogout event. When asked to,
 * it shows the access form, loads the chosen register's objects and then runs
 * ProjedAutomatickeAkce, which handles the transfer to accounting and the automatic closing. Open
 * agendas register with PridejZavislostNaAgende and UberZavislostNaAgende, and OdhlasSe throws
 * instead of clearing the state while any are still registered. InfoText and InfoTextDoGridu build
 * the status texts from the register's balance summary, and RefreshStatusBarVAgendach writes them
 * into agendas.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Agendy;

using CYVETO.LanbeVan.RegistrZamestnancu;
using CYVETO.LanbeVan.GlobalniCiselniky;

namespace CYVETO.LanbeVan.Pokladna
{
	public class AktualniPristup
	{
		#region konstruktor

		public AktualniPristup()
		{
		}
		#endregion


        /// <summary>
        /// The flag is a static field, so it is shared by the whole process and not kept per
        /// session like the values below; the UserLogout subscription therefore happens only once
        /// per process.
        /// </summary>
        static bool uzSemSeZachytil = false;

        public static bool JePrihlasen()
        {
            // Only checks the stored register; it never shows the access form.
            return JePrihlasen(false);
        }

		public static bool JePrihlasen(bool ZkusHoPrihlasit)
		{
            // Without this flag every call would add OdhlasSe to UserLogout again, and the handler
            // would then run once for each call made.
            if(!uzSemSeZachytil)
            {
                CYVETOAplication.Instance.GetMainAppFormObject().UserLogout += OdhlasSe;
                uzSemSeZachytil = true;
            }

            // Being logged in means only that a register object is stored in the session.
            bool ret = Pokladna != null;
			if(!ret && ZkusHoPrihlasit){
                // formulář se po použití uvolní: jeho seznam by jinak dál tikal s požadavkem na změnu řádku z prvního
                // načtení a ten by vyřídila až pozdější smyčka zpráv v relaci, jaká zrovna je (po odhlášení bez uživatele)
                using (frmPrihlaseniKPokladne frmPrihlasovani = new frmPrihlaseniKPokladne())
                {
                    System.Data.DataTable dt = frmPrihlasovani.GridSeznamPristupu.AvROGrid1.GetDataTable();
                    // With exactly one access row the dialog is skipped and that row is used
                    // directly; because || short-circuits, ShowAsDialog is called only when the
                    // count is not 1. With several rows the user must confirm with OK.
                    if (dt.Rows.Count == 1 || frmPrihlasovani.ShowAsDialog() == DialogResult.OK)
                    {
                        DataRow drRadekVGridu = frmPrihlasovani.GridSeznamPristupu.AvROGrid1.CurrentDataRow;
                        // CurrentRowNumber > -1 means a row is selected, and the row's cells are
                        // read only then because && short-circuits; JeZalozenoObdobi must also
                        // confirm that a period exists for that register. If either test fails,
                        // nothing is stored and ret stays false.
                        if (frmPrihlasovani.GridSeznamPristupu.AvROGrid1.CurrentRowNumber > -1 && cPoObdobiSingl_Proxy.JeZalozenoObdobi(
							Session.Current.ID, drRadekVGridu["PR$cPokladna_id"].ToString(), true))
						{

							string pokladnaId = drRadekVGridu["PR$cPokladna_id"].ToString();
                            string stavId = drRadekVGridu["cStavZpracovani_id"].ToString();

                            cPokladna pokladnaLoad = new cPokladna(Session.Current.ID);
                            pokladnaLoad = (cPokladna)pokladnaLoad.ClientLoad(pokladnaId);
                            // The check runs before the register is assigned, so when it throws
                            // the session stays logged out.
                            if (pokladnaLoad.TypPokladny.IsNull) throw new OnlyMessageBoxException("Pokladna nemá pro aktuální účetní rok přiřazené vlastnosti (hlavní/vedlejší...). Vlastnosti doplníte přes opravu pokladny v aktuálním účetním roce.");
                            Pokladna = pokladnaLoad;

							cStavZpracovani stavLoad = new cStavZpracovani(Session.Current.ID);
                            stavLoad = (cStavZpracovani)stavLoad.ClientLoad(stavId);
							StavZpracovani = stavLoad;

							CYVETO.LanbeVan.RegistrZamestnancu.cStredisko strediskoLoad = new CYVETO.LanbeVan.RegistrZamestnancu.cStredisko(Session.Current.ID);
                            // The centre comes from the session user's centre id, not from the
                            // selected access row.
                            strediskoLoad = (CYVETO.LanbeVan.RegistrZamestnancu.cStredisko)strediskoLoad.ClientLoad(Session.Current.CStredisko_id.ToString());						
							Stredisko = strediskoLoad;

							cPoObdobi aktObd = cPoObdobiSingl_Proxy.SoucasneObdobi(Session.Current.ID, pokladnaId);
							// If no current period is found, Obdobi keeps whatever the session
							// already held, because OdhlasSe does not clear it.
							if(aktObd != null) Obdobi = aktObd;

							SeznamIDDruhuDokladu = frmPrihlasovani.SeznamIDDruhuDokladu;

							ret = true;

							// Runs last because the automatic actions read Pokladna,
							// StavZpracovani, Stredisko and Obdobi, which are all set by this
							// point.
							ProjedAutomatickeAkce();
						}
					}
                }
			}

			return ret;
		}


        /// <summary>
        /// pri prihlaseni project akce ohledne te konkretni pokladny
        /// </summary>
        public static void ProjedAutomatickeAkce()
        {
            //spusteni prenosu na main pokladne
            int stavHlavni = Convert.ToInt32(cParametr.DejHodnotu("OO", "PO", "MaxValueHlavni", Session.Current.ID));
            // The transfer to accounting is considered only when the register's processing state
            // equals the MaxValueHlavni parameter value.
            if (stavHlavni == StavZpracovani.Stav.ToInt32())
            {
                if (cPokladnaSingl_Proxy.VyprselIntervalProPrenosDoPU(Pokladna))
                {
                    // When PtatSePoLimitu is false the transfer starts without asking; when it is
                    // true the user has to answer Yes.
                    bool demandTrue = !Pokladna.PtatSePoLimitu.ToBoolean();
                    if (!demandTrue) demandTrue = AvMessageBox.Show("Vypršel limit pro přenos do účetnictví. Přejete si tento převod spustit.", "Dotaz", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
                    if (demandTrue)
                    {
                        try
                        {
                            string vypisChyb = "";

                            bool strediskaZMoznychZdrojuUcetnictvi = false;
                            // Only the SPD application identifier passes true as the last argument
                            // of UdelejPrenosDoUcta.
                            if (CYVETOAplication.Instance.ApplicationIdentifier == 
                                Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.SPD)
                                strediskaZMoznychZdrojuUcetnictvi = true;

                            vypisChyb = cPokladnaSingl_Proxy.UdelejPrenosDoUcta(Pokladna, false, Stredisko.ID, 
                                false, strediskaZMoznychZdrojuUcetnictvi);
                            // A null or empty error text counts as success; any other text is
                            // shown in full in a log preview.
                            if (vypisChyb == null || vypisChyb.Length == 0) AvMessageBox.Show("Přenos proběhl bez chyby.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else LogPreview.Show("Výpis neprovedených změn \r\n \r\n" + vypisChyb);
                        }
                        catch (Exception ex) { CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName); }
                    }
                }
            }

            //spusteni prenosu na podpokladne na období 01 až 12
            // Only a period other than the running one (the whole RRMM text, year included)
            // triggers the automatic closing, so the running period stays open and December closes too.
            if (Pokladna.AutomatickyZauctovat.ToBoolean() && Obdobi.Obdobi.ToString() != DateTime.Now.ToString("yyMM", System.Globalization.CultureInfo.InvariantCulture)){
                try
                {
                    // After the closing the period is reloaded, so Obdobi points at the period
                    // that is now current.
                    cPokladnaSingl_Proxy.UdelejUzaverku(Pokladna);
                    ObnovSiObdobi();
                }
                catch (OnlyMessageBoxException){} //do nothing
                catch (Exception ex) { CYVETOErrors.UserErrors(ex, Session.Current.ID, Session.Current.LoginName); }
            }
        }



        /// <summary>
        /// Lze odhlasit jen je li odhlasen z vsech otevrenych agend
        /// </summary>
        public static void OdhlasSe(object sender, System.EventArgs e)
        {
            // For registered agendas labelled A and B the message ends "A, B, ", with a trailing
            // separator. Because the throw comes first, the stored register stays set.
            IDefiniceAgendy[] ags = AktualniPristup.SeznamZavislosti();
            if (ags != null)
            {
                string nazvyNeukonOtevrAgend = "Nejsou ukončeny tyto agendy: ";
                for (int i = 0; i < ags.Length; i++)
                {
                    nazvyNeukonOtevrAgend += ags[i].Label + ", ";
                }
                throw new POUzivateleNelzeOdlogovatException(nazvyNeukonOtevrAgend);
            }

            // Obdobi, SeznamIDDruhuDokladu and PenezNaKase are left in the session and are not
            // reset here.
            Pokladna = null;
            StavZpracovani = null;
            Stredisko = null;
        }

        /// <summary>
        /// Refreshnutí období v Odpíši si
        /// </summary>
        public static void ObnovSiObdobi()
        {
            // Uses the non-prompting overload, so when no register is logged in nothing changes.
            if (JePrihlasen())
            {
                cPoObdobi aktObd = cPoObdobiSingl_Proxy.SoucasneObdobi(Session.Current.ID, Pokladna.ID);
                if (aktObd != null) Obdobi = aktObd;
            }
        }


        /// <summary>
        /// Each session value below is kept in StaticStack under its full key, so every session has
        /// its own copy; a getter returns null when nothing has been stored yet.
        /// </summary>
        public static cPokladna Pokladna
        {
            get
            {
                cPokladna pok = null;
                if (Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Pokladna"] != null)
                    pok = (cPokladna)Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Pokladna"];
                return pok;
            }
            set
            {
                Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Pokladna"] = value;
            }
        }

        public static cStavZpracovani StavZpracovani
        {
            get
            {
                cStavZpracovani sp = null;
                if (Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.StavZpracovani"] != null)
                    sp = (cStavZpracovani)Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.StavZpracovani"];
                return sp;
            }
            set
            {
                Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.StavZpracovani"] = value;
            }
        }

		
        public static CYVETO.LanbeVan.RegistrZamestnancu.cStredisko Stredisko
        {
            get
            {
				CYVETO.LanbeVan.RegistrZamestnancu.cStredisko ps = null;
                if (Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Stredisko"] != null)
                    ps = (CYVETO.LanbeVan.RegistrZamestnancu.cStredisko)Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Stredisko"];
                return ps;
            }
            set
            {
                Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Stredisko"] = value;
            }
        }


        public static cPoObdobi Obdobi
        {
            get
            {
                cPoObdobi aktObd = null;
                if (Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Obdobi"] != null)
                    aktObd = (cPoObdobi)Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Obdobi"];
                return aktObd;
            }
            set
            {
                Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.Obdobi"] = value;
            }
        }



        public static string[] SeznamIDDruhuDokladu
        {
            get
            {
                string[] ar = null;
                if (Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.SeznamIDDruhuDokladu"] != null)
                    ar = (string[])Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.SeznamIDDruhuDokladu"];
                return ar;
            }
            set
            {
                Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.SeznamIDDruhuDokladu"] = value;
            }
        }

        public static decimal PenezNaKase
        {
            get
            {
                // -1 means "not computed yet". The null test matters here because unboxing a null
                // into decimal would throw.
                decimal aktObd = -1;
                if (Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.PenezNaKase"] != null)
                    aktObd = (decimal)Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.PenezNaKase"];
                return aktObd;
            }
            set
            {
                Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.PenezNaKase"] = value;
            }
        }

        
        
        #region InfoText

        /// <summary>
        /// ziskani informaci k pristupu ve forme stringu 
        /// </summary>
        public static string[] InfoText
        {
            get
            {
                // The index order of these four labels is the index order SetInfoBarText receives
                // in RefreshStatusBarVAgendach. When nobody is logged in, only the first label
                // gets text and the others stay bare.
                string[] vracej = new string[] { "Aktuální pokladna: ", "Stav přihlášení: ", "Období: ", "Středisko: " };
                if (Pokladna != null)
                {
                    // Only the first row of the summary table is read.
                    DataTable sumaProInzo = cPokladnaSingl_Proxy.GetPoklInfo(Pokladna);
                    //get predpokladanej zustatek
                    decimal sumaCelkem = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaCelkem"]);
                    decimal sumaZaknihovano = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaZaknihovano"]);

                    decimal sumaCelkemCM = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaCelkemCM"]);
                    decimal sumaZaknihovanoCM = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaZaknihovanoCM"]);

                    // Reading InfoText also refreshes PenezNaKase with the total in home-currency
                    // terms, even for a foreign-currency register.
                    PenezNaKase = sumaCelkem;

                    vracej[0] += Pokladna.KodPokladny.ToString() + ", " + Pokladna.PopisPokladny.ToString();
                    // Relies on StavZpracovani and Stredisko being set together with Pokladna in
                    // JePrihlasen and cleared together in OdhlasSe.
                    vracej[1] += StavZpracovani.Stav.ToString();
                    if (Obdobi != null) vracej[2] += Obdobi.Obdobi.ToString(); else vracej[2] += "Nenalezeno";
                    vracej[3] += Stredisko.Cislo.ToString(); 
                }
                else
                {
                    vracej[0] += "Uživatel není přihlášen k žádné pokladně.";
                }
                return vracej;
            }
        }

        public static string[] InfoTextDoGridu
        {
            get
            {
                string[] vracej = new string[] { "Předpokládaný zůstatek: ", "Zůstatek: " };
                if (Pokladna != null)
                {
                    DataTable sumaProInzo = cPokladnaSingl_Proxy.GetPoklInfo(Pokladna);
                    //get predpokladanej zustatek
                    decimal sumaCelkem = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaCelkem"]);
                    decimal sumaZaknihovano = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaZaknihovano"]);

                    decimal sumaCelkemCM = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaCelkemCM"]);
                    decimal sumaZaknihovanoCM = Convert.ToDecimal(sumaProInzo.Rows[0]["sumaZaknihovanoCM"]);

                    // A foreign-currency register shows the CM sums with the currency code; a
                    // home-currency register shows the plain sums. With N2, a value of 1234.5
                    // becomes "1,234.50" under an English culture, and the separators follow the
                    // current culture.
                    if (Pokladna.CMena_id != Enviroment.GetCDomaciMena_id(Session.Current.ID))
                    {
                        cMena mena = new cMena(Session.Current.ID);
                        mena = (cMena)mena.ClientLoad(Pokladna.CMena_id.ToString());

                        vracej[0] += sumaCelkemCM.ToString("N2") + " " + mena.Kod.ToString();
                        vracej[1] += sumaZaknihovanoCM.ToString("N2") + " " + mena.Kod.ToString();
                    }
                    else
                    {
                        vracej[0] += sumaCelkem.ToString("N2");
                        vracej[1] += sumaZaknihovano.ToString("N2");
                    }
                }
                else
                {
                    vracej[0] += "Uživatel není přihlášen k žádné pokladně.";
                }                

                return vracej;
            }
        }

        #endregion

        #region Implementace AVOtevrenaAgenda

        /// <summary>
        /// Created lazily on first access, once per session, and keyed by agenda ID.
        /// </summary>
        static Hashtable otevreneAgendy
        {
            get
            {
                if (Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.otevreneAgendy"] == null)
                    Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.otevreneAgendy"] = new Hashtable();
                return (Hashtable)Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.otevreneAgendy"];
            }
            set
            {
                Session.Current.StaticStack["CYVETO.LanbeVan.Pokladna.AktualniPristup.otevreneAgendy"] = value;
            }
        }


        public static void PridejZavislostNaAgende(IDefiniceAgendy agenda)
        {
            // A duplicate ID is ignored and the first registered instance is kept; the Hashtable
            // indexer returns null for a missing key, so Add only runs for new IDs and cannot
            // throw on a duplicate.
            if (otevreneAgendy[agenda.ID] == null) otevreneAgendy.Add(agenda.ID, agenda);
        }

        public static void UberZavislostNaAgende(IDefiniceAgendy agenda)
        {
            // Removing an ID that was never registered does nothing.
            if (otevreneAgendy[agenda.ID] != null) otevreneAgendy.Remove(agenda.ID);
        }

        public static IDefiniceAgendy[] SeznamZavislosti()
        {
            IDefiniceAgendy[] defAgs = null;
            // Returns null rather than an empty array when nothing is registered, and callers test
            // for null. The array is a PraAgenda[], so every stored value must be a PraAgenda at
            // runtime or the store throws ArrayTypeMismatchException. The order follows Hashtable
            // enumeration, not registration order.
            if (otevreneAgendy.Count > 0)
            {
                defAgs = new PraAgenda[otevreneAgendy.Count];
                IDictionaryEnumerator en = otevreneAgendy.GetEnumerator();
                int i = 0;
                while (en.MoveNext()) defAgs[i++] = (IDefiniceAgendy)en.Value;
            }
            return defAgs;
        }


        public static void RefreshStatusBarVAgendach(PraAgenda agenda)
        {
            // Both texts are built once here, and each one calls GetPoklInfo, so a refresh makes
            // two summary calls.
            string[] textDoStavLiny = InfoText;

            string[] textDoGridu = InfoTextDoGridu;

            int i = 0;
            // The passed agenda gets only the status-line texts; if it is also registered, the
            // loop below writes those texts to it a second time.
            if (agenda != null)
            {
                for (i = 0; i < textDoStavLiny.Length; i++) agenda.SetInfoBarText(i, textDoStavLiny[i]);
            }

            IDefiniceAgendy[] ags = AktualniPristup.SeznamZavislosti();
            if (ags != null)
            {
                for (int j = 0; j < ags.Length; j++)
                {
                    for (i = 0; i < textDoStavLiny.Length; i++) ((PraAgenda)ags[j]).SetInfoBarText(i, textDoStavLiny[i]);

                    // Grid texts go only to registered agendas whose Seznam is an AvSeznamSCudly;
                    // other agendas get just the status line.
                    for (i = 0; i < textDoGridu.Length; i++) if (((PraAgenda)ags[j]).Seznam is AvSeznamSCudly) ((AvSeznamSCudly)((PraAgenda)ags[j]).Seznam).SetInfoBarText(i, textDoGridu[i]);
                }
            }
        }

        #endregion
	}
}
