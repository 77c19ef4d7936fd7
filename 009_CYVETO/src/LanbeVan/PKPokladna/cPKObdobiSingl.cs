using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.PKPokladna
{
    /// <summary>
    /// Serverove operace obdobi registracni pokladny (tabulka cPKObdobi): soucasne obdobi pokladny je jeji
    /// otevrene (neuzavrene) obdobi s nejnizsim RRMM.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cPKObdobiSingl : cBaseForSingl
    {
        public cPKObdobiSingl()
        {
        }

        /// <summary>
        /// Otevrene obdobi pokladny s nejnizsim RRMM; null, kdyz pokladna zadne otevrene obdobi nema.
        /// </summary>
        [MethodSingl]
        public cPKObdobi SoucasneObdobi(DBGuid sId, string cPKPokladna_id)
        {
            CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters("cPKPokladna_id", cPKPokladna_id);
            p.Add("uzavreno", false);
            cPKObdobi soucasne = null;
            foreach (cPKObdobi o in new cPKObdobi(sId).LoadToList<cPKObdobi>(null, p))
            {
                if (soucasne == null || string.CompareOrdinal(o.Obdobi.ToString(), soucasne.Obdobi.ToString()) < 0)
                    soucasne = o;
            }
            return soucasne;
        }
    }
}
