/*
 * Provides a server-side check of whether a parent code has child rows. It counts the rows in
 * bus's data store whose kodyRaCleneni_ID equals the given GUID.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.EDS.Ciselniky
{
    [ServerSide(ServerMode.Server_Only)]
    internal class cKodRaSeskupeniSingl : cBaseForSingl
    {

        [MethodSingl]
        public bool MaPodVetve(String guid, cKodRaSeskupeni bus)
        {
            Guid parsedGuid;
            // Input that does not parse returns false without querying the store. Parsed input is
            // reformatted with Guid.ToString before it is placed into the filter text.
            if (!Guid.TryParse(guid, out parsedGuid))
                return false;

            int pocetPodVetvi = CYVETODataCommunication.GetResultRowCountFromDataStore(bus.SQLObjectName,
                                                           bus.SessionId,
                                                           " kodyRaCleneni_ID = '"+parsedGuid.ToString()+"' ",
                                                           null);
            
            // Any count of one or more means the parent has child rows.
            return (pocetPodVetvi>0);

        }
    }
}
