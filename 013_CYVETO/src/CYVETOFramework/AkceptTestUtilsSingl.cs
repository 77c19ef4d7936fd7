using CYVETO.LanbeVan.GlobalniCiselniky;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Serverova cast akceptacniho testu.
    /// </summary>
    public class AkceptTestUtilsSingl
    {
        /// <summary>
        /// Krok protokolu testu, ktery relace sessionId prave provadi (radek cSVTestProtokolDetail se
        /// sloupcem relace = sessionId); null, kdyz relace zadny test neprovadi.
        /// </summary>
        public cSVTestProtokolDetail GetTestAgenda(DBGuid sessionId)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters("relace", sessionId);
            return new cSVTestProtokolDetail(sessionId).GetSingleOrNull<cSVTestProtokolDetail>("HL.relace = @relace", parms);
        }
    }
}
