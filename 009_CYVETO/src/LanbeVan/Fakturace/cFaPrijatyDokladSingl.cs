using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.Fakturace
{
    /// <summary>
    /// Serverove operace radku dokladu cFaPrijatyDoklad (tabulka cFaPrijatyDokladRadek).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cFaPrijatyDokladSingl : cBaseForSingl
    {
        public cFaPrijatyDokladSingl()
        {
        }

        /// <summary>
        /// Sazba DPH radku dokladu, kdyz ji maji vsechny radky s urcenou sazbou stejnou; jinak (radky ruznych
        /// sazeb, zadny radek se sazbou) prazdny text.
        /// </summary>
        [MethodSingl]
        public string VratSazbuRadku(string cFaPrijatyDoklad_id, DBGuid sId)
        {
            return FaDokladRadky.SpolecnaSazbaDph(CYVETODataCommunication.GetListFromDataStore<string>("cFaPrijatyDokladRadek", sId, "sazbaDph",
                " HL.sazbaDph is not null ", new CYVETODataCommunication.CYVETODataProviderParameters("cFaPrijatyDoklad_id", cFaPrijatyDoklad_id), true));
        }
    }
}
