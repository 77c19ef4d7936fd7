/*
 * Keeps application-wide values in static fields. Most are fetched through cIsprofinMain or its
 * proxy on first read and then cached, with 0, null or an empty string meaning not loaded, so each
 * read of an unloaded value retries the fetch. ZmenaDB clears the year, limit year, currency and
 * country caches when the database changes, and NavrhyPovolenyReset clears the proposal settings.
 * The budget-node choices are kept in the user configuration as one separated string, written by
 * SaveOptionToXML and read back by LoadOptionFromXML.
 */
using System;
using System.Globalization;

using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.TransparentProxy;

namespace CYVETO.EDS.Base
{
    /// <summary>
    /// Hlavní třída aplikace
    /// - všechny globální proměnné by měly mít svůj postor v této třídě a zpřístupnovat se pomocí vlastností
    /// </summary>
    public class caMain
    {
        /// <summary>
        /// Private constructor: every member is static, so no instance is created.
        /// </summary>
        private caMain()
        {
        }

        //***************************************************
        // POMOCNÉ METODY A PROMĚNNÉ

        private static cDataFormu dataFormu = null;
        /// <summary>
        /// Vlastnost obsahuje agregované informace z formuláře. Jsou platné pouze pro klienty v AIS systému.
        /// </summary>
        public static cDataFormu DataFormu
        {
            // Both accessors throw unless the application runs as a form, so in other modes the
            // stored value can be neither read nor set.
            get
            {
                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.BezimJakoFormular())
                    return dataFormu;
                else
                    throw new Exception("Pouze na formuláři je možné přiřadit DataFormu");
            }
            set
            {
                if (CYVETO.Prizpusobeni.CYVETOAplication.Instance.BezimJakoFormular())
                    dataFormu = value;
                else
                    throw new Exception("Pouze na formuláři je možné přiřadit DataFormu");
            }
        }

        ///// <summary>
        ///// Výrazně usnadňuje používání hodnoty defaultMena_id ve SQL dotazech.
        ///// - umožňuje hodnotu defaultMena_ID používat v SQL v CHAR formátu bez kodování do hodnoty Guid, kterou SQL
        /////   umí jinak používat
        ///// </summary>
        private static string defaultMena_ID;
        public static string DefaultMena_ID
        {
            get
            {
                // Loaded on first use and cached as text. ZmenaDB clears it, so it loads again
                // for the new database.
                if (String.IsNullOrEmpty(defaultMena_ID))
                    defaultMena_ID = cIsprofinMain_Proxy.vratDefaultMena((DBGuid)Session.Current.ID.ToGuid()).ToString();

                return defaultMena_ID;
            }
        }

        ///// <summary>
        ///// Výrazně usnadňuje používání hodnoty defaultStat_ID ve SQL dotazech.
        ///// - umožňuje hodnotu defaultStat_ID používat v SQL v CHAR formátu bez kodování do hodnoty Guid, kterou SQL
        /////   umí jinak používat
        ///// </summary>
        private static string defaultStat_ID;
        /// <summary>
        /// Same lazy cache as DefaultMena_ID and also cleared by ZmenaDB; here Session.Current.ID
        /// is passed without the DBGuid conversion.
        /// </summary>
        public static string DefaultStat_ID
        {
            get
            {
                if (String.IsNullOrEmpty(defaultStat_ID))
                    defaultStat_ID = cIsprofinMain_Proxy.vratDefaultStat(Session.Current.ID).ToString();

                return defaultStat_ID;
            }
        }

        /**********************************************************/
        // METODY PRO UCHOVÁNÍ VYBRANEHO USEK_RP/STREDISKA

        private static DBGuid uzelRozpoctucStredisko_ID = (DBGuid)(string)null;
        /// <summary>
        /// Null means not loaded, and the getter then loads all three stored budget-node options.
        /// If nothing is stored, the value stays null and every read repeats the config lookup.
        /// </summary>
        public static DBGuid UzelRozpoctucStredisko_ID
        {
            get 
            {
                if (uzelRozpoctucStredisko_ID.IsNull)
                    LoadOptionFromXML();

                return uzelRozpoctucStredisko_ID;
            }
            set
            {
                uzelRozpoctucStredisko_ID = value;
            }
        }

