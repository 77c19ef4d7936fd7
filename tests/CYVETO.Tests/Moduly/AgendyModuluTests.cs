/*
 * Tests of module agendas in the shared "EdsDb" collection, which xUnit never runs in parallel
 * with other tests of that collection. The WPF list and detail screens cannot open under Mono, so
 * the tests do what those screens do. They read the data stores the lists use, build sub-agenda
 * queries, and send the same save requests the detail forms send. Each saving test first moves
 * Session.Current to a fresh login from EdsDb.Prihlas. Assertions then go back through the list
 * data stores, so a stored record is only accepted if the screen's own query returns it.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Agendy modulu 009 a 004, ktere seznam agend nabizi radkem cAgenda (db/37_agendy_moduly.sql; seznamy pres
    /// Agendy.SpustAgendu v OfferedAgendasTests): WPF agenda Projekty (portal) a pozadavky, ktere posilaji WPF
    /// detailni formulare agend pri ulozeni.
    /// </summary>
    [Collection("EdsDb")]
    public class AgendyModuluTests
    {
        [Fact]
        public void ProjektyPortal_SeznamAZalozkaUcastniku()
        {
            // AgendaProjektWPF ma ve virtualnich metodach WPF typy: pod Mono se trida nenacte, seznam a detail jsou WPF.
            // Seznam cte _eProjektGrid (sloupce podle GetColumnMapping), zalozka Ucastnik podagendu AgendaProjektUcastnik
            // (frmGridSeznam s vazbou eProjekt_ID na radek projektu).
            Assert.Equal("CYVETO.EDS.Akce.AgendaProjektWPF", OfferedAgendasTests.definice("EDS_PROJEKTY_PORTAL").ClassName);

            // The third argument is an extra filter clause; here the whole grid is read and
            // narrowed afterwards with DataTable.Select.
            DataTable projekty = CYVETODataCommunication.GetDataTableFromDataStore("_eProjektGrid", Session.Current.ID, null, null);
            // Assert.Single fails on both zero and duplicate matches, so the fixture must hold
            // exactly one project with this number.
            DataRow projekt = Assert.Single(projekty.Select("cisloEDS = '312D00000000101'"));
            Assert.Equal("Město Kroměříž", projekt["ucastnik"]);
            Assert.Equal(1500000m, projekt["financovanoLetos"]);

            // The sub-agenda is used only for its data definition: GetOProNacteniDatForDetail
            // returns the query the Ucastnik tab loads, and the additional parameter narrows it to
            // one project.
            CYVETO.EDS.Akce.AgendaProjektUcastnik podagenda = new CYVETO.EDS.Akce.AgendaProjektUcastnik(PraAgenda.NoInitializeEnum.NoInitialize);
            DataProSeznam data = podagenda.GetOProNacteniDatForDetail();
            data.PridejAdditionalParms("eProjekt_ID", projekt["id"]);
            DataTable ucastnici = data.LoadTable();
            Assert.Contains(ucastnici.Rows.Cast<DataRow>(), r => r["obchodniJmeno"].ToString() == "Město Kroměříž");
            // A participant known to belong to a different project must be filtered out; this
            // proves the binding is applied and not just ignored.
            Assert.DoesNotContain(ucastnici.Rows.Cast<DataRow>(), r => r["obchodniJmeno"].ToString() == "Základní škola Zlín");
        }

        // ---- ulozeni z detailnich formularu (WPF, pod Mono se neotevrou): pozadavky, ktere formular posle ----

        [Fact]
        public void SouboryVDatabazi_FormularPrilozi_SouborKProjektu_SeznamHoUkazeAPlatnostSeZmeni()
        {
            // Files are saved under this session, so it must be set before the project is loaded.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "AgendyModuluTests", null);
            // frmFMSSouborVDB.ulozObjekt: soubor z disku jako nova priloha zaznamu BaseObjekt
            CYVETO.EDS.Akce.cProjekt projekt = (CYVETO.EDS.Akce.cProjekt)new CYVETO.EDS.Akce.cProjekt(Session.Current.ID).ClientLoad("8d3f2e5a-0000-4000-8000-000000000002");
            // A unique name keeps repeated runs from colliding in the temp folder.
            string cesta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "priloha" + Guid.NewGuid().ToString("N") + ".txt");
            System.IO.File.WriteAllText(cesta, "harmonogram stavby");
            CYVETO.Sys.FileManagementSystem.OneFile soubor = CYVETO.Sys.FileManagementSystem.OneFile.ParseFile(cesta, null, null);
            // The file is deleted right after ParseFile, so the saved content must already be held
            // by OneFile; the last assertion reads it back from the database to prove it.
            System.IO.File.Delete(cesta);

            // SaveNewFile returns the new attachment object; its ID is taken through
            // SmallBaseObject.
            string id = ((SmallBaseObject)CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystem.SaveNewFile(projekt, soubor)).ID;
            // Only the end of this validity range is checked below, through platnostDo.
            CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystemSingle_Proxy.SetValidity(Guid.Parse(id), (DBDateTime)new DateTime(2025, 3, 1), (DBDateTime)new DateTime(2025, 12, 31), Session.Current.ID);

            // seznam podagendy (OtevriPodagendu predava cObjectID zaznamu)
            CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETOFramework.CYVETODataCommunication.CYVETODataProviderParameters("cObjectID", projekt.ID);
            // cObjectID passed as a provider parameter limits the list to attachments of this one
            // project, as when the sub-agenda is opened from the record.
            DataTable seznam = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cFMSSouborVDBAgenda", Session.Current.ID, null, null, parms);
            DataRow radek = Assert.Single(seznam.Select("id = '" + id + "'"));
            Assert.Equal(System.IO.Path.GetFileName(cesta), radek["nazevSouboru"]);
            // vazbaNaObjekt reports the table of the owning record, not its id.
            Assert.Equal("_eProjekt", radek["vazbaNaObjekt"]);
            Assert.Equal(new DateTime(2025, 12, 31), radek["platnostDo"]);
            // File.WriteAllText writes UTF-8 by default, so decoding Data as UTF-8 must give back
            // the exact text.
            Assert.Equal("harmonogram stavby", System.Text.Encoding.UTF8.GetString(((CYVETO.Sys.FileManagementSystem.cFMSSouborVDB)new CYVETO.Sys.FileManagementSystem.cFMSSouborVDB(Session.Current.ID).ClientLoad(id)).Data));
        }

        [Fact]
        public void ProjektyPvs_FormularNovy_UlozisBilanciPodleKodu_NeznamyKodOdmitne()
        {
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "AgendyModuluTests", null);
            // frmProjektPvsNovy.itemUloz_Click: cProjektPvsSingl_Proxy.SaveAll(projekt PVS, vybrana radka skladby)
            CYVETO.EDS.Akce.cProjektPvs pv = new CYVETO.EDS.Akce.cProjektPvs(Session.Current.ID);
            pv.Rok = 2026;
            pv.PlatnostOd = (DBDateTime)new DateTime(2026, 1, 1);
            pv.EProjekt_id = "8d3f2e5a-0000-4000-8000-000000000001";
            CYVETO.EDS.Akce.IK_Bilance ik = new CYVETO.EDS.Akce.IK_Bilance { Paragraf = "3113", Polozka = "6121", Zdroj = "1100000", UcelovyZnak = "98008" };

            // SaveAll stores the PVS project and the chosen budget line together, and it assigns
            // pv.ID, which the next query relies on.
            CYVETO.EDS.Akce.cProjektPvsSingl_Proxy.SaveAll(pv, ik);

            // projekt uz bilanci s touto skladbou ma: napoji se na ni a seznam ji ukaze
            DataTable seznam = CYVETODataCommunication.GetDataTableFromDataStore("_eProjektPvsAgenda", Session.Current.ID, "HL.id = '" + pv.ID + "'", null);
            DataRow radek = Assert.Single(seznam.Rows.Cast<DataRow>());
            // The budget key matches an existing balance row of the project, so the saved record
            // links to that row instead of creating a new one.
            Assert.Equal("37a9e0c1-0000-4000-8000-000000000421", radek["eBilance_id"].ToString());
            Assert.Equal("6121", radek["polozka"]);
            Assert.Equal("312", radek["kodKapitola"]);

            // The row count for the year is taken before the failing save so the test can show the
            // rejected save leaves nothing behind.
            int pred = CYVETODataCommunication.GetDataTableFromDataStore("_eProjektPvsAgenda", Session.Current.ID, "HL.rok = 2027", null).Rows.Count;
            CYVETO.EDS.Akce.cProjektPvs dalsi = new CYVETO.EDS.Akce.cProjektPvs(Session.Current.ID);
            dalsi.Rok = 2027;
            dalsi.EProjekt_id = "8d3f2e5a-0000-4000-8000-000000000001";
            // ThrowsAny accepts any exception type; ToString is checked because it includes inner
            // exceptions, where the business message may sit.
            Exception chyba = Assert.ThrowsAny<Exception>(() => CYVETO.EDS.Akce.cProjektPvsSingl_Proxy.SaveAll(dalsi, new CYVETO.EDS.Akce.IK_Bilance { Paragraf = "9999" }));
            Assert.Contains("neznámý kód paragraf '9999'", chyba.ToString());
            Assert.Equal(pred, CYVETODataCommunication.GetDataTableFromDataStore("_eProjektPvsAgenda", Session.Current.ID, "HL.rok = 2027", null).Rows.Count);
        }

        [Fact]
        public void UcastniciIdentifikaceOsob_FormularUlozi_OsobuSDalsimPoradovymCislem()
        {
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "AgendyModuluTests", null);
            // frmUcastnikIdentifikaceOsob (CYVETOFormUlozAPridej): ulozeni obchodniho objektu
            int posledni = CYVETODataCommunication.GetDataTableFromDataStore("isp_eUcastnikIdentifikaceOsobAgenda", Session.Current.ID,
                "HL.eProjekt_id = '8d3f2e5a-0000-4000-8000-000000000001'", null).Rows.Cast<DataRow>().Max(r => (int)r["poradoveCislo"]);
            CYVETO.EDS.Akce.cUcastnikIdentifikaceOsob osoba = new CYVETO.EDS.Akce.cUcastnikIdentifikaceOsob(Session.Current.ID);
            osoba.EProjekt_id = "8d3f2e5a-0000-4000-8000-000000000001";
            osoba.KodVztahuOsobaUcastnik = "M";
            osoba.Jmeno = "Alena";
            osoba.Prijmeni = "Veselá";
            osoba.StatutarniOrgan = "N";
            osoba.PravnickaOsoba = "N";
            osoba.NazevObce = "Olomouc";
            osoba.CisloPopisne = 7;
            osoba.Psc = "77900";
            string id = osoba.ClientSave();

            DataTable seznam = CYVETODataCommunication.GetDataTableFromDataStore("isp_eUcastnikIdentifikaceOsobAgenda", Session.Current.ID, "HL.id = '" + id + "'", null);
            DataRow radek = Assert.Single(seznam.Rows.Cast<DataRow>());
            // The new person gets the next number: with a highest poradoveCislo of 3 it must
            // receive 4.
            Assert.Equal(posledni + 1, radek["poradoveCislo"]);
            // The list turns the one-letter relation code into its long text.
            Assert.Equal("Osoba, v níž má účastník podíl", radek["kodVztahuOsobaUcastnikLong"]);

            // chybejici adresa: zprava obchodniho objektu, nic se neulozi
            CYVETO.EDS.Akce.cUcastnikIdentifikaceOsob bezAdresy = new CYVETO.EDS.Akce.cUcastnikIdentifikaceOsob(Session.Current.ID);
            // Only a surname is set; with no municipality or delivery post office the business
            // object refuses to save.
            bezAdresy.EProjekt_id = "8d3f2e5a-0000-4000-8000-000000000002";
            bezAdresy.Prijmeni = "Bez adresy";
            Exception chyba = Assert.ThrowsAny<Exception>(() => bezAdresy.ClientSave());
            Assert.Contains("Musí být zadán název obce nebo doručovací pošta.", chyba.ToString());
        }

        [Fact]
        public void RegistrSmluv_ZalozkaDokladuUlozi_ZaznamSNazvemStavuAZalozkaHoNajde()
        {
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "AgendyModuluTests", null);
            // frmSORegistrSmluvAdd.UlozDataZeZalozky naplni cSORegistrSmluv, doklad ho ulozi
            CYVETO.LanbeVan.RegistrSmluv.cSORegistrSmluv rs = new CYVETO.LanbeVan.RegistrSmluv.cSORegistrSmluv(Session.Current.ID);
            rs.TypDokladuRS = "Smlouva";
            rs.CisloDokladu = "SML2025077";
            rs.CisloSmlouvy = "SML-2025-077";
            rs.CisloSmlouvyRS = "4711077";
            rs.DatumPodpisuSmlouvy = (DBDateTime)new DateTime(2025, 4, 2);
            rs.Stav = CYVETO.CYVETOFramework.PrevodniTabulka.cSORegistrSmluv.Stav.Vytvoreny;
            // ClientSave returns the id of the new contract register record.
            string id = rs.ClientSave();

            // zalozka registru smluv hleda zaznam podle vazebniho sloupce (HL.[id])
            Assert.Equal(id, CYVETO.LanbeVan.RegistrSmluv.cSORegistrSmluv.GetIdSORegistrSmluvZalozka(CYVETO.LanbeVan.RegistrSmluv.cSORegistrSmluv.VazebniSloupec_id.RegistrSmluv, id, Session.Current.ID.ToString()));
            DataRow radek = Assert.Single(CYVETODataCommunication.GetDataTableFromDataStore("cSORegistrSmluv", Session.Current.ID, "HL.id = '" + id + "'", null).Rows.Cast<DataRow>());
            // Both enum-like fields come back from the list with their long display names.
            Assert.Equal("Vytvořený", radek["stavLong"]);
            Assert.Equal("Smlouva", radek["typDokladuRSLong"]);
        }
    }
}
