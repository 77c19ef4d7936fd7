using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.VystrojniSklad
{
    /// <summary>
    /// Serverove hodnoty vystrojniho skladu: parametr skladu UkladatZbytkoveMeziSkladZamObjednavky
    /// (tabulka cVsParametr), drzeny v cache po skladech, dokud ji odhlaseni ze skladu nevyprazdni.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class VsBusEnvironmentSingl : cBaseForSingl
    {
        private static readonly object zamek = new object();
        private static readonly Dictionary<string, bool> cacheUkladatZbytkoveMeziSkladZamObjednavky = new Dictionary<string, bool>();

        public VsBusEnvironmentSingl()
        {
        }

        /// <summary>
        /// Zda sklad uklada zbytkove mezisk. objednavky zamestnancu (parametr skladu s hodnotou A/1/true);
        /// prvni cteni pro sklad jde do tabulky, dalsi z cache.
        /// </summary>
        [MethodSingl]
        public bool UkladatZbytkoveMeziSkladZamObjednavky(string cVsSklad_id, DBGuid sId)
        {
            lock (zamek)
            {
                bool hodnota;
                if (cacheUkladatZbytkoveMeziSkladZamObjednavky.TryGetValue(cVsSklad_id, out hodnota))
                    return hodnota;
            }
            string text = CYVETODataCommunication.GetValueOrDefaultFromDataStore<string>("cVsParametr", sId, "hodnota",
                "cVsSklad_id = '" + cVsSklad_id.Replace("'", "''") + "' and key = 'UkladatZbytkoveMeziSkladZamObjednavky'");
            bool ukladat = text != null && (text.Trim().ToUpper() == "A" || text.Trim() == "1" || text.Trim().ToLower() == "true");
            lock (zamek)
            {
                cacheUkladatZbytkoveMeziSkladZamObjednavky[cVsSklad_id] = ukladat;
            }
            return ukladat;
        }

        /// <summary>
        /// Vyprazdni cache parametru UkladatZbytkoveMeziSkladZamObjednavky (dalsi cteni jde do tabulky).
        /// </summary>
        [MethodSingl]
        public void ClearCacheUkladatZbytkoveMeziSkladZamObjednavky()
        {
            lock (zamek)
            {
                cacheUkladatZbytkoveMeziSkladZamObjednavky.Clear();
            }
        }
    }
}
