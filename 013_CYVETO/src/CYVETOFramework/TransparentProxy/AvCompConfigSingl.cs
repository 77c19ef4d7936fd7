using System;
using System.Collections.Generic;
using System.IO;

namespace CYVETO.CYVETOFramework.TransparentProxy
{
    /// <summary>
    /// Nastaveni uzivatele na konkretnim pocitaci (napr. NastaveniAplikace\Sestavy\...): klic je cesta
    /// oddelena zpetnym lomitkem, hodnota text. Drzi se v souboru CompConfig\[pocitac]_[cUzivatel_id].xml
    /// v adresari, ktery se nemaze (stejny zapis jako uzivatelska nastaveni).
    /// </summary>
    public static class AvCompConfigSingl
    {
        /// <summary>
        /// Hodnota nastaveni uzivatele na pocitaci, nebo null, kdyz nastaveni neexistuje.
        /// </summary>
        public static string GetProperty(DBGuid user_id, string machineName, string key)
        {
            string uzivatel = user_id.IsNull ? "_neprihlaseny" : user_id.ToGuid().ToString();
            string cesta = Path.Combine(Path.Combine(Enviroment.GetAppPathAdresarKterySeNemaze(), "CompConfig"), machineName + "_" + uzivatel + ".xml");
            Dictionary<string, string> nastaveni = AvClientUserConfigSingl.nactiSoubor(cesta);
            string value;
            return nastaveni.TryGetValue(AvClientUserConfigSingl.normalizuj(key), out value) ? value : null;
        }
    }
}
