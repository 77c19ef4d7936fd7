/*
 * Tests of two DMS list commands that call the server proxies directly after inserting bare
 * records with EdsDb.Vloz. The first covers how a document is put in or taken out of the
 * electronic dispatch. The second covers how the check of an ERMS SIP package treats files that
 * have no document. All tests are in the shared "EdsDb" collection.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.ERMSSpravaElektronickychDokumentu;
using CYVETO.LanbeVan.SpisovaSluzba;
using CYVETO.Tests.Eds;
using Xunit;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Prikazy seznamu dokumentu DMS: zarazeni dokumentu do elektronicke vypravny a kontrola
    /// pripojenych dokumentu SIP balicku ERMS.
    /// </summary>
    [Collection("EdsDb")]
    public class DmsTests
    {
        [Fact]
        public void Vypravna_DruheNastaveniDokumentVyradi()
        {
            DBGuid relace = EdsDb.Prihlas();
            string dokument = EdsDb.Vloz(relace, "cDokumentDMS", "jmeno", "dopis.pdf").ToString();

            // The call toggles: the first call includes the document and returns true, the second
            // excludes it and returns false, and the third includes it again.
            Assert.True(cSsElektronickaVypravnaSingl_Proxy.NastavitVypravitNevypravitDokument(dokument, null, relace));
            Assert.False(cSsElektronickaVypravnaSingl_Proxy.NastavitVypravitNevypravitDokument(dokument, null, relace));
            Assert.True(cSsElektronickaVypravnaSingl_Proxy.NastavitVypravitNevypravitDokument(dokument, null, relace));
        }

        [Fact]
        public void KontrolaSip_SouborBezDokumentuNechaNevalidni_VynechanyNevadi()
        {
            DBGuid relace = EdsDb.Prihlas();
            string sip = EdsDb.Vloz(relace, "cERMSSIP", "evidencniCislo", "7").ToString();
            string dokument = EdsDb.Vloz(relace, "cDokumentDMS", "jmeno", "priloha.pdf").ToString();
            EdsDb.Vloz(relace, "cERMSSIPSoubor", "cERMSSIP_id", new Guid(sip), "cDokumentDMS_id", new Guid(dokument));
            // This second file row has no document, which makes the package fail its check.
            Guid bezDokumentu = EdsDb.Vloz(relace, "cERMSSIPSoubor", "cERMSSIP_id", new Guid(sip));

            Assert.True(cERMSSIPSingl_Proxy.MoznoZkontrolovatPripojeneDokumenty(sip, relace));
            // The check throws while a file has no document, and the package stays open for
            // checking afterwards.
            Assert.Throws<Exception>(() => cERMSSIPSingl_Proxy.ZkontrolovatPripojeneDokumenty(sip, relace.ToString()));
            Assert.True(cERMSSIPSingl_Proxy.MoznoZkontrolovatPripojeneDokumenty(sip, relace));

            // Once the file without a document is marked to be left out of the transfer, the check
            // passes and the package can no longer be checked.
            CYVETODataCommunication.ExecuteRequestInDataStore("dsp_cERMSSIPSoubor_update", relace, bezDokumentu.ToString(), null,
                new CYVETODataCommunication.CYVETODataProviderParameters("vynechatZPrenosu", true));
            cERMSSIPSingl_Proxy.ZkontrolovatPripojeneDokumenty(sip, relace.ToString());
            Assert.False(cERMSSIPSingl_Proxy.MoznoZkontrolovatPripojeneDokumenty(sip, relace));
        }
    }
}