        private static DBGuid uzelRozpoctuVlastnikcStredisko_ID = (DBGuid)(string)null;
        /// <summary>
        /// When unset, the first read takes the session's CStredisko_id and keeps it.
        /// </summary>
        public static DBGuid UzelRozpoctuVlastnikcStredisko_ID
        {
            get
            {
                if (uzelRozpoctuVlastnikcStredisko_ID.IsNull)
                    uzelRozpoctuVlastnikcStredisko_ID = Session.Current.CStredisko_id;

                return uzelRozpoctuVlastnikcStredisko_ID;
            }
            set
            {
                uzelRozpoctuVlastnikcStredisko_ID = value;
            }
        }


        private static DBGuid uzelRozpoctucSystemovyRok_ID = (DBGuid)(string)null;
        /// <summary>
        /// Loaded together with the other two options by LoadOptionFromXML while null.
        /// </summary>
        public static DBGuid UzelRozpoctucSystemovyRok_ID
        {
            get
            {
                if (uzelRozpoctucSystemovyRok_ID.IsNull)
                    LoadOptionFromXML();

                return uzelRozpoctucSystemovyRok_ID;
            }
            set
            {
                uzelRozpoctucSystemovyRok_ID = value;
            }
        }
        private static int uzelRozpoctucSystemovyRok = 0;
        /// <summary>
        /// Zero is the not-loaded marker, so a stored year of 0 triggers a config lookup on every
        /// read.
        /// </summary>
        public static int UzelRozpoctucSystemovyRok
        {
            get
            {
                if (uzelRozpoctucSystemovyRok == 0)
                    LoadOptionFromXML();

                return uzelRozpoctucSystemovyRok;
            }
            set
            {
                uzelRozpoctucSystemovyRok = value;
            }
        }

        private static string mainNode = "EDSUzelRozpoctuNastaveni";
        /// <summary>
        /// Joins the three values with ~|~ and adds a trailing separator, giving for example
        /// G1~|~7~|~G2~|~. Reading them through the getters first loads any unset value from the
        /// config.
        /// </summary>
        public static void SaveOptionToXML()
        {
            PoleProSetProperty poleProSetProperty = new PoleProSetProperty();

            string value = "";
            string oddelovac = "~|~";

            value += UzelRozpoctucStredisko_ID.ToString() + oddelovac;
            value += UzelRozpoctucSystemovyRok.ToString() + oddelovac;
            value += UzelRozpoctucSystemovyRok_ID.ToString() + oddelovac;
       
            AvClientUserConfigSingl.SetProperty(mainNode + "\\Body", value, true, false);
        }

        /// <summary>
        /// The multi-character separator is turned into a single character so Split can be used,
        /// and the trailing separator yields an empty fourth part that is ignored. Values go
        /// through the setters, so no getter is re-entered. A missing entry leaves the fields
        /// unchanged, an entry with fewer than three parts throws on the index, and a non-numeric
        /// year throws in Convert.ToInt32.
        /// </summary>
        public static void LoadOptionFromXML()
        {
            string value = AvClientUserConfigSingl.GetProperty(mainNode + "\\Body", null);
            if (value != null)
            {
                value = value.Replace("~|~", Convert.ToChar(17).ToString());
                string[] ppole = value.Split(Convert.ToChar(17));

                caMain.UzelRozpoctucStredisko_ID = (DBGuid)ppole[0];
                caMain.UzelRozpoctucSystemovyRok = Convert.ToInt32(ppole[1]);
                caMain.UzelRozpoctucSystemovyRok_ID = (DBGuid)ppole[2];
            }
        }

        /**********************************************************/
        // METODY PRO UCHOVÁNÍ VERZE

        public static string VerzeOtevrenehoSouboru = String.Empty;
        public static string DatumExportuOtevrenehoSouboru = String.Empty;

        public static string VerzeDatovehoSouboru = "1.1.1.9";

        public static string PrvniSynchro = "prvniSynchro";

        public static void ZmenaDB()
        {
            // Switching databases clears the cached years, currency and country so they load
            // again.
            rok = 0;
            rokLimitky = 0;
            defaultMena_ID = null;
            defaultStat_ID = null;

            // After the local caches are cleared, cIsprofinMain is told about the database change
            // as well.
            cIsprofinMain.ZmenaDB();
        }

        private static int rok = 0;
        /// <summary>
        /// Loaded from cIsprofinMain for the session on first read; without a session it stays 0
        /// and the next read tries again. Setting is allowed only when running without a database,
        /// otherwise the setter throws.
        /// </summary>
        public static int Rok
        {
            get
            {
                if (rok == 0)
                {
                    if (Session.Current.ID != null)
                        rok = cIsprofinMain.VratRok(Session.Current.ID);
                    else
                        rok = 0;
                }

                return rok;
            }
            set
            {
                if (Sys.AvTrace.BezimBezDatabaze)
                    rok = value;
                else
                    throw new Exception("nejde nastavit Rok");
            }
        }

