using System;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Docasne hodnoty relace v tabulce cTemp (SessionID, IDselected, IDselectedString, znacka): vybrane klice,
    /// na ktere se podminky odkazuji "in (select IDselected from dbo.cTemp where SessionID = ...)" misto dlouheho
    /// vyctu. Tabulka nema vlastni zaznamy k nacteni; mazani je po relaci.
    /// </summary>
    [Serializable]
    public class cTempTabulka : SmallBaseObject
    {
        private cTempTabulka()
        {
        }

        public cTempTabulka(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cTemp"; }
        }

        /// <summary>
        /// Zapise hodnoty do sloupce sloupec (IDselected pro Guid, IDselectedString pro text) s oznacenim znacka;
        /// smazatPredchozi nejdriv smaze vsechny hodnoty relace. Prazdny sloupec nic nezapise (jen smazani).
        /// </summary>
        public void NaplnTempTabulku(string[] hodnoty, string sloupec, bool smazatPredchozi, string znacka = null)
        {
            if (smazatPredchozi)
                this.ServerDelete(this.SessionId.ToString());
            if (string.IsNullOrEmpty(sloupec))
                return;
            foreach (string hodnota in hodnoty)
            {
                CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
                parms[sloupec] = hodnota;
                parms["znacka"] = znacka;
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_" + this.SQLObjectName + "_insert", this.SessionId, null, null, parms);
            }
        }

        /// <summary>
        /// Docasna tabulka nema zaznam k nacteni; ClientLoad jen vrati objekt relace.
        /// </summary>
        public override void ServerLoad(string Guid)
        {
        }

        /// <summary>
        /// Smaze vsechny hodnoty relace sessionId.
        /// </summary>
        public override void ServerDelete(string sessionId)
        {
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cTempSession_delete", (DBGuid)sessionId, null, null, null);
        }
    }
}
