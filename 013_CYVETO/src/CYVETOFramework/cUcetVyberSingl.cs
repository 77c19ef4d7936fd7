using System.Data;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Ulozeni vyberu uctu pro sestavu: radky uzivatele a sestavy v cUcetVyber se nahradi vybranymi
    /// (dsp_cUcetVyber_delete, pak dsp_cUcetVyber_insert po radcich se sloupci sestava cUcet_id cislo nazev cUzivatel_id).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cUcetVyberSingl : cBaseForSingl
    {
        public const string VyberObjectName = "cUcetVyber";

        public cUcetVyberSingl()
        {
        }

        /// <summary>
        /// Smaze predchozi vyber uzivatele (sloupec cUzivatel_id radku) pro sestavu a zapise radky vybrane;
        /// bez vyberu (jeVyber false nebo zadny radek) nic nemeni.
        /// </summary>
        [MethodSingl]
        public void SaveSelectedUcet(DBGuid sessionId, DataTable vybrane, string sestava, bool jeVyber)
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
                foreach (string sloupec in new string[] { "sestava", "cUcet_id", "cislo", "nazev", "cUzivatel_id" })
                    parms[sloupec] = radek[sloupec];
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + VyberObjectName + "_insert", sessionId, null, null, parms);
            }
        }
    }
}