        private static int rokLimitky = 0;
        /// <summary>
        /// Same lazy pattern as Rok, but read-only.
        /// </summary>
        public static int RokLimitky
        {
            get
            {
                if (rokLimitky == 0)
                {
                    if (Session.Current.ID != null)
                        rokLimitky = cIsprofinMain.VratRokLimitky(Session.Current.ID);
                    else
                        rokLimitky = 0;
                }

                return rokLimitky;
            }
        }

        private static int kapitolaRok = 0;
        private static DBGuid kodyKa_ID = (DBGuid)(string)null;
        /// <summary>
        /// Fetches again when nothing is cached or when kodyKa_id differs, compared as text, from
        /// kodyKa_ID. Without a session it uses the server's current year.
        /// </summary>
        static public int KapitolaRok(DBGuid kodyKa_id)
        {
            if (kapitolaRok == 0 || kodyKa_id.ToString().CompareTo(kodyKa_ID.ToString()) != 0)
            {
                if (Session.Current.ID != null)
                {
                    kapitolaRok = cIsprofinMain.VratRok(Session.Current.ID, kodyKa_id);
                }
                else
                {
                    DateTime now = Enviroment.ServerInfo.Now;
                    kapitolaRok = now.Year;
                }
            }
            return kapitolaRok;
        }

        /// <summary>
        /// Pokud jsou navrhy povoleny, tak vrati true
        /// </summary>
        private static bool navrhyPovoleny = false;
        private static bool nastavenoNavrhyPovoleny = false;
        /// <summary>
        /// The first read resets the server-side cache, marks the values as loaded, and fetches the
        /// proposal flag together with both lock values, so all three come from one load.
        /// </summary>
        public static bool NavrhyPovoleny
        {
            get
            {
                if (!nastavenoNavrhyPovoleny)
                {
                    NavrhyPovolenyReset();
                    nastavenoNavrhyPovoleny = true;
                    navrhyPovoleny = cIsprofinMain.NavrhyPovoleny(Session.Current.ID);

                    zamknoutSchvalenaAkceUctem = cIsprofinMain.ZamknoutSchvalenaAkceUctem(Session.Current.ID);
                    zamknoutSchvalenaAkceUctem_ID = cIsprofinMain.ZamknoutSchvalenaAkceUctem_ID(Session.Current.ID);

                }

                return navrhyPovoleny;
            }
        }

        /// <summary>
        /// Vymaže datové cache navrhy povoleny
        /// </summary>
        public static void NavrhyPovolenyReset()
        {
            // Clearing the flag makes the next NavrhyPovoleny read reload all three values.
            nastavenoNavrhyPovoleny = false;
            cIsprofinMain.NavrhyPovolenyReset(Session.Current.ID);
        }

        private static string zamknoutSchvalenaAkceUctem;
        /// <summary>
        /// Reading NavrhyPovoleny in the condition loads this value as a side effect; the empty
        /// body is all that is needed.
        /// </summary>
        public static string ZamknoutSchvalenaAkceUctem
        {
            get
            {
                if (!nastavenoNavrhyPovoleny)
                {
                    if (NavrhyPovoleny)
                    {
                    }
                }

                return zamknoutSchvalenaAkceUctem;
            }
        }

        private static string zamknoutSchvalenaAkceUctem_ID;
        /// <summary>
        /// Filled the same way as ZamknoutSchvalenaAkceUctem, through the NavrhyPovoleny read.
        /// </summary>
        public static string ZamknoutSchvalenaAkceUctem_ID
        {
            get
            {
                if (!nastavenoNavrhyPovoleny)
                {
                    if (NavrhyPovoleny)
                    {
                    }
                }


                return zamknoutSchvalenaAkceUctem_ID;
            }
        }

        /// <summary>
        /// Returns an empty string when the current culture uses a comma as decimal separator,
        /// otherwise one message line ending in CRLF. For example, a culture with a period as
        /// separator yields the message.
        /// </summary>
        public static string KontolaNarodnihoProstredi()
        {
            string text = "";
            if (NumberFormatInfo.CurrentInfo.NumberDecimalSeparator.ToString() != ",")
                text = text + "Oddělovačem desetinných míst musí být desetinná čárka" + "\r\n";

            return text;
        }
    }
}
