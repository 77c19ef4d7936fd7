/*
 * Keeps the warehouse that the user is currently logged into as static state shared by the whole
 * client process, sets it through a login dialog, and clears it when the main form raises
 * UserLogout. The logout hook is attached lazily on the first JePrihlasen call, so OdhlasSe runs
 * only after that call. Open agendas register and unregister by ID in a static table, and logout
 * is refused by throwing while any remain registered. Status-bar text is built from the current
 * warehouse and pushed to one given agenda and to every registered one. Two helpers wrap server
 * lookups for the next free inventory number and the next receipt line number.
 */
using System;
using System.Collections;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.LanbeVan.VystrojniSklad
{
    /// <summary>
    /// Třída udržuje informaci o aktuálním pracovišti (skladu).
    /// Tyto informace se udržují v session, na straně klienta.
    /// </summary>
    public class VsAktualniPristup
    {
        /// <summary>
        /// Backing field for Sklad; null means no warehouse is selected, and JePrihlasen and
        /// InfoText both test for that.
        /// </summary>
        private static cVsSklad sklad = null;
        /// <summary>
        /// When set, a successful login in JePrihlasen also refreshes this agenda's status bar.
        /// </summary>
        public static PraAgenda AgendaVsFunkce = null;

        #region Interface pro aktualni Prodejnu

        public VsAktualniPristup()
        {
        }


        /// <summary>
        /// Metoda najde posledni cislo inventury pro sklad ( zaporny vstup) a vrati cislo
        /// o 1 vyssi.
        /// Pokud zadny doklad nenajde, vraci cislo 1
        /// </summary>
        /// <param name="cVsSklad_id"></param>
        /// <returns></returns>
        public static string VratVolneCisloInventuryProSklad(string cVsSklad_id)
        {
            // Stays null when the proxy call throws, because the catch reports the error and does
            // not rethrow.
            string result = null;
            try
            {
                // The accounting year is passed as text, together with the session ID.
                result = cVsInventuraSingl_Proxy.VratVolneCisloInventuryProSklad(
                    cVsSklad_id
                    , Session.Current.UcetniRok.ToString()
                    , Session.Current.ID);
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
            }
            return result;
        }

        /// <summary>
        /// získání čísla řádku příjemky pro nový řádek
        /// </summary>
        public static int GetNewCisloPrijemkyRadku(string cVsPrijemka_id)
        {
            try
            {
                // The receipt ID and a select clause are passed as named parameters to the generic
                // table query for "cVsPrijemkaRadek".
                Hashtable hashParam = new Hashtable();

                hashParam.Add("cVsPrijemka_id", cVsPrijemka_id);
                hashParam.Add("select", "select (isnull(max(isnull(PR.cisloRadku, 0)), 0) + 1) as cisloRadku ");
                System.Data.DataTable dtCisla = cBaseDataCommunication.VratTabulkuZSQL(null, "cVsPrijemkaRadek"
                    , Session.Current.ID, null, hashParam);

                // The value is read from the first row through its string form.
                return Convert.ToInt32(dtCisla.Rows[0]["cisloRadku"].ToString());
            }
            catch (Exception exc)
            {
                CYVETOErrors.UserErrors(exc, Session.Current.ID, Session.Current.LoginName);
                // Unlike VratVolneCisloInventuryProSklad, this rethrows after reporting, so a
                // failure reaches the caller.
                throw;
            }
        }

        #endregion

        #region metody kontrolující recyklaci agend

        /// <summary>
        /// Set once the UserLogout handler has been attached, so repeated calls do not subscribe it
        /// again.
        /// </summary>
        private static bool uzSemSeZachytil = false;
        /// <summary>
        /// Keyed by agenda ID, with the agenda itself as the value.
        /// </summary>
        private static Hashtable otevreneAgendy = new Hashtable();

        public static bool JePrihlasen()
        {
            // Only reports the current state and never opens the login dialog.
            return JePrihlasen(false);
        }

        /// <summary>
        /// Zajistí aby zároveň se zpracováním požadavku na zjištění jestli je uživatel přihlášen
        /// - zpracoval se požadavek na zachycení události UserLogout formuláře do kterého pracoval
        /// (metoda se zve jako první operace v DealWithRecycled()).
        /// </summary>
        /// <param name="ZkusHoPrihlasit"></param>
        /// <returns></returns>
        public static bool JePrihlasen(bool ZkusHoPrihlasit)
        {
            if (!uzSemSeZachytil)
            {
                Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject().UserLogout += new EventHandler(OdhlasSe);
                uzSemSeZachytil = true;
            }
            // Captures the state before the dialog, so cancelling or choosing no row returns it
            // unchanged; an existing login stays true.
            bool vysledek = (VsAktualniPristup.Sklad != null);
            if (!ZkusHoPrihlasit)
                return vysledek;
            frmPrihlaseniVsSkladu frm = new frmPrihlaseniVsSkladu();
            if (frm.ShowAsDialog() != System.Windows.Forms.DialogResult.OK)
                return vysledek;

            System.Data.DataRow row = frm.GridSeznamPristupu.AvROGrid1.CurrentDataRow;
            if (row == null)
            {
                WinControls.Basic.AvMessageBox.Show("Nebyl vybrán žádny sklad!", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return vysledek;
            }

            // The selected row's ID is loaded into a full warehouse object that replaces any
            // previous one.
            string skladID = (row["cVsSklad_id"].ToString());
            cVsSklad sklad = new cVsSklad(Session.Current.ID);
            sklad = (cVsSklad)sklad.ClientLoad(skladID);
            VsAktualniPristup.Sklad = sklad;

            // Login refreshes status bars only through AgendaVsFunkce; RefreshStatusBarVAgendach
            // then also reaches every registered agenda.
            if (AgendaVsFunkce != null)
                RefreshStatusBarVAgendach(AgendaVsFunkce);

            vysledek = true;

            return vysledek;
        }

        /// <summary>
        /// Zajistuje aby nedoslo pri odhlasovani uzivatele k obejiti kontroly zavislosti
        /// v agendach.
        /// </summary>
        public static void OdhlasSe(object sender, EventArgs e)
        {
            // SeznamZavislosti returns null when nothing is registered, so a non-null result means
            // some agenda is still open.
            if (SeznamZavislosti() != null)
            {
                string podrobnosti = "Nejsou ukončeny tyto agendy: ";
                IDefiniceAgendy[] zavislosti = SeznamZavislosti();
                for (int i = 0; i < zavislosti.Length; i++)
                {
                    // Every label is followed by ", ", so two agendas A and B produce "A, B, ".
                    podrobnosti += zavislosti[i].Label + ", ";
                }
                // Throwing here stops the logout, and Sklad and the cache stay as they were.
                throw new UzivateleNelzeOdlogovatException(podrobnosti);
            }

            // The warehouse is cleared only after the dependency check has passed, and the proxy
            // cache is emptied after it.
            VsAktualniPristup.Sklad = null;

            VsBusEnvironmentSingl_Proxy.ClearCacheUkladatZbytkoveMeziSkladZamObjednavky();
        }
        #endregion

        #region Rozhraní pro aktuální Sklad

        public static cVsSklad Sklad
        {
            get { return sklad; }
            set { sklad = value; }
        }

        public static string[] InfoText
        {
            get
            {
                // These are the prefixes; with no warehouse the second entry stays as the bare
                // "Středisko: ".
                string[] text = { "Aktuální sklad: ", "Středisko: " };
                try
                {
                    if (Sklad != null)
                    {
                        text[0] = text[0] + Sklad.Kod.ToString() + " " + Sklad.Nazev.ToString();
                        text[1] = text[1] + Sklad.StrediskoObjekt.Cislo.ToString() + " " + Sklad.StrediskoObjekt.Nazev.ToString();
                    }
                    else
                        text[0] = text[0] + "Uživatel není přihlášen k žádnému skladu.";
                }
                catch (Exception exc)
                {
                    // Builds a diagnostic message from the warehouse fields; the inner try exists
                    // because reading those fields can itself throw, for example Kod when Sklad is
                    // null, and that error is reported instead.
                    try
                    {
                        string s = "Nepodařilo se zjistit kód, název a středisko přihlášeného skladu: " + exc.Message;
                        s += ", sklad = " + (Sklad != null ? Sklad.ToString() : "null");
                        s += ", sklad.Kod = " + (!Sklad.Kod.IsNull ? Sklad.Kod.ToString() : "null");
                        s += ", sklad.Nazev = " + (!Sklad.Nazev.IsNull ? Sklad.Nazev.ToString() : "null");
                        s += ", sklad.StrediskoCislo = " + (Sklad.StrediskoObjekt.Cislo != null ? Sklad.StrediskoObjekt.Cislo.ToString() : "null");
                        s += ", sklad.StrediskoNazev = " + (Sklad.StrediskoObjekt.Nazev != null ? Sklad.StrediskoObjekt.Nazev.ToString() : "null");
                        OnlyInformationException newException = new OnlyInformationException(s);
                        newException.HlavniChyba = exc;
                        CYVETOErrors.UserErrors(newException);
                    }
                    catch (Exception exception)
                    {
                        CYVETOErrors.UserErrors(exception);
                    }

                }

                // Returns whatever text was filled in before any exception.
                return text;
            }
        }

        public static void PridejZavislostNaAgende(IDefiniceAgendy agenda)
        {
            // A duplicate ID is ignored, so registering an agenda twice needs only one removal.
            if (otevreneAgendy[agenda.ID] == null)
                otevreneAgendy.Add(agenda.ID, agenda);
        }

        public static void UberZavislostNaAgende(IDefiniceAgendy agenda)
        {
            // Removing an unregistered agenda does nothing.
            if (otevreneAgendy[agenda.ID] != null)
                otevreneAgendy.Remove(agenda.ID);
        }

        /// <summary>
        /// Vrati seznam definic agend ktere jsou zavisle na aktualnim skladu,
        /// null pokud neni zadna
        /// </summary>
        public static IDefiniceAgendy[] SeznamZavislosti()
        {
            IDefiniceAgendy[] definiceAgend = null;

            if (otevreneAgendy.Count > 0)
            {
                // The array is a PraAgenda[], so every registered agenda must be a PraAgenda;
                // storing any other IDefiniceAgendy here throws ArrayTypeMismatchException. The
                // order follows hashtable enumeration, not registration order.
                definiceAgend = new PraAgenda[otevreneAgendy.Count];
                IDictionaryEnumerator ideClassList =
                otevreneAgendy.GetEnumerator();
                int index = 0;
                while (ideClassList.MoveNext())
                    definiceAgend[index++] = (IDefiniceAgendy)ideClassList.Value;
            }

            return definiceAgend;
        }

        public static void RefreshStatusBarVAgendach(PraAgenda agenda)
        {
            // InfoText is read once, and its entry i goes to info-bar slot i.
            string[] infoText = InfoText;
            int i = 0;

            if (agenda != null)
            {
                for (i = 0; i < infoText.Length; i++)
                    agenda.SetInfoBarText(i, infoText[i]);
            }

            // An agenda that is also registered gets the same text set twice.
            IDefiniceAgendy[] zavislosti = VsAktualniPristup.SeznamZavislosti();
            if (zavislosti != null)
                for (int j = 0; j < zavislosti.Length; j++)
                    for (i = 0; i < infoText.Length; i++)
                        ((CYVETO.CYVETOFramework.PraAgenda)zavislosti[j]).SetInfoBarText(i, infoText[i]);
        }

        #endregion
    }

    #region UzivatelNeprihlasenException

    /// <summary>
    /// Vyjimka informuje o tom, ze uzivatel neni pislusny pristup na prodejnu
    /// nebo nese dulezite informace (napr. ze je, nebo neni prihlasen)
    /// </summary>
    public class UzivatelNeprihlasenException : Exception
    {
        public UzivatelNeprihlasenException()
            : base("Uživatel není přihlášen k žádnému skladu.")
        {
        }
    }
    #endregion

    /// <summary>
    /// Vyjimka se spousti pri pokusu odhlasit uzivatele kdyz makaji s aplikaci nektere agendy
    /// </summary>
    public class UzivateleNelzeOdlogovatException : Exception
    {
        /// <summary>
        /// The details go on a new line after the fixed message.
        /// </summary>
        public UzivateleNelzeOdlogovatException(string podrobnosti)
            : base("Uživatele nelze odlogovat.\r\n" + podrobnosti)
        {
        }
    }
}
