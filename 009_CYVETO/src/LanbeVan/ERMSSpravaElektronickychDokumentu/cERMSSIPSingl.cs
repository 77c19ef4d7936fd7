using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

namespace CYVETO.LanbeVan.ERMSSpravaElektronickychDokumentu
{
    /// <summary>
    /// Serverove operace SIP balicku ERMS: kontrola pripojenych dokumentu posune balicek ze stavu
    /// N (nevalidni) do V (validni), kdyz ma kazdy jeho soubor, ktery se nevynechava z prenosu,
    /// pripojeny dokument DMS.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cERMSSIPSingl : cBaseForSingl
    {
        public cERMSSIPSingl()
        {
        }

        /// <summary>
        /// Kontrolovat lze jen balicek ve stavu N.
        /// </summary>
        [MethodSingl]
        public bool MoznoZkontrolovatPripojeneDokumenty(string cERMSSIP_id, DBGuid sId)
        {
            DataTable sip = CYVETODataCommunication.GetDataTableFromDataStore("cERMSSIP", sId, cERMSSIP_id);
            return sip.Rows.Count > 0 && sip.Rows[0]["stav"].ToString() == "N";
        }

        [MethodSingl]
        public void ZkontrolovatPripojeneDokumenty(string cERMSSIP_id, string sId)
        {
            DBGuid relace = sId;
            if (!MoznoZkontrolovatPripojeneDokumenty(cERMSSIP_id, relace))
                throw new Exception("SIP balíček není ve stavu N-nevalidní.");
            DataTable soubory = CYVETODataCommunication.GetDataTableFromDataStore("cERMSSIPSoubor", relace,
                new CYVETODataCommunication.CYVETODataProviderParameters("cERMSSIP_id", cERMSSIP_id));
            int bezDokumentu = 0;
            foreach (DataRow r in soubory.Rows)
                if (!(r["vynechatZPrenosu"] is bool && (bool)r["vynechatZPrenosu"]) && r["cDokumentDMS_id"] == DBNull.Value)
                    bezDokumentu++;
            if (bezDokumentu > 0)
                throw new Exception(string.Format("SIP balíček má {0} soubor(ů) k přenosu bez připojeného dokumentu.", bezDokumentu));
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cERMSSIP_update", relace, cERMSSIP_id, null,
                new CYVETODataCommunication.CYVETODataProviderParameters("stav", "V"));
        }
    }
}
