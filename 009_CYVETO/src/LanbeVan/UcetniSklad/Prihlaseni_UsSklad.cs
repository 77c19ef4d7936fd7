/*
 * Keeps the user's logged-in accounting warehouse as static, process-wide state in ID_Skladu, and
 * offers login, logout, access checks and status-bar text built on it. Prihlasit loads the
 * warehouses the user may access and logs in automatically when exactly one exists; otherwise it
 * opens a selection form. It then warns when the chosen warehouse's validity range excludes today,
 * and on its first call it subscribes Odhlasit to the main form's UserLogout event. VratSklad
 * re-checks access against the database on each call, and the methods built on it show a message
 * and throw InvisibleException when no warehouse is logged in or access was lost.
 */
using System;
using System.Collections;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.WinControls.Agendy;
using CYVETO.Prizpusobeni;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.WinControls.Basic;

namespace CYVETO.LanbeVan.UcetniSklad
{
    public class Prihlaseni_UsSklad
    {
        #region Properties & fields

        /// <summary>
        /// ID prihlaseneho UsSkladu, jestli neni prihlasen ke skladu, je null.
        /// </summary>
        static private string iD_Skladu = null;
        /// <summary>
        /// Both setter and getter lower-case the id, so this class compares it with database ids
        /// lowered the same way; an id read as uppercase text still matches. null means logged out.
        /// An empty string is also treated as not logged in by VratSklad, OverPristup and
        /// Prihlasit.
        /// </summary>
        static public string ID_Skladu 
        {
            get
            {
                if (iD_Skladu == null)
                    return null;
                else
                    return iD_Skladu.ToLower();
            }
            set
            {
                if (value == null)
                    iD_Skladu = null;
                else
                    iD_Skladu = value.ToLower();
            }
        }

        /// <summary>
        /// Makes Prihlasit attach Odhlasit to UserLogout only once per process; without it, every
        /// login call would add another handler.
        /// </summary>
        static private bool uzSemSeZachytil = false;
        

        #endregion

        #region Consturcts

        #endregion

        #region Destructs
        #endregion

        #region Methods


        /// <summary>
        /// Returns one entry when not logged in, or when Uctovani (trimmed and upper-cased) isn't
        /// 'A'. Otherwise it returns two entries: [0] the warehouse number and name, [1] the
        /// current storage period. A non-null but empty id goes to VratSklad, which shows a message
        /// and throws.
        /// </summary>
        static public string[] StatusBarValues()
        {
            string[] stringArray = new string[] { "Účetní sklad: nepřihlášen" };

            if (ID_Skladu != null)
            {
                //prihlaseno
                cUsSklad usSklad = VratSklad();
                cUsObdobi.VratAktualniObdobi( usSklad.ID, Session.Current.ID, usSklad.Uctovani.ToUpper().Trim().ToString()) ;
                
                if (usSklad.Uctovani.ToUpper().Trim() == "A") // pokud je uctovano ano
                {
                    // Reallocating to two slots drops the 'nepřihlášen' text; index 0 is filled
                    // after this block in both cases.
                    stringArray = new string[2];
                    stringArray[1] = "Skladové období: " + cUsObdobi.VratAktualniObdobi(usSklad.ID, Session.Current.ID, usSklad.Uctovani.ToString()).Obdobi.ToString();
                    if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.Vista) stringArray[1] += "    |";   // kvuli rozmazani pozadi


                }

                //pokud je uctovane, bude vraceny retezec obsahovat i info o accountingu v r.[1]
                stringArray[0] = "Přihlášen ke skladu: " + usSklad.CisloSkladu.ToString() + ", " + usSklad.Nazev.ToString();
            }

            return stringArray;
        }

