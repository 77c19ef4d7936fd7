/*
 * Tests of DMS document handling, done through the same classes the screens use. The first test
 * goes from the server helpers down to the stored rows. Parameters from ParamProPridani create a
 * document and its container, CheckinFile loads file content into it, and SaveAgendaPrimaryEntity
 * stores it. The test then lists, reads and detaches the document. The other tests start the
 * DMS_DOKUMENTY agenda and use its tree, its menu commands and its non-modal frmDokumentyEloFile
 * window. Message boxes are captured by swapping in an Odpoved object and are always restored in
 * finally. The ELOUrl parameter decides whether documents go to the SQL tables or to an ELO
 * archive folder. The tests expect it empty by default and reset it after the ELO test.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
            // EdsDb.Vloz inserts a bare record with one column set and returns its new id.
            string id = CYVETO.Tests.Eds.EdsDb.Vloz(Session.Current.ID, "cPisemnost", "cislo", "ČJ 1/2026").ToString();
            string soubor = Path.Combine(Path.GetTempPath(), "dopis-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(soubor, "Vážený pane,");
            // This is a precondition: the SQL-only read later would fail if documents were routed
            // to ELO.
            Assert.True(DMSUtils.SaveDocumentsToSQLInsteadOfELO(Session.Current.ID));

            IObjectDMS pisemnost = (IObjectDMS)new cPisemnost(Session.Current.ID).ClientLoad(id);
            cDokumentDMS hlavni = null;
            PrimaryDocContainer kontejner = null;
            // ParamProPridani fills the main document and container through its ref arguments, and
            // it may replace the passed object.
            EloDocFrmParametr parametr = DMSUtilsServer.ParamProPridani(ref hlavni, ref kontejner, ref pisemnost, Session.Current.ID,
                new PisemnostDocContainer((cPisemnost)pisemnost));
            cDokumentDMS dokument = null;
            BaseDocContainer novy = null;
            // This creates the new document and its container, which come back through the ref
            // arguments.
            parametr.InitOperationCreateEditDocument(ref dokument, ref novy);
            ((EloDocumentContainer)novy).Name = "Dopis";
            // The file content is checked in before SaveAgendaPrimaryEntity so that the save
            // stores a document that already has data.
            DMSUtilsServer.CheckinFile(dokument, ref novy, soubor, null, false, Session.Current.ID);
            parametr.SaveAgendaPrimaryEntity();

            // The linked-documents source needs both the record id and the object name of its
            // table to find the record's documents.
            DataProSeznam seznam = new DataProSeznam("cDokumentyProvazane", Session.Current.ID);
            seznam.ID = id;
            seznam.AdditionalParms.Add("objectName", "cPisemnost");
            DataRow radek = seznam.LoadTable().Rows.Cast<DataRow>().Single();
            Assert.Equal("Dopis", radek["jmeno"].ToString());

            DMSDocumentInDB obsah;
            // The SQL-only read confirms the content is in the database, with no ELO archive
            // involved.
            Assert.True(EloUtils.GetDocumentOrShowErrorSQLOnly(radek["id"].ToString(), out obsah));

            cDokumentDMS ulozeny = (cDokumentDMS)new cDokumentDMS(Session.Current.ID).ClientLoad(radek["id"].ToString());
            // AttachDetachDMSDocument toggles the state; the document is reloaded so the test
            // checks the stored value, not the in-memory one.
            DMSUtilsSingle_Proxy.AttachDetachDMSDocument(ulozeny);
            ulozeny = (cDokumentDMS)new cDokumentDMS(Session.Current.ID).ClientLoad(radek["id"].ToString());
            Assert.Equal(CYVETOFramework.PrevodniTabulka.cDokumentDMS.Deleted.Odpojeny, ulozeny.Deleted.Value);
        }

        /// <summary>
        /// Agenda Dokumenty DMS ze seznamu agend: strom ukaze ulozene dokumenty, k vybranemu se menu pripoji doplnujici
        /// dokument ze souboru (okno frmDokumentyEloFile, Ulozit), jeho obsah se nacte z databaze a Smazat vazbu ho smaze.
        /// </summary>
        [Fact]
        public void AgendaDokumentu_PripojiKRadkuDoplnujiciDokumentUkazeOtevreASmaze()
        {
            PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(OfferedAgendasTests.definice("DMS_DOKUMENTY"), null);
            // Assert.IsType fails unless the agenda is exactly AgendaDokumentyElo; its list is the
            // tree with buttons.
            AvTreeViewSCudly strom = (AvTreeViewSCudly)Assert.IsType<AgendaDokumentyElo>(agenda).Seznam;
            MenuDokumentyElo menu = (MenuDokumentyElo)agenda.AvMenu;
            string soubor = Path.Combine(Path.GetTempPath(), "smlouva-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(soubor, "Smlouva o dílo");
            string nazev = "Smlouva " + Guid.NewGuid().ToString("N");
            Form okno = new Form();
            strom.NevyhazujCekaciOkno = true;
            okno.Controls.Add(strom);
            // The tree is put on a shown form so it behaves as it does on screen when nodes are
            // selected.
            okno.Show();
            CYVETO.Tests.Framework.CoreServicesTests.Odpoved odpoved = new CYVETO.Tests.Framework.CoreServicesTests.Odpoved();
            // Odpoved replaces the message box: it records every text shown and answers with
            // Vysledek.
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetMessageBoxObject(odpoved);
            try
            {
                // The fixture has this document with a child document, so the tree must show it
                // nested one level down.
                Assert.Contains(strom.TreeView.Nodes.Cast<TreeNode>(), n => n.Text == "Žádost o dotaci" && n.Nodes.Cast<TreeNode>().Any(p => p.Text == "Rozpočet akce"));
                strom.TreeView.SelectedNode = strom.TreeView.Nodes.Cast<TreeNode>().First(n => n.Text == "Žádost o dotaci");
                // DoEvents handles pending messages so the selection change is processed before
                // the menu command reads the current node.
                Application.DoEvents();

                // okno pridani (nemodalni): vyplni se nazev a soubor a ulozi
                menu.OnSelect("PRIDEJ_PRILOHU_DISK");
                // The add window is non-modal and sits as a control inside an open form, so it is
                // found by scanning OpenForms; Single requires exactly one.
                frmDokumentyEloFile pridani = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<frmDokumentyEloFile>()).Single();
                pridani.Controls.Find("txtAttachmentName", true)[0].Text = nazev;
                pridani.Controls.Find("txtSoubor", true)[0].Text = soubor;
                // The save handler is called directly, with null sender and event args, as the
                // button click would call it.
                pridani.ItemUloz_Click(null, null);
                DataRow radek = strom.TreeView.GetDataTable().Rows.Cast<DataRow>().Single(r => r["jmeno"].ToString() == nazev);
                // The new document is stored as a child of the selected fixture document, whose id
                // is this cDokumentDMS_id.
                Assert.Equal("6a1f0c3e-0000-4000-8000-0000000000d1", radek["cDokumentDMS_id"].ToString());

                DMSDocumentInDB obsah;
                Assert.True(EloUtils.GetDocumentOrShowErrorSQLOnly(radek["id"].ToString(), out obsah));
                Assert.Equal("Smlouva o dílo", System.Text.Encoding.UTF8.GetString(obsah.Data));

                strom.TreeView.CurrentNodeID = radek["id"].ToString();
                // The answer is set to Yes before the delete command, so the confirmation lets the
                // deletion go ahead.
                odpoved.Vysledek = CYVETO.Prizpusobeni.CYVETODialogResult.Yes;
                string id = radek["id"].ToString();
                menu.OnSelect("SMAZVAZBU");
                // Exactly one question must be asked, with this text.
                Assert.Equal(new[] { "Opravdu si přejete smazat vazbu na dokument v DMS?" }, odpoved.Texty);
                Assert.Null(strom.TreeView.FindNode(id));
                // The link is removed from both the tree and the cDokumentDMS table.
                Assert.Equal(0, CYVETODataCommunication.GetDataTableFromDataStore("cDokumentDMS", Session.Current.ID, "HL.id = '" + id + "'", null).Rows.Count);
            }
            finally
            {
                CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetMessageBoxObject(null);
                okno.Close();
            }
        }

        /// <summary>
        /// Hlavni dokument pridany v agende vsech dokumentu (se seznamu agend) s prevodem do PDF: prevod cte parametr
        /// WPF_PDFPreview (bez PDF enginu jen hlaseni prevodu), dokument dostane cas vlozeni a strom i Obnovit ukazou dal vsechny dokumenty.
        /// </summary>
        [Fact]
        public void AgendaDokumentu_HlavniDokumentSCasemAStromUkazeDalVsechny()
        {
            PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(OfferedAgendasTests.definice("DMS_DOKUMENTY"), null);
            AvTreeViewSCudly strom = (AvTreeViewSCudly)agenda.Seznam;
            string soubor = Path.Combine(Path.GetTempPath(), "oznameni-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(soubor, "Oznámení");
            string nazev = "Oznámení " + Guid.NewGuid().ToString("N");

            ((MenuDokumentyElo)agenda.AvMenu).OnSelect("PRIDEJ_DISK");
            frmDokumentyEloFile pridani = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<frmDokumentyEloFile>()).Single();
            pridani.Controls.Find("txtPrimaryDocName", true)[0].Text = nazev;
            pridani.Controls.Find("txtSoubor", true)[0].Text = soubor;
            // With the original file not kept, the save converts to PDF; here the only result is
            // the message that no PDF engine is available.
            pridani.UlozitOriginalniSoubor = false;
            // Hlaseni.Zachyt returns the messages raised while the action runs.
            Assert.Equal(new[] { "Převod dokumentu do PDF zde není k dispozici (chybí PDF engine)." }, Hlaseni.Zachyt(() => pridani.ItemUloz_Click(null, null)));

            DataRow radek = strom.TreeView.GetDataTable().Rows.Cast<DataRow>().Single(r => r["jmeno"].ToString() == nazev);
            // A non-null cas shows the document got its insert time.
            Assert.NotEqual(DBNull.Value, radek["cas"]);
            ((MenuDokumentyElo)agenda.AvMenu).OnSelect("REFRESH");
            // After REFRESH the tree must still show the fixture documents as well as the new one.
            Assert.Contains(strom.TreeView.GetDataTable().Rows.Cast<DataRow>(), r => r["jmeno"].ToString() == "Žádost o dotaci");
            Assert.Contains(strom.TreeView.GetDataTable().Rows.Cast<DataRow>(), r => r["jmeno"].ToString() == nazev);
        }

        /// <summary>
        /// Hlavni dokument, jehoz ulozeni databaze odmitne (nazev delsi nez 400 znaku sloupce jmeno): program ukaze chybu
        /// a okno pridani zustane otevrene s tim, co uzivatel zadal.
        /// </summary>
        [Fact]
        public void AgendaDokumentu_NeuspesneUlozeniNechaOknoOtevrene()
        {
            PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(OfferedAgendasTests.definice("DMS_DOKUMENTY"), null);
            string soubor = Path.Combine(Path.GetTempPath(), "zapis-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(soubor, "Zápis z jednání");
            // The name is 406 characters long, more than the 400 the jmeno column takes, so the
            // database refuses the save.
            string nazev = "Zápis " + new string('x', 400);

            ((MenuDokumentyElo)agenda.AvMenu).OnSelect("PRIDEJ_DISK");
            frmDokumentyEloFile pridani = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<frmDokumentyEloFile>()).Single();
            CYVETO.Tests.Framework.CoreServicesTests.Odpoved odpoved = new CYVETO.Tests.Framework.CoreServicesTests.Odpoved();
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetMessageBoxObject(odpoved);
            try
            {
                pridani.Controls.Find("txtPrimaryDocName", true)[0].Text = nazev;
                pridani.Controls.Find("txtSoubor", true)[0].Text = soubor;
                pridani.UlozitOriginalniSoubor = true;
                // The error may reach the user through Hlaseni or through a message box, so both
                // are joined and at least one text must appear.
                Assert.NotEmpty(Hlaseni.Zachyt(() => pridani.ItemUloz_Click(null, null)).Concat(odpoved.Texty));

                // The same window instance stays open after the failed save, with the user's input
                // left unchanged.
                Assert.Same(pridani, Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<frmDokumentyEloFile>()).Single());
                Assert.Equal(nazev, pridani.Controls.Find("txtPrimaryDocName", true)[0].Text);
                Assert.Equal(soubor, pridani.Controls.Find("txtSoubor", true)[0].Text);
            }
            finally
            {
                CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetMessageBoxObject(null);
                // ToArray copies the list first, because closing a form changes
                // Application.OpenForms while it is being enumerated.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Controls.OfType<frmDokumentyEloFile>().Any()).ToArray())
                    f.Close();
            }
        }

        /// <summary>
        /// S parametrem ELOUrl (slozka archivu ELO na tomto stroji) jde hlavni dokument pridany agendou do archivu ELO
        /// a odtud se i nacte.
        /// </summary>
        [Fact]
        public void AgendaDokumentu_SELOUrlUloziHlavniDokumentDoArchivuELO()
        {
            PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(OfferedAgendasTests.definice("DMS_DOKUMENTY"), null);
            // A fresh folder with a unique name serves as the archive, so earlier runs cannot
            // affect it.
            string archiv = Path.Combine(Path.GetTempPath(), "elo-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(archiv);
            string soubor = Path.Combine(archiv, "dopis.txt");
            File.WriteAllText(soubor, "Dopis do archivu");
            string jmeno = "Dopis " + Path.GetFileName(archiv);
            // ELOUrl is set to the folder as a file URI; the finally block resets it to empty so
            // later tests in the collection store to SQL again.
            cParametry.UlozHodnotu("ELOUrl", Session.Current.ID, new Uri(archiv).AbsoluteUri, "EL");
            try
            {
                ((MenuDokumentyElo)agenda.AvMenu).OnSelect("PRIDEJ_DISK");
                frmDokumentyEloFile pridani = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<frmDokumentyEloFile>()).Single();
                pridani.Controls.Find("txtPrimaryDocName", true)[0].Text = jmeno;
                pridani.Controls.Find("txtSoubor", true)[0].Text = soubor;
                pridani.UlozitOriginalniSoubor = true;
                pridani.ItemUloz_Click(null, null);

                DataRow radek = ((AvTreeViewSCudly)agenda.Seznam).TreeView.GetDataTable().Rows.Cast<DataRow>().Single(r => r["jmeno"].ToString() == jmeno);
                // The archive keeps each document in a subfolder named by its dmsID.
                Assert.Contains(radek["dmsID"].ToString(), Directory.GetDirectories(archiv).Select(Path.GetFileName));
                EloDocumentContainer kontejner;
                EloDocument dokument;
                // The ELO-only read proves the content came from the archive and not from the
                // database.
                Assert.True(EloUtils.GetDocumentOrShowErrorELOOnly(new DBGuid(radek["dmsID"].ToString()), out kontejner, out dokument));
                Assert.Equal("Dopis do archivu", System.Text.Encoding.UTF8.GetString(dokument.Data));
            }
            finally
            {
                cParametry.UlozHodnotu("ELOUrl", Session.Current.ID, "", "EL");
            }
        }
    }
}
