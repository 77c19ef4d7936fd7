using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.Fakturace
{
    /// <summary>
    /// Serverove operace radku dokladu cFaVydanyDoklad (tabulka cFaVydanyDokladRadek).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cFaVydanyDokladSingl : cBaseForSingl
    {
        public cFaVydanyDokladSingl()
        {
        }

        /// <summary>
        /// Sazba DPH radku dokladu, kdyz ji maji vsechny radky s urcenou sazbou stejnou; jinak (radky ruznych
        /// sazeb, zadny radek se sazbou) prazdny text.
        /// </summary>
        [MethodSingl]
        public string VratSazbuRadku(string cFaVydanyDoklad_id, DBGuid sId)
        {
            return FaDokladRadky.SpolecnaSazbaDph(CYVETODataCommunication.GetListFromDataStore<string>("cFaVydanyDokladRadek", sId, "sazbaDph",
                " HL.sazbaDph is not null ", new CYVETODataCommunication.CYVETODataProviderParameters("cFaVydanyDoklad_id", cFaVydanyDoklad_id), true));
        }
    }
}