        /// <summary>
        /// Vrati aktualne prihlaseny sklad.
        /// 
        /// Pri neprihlaseni, nebo nedostupnosti skladu appka informuje uzivatele,
        /// a vrati exception, ta by se ale mela zachytit ve volajici funkci.
        /// 
        /// </summary>
        static public cUsSklad VratSklad()
        {
            // Returns the loaded record only after OverPristup confirms the id is still among the
            // accessible warehouses. Otherwise OverPristup's own message, or the not-logged-in
            // message below, is shown and InvisibleException is thrown.
            cUsSklad usSklad = new cUsSklad(Session.Current.ID);

            try
            {
                if (ID_Skladu != null && ID_Skladu != "")
                {
                    if (OverPristup())
                    {
                        usSklad = (cUsSklad)usSklad.ClientLoad(ID_Skladu);
                        return usSklad;
                    }
                    else
                    {
                        throw new InvisibleException();
                    }
                }
                else
                {
                    AvMessageBox.Show("Nejste přihlášeni k žádnému skladu.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    throw new InvisibleException();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }


        #region PreciCela

        /// <summary>
        /// Element 0 is the warehouse number and element 1 its name. When not logged in, the
        /// exception from VratSklad propagates.
        /// </summary>
        static public string[] VratCisloAJmenoPrihlSkladu()
        {
            string[] stringArray = new string[2];
            cUsSklad usSklad = Prihlaseni_UsSklad.VratSklad();
            stringArray[0] = usSklad.CisloSkladu.ToString();
            stringArray[1] = usSklad.Nazev.ToString();

            return stringArray;
        }


        static public bool OverPristup()
        {
            return OverPristup(true);
        }
        /// <summary>
        /// Counts rows of the cUsSklad data store filtered by the current id, with jenPlatne set to
        /// 0 as in Prihlasit; any positive count means access. Single quotes in the id are doubled
        /// so it stays one SQL string literal. zobrazHlasky only controls the information boxes,
        /// not the result.
        /// </summary>
        static public bool OverPristup(bool zobrazHlasky)
        {
            bool func = false;

            if (ID_Skladu != null && ID_Skladu != "")
            {
                int prSkladu = CYVETODataCommunication.GetResultRowCountFromDataStore(
                                                        "cUsSklad",
                                                        Session.Current.ID,
                                                        " Sklad.id = '" + ID_Skladu.Replace("'", "''") + "' ",
                                                        new CYVETODataCommunication.CYVETODataProviderParameters("jenPlatne", 0));
                if (prSkladu > 0)
                    func = true;
                else
                    if (zobrazHlasky) AvMessageBox.Show("K přihlášenému skladu již nemáte přístup.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                if (zobrazHlasky) AvMessageBox.Show("Nejste přihlášeni k žádnému skladu.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }


            return func;
        }


        /// <summary>
        /// Compares dates only: today and both limits are round-tripped through short date strings,
        /// dropping the time. The limits are inclusive, so a validity end later on the same day
        /// still counts as valid. A null start or end means unbounded (MinValue/MaxValue). Today
        /// comes from the local clock via DateTime.Now.
        /// </summary>
        static public bool PrihlSkladJePlatny()
        {
            bool func = true;

            cUsSklad usSklad = Prihlaseni_UsSklad.VratSklad();
            DateTime skladOd, skladDo;
            DateTime dnes = Convert.ToDateTime(DateTime.Now.CYVETOToShortDateString(true));

            if (usSklad.PlatnostOd.IsNull)
                skladOd = DateTime.MinValue;
            else
                skladOd = Convert.ToDateTime(usSklad.PlatnostOd.ToDateTime().CYVETOToShortDateString(true));

            if (usSklad.PlatnostDo.IsNull)
                skladDo = DateTime.MaxValue;
            else
                skladDo = Convert.ToDateTime(usSklad.PlatnostDo.ToDateTime().CYVETOToShortDateString(true));

            if (skladOd > dnes || skladDo < dnes) func = false;


            return func;
        }



        /// <summary>
        /// Prihlaseni ke skladu.
        /// </summary>
        static public int Prihlasit(bool zobrazitOkno, string[] seznamOtevrenychZavislychAgend)
        {
            if (!uzSemSeZachytil)
            {
                Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject().UserLogout += new EventHandler(Odhlasit);
                uzSemSeZachytil = true;
            }
            
            Hashtable parametry = new Hashtable();
            parametry.Add("jenPlatne", 0);

            // Loads the accessible warehouses with jenPlatne = 0, the same parameter value that
            // OverPristup passes.
            DataTable dt = cBaseDataCommunication.VratTabulkuZSQL("cUsSklad", Session.Current.ID, null, parametry);
            
            int count = dt.Rows.Count;
            int vetev = count;

            // Forcing vetev to 99 sends every request for the form to the default branch, even
            // with zero or one warehouse.
            if (zobrazitOkno == true) //pokud neni 0 nebo 1
                vetev = 99;


            bool zapsatPrihlaseni = false;
            switch (vetev)
            {
                // No accessible warehouse: after the message the user is logged out, even if a
                // warehouse was logged in before.
                case 0:
                    AvMessageBox.Show("Buďto nejsou definovány žádné sklady, nebo nemáte k žádnému skladu přístup.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    Odhlasit(null, null);
                    break;
                case 1:
                    bool zapis01 = true;

                    //jiz byl přihlášen
                    if (ID_Skladu != null && ID_Skladu != "" && ID_Skladu != dt.Rows[0]["id"].ToString().ToLower())
                    {
                        // A different warehouse was logged in and is no longer accessible.
                        // Answering No throws before ID_Skladu changes, keeping the old login.
                        if (AvMessageBox.Show("K přihlášenému skladu již nemáte přístup." +
                                        "\n\r\n\rMáte přístup k jedinému skladu : " + dt.Rows[0]["cisloSkladu"].ToString() + ", " + dt.Rows[0]["nazev"].ToString() +
                                        "\n\rChcete se k němu přihlásit?", "Info", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question)
                            == System.Windows.Forms.DialogResult.No)
                        {
                            throw new InvisibleException();
                        }
                    }

                    if (zapis01)
                    {
                        // Open dependent agendas block only a change of warehouse: re-login to the
                        // same sole warehouse passes, and a null list skips the check.
                        if (seznamOtevrenychZavislychAgend != null && (ID_Skladu == null || ID_Skladu == "" || ID_Skladu != dt.Rows[0]["id"].ToString().ToLower()))
                        {
                            string seznam = "";
                            foreach (string s in seznamOtevrenychZavislychAgend)
                            {
                                seznam = seznam + s + "\r\n";
                            }
                            AvMessageBoxDetail.Show("Pro nové přihlášení ke skladu nesmí být otevřená žádná agenda\n\rzávislá na přihlášeném skladu.", "Info",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                false, seznam, "Seznam otevřených závislých agend:", false);
                            throw new InvisibleException();
                        }
                        // The setter lowers the id; the module label for 'US' is then set to the
                        // warehouse number and name.
                        ID_Skladu = dt.Rows[0]["id"].ToString();
                        zapsatPrihlaseni = true;
                        AvDefinicePopiskuKModulumAgendam.NastavPopisek("US", "Přihlášen ke skladu : " + dt.Rows[0]["cisloSkladu"].ToString() + ", " + dt.Rows[0]["nazev"].ToString());
                    }
                    break;
                default:
                    // Reached with two or more warehouses, or whenever the form was requested. If
                    // the logged warehouse is still in the list and no form was requested, nothing
                    // changes and only the count is returned.
                    bool prihlasenySkladPristupny = false;

                    //jiz byl otevren dialog a prihlasen a dal se dialog zavolat hlavnim menu
                    if (ID_Skladu != null && ID_Skladu != "")
                    {
                        
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (ID_Skladu == dr["id"].ToString().ToLower()) prihlasenySkladPristupny = true;
                        }
                    }


                    //check
                    if (prihlasenySkladPristupny == false || zobrazitOkno == true)
                    {
                        if (prihlasenySkladPristupny == false && ID_Skladu != null && ID_Skladu != "")
                        {
                            if (zobrazitOkno == false)
                                AvMessageBox.Show("K přihlášenému skladu již nemáte přístup.", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                        }

                        // Here any non-null list blocks the login, even an empty array and even
                        // when the same warehouse would be chosen again. The exception is thrown
                        // before the form opens.
                        if (seznamOtevrenychZavislychAgend != null)
                        {
                            string seznam = "";
                            foreach (string s in seznamOtevrenychZavislychAgend)
                            {
                                seznam = seznam + s + "\r\n";
                            }                            
                            AvMessageBoxDetail.Show("Pro nové přihlášení ke skladu nesmí být otevřená žádná agenda\n\rzávislá na přihlášeném skladu.", "Info",
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                                false, seznam, "Seznam otevřených závislých agend:", false);
                            throw new InvisibleException();
                        }
                        

                            // Cancel makes the method return -1 and skips the validity check
                            // below. Any other result marks the login as written, so the check
                            // runs.
                            frmPrihlaseniKUsSkladu frm = new frmPrihlaseniKUsSkladu();
                            if (System.Windows.Forms.DialogResult.Cancel == frm.ShowAsDialog())
                                count = -1;
                            else zapsatPrihlaseni = true;
                    }

                    break;
            }
                                

            // Only a login written in this call is checked. PrihlSkladJePlatny goes through
            // VratSklad, so access is verified once more.
            if (zapsatPrihlaseni && !PrihlSkladJePlatny())
            {
                string nenuloveKarty = "";
                //sklad ma rozsah platnosti mimo aktualni datum,
                // vygeneruje se seznam karet s nenulovym stavem

                DataTable karty = cUsSkladSingl_Proxy.VratTableKaretKeSkladu(ID_Skladu, false, Session.Current.ID);
                // Collects cards with a non-zero pocet as 'name,   count' lines for the detail
                // box.
                foreach (DataRow karta in karty.Rows)
                {
                    if (Convert.ToInt32(karta["pocet"]) != 0)
                    {
                        nenuloveKarty += karta["nazevZbozi"].ToString() + ",   " + karta["pocet"].ToString() + "\r\n";
                    }
                }

                // Either way the login stays; the detail variant is used only when some card has
                // non-zero stock.
                if (nenuloveKarty != "")
                    AvMessageBoxDetail.Show("Přihlášený sklad má rozsah platnosti mimo aktuální datum,\n\rfunkcionalita závislých agend bude omezena.\n\rNěkteré karty nemají nulový stav zásob,\n\rpro manipulaci s nimi je potřeba zplatnit sklad.",
                        "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxDefaultButton.Button1,
                        false, nenuloveKarty, "karta, pocet MJ:", false);
                else
                    AvMessageBox.Show("Přihlášený sklad má rozsah platnosti mimo aktuální datum,\n\rfunkcionalita závislých agend bude omezena.",
                        "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }

            return count;
        }



        /// <summary>
        /// Has the EventHandler signature so it can be attached to UserLogout; Prihlasit also calls
        /// it directly with nulls. It clears the id and resets the 'US' module label.
        /// </summary>
        static public void Odhlasit(object sender, EventArgs e)
        {
            ID_Skladu = null;
            AvDefinicePopiskuKModulumAgendam.NastavPopisek("US", "Účetní sklad : nepřihlášen");
        }
        #endregion


        #endregion
    }

}
