/*
 * Tests core services against the test database and the file system: how parameter ids are
 * composed and looked up, the concurrency check for records opened by two sessions, the overwrite
 * modes of zip extraction, and one certificate-policy result. Two nested doubles serve the
 * concurrency test. Formular gives the form and record identity, and Odpoved replaces the
 * program's message box. Odpoved records every text it is shown and returns a preset answer. It is
 * installed through SetMessageBoxObject and removed in a finally block, so later tests do not see
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Prizpusobeni;
using CYVETO.StandIn.PostgreSql;
using CYVETO.Sys;
using CYVETO.WinControls.Utils;
using Xunit;

namespace CYVETO.Tests.Framework
{
    /// <summary>
    /// Sluzby jadra nad databazi, kterou spusti db/start.sh (port v CYVETO_PG_PORT): parametry organizace
    /// (cParametr) a kontrola soubehu (cSoubeh, cServerSoubehSingl_Proxy).
    /// </summary>
    [Collection("EdsDb")]
    public class CoreServicesTests
    {
        /// <summary>
        /// Gives cSoubeh a fixed form id and settable values for the record, checksum and uid.
        /// </summary>
        private class Formular : IKontrolaSoubehu
        {
            public string IDFormulareProSoubeh { get { return "frmTest"; } }
            public string IDZaznamuProSoubeh { get; set; }
            public string PosledniKontrolniSoucetSoubeh { get; set; }
            public string UidProKontroluSoubehu { get; set; }
        }

        /// <summary>
        /// Each shorter overload forwards to the four-argument one, so every shown text is recorded
        /// and answered with Vysledek, which is No until the test changes it.
        /// </summary>
        internal class Odpoved : IMessageBox
        {
            public CYVETODialogResult Vysledek = CYVETODialogResult.No;
            public List<string> Texty = new List<string>();

            public CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons, CYVETOMessageBoxIcon icon)
            {
                Texty.Add(text);
                return Vysledek;
            }

            public CYVETODialogResult Show(string text, string caption, CYVETOMessageBoxButtons buttons) { return Show(text, caption, buttons, CYVETOMessageBoxIcon.None); }
            public CYVETODialogResult Show(string text, string caption) { return Show(text, caption, CYVETOMessageBoxButtons.OK); }
            public CYVETODialogResult Show(string text) { return Show(text, ""); }
        }

        /// <summary>
        /// Zapise nastaveni pripojeni programu, prihlasi uzivatele admin, nastavi relaci klientovi a vrati ji.
        /// </summary>
        private static DBGuid prihlas()
        {
            // The connection settings must be written before logging in.
            TestDatabase.ZapisNastaveni();
            Session.Current.NastavSiNoveSessionID(TestDatabase.Prihlas(), "CoreServicesTests", null);
            return Session.Current.ID;
        }

        [Fact]
        public void Parametr_IdJeOrganizaceModulPodtrzitkoNazev()
        {
            // The id is organization, then module, then an underscore, then the name: "OO" + "RO"
            // + "_" + "PKCDCR" gives "OORO_PKCDCR".
            Assert.Equal("OORO_PKCDCR", cParametr.VratID("OO", "RO", "PKCDCR"));

            DBGuid relace = prihlas();
            Assert.Equal("false", cParametr.DejHodnotu("OO", "RO", "PKCDCR", relace));
            Assert.Equal("", cParametr.DejHodnotu("OO", "RO", "Neexistuje", relace));

            // cele ID bez organizace a modulu
            cParametr podleId = (cParametr)new cParametr(relace).ClientLoad("OORO_PKCDCR");
            Assert.Equal("false", podleId.Hodnota.ToString());

            // nazev s organizaci a modulem, i po Reset
            cParametr podleNazvu = new cParametr(relace);
            // With Modul and Organizace set, the bare name gets the prefix: "OO" + "SO" + "_" +
            // "SchvalitObjednavku".
            podleNazvu.Modul = "SO";
            podleNazvu.Organizace = "OO";
            podleNazvu = (cParametr)podleNazvu.ClientLoad("SchvalitObjednavku");
            Assert.Equal("OOSO_SchvalitObjednavku", podleNazvu.ID);
            // The second load still produces the OOSO prefix, so the test requires Reset to keep
            // Modul and Organizace.
            podleNazvu.Reset();
            podleNazvu = (cParametr)podleNazvu.ClientLoad("SchvalitObjednavkuWF");
            Assert.Equal("OOSO_SchvalitObjednavkuWF", podleNazvu.ID);

            // The exception carries the fully composed name, not the bare name that was passed in.
            NeexistujiciParametrException chyba = Assert.Throws<NeexistujiciParametrException>(() => podleNazvu.ClientLoad("Neexistuje"));
            Assert.Equal("OOSO_Neexistuje", chyba.NazevParametru);
        }

        [Fact]
        public void Soubeh_ZaznamOtevrenyJinouRelaciSeHlasiDokudHoNeodebere()
        {
            // A Guid in the record id keeps records left on the server by earlier runs from
            // matching.
            Formular formular = new Formular { IDZaznamuProSoubeh = "frmTest" + Guid.NewGuid() };
            Odpoved odpoved = new Odpoved();
            CYVETOAplication.Instance.SetMessageBoxObject(odpoved);
            try
            {
                // relace A je prihlasena a ma zaznam otevreny
                DBGuid relaceA = prihlas();
                // Registers session A as the active user "admin", so a question asked in another
                // session can name who holds the record.
                cActiveUsersSingl_Proxy.NewUser(relaceA.ToString(), "admin", null, null, null, null, null, null, null, null);
                // Returns the uid that is later needed to remove the record.
                string uid = cServerSoubehSingl_Proxy.PridejZaznam(formular.IDZaznamuProSoubeh, "admin");
                // The session that holds the record is not asked.
                cSoubeh.KontrolujSoubeh(formular);
                Assert.Empty(odpoved.Texty);

                // relace B dostane dotaz; "ne" formular nezobrazi, "ano" ho otevre
                prihlas();
                // After prihlas() a new session B is current; the answer No makes the check throw
                // InvisibleException, so the form is not shown.
                Assert.Throws<InvisibleException>(() => cSoubeh.KontrolujSoubeh(formular));
                Assert.Contains("admin", odpoved.Texty[0]);
                odpoved.Vysledek = CYVETODialogResult.Yes;
                // The answer Yes lets the check return normally, and it records a second question.
                cSoubeh.KontrolujSoubeh(formular);
                Assert.Equal(2, odpoved.Texty.Count);

                // po zavreni formularu v relaci A se uz nepta
                cServerSoubehSingl_Proxy.OdeberZaznam(uid);
                // Once the record is removed, no further question is asked and the count stays at
                // 2.
                cSoubeh.KontrolujSoubeh(formular);
                Assert.Equal(2, odpoved.Texty.Count);
            }
            finally
            {
                CYVETOAplication.Instance.SetMessageBoxObject(null);
            }
        }

        /// <summary>Archiv souboru s textem "novy"; v cilove slozce uz stoji soubory tehoz jmena s textem "puvodni".</summary>
        private static string archivNadPuvodnimi(out string cil, params string[] soubory)
        {
            // Each call works in its own temporary directory.
            string adresar = Path.Combine(Path.GetTempPath(), "zip-" + Guid.NewGuid().ToString("N"));
            string zdroj = Path.Combine(adresar, "zdroj");
            cil = Path.Combine(adresar, "cil");
            Directory.CreateDirectory(zdroj);
            Directory.CreateDirectory(cil);
            foreach (string soubor in soubory)
            {
                File.WriteAllText(Path.Combine(zdroj, soubor), "novy");
                // The same name gets different content in source and target, so an overwrite shows
                // in the extracted text.
                File.WriteAllText(Path.Combine(cil, soubor), "puvodni");
            }
            string archiv = Path.Combine(adresar, "a.zip");
            Compression.FileCompress(soubory.Select(s => Path.Combine(zdroj, s)).ToArray(), archiv, false, true);
            return archiv;
        }

        [Fact]
        public void ZipDecompress_NikdyNeprepiseExistujiciSoubor()
        {
            string cil;
            string archiv = archivNadPuvodnimi(out cil, "a.txt");

            // In the Nikdy mode, extraction leaves the existing file's content in place.
            Compression.ZipDecompress(archiv, cil, false, Compression.PrepsatSouborEnum.Nikdy);

            Assert.Equal("puvodni", File.ReadAllText(Path.Combine(cil, "a.txt")));
        }

        [Fact]
        public void ZipDecompress_ZeptatSeJednou_OdpovedNePlatiIProDalsiExistujiciSoubory()
        {
            string cil;
            string archiv = archivNadPuvodnimi(out cil, "a.txt", "b.txt");

            // dotaz na prepsani (hlaseni pod Mono s polem msgbox_text) odpovi Ne drive, nez by jej Hlaseni.Zachyt zavrelo
            int dotazy = 0;
            // The WinForms timer fires on the UI thread, including inside the modal dialog's
            // message loop, and its 1 ms interval answers before the 200 ms timer of
            // Hlaseni.Zachyt would close the dialog.
            using (System.Windows.Forms.Timer ne = new System.Windows.Forms.Timer())
            {
                ne.Interval = 1;
                ne.Tick += delegate
                {
                    // The snapshot is needed because setting DialogResult closes a modal form and
                    // changes OpenForms; the None check counts each dialog once, and the
                    // msgbox_text field picks out message boxes.
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray())
                        if (f.Modal && f.DialogResult == System.Windows.Forms.DialogResult.None && f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                        {
                            dotazy++;
                            f.DialogResult = System.Windows.Forms.DialogResult.No;
                        }
                };
                ne.Start();
                Hlaseni.Zachyt(() => Compression.ZipDecompress(archiv, cil, false, Compression.PrepsatSouborEnum.ZeptatSeJednou));
            }

            // There are two conflicting files but only one question, so the single No also kept
            // b.txt.
            Assert.Equal(1, dotazy);
            Assert.Equal("puvodni", File.ReadAllText(Path.Combine(cil, "a.txt")));
            Assert.Equal("puvodni", File.ReadAllText(Path.Combine(cil, "b.txt")));
        }

        [Fact]
        public void CertificatePolicy_CertifikatSNeduveryhodnymKorenemOdmitne()
        {
            // The unchecked conversion allows the enum value even when it lies outside int's
            // range.
            int neduveryhodnyKoren = unchecked((int)CYVETOCertificatePolicy.CertificateProblem.CertUNTRUSTEDROOT);
            // Sender, certificate and request are null, so only the problem code decides the
            // result here.
            Assert.False(new CYVETOCertificatePolicy().CheckValidationResult(null, null, null, neduveryhodnyKoren));
        }
    }
}
