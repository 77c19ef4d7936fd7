/*
 * Reads and writes key-value settings in a single AppConfig.xml shared by all users of this
 * client, reusing the file and key helpers of AvClientUserConfigSingl. Every call loads the file
 * again, and the lock serializes the read-modify-write within this process.
 */
using System.Collections.Generic;
using System.IO;

namespace CYVETO.CYVETOFramework.TransparentProxy
{
    /// <summary>
    /// Nastaveni aplikace spolecna vsem uzivatelum tohoto klienta (soubor AppConfig.xml v adresari, ktery se nemaze).
    /// </summary>
    public static class AvClientAppConfigSingl
    {
        private static readonly object locker = new object();

        private static string soubor()
        {
            return Path.Combine(Enviroment.GetAppPathAdresarKterySeNemaze(), "AppConfig.xml");
        }

        public static string GetProperty(string key, string defaultValue)
        {
            lock (locker)
            {
                string value;
                // Keys are normalized before lookup, so they match keys the way SetProperty stored
                // them. A missing key returns defaultValue.
                return AvClientUserConfigSingl.nactiSoubor(soubor()).TryGetValue(AvClientUserConfigSingl.normalizuj(key), out value) ? value : defaultValue;
            }
        }

        public static void SetProperty(string key, string value)
        {
            lock (locker)
            {
                Dictionary<string, string> dic = AvClientUserConfigSingl.nactiSoubor(soubor());
                // A null value deletes the key instead of storing null.
                if (value == null)
                    dic.Remove(AvClientUserConfigSingl.normalizuj(key));
                else
                    dic[AvClientUserConfigSingl.normalizuj(key)] = value;
                AvClientUserConfigSingl.zapisSoubor(soubor(), dic);
            }
        }
    }
}
