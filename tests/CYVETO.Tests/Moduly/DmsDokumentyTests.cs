using System;
using System.Data;
using System.IO;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.DMS;
using CYVETO.LanbeVan.SpisovaSluzba;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Dokument zaznamu (pisemnosti) pres kod obrazovek DMS: parametry pridani dokumentu (AgendaDokumentyElo.ParamProPridani),
    /// ulozeni souboru jako frmDokumentyElo.ProcessDokument, seznam dokumentu zaznamu (zdroj agendy dokumentu),
    /// obsah dokumentu z databaze (bez parametru ELOUrl) a odpojeni (MenuDokumentyElo "SMAZ").
    /// </summary>
    [Collection("EdsDb")]
    public class DmsDokumentyTests
    {
        [Fact]
        public void DokumentPisemnosti_PripojiSeUkazeVSeznamuOtevreZDatabazeAOdpoji()
        {
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "DmsDokumentyTests", null, false, true);
            string id = CYVETO.Tests.Eds.EdsDb.Vloz(Session.Current.ID, "cPisemnost", "cislo", "ČJ 1/2026").ToString();
            string soubor = Path.Combine(Path.GetTempPath(), "dopis-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(soubor, "Vážený pane,");
            Assert.True(DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID));

            IObjectDMS pisemnost = (IObjectDMS)new cPisemnost(Session.Current.ID).ClientLoad(id);
            cDokumentDMS hlavni = null;
            PrimaryDocContainer kontejner = null;
            EloDocFrmParametr parametr = DMSUtilsServer.ParamProPridani(ref hlavni, ref kontejner, ref pisemnost, Session.Current.ID,
                new PisemnostDocContainer((cPisemnost)pisemnost));
            cDokumentDMS dokument = null;
            BaseDocContainer novy = null;
            parametr.InitOperationCreateEditDocument(ref dokument, ref novy);
            ((EloDocumentContainer)novy).Name = "Dopis";
            DMSUtilsServer.CheckinFile(dokument, ref novy, soubor, null, false, Session.Current.ID);
            parametr.SaveAgendaPrimaryEntity();

            DataProSeznam seznam = new DataProSeznam("cDokumentyProvazane", Session.Current.ID);
            seznam.ID = id;
            seznam.AdditionalParms.Add("objectName", "cPisemnost");
            DataRow radek = seznam.LoadTable().Rows.Cast<DataRow>().Single();
            Assert.Equal("Dopis", radek["jmeno"].ToString());

            DMSDocumentInDB obsah;
            Assert.True(EloUtils.GetDocumentOrShowErrorSQLOnly(radek["id"].ToString(), out obsah));

            cDokumentDMS ulozeny = (cDokumentDMS)new cDokumentDMS(Session.Current.ID).ClientLoad(radek["id"].ToString());
            DMSUtilsSingle_Proxy.AttachDetachDMSDocument(ulozeny);
            ulozeny = (cDokumentDMS)new cDokumentDMS(Session.Current.ID).ClientLoad(radek["id"].ToString());
            Assert.Equal(CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted.Odpojeny, ulozeny.Deleted.Value);
        }
    }
}
