using System.Data;
using CYVETO.Prizpusobeni;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Seznam agend aplikace ze serveru: obsah elementu ROOT s moduly (MODUL) a jejich agendami (AGENDA).
    /// </summary>
    public class AgendyXMLFile_Proxy
    {
        /// <summary>
        /// Datovy zdroj seznamu agend: dsp_cAgendyXML_select, jeden radek se sloupcem xml.
        /// </summary>
        public const string AgendyXMLObjectName = "cAgendyXML";

        private AgendyXMLFile_Proxy()
        {
        }

        /// <summary>
        /// XML agend pro aplikaci applicationIdentifier a rozhrani klienta; prava uzivatele relace sessionId
        /// na agendy si filtruje klient.
        /// </summary>
        public static string SeznamAgend(string applicationIdentifier, DBGuid sessionId, CYVETOAplication.CYVETOTypRozhrani rozhrani)
        {
            // bez databaze (formularova aplikace) je seznam agend aplikace v souboru Agendy.<aplikace>.xml vedle programu
            if (CYVETO.Sys.AvTrace.BezimBezDatabaze)
                return System.IO.File.ReadAllText(System.IO.Path.Combine(Enviroment.GetAppPath(), "Agendy." + applicationIdentifier + ".xml"));
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            parms["applicationIdentifier"] = applicationIdentifier;
            parms["rozhrani"] = (int)rozhrani;
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010(AgendyXMLObjectName, sessionId, parms: parms);
            if (dt.Rows.Count == 0 || dt.Rows[0]["xml"] == System.DBNull.Value)
                return "";
            return dt.Rows[0]["xml"].ToString();
        }
    }
}
