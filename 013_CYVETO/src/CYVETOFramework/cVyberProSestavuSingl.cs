using System.Data;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ulozeni vyberu pro sestavu (cUcetVyber, cUcelVyber, cStrediskaVyber, cSyntetikaVyber): radky uzivatele
    /// a sestavy v objektu se nahradi vybranymi (dsp_X_delete, pak dsp_X_insert po radcich).
    /// </summary>
    public abstract class cVyberProSestavuSingl : cBaseForSingl
    {
        /// <summary>
        /// Smaze predchozi vyber uzivatele (sloupec cUzivatel_id radku) pro sestavu a zapise vybrane radky
        /// se sloupci sloupce; bez vyberu (jeVyber false nebo zadny radek) nic nemeni.
        /// </summary>
        protected static void ulozVyber(string vyberObjectName, DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber, params string[] sloupce)
        {
            if (!jeVyber || vybrane == null || vybrane.Rows.Count == 0)
                return;
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["sestava"] = sestava;
            parms["cUzivatel_id"] = vybrane.Rows[0]["cUzivatel_id"];
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + vyberObjectName + "_delete", sessionId, null, null, parms);
            foreach (DataRow radek in vybrane.Rows)
            {
                parms = new CYVETODataCommunication.CYVETODataProviderParameters();
                foreach (string sloupec in sloupce)
                    parms[sloupec] = radek[sloupec];
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + vyberObjectName + "_insert", sessionId, null, null, parms);
            }
        }
    }
}
