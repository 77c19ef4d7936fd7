using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Exceptions;

namespace CYVETO.LanbeVan.Pokladna
{
    /// <summary>
    /// Serverove operace obdobi pokladny (tabulka cPoObdobi): soucasne obdobi pokladny je jeji otevrene
    /// (neuzavrene) obdobi s nejnizsim RRMM.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cPoObdobiSingl : cBaseForSingl
    {
        public cPoObdobiSingl()
        {
        }

        /// <summary>
        /// Zda ma pokladna zalozene (otevrene) obdobi. Bez nej s hlasenim vyhodi OnlyMessageBoxException
        /// s textem pro uzivatele, jinak vrati false.
        /// </summary>
        [MethodSingl]
        public bool JeZalozenoObdobi(DBGuid sId, string cPokladna_id, bool hlasit)
        {
            if (SoucasneObdobi(sId, cPokladna_id) != null)
                return true;
            if (hlasit)
                throw new OnlyMessageBoxException("Pro pokladnu není založeno pokladní období. Přihlásit se k ní lze až po založení období.");
            return false;
        }

        /// <summary>
        /// Otevrene obdobi pokladny s nejnizsim RRMM; null, kdyz pokladna zadne otevrene obdobi nema.
        /// </summary>
        [MethodSingl]
        public cPoObdobi SoucasneObdobi(DBGuid sId, string cPokladna_id)
        {
            CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters("cPokladna_id", cPokladna_id);
            p.Add("uzavreno", false);
            List<cPoObdobi> obdobi = cPoObdobi.LoadToList(sId, null, p);
            cPoObdobi soucasne = null;
            foreach (cPoObdobi o in obdobi)
            {
                if (soucasne == null || string.CompareOrdinal(o.Obdobi.ToString(), soucasne.Obdobi.ToString()) < 0)
                    soucasne = o;
            }
            return soucasne;
        }
    }
}
