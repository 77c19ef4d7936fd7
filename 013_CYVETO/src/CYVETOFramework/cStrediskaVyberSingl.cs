using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ulozeni vyberu stredisek pro sestavu: radky uzivatele a sestavy v cStrediskaVyber se nahradi vybranymi
    /// (dsp_cStrediskaVyber_delete, pak dsp_cStrediskaVyber_insert po radcich se sloupci sestava cStredisko_id cUzivatel_id).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cStrediskaVyberSingl : cBaseForSingl
    {
        public const string VyberObjectName = "cStrediskaVyber";

        public cStrediskaVyberSingl()
        {
        }

        /// <summary>
        /// Smaze predchozi vyber uzivatele (sloupec cUzivatel_id radku) pro sestavu a zapise radky vybrane;
        /// bez vyberu (jeVyber false nebo zadny radek) nic nemeni.
        /// </summary>
        [MethodSingl]
        public void SaveSelectedStred(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
        {
            if (!jeVyber || vybrane == null || vybrane.Rows.Count == 0)
                return;
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["sestava"] = sestava;
            parms["cUzivatel_id"] = vybrane.Rows[0]["cUzivatel_id"];
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + VyberObjectName + "_delete", sessionId, null, null, parms);
            foreach (DataRow radek in vybrane.Rows)
            {
                parms = new CYVETODataCommunication.CYVETODataProviderParameters();
                foreach (string sloupec in new string[] { "sestava", "cStredisko_id", "cUzivatel_id" })
                    parms[sloupec] = radek[sloupec];
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + VyberObjectName + "_insert", sessionId, null, null, parms);
            }
        }
    }
}
