/*
 * Keeps per-user client settings as a case-insensitive key/value dictionary in memory and writes
 * them to an XML file named after that user. The dictionary is loaded the first time the current
 * session's user needs it. All public members lock one shared object. GetProperty and SetProperty
 * reach the dictionary through aktualni. When the session user has changed, aktualni first writes
 * the previous user's pending changes and then loads the new user's file. SetProperty marks the
 * cache dirty and records changed keys; uloz writes only when changes are pending, a dictionary is
 * loaded and saving is enabled, and it also runs at process exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace CYVETO.CYVETOFramework.TransparentProxy
{
    /// <summary>
    /// Uzivatelska nastaveni klienta (sirky sloupcu, rozlozeni oken, filtry ...): klic je cesta oddelena
    /// zpetnym lomitkem, hodnota text. Nastaveni kazdeho uzivatele se drzi v pameti a uklada do souboru
    /// UserConfig\[cUzivatel_id].xml v adresari, ktery se nemaze, pri cXmlConfigClientCache.UlozNastaveni,
    /// s ulozitIhned hned, jinak pri ukonceni aplikace.
    /// </summary>
    public static class AvClientUserConfigSingl
    {
        /// <summary>
        /// Guards all static state below; aktualni takes no lock of its own, so it must only be
        /// called while this lock is held.
        /// </summary>
        private static readonly object locker = new object();
        /// <summary>
        /// Settings of the user named in nacteneProUzivatele; null before the first access and
        /// again after VymazCacheNastaveniUzivatele.
        /// </summary>
        private static Dictionary<string, string> nastaveni = null;
        /// <summary>
        /// File-name key of the loaded user, either the GUID text or "_neprihlaseny".
        /// </summary>
        private static string nacteneProUzivatele = null;
        /// <summary>
        /// Set by SetProperty and cleared after every write or reload; uloz writes nothing while it
        /// is false.
        /// </summary>
        private static bool neulozeneZmeny = false;
        /// <summary>
        /// Normalized keys in the order they were first changed, each stored at most once.
        /// </summary>
        private static readonly List<string> sledovaneZmeny = new List<string>();
        private static bool ukladatUzivatelskeNastaveni = true;
        private static bool sledovatZmenyVUserConfig = true;

        static AvClientUserConfigSingl()
        {
            // Pending changes of the loaded user are written when the process ends; uloz returns
            // early if nothing is pending or saving is off.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => uloz();
        }

        /// <summary>
        /// Zmeny nastaveni se ukladaji (jinak plati jen do konce behu aplikace).
        /// </summary>
        public static bool UkladatUzivatelskeNastaveni
        {
            get { return ukladatUzivatelskeNastaveni; }
            set { ukladatUzivatelskeNastaveni = value; }
        }

        /// <summary>
        /// Zmenene klice se zaznamenavaji (SledovaneZmeny).
        /// </summary>
        public static bool SledovatZmenyVUserConfig
        {
            get { return sledovatZmenyVUserConfig; }
            set { sledovatZmenyVUserConfig = value; }
        }

        /// <summary>
        /// Klice zmenene od posledniho VymazSledovaneZmeny.
        /// </summary>
        public static string[] SledovaneZmeny
        {
            // Returns a copy, so callers can iterate it while other threads keep recording keys.
            get { lock (locker) { return sledovaneZmeny.ToArray(); } }
        }

        public static string GetProperty(string key)
        {
            return GetProperty(key, (string)null);
        }

        public static string GetProperty(string key, object defaultValue)
        {
            // A non-string default is turned into text, e.g. 250 becomes "250".
            return GetProperty(key, defaultValue == null ? null : defaultValue.ToString());
        }

        /// <summary>
        /// Hodnota nastaveni, nebo defaultValue, kdyz nastaveni neexistuje.
        /// </summary>
        public static string GetProperty(string key, string defaultValue)
        {
            lock (locker)
            {
                string value;
                // Keys are normalized and the dictionary ignores case, so "\Grid\Width\" and
                // "grid\width" read the same entry.
                return aktualni().TryGetValue(normalizuj(key), out value) ? value : defaultValue;
            }
        }

        public static void SetProperty(string key, string value)
        {
            SetProperty(key, value, false, true);
        }

        /// <summary>
        /// Nastavi hodnotu (null nastaveni smaze); ulozitIhned zapise soubor hned, sledovat zaznamena zmenu klice.
        /// </summary>
        public static void SetProperty(string key, string value, bool ulozitIhned, bool sledovat)
        {
            SetProperty(new string[] { key }, new string[] { value }, ulozitIhned, sledovat);
        }

        public static void SetProperty(string[] keys, string[] values)
        {
            SetProperty(keys, values, false, true);
        }

        public static void SetProperty(string[] keys, string[] values, bool ulozitIhned, bool sledovat = true)
        {
            // The arrays are paired by index; a null array or unequal lengths throw before
            // anything changes.
            if (keys == null || values == null || keys.Length != values.Length)
                throw new ArgumentException("keys and values must have the same length");
            lock (locker)
            {
                Dictionary<string, string> dic = aktualni();
                for (int i = 0; i < keys.Length; i++)
                {
                    string key = normalizuj(keys[i]);
                    // A null value deletes the key instead of storing null, so GetProperty
                    // afterwards returns the caller's default.
                    if (values[i] == null)
                        dic.Remove(key);
                    else
                        dic[key] = values[i];
                    // Recording needs both the per-call flag and the global switch; a key set
                    // repeatedly is still listed once.
                    if (sledovat && sledovatZmenyVUserConfig && !sledovaneZmeny.Contains(key))
                        sledovaneZmeny.Add(key);
                }
                // The cache is marked dirty even when nothing actually changed, e.g. for empty
                // arrays.
                neulozeneZmeny = true;
            }
            // The write runs outside the lock; uloz takes it again and still skips writing when
            // UkladatUzivatelskeNastaveni is false.
            if (ulozitIhned)
                uloz();
        }

        /// <summary>
        /// Smaze nastaveni key (i vsechna pod nim) uzivatele cUzivatel_id a ulozi jeho nastaveni.
        /// </summary>
        public static void SmazKonkrNastavUzivatele(string key, DBGuid cUzivatel_id)
        {
            string uzivatel = nazevUzivatele(cUzivatel_id);
            lock (locker)
            {
                // For the loaded user the cached dictionary is edited so memory and file stay
                // alike; any other user's file is read, edited and written without touching the
                // cache.
                Dictionary<string, string> dic = uzivatel == nacteneProUzivatele ? nastaveni : nacti(uzivatel);
                string klic = normalizuj(key);
                foreach (string k in new List<string>(dic.Keys))
                {
                    // Removes the key and its whole subtree: for "Okna\Hlavni" it removes
                    // "Okna\Hlavni" and "Okna\Hlavni\Sirka" but keeps "Okna\HlavniX".
                    if (string.Equals(k, klic, StringComparison.OrdinalIgnoreCase) || k.StartsWith(klic + "\\", StringComparison.OrdinalIgnoreCase))
                        dic.Remove(k);
                }
                // Written regardless of UkladatUzivatelskeNastaveni; for the loaded user this also
                // saves its other pending changes, which is why the flag is cleared.
                zapis(uzivatel, dic);
                if (uzivatel == nacteneProUzivatele)
                    neulozeneZmeny = false;
            }
        }

        /// <summary>
        /// Ulozi a zapomene nastaveni nactena v pameti (po odhlaseni se nactou nastaveni dalsiho uzivatele).
        /// </summary>
        public static void VymazCacheNastaveniUzivatele()
        {
            // Pending changes go to the old user's file before the cache is dropped; the next
            // access loads whoever the session user is then.
            uloz();
            lock (locker)
            {
                nastaveni = null;
                nacteneProUzivatele = null;
            }
        }

        public static void VymazSledovaneZmeny()
        {
            lock (locker)
            {
                sledovaneZmeny.Clear();
            }
        }

        internal static void uloz()
        {
            lock (locker)
            {
                // When saving is off the dirty flag stays set, so a later call can still write
                // those changes after saving is enabled again.
                if (!neulozeneZmeny || nastaveni == null || !ukladatUzivatelskeNastaveni)
                    return;
                zapis(nacteneProUzivatele, nastaveni);
                neulozeneZmeny = false;
            }
        }

        private static Dictionary<string, string> aktualni()
        {
            // The user is taken from the current session on every call, so a change of login
            // switches the cached dictionary by itself.
            string uzivatel = nazevUzivatele(Session.Current.CUzivatel_id);
            if (nastaveni == null || nacteneProUzivatele != uzivatel)
            {
                // Before switching users the previous user's unsaved changes are written to that
                // user's own file rather than lost.
                if (nastaveni != null && neulozeneZmeny && ukladatUzivatelskeNastaveni)
                    zapis(nacteneProUzivatele, nastaveni);
                nastaveni = nacti(uzivatel);
                nacteneProUzivatele = uzivatel;
                neulozeneZmeny = false;
            }
            return nastaveni;
        }

        private static string nazevUzivatele(DBGuid cUzivatel_id)
        {
            // All calls without a user id share one file under this fixed name.
            return cUzivatel_id.IsNull ? "_neprihlaseny" : cUzivatel_id.ToGuid().ToString();
        }

        internal static string normalizuj(string key)
        {
            // Null becomes empty and outer backslashes are dropped, e.g. "\A\B\" becomes "A\B";
            // inner separators stay.
            return (key ?? "").Trim('\\');
        }

        private static string soubor(string uzivatel)
        {
            return Path.Combine(Path.Combine(Enviroment.GetAppPathAdresarKterySeNemaze(), "UserConfig"), uzivatel + ".xml");
        }

        private static Dictionary<string, string> nacti(string uzivatel)
        {
            return nactiSoubor(soubor(uzivatel));
        }

        private static void zapis(string uzivatel, Dictionary<string, string> dic)
        {
            zapisSoubor(soubor(uzivatel), dic);
        }

        internal static Dictionary<string, string> nactiSoubor(string cesta)
        {
            // Case-insensitive to match GetProperty lookups; a missing file yields an empty
            // dictionary.
            Dictionary<string, string> dic = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (File.Exists(cesta))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(cesta);
                // Only property elements directly under the root are read; if a key repeats, the
                // last value wins.
                foreach (XmlElement el in doc.DocumentElement.SelectNodes("property"))
                    dic[el.GetAttribute("key")] = el.InnerText;
            }
            return dic;
        }

        internal static void zapisSoubor(string cesta, Dictionary<string, string> dic)
        {
            // Creates the UserConfig folder on the first save.
            Directory.CreateDirectory(Path.GetDirectoryName(cesta));
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("UserConfig");
            doc.AppendChild(root);
            foreach (KeyValuePair<string, string> pair in dic)
            {
                XmlElement el = doc.CreateElement("property");
                el.SetAttribute("key", pair.Key);
                el.InnerText = pair.Value;
                root.AppendChild(el);
            }
            // Replaces the whole file, so entries removed from the dictionary also disappear from
            // disk.
            doc.Save(cesta);
        }
    }
}
