/*
 * Tests the IAE message flow for EDS documents. A document row is inserted with a hash value, and
 * VytvoritZpravyKod is called for it with code ME30. The message and hash rows are then read back
 * through the cIAEZprava and cIAEDataHash stores, filtered by objektRadekID. Deleting the unsent
 * ME30 message must remove both rows. A call with no parameters or with an unknown document id
 * must be refused and must not leave a message behind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.IAEDataZpravy;
using CYVETO.LanbeVan.IAEIntegraceAvisEDS;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Zpravy IAE z agend EDS: pozadavek na rezervaci (ME30) rizeni dokumentace se zaznamena s hashem
    /// dat dokumentu, neodeslany se pred novym smaze; MA12 (bilance akci na novy rok) nese jen kod.
    /// </summary>
    [Collection("EdsDb")]
    public class IaeZpravyTests
    {
        /// <summary>
        /// Reads the message rows for one document, passing the id as the objektRadekID provider
        /// parameter so that only that document's rows come back.
        /// </summary>
        private static DataTable zpravy(DBGuid relace, string objektRadekID)
        {
            CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters();
            p["objektRadekID"] = objektRadekID;
            return CYVETODataCommunication.GetDataTableFromDataStore("cIAEZprava", relace, null, p);
        }

        /// <summary>
        /// Uses the same filter as zpravy, but reads the hash store, which keeps the hash apart
        /// from the message row.
        /// </summary>
        private static DataTable hashe(DBGuid relace, string objektRadekID)
        {
            CYVETODataCommunication.CYVETODataProviderParameters p = new CYVETODataCommunication.CYVETODataProviderParameters();
            p["objektRadekID"] = objektRadekID;
            return CYVETODataCommunication.GetDataTableFromDataStore("cIAEDataHash", relace, null, p);
        }

        [Fact]
        public void PozadavekNaRezervaci_ZaznamenaZpravuAHash_SmazaniNeodeslanouOdebere()
        {
            DBGuid relace = EdsDb.Prihlas();
            // The hash column value set here is the one both the message and the hash store must
            // carry afterwards.
            string dokument = EdsDb.Vloz(relace, "isp_eRidiciDokumentace", "rok", 2026, "hashbyteCol", "A1B2").ToString();
            Dictionary<Params, object> parametry = new Dictionary<Params, object> { { Params.eRidiciDokumentace_id, dokument } };

            SpolecneZmeny.GetIAEUtils(relace).VytvoritZpravyKod(relace, "ME30", parametry);

            DataRow zprava = zpravy(relace, dokument).Rows[0];
            Assert.Equal("ME30", zprava["kodZpravy"]);
            Assert.Equal("RezervaceZalozeni", zprava["objekt"]);
            Assert.Equal("A1B2", zprava["hash"]);
            // A null sending date marks the message as not yet sent, which is the state the ME30
            // delete below works on.
            Assert.Equal(DBNull.Value, zprava["datumOdeslani"]);
            Assert.Equal("A1B2", hashe(relace, dokument).Rows[0]["hash"]);

            cIAEDataHashSingle_Proxy.DeleteZpravaME30(relace, dokument);

            Assert.Equal(0, zpravy(relace, dokument).Rows.Count);
            Assert.Equal(0, hashe(relace, dokument).Rows.Count);
        }

        [Fact]
        public void PozadavekNaRezervaci_BezDokumentuNeboNeexistujiciho_Odmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            IAEUtils iae = SpolecneZmeny.GetIAEUtils(relace);
            // A null parameter dictionary is refused by argument checking before any document is
            // looked up.
            Assert.Throws<ArgumentException>(() => iae.VytvoritZpravyKod(relace, "ME30", null));
            string neni = Guid.NewGuid().ToString();
            Assert.Throws<Exception>(() => iae.VytvoritZpravyKod(relace, "ME30", new Dictionary<Params, object> { { Params.eRidiciDokumentace_id, neni } }));
            // The refused call for the unknown id must not have left a message row.
            Assert.Equal(0, zpravy(relace, neni).Rows.Count);
        }
    }
}
