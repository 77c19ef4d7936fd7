/*
 * Removes the pending ME30 messages of one control document, together with that document's
 * RezervaceZalozeni hash rows. It first reads both sets of rows and keeps only messages with no
 * send date. Only then does it open a provider transaction, deleting messages before hashes.
 * Callers reach it through cIAEDataHashSingle_Proxy, which runs it either remotely or on a local
 * instance.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;

namespace CYVETO.LanbeVan.IAEIntegraceAvisEDS
{
    /// <summary>
    /// Serverove operace nad zpravami IAE a hashi jejich dat (cIAEZprava, cIAEDataHash).
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cIAEDataHashSingle : cBaseForSingl
    {
        /// <summary>
        /// Smaze neodeslane zpravy ME30 (pozadavek na rezervaci) ridici dokumentace eRidiciDokumentace_id
        /// a s nimi jeji hash RezervaceZalozeni, aby se zprava ME30 mohla vytvorit znovu. Odeslana zprava zustava.
        /// </summary>
        [MethodSingl]
        public void DeleteZpravaME30(DBGuid sessionId, string eRidiciDokumentace_id)
        {
            CYVETODataCommunication.CYVETODataProviderParameters klic = new CYVETODataCommunication.CYVETODataProviderParameters();
            klic["kodZpravy"] = "ME30";
            klic["objekt"] = "RezervaceZalozeni";
            klic["objektRadekID"] = eRidiciDokumentace_id;
            // The store filter covers message code, object and row id, but the send-date test runs
            // in memory. With three matching messages of which one is sent, two rows remain.
            DataRow[] neodeslane = CYVETODataCommunication.GetDataTableFromDataStore("cIAEZprava", sessionId, null, klic)
                .AsEnumerable().Where(r => r.IsNull("datumOdeslani")).ToArray();
            // When nothing is unsent, the method returns before reading hashes, so the hash rows
            // of an already sent message stay untouched.
            if (neodeslane.Length == 0)
                return;

            // The hash key omits kodZpravy, so every RezervaceZalozeni hash row of this document
            // is selected and deleted.
            CYVETODataCommunication.CYVETODataProviderParameters klicHash = new CYVETODataCommunication.CYVETODataProviderParameters();
            klicHash["objekt"] = "RezervaceZalozeni";
            klicHash["objektRadekID"] = eRidiciDokumentace_id;
            DataTable hash = CYVETODataCommunication.GetDataTableFromDataStore("cIAEDataHash", sessionId, null, klicHash);

            ISSWDataProvider provider = CYVETODataProviderFactory.GetDataProvider(sessionId);
            provider.BeginTransaction(new CYVETODataProviderTranParams() { TransactionName = "DeleteZpravaME30" });
            try
            {
                foreach (DataRow zprava in neodeslane)
                    CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cIAEZprava_delete", sessionId, zprava["id"].ToString(), null, null);
                foreach (DataRow radek in hash.Rows)
                    CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cIAEDataHash_delete", sessionId, radek["id"].ToString(), null, null);
                provider.CommitTransaction();
            }
            catch
            {
                // Any failing delete rolls the transaction back and rethrows with the original
                // stack, so this method never commits a partial set of deletes.
                provider.RollbackTransaction();
                throw;
            }
        }
    }
}
