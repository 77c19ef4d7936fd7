using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.CYVETOFramework.IAEDataZpravy
{
    /// <summary>
    /// Zprávy integrace IAE: zapíše zprávu daného kódu k odeslání (cIAEZprava) a u zprávy o objektu
    /// hash dat objektu (cIAEDataHash), podle kterého dotazy IAE poznají, že objekt už je ve zprávě.
    /// Samotné odeslání do IAE zde není.
    /// </summary>
    public class IAEUtils
    {
        /// <summary>
        /// Objekt cIAEDataHash, který zpráva daného kódu zapisuje (jako jej připojují dotazy _e...HledaniDat..IAE).
        /// </summary>
        private static readonly Dictionary<string, string> objektZpravy = new Dictionary<string, string>()
        {
            { "ME30", "RezervaceZalozeni" }
        };

        /// <summary>
        /// Vytvoří zprávu s kódem kodZpravy (MA12, ME30 ...) s parametry (může být null). ME30 (požadavek na
        /// rezervaci prostředků) se týká řídící dokumentace parametru eRidiciDokumentace_id: zpráva nese její id
        /// a hash jejích dat a stejný hash se zapíše do cIAEDataHash jako RezervaceZalozeni.
        /// </summary>
        public void VytvoritZpravyKod(DBGuid sessionId, string kodZpravy, Dictionary<Params, object> parametry)
        {
            if (string.IsNullOrEmpty(kodZpravy))
                throw new ArgumentException("Není zadán kód zprávy IAE.", "kodZpravy");

            string objekt = null;
            string objektRadekID = null;
            string hash = null;
            if (objektZpravy.TryGetValue(kodZpravy, out objekt))
            {
                object id;
                if (parametry == null || !parametry.TryGetValue(Params.eRidiciDokumentace_id, out id) || id == null || id.ToString() == "")
                    throw new ArgumentException("Zpráva " + kodZpravy + " potřebuje parametr " + Params.eRidiciDokumentace_id + ".", "parametry");
                objektRadekID = id.ToString();
                DataTable dokument = CYVETODataCommunication.GetDataTableFromDataStore("_eRidiciDokumentace", sessionId, objektRadekID);
                if (dokument.Rows.Count == 0)
                    throw new Exception("Řídící dokumentace " + objektRadekID + " neexistuje, zprávu " + kodZpravy + " nelze vytvořit.");
                hash = vratHash(dokument.Rows[0]["hashbyteCol"]);
            }

            CYVETODataCommunication.CYVETODataProviderParameters zprava = new CYVETODataCommunication.CYVETODataProviderParameters();
            zprava["kodZpravy"] = kodZpravy;
            zprava["objekt"] = objekt;
            zprava["objektRadekID"] = objektRadekID;
            zprava["parametry"] = parametry == null || parametry.Count == 0 ? null
                : string.Join("\r\n", parametry.Select(p => p.Key + "=" + p.Value));
            zprava["hash"] = hash;
            zprava["datumVytvoreni"] = DateTime.Now;

            ISSWDataProvider provider = CYVETODataProviderFactory.GetDataProvider(sessionId);
            provider.BeginTransaction(new CYVETODataProviderTranParams() { TransactionName = "IAEUtils" });
            try
            {
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cIAEZprava_insert", sessionId, Guid.NewGuid().ToString(), null, zprava);
                if (objekt != null)
                    zapisHash(sessionId, objekt, objektRadekID, hash);
                provider.CommitTransaction();
            }
            catch
            {
                provider.RollbackTransaction();
                throw;
            }
        }

        /// <summary>
        /// Hash dat jako text (binární hash šestnáctkově).
        /// </summary>
        private static string vratHash(object hodnota)
        {
            if (hodnota == null || hodnota == DBNull.Value)
                return null;
            byte[] bajty = hodnota as byte[];
            return bajty != null ? BitConverter.ToString(bajty).Replace("-", "") : hodnota.ToString();
        }

        /// <summary>
        /// Zapíše (nebo přepíše) hash dat objektu v cIAEDataHash.
        /// </summary>
        private static void zapisHash(DBGuid sessionId, string objekt, string objektRadekID, string hash)
        {
            CYVETODataCommunication.CYVETODataProviderParameters klic = new CYVETODataCommunication.CYVETODataProviderParameters();
            klic["objekt"] = objekt;
            klic["objektRadekID"] = objektRadekID;
            DataTable existujici = CYVETODataCommunication.GetDataTableFromDataStore("cIAEDataHash", sessionId, null, klic);

            CYVETODataCommunication.CYVETODataProviderParameters zaznam = new CYVETODataCommunication.CYVETODataProviderParameters();
            zaznam["hash"] = hash;
            zaznam["datumZmeny"] = DateTime.Now;
            if (existujici.Rows.Count > 0)
            {
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cIAEDataHash_update", sessionId, existujici.Rows[0]["id"].ToString(), null, zaznam);
            }
            else
            {
                zaznam["objekt"] = objekt;
                zaznam["objektRadekID"] = objektRadekID;
                CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cIAEDataHash_insert", sessionId, Guid.NewGuid().ToString(), null, zaznam);
            }
        }
    }
}
