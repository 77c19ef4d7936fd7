/*
 * Runs the EDS form web service end to end inside the test process. Each call through zavolej
 * hosts the real service on a free loopback port, builds a WCF client for that address, makes one
 * call and then aborts both client and host. Data is seeded and checked through EdsDb from the
 * rules tests. The form-side tests also write an application-specific client.config pointing at
 * the temporary host, so cDataFormu reaches it, and delete that file afterwards.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.EDS.Base.EDSWebForm;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Webova sluzba formulare EDS (FormularEDSSMVS): skutecna trida cProjektSingle_Wcf v hostu programu
    /// (Program.VytvorHostSluzbyEDS, BasicHttpBinding na volnem portu 127.0.0.1), volana klientem formulare
    /// IcProjektSingle_WcfClient; sluzba prihlasuje servisniho uzivatele aliasu EDSForm ze SSWAL.config.xml.
    /// </summary>
    [Collection("EdsDb")]
    public class EdsWebServiceTests
    {
        /// <summary>client.config aplikace: program ho cte pred client.config (ten cte i hlidac nastaveni AvTrace).</summary>
        internal static string ConfigAplikace
        {
            // The name is built from the current ApplicationIdentifier each time it is read, which
            // is why the test below captures it before the service can change that identifier.
            get { return System.IO.Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), "client.config." + CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier); }
        }

        /// <summary>Formular bude volat sluzbu na adrese: zapise ji do client.config aplikace (test ho po sobe smaze).</summary>
        internal static void NastavAdresuSluzby(string config, string adresa)
        {
            // Copies the shared client.config and replaces only the value of every
            // webServiceAddress attribute; without that attribute the copy is written unchanged.
            string puvodni = System.IO.File.ReadAllText(System.IO.Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), "client.config"));
            System.IO.File.WriteAllText(config, System.Text.RegularExpressions.Regex.Replace(puvodni,
                "webServiceAddress=\"[^\"]*\"", "webServiceAddress=\"" + adresa + "\""));
        }

        // typ projektu E1 (db/19_eds_formular.sql)
        private static readonly Guid typE1 = new Guid("7c2e1d4f-0000-4000-8000-000000000602");

        private static T zavolej<T>(Func<IcProjektSingle_WcfClient, T> volani)
        {
            // Port 0 lets the system pick a free port; the listener is stopped straight away so
            // the service host can bind that port.
            TcpListener volny = new TcpListener(IPAddress.Loopback, 0);
            volny.Start();
            int port = ((IPEndPoint)volny.LocalEndpoint).Port;
            volny.Stop();
            string adresa = "http://127.0.0.1:" + port + "/FormularEDSSMVS/WebEndpoint";
            ServiceHost host = Program.VytvorHostSluzbyEDS(adresa);
            host.Open();
            // The host is opened before the client is created, so the first call finds the service
            // listening.
            IcProjektSingle_WcfClient klient = WebServiceClient.CreateClient<IcProjektSingle_WcfClient>(adresa, "");
            try
            {
                return volani(klient);
            }
            finally
            {
                // Abort is used instead of Close so teardown neither waits for nor throws on a
                // channel a failed call has left faulted; the client is dropped before the host.
                klient.Abort();
                host.Abort();
            }
        }

        [Fact]
        public void EDSTestSpojeni_ServerOdpovi()
        {
            EdsDb.Prihlas();
            Assert.Equal("Server odpověděl", zavolej(k => k.EDSTestSpojeni()));
        }

        [Fact]
        public void EDSDejStav_VratiTypProjektuZDatabaze()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid projekt = EdsDb.Vloz(relace, "_eProjekt", "eKodyTypuProjektu_id", typE1, "rok", 2025);

            string stav = zavolej(k => k.EDSDejStav(projekt.ToString(), true));

            // XML zpravy nese konec radku \r jako \n
            Assert.Equal("Projekt je ve stavu:\n\nE1 Investiční záměr.", stav);
        }

        [Fact]
        public void EDSDejStav_PrazdneId_ProjektNeniUlozen()
        {
            EdsDb.Prihlas();
            // dosud neulozeny projekt formulare: supNaWeb ho posle (stav prazdny), Zjistit stav hlasi, ze neni ulozen
            Assert.Null(zavolej(k => k.EDSDejStav(new DBGuid().ToString(), false)));
            Assert.Equal("Projekt není v centrální databázi uložen", zavolej(k => k.EDSDejStav("", true)));
        }

        [Fact]
        public void OdeslatMF_ProjektVeStavuE1_HlaseniProgramu()
        {
            DBGuid relace = EdsDb.Prihlas();
            // cDataFormu.UlozData takes no session argument, so the login session is registered on
            // Session.Current first.
            Session.Current.NastavSiNoveSessionID(relace, "EdsWebServiceTests", null);
            Guid id = EdsDb.Vloz(relace, "_eProjekt", "eKodyTypuProjektu_id", typE1, "rok", 2025);
            cDataFormu data = new cDataFormu();
            // With CentralniDatabaze the form saves to the central database over the service whose
            // address is written below; the project is of type E1, so the save is refused.
            data.KamUkladamData = KamSDatyEnum.CentralniDatabaze;
            data.eProjektID = id.ToString();
            cProjekt projekt = new cProjekt(relace);
            projekt.ID = id.ToString();

            // jmeno souboru pred volanim: sluzba v procesu testu identifikator aplikace meni (cProjektSingle.EDSUlozDataZWebu)
            string config = ConfigAplikace;
            OnlyMessageBoxException chyba;
            try
            {
                chyba = zavolej(k =>
                {
                    // The address is written inside the callback because the port is known only
                    // once zavolej has created the host; the caught exception is returned out
                    // through zavolej.
                    NastavAdresuSluzby(config, k.Endpoint.Address.Uri.ToString());
                    return Assert.Throws<OnlyMessageBoxException>(() => data.UlozData(projekt, null, null, null, 0, 0, 0, 0, null, null, null, null, null));
                });
            }
            finally
            {
                // Deleted in finally so a failed assertion never leaves the redirected config
                // behind for other tests.
                System.IO.File.Delete(config);
            }

            Assert.Equal("Projekt je ve stavu E1 a už není možné jeho uložení na web.", chyba.Message);
        }

        [Fact]
        public void EDSUlozDataZWebu_UlozProjektDoDatabaze()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid kapitola = Guid.NewGuid();
            // The chapter-year row matches the form year, so unlike the mismatch rule test this
            // save goes through; Hlaska then carries the project id and Chyba stays null.
            EdsDb.Vloz(relace, "_eKodyKapitolaRok", "rok", 2025, "eKodyKapitola_id", kapitola);
            // projekt formulare, ktery centralni databaze jeste nema: sluzba ho (po smazani stareho) ulozi
            cProjekt projekt = new cProjekt(relace);
            projekt.ID = Guid.NewGuid().ToString();
            projekt.EKodyKapitola_id = kapitola;
            projekt.EKodyCinnost_id = Guid.NewGuid();
            projekt.CStredisko_id = new Guid("5b3c2d7e-0000-4000-8000-000000000101");
            projekt.Rok = 2025;
            projekt.Nazev = "Oprava střechy";
            cProjektUcastnik ucastnik = new cProjektUcastnik(relace);
            ucastnik.Obec = "Praha";

            NH_Projekt vysledek = zavolej(k => k.EDSUlozDataZWebu(true, DBGuid.Null, projekt, ucastnik, null, null, 0, 0, 0, 0, null, null, null, null, null));

            Assert.Null(vysledek.Chyba);
            Assert.Equal(projekt.ID, vysledek.Hlaska);
            DataTable radky = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eProjekt", relace, projekt.ID);
            Assert.Equal("Oprava střechy", radky.Rows[0]["nazev"]);
        }

        [Fact]
        public void EDSUlozDataZWebu_HarmonogramSKodySablony_UlozeneRadkyMajiKody()
        {
            DBGuid relace = EdsDb.Prihlas();
            // sablona titulu, jak ji cte formular: jeji ciselniky maji id databaze (db/), odeslany projekt na ne odkazuje
            DataSet[] sablona = cFileDataEDS.NacistDDS(System.IO.Path.Combine(CYVETO.CYVETOFramework.Enviroment.GetAppPath(), "Sablony", "312010.DotacniTitul.EDS"), 2);
            // Each pair is a template table name and the data-store object to compare it with;
            // Except keeps template ids missing from the database, so Empty proves every code the
            // project refers to exists.
            foreach (string[] ciselnik in new[] { new[] { "_eKodyHarmonogram", "_eKodyHarmonogram" }, new[] { "_eKodyCinnost", "_eKodyCinnost" },
                new[] { "_eKodyPrioritaProjektu", "_eKodyPrioritaProjektuDD" }, new[] { "_eKodyUzemi", "_eKodyUzemi" }, new[] { "_eKodyPravniForma", "_eKodyPravniFormaDD" },
                new[] { "cStat", "cStat" }, new[] { "cCiselnikMena", "cCiselnikMena" }, new[] { "cRSPKodyUcel", "cRSPKodyUcel" }, new[] { "cRSPKodyZdroj", "cRSPKodyZdroj" } })
                Assert.Empty(sablona[0].Tables[ciselnik[0]].Rows.Cast<DataRow>().Select(r => r["id"].ToString())
                    .Except(CYVETODataCommunication.GetDataTableFromDataStoreVS2010(ciselnik[1], relace).Rows.Cast<DataRow>().Select(r => r["id"].ToString())));
            Guid kapitola = Guid.NewGuid();
            EdsDb.Vloz(relace, "_eKodyKapitolaRok", "rok", 2025, "eKodyKapitola_id", kapitola);
            cProjekt projekt = new cProjekt(relace);
            projekt.ID = Guid.NewGuid().ToString();
            projekt.EKodyKapitola_id = kapitola;
            projekt.CStredisko_id = new Guid("5b3c2d7e-0000-4000-8000-000000000101");
            projekt.Rok = 2025;
            projekt.Nazev = "Projekt s harmonogramem";
            // radky harmonogramu s kody 1, 2, 3 z ciselniku sablony (jako vybrane v bunce nebo zapsane)
            DataTable harmonogram = sablona[1].Tables["_eHarmonogramGrid"].Clone();
            // deleteRow defaults to false so every added row counts as kept; poradoveCislo runs 1,
            // 2, 3 from Rows.Count + 1.
            harmonogram.Columns.Add("deleteRow", typeof(bool)).DefaultValue = false;
            foreach (DataRow kod in sablona[0].Tables["_eKodyHarmonogram"].Select("kodRadku in ('1', '2', '3')"))
                harmonogram.Rows.Add(EdsFormTests.radek(harmonogram, "id", Guid.NewGuid(), "eKodyHarmonogram_id", kod["id"], "poradoveCislo", harmonogram.Rows.Count + 1,
                    "datumZahajeni", new DateTime(2025, 3, 1), "datumUkonceni", new DateTime(2025, 6, 30)));

            NH_Projekt vysledek = zavolej(k => k.EDSUlozDataZWebu(true, DBGuid.Null, projekt, new cProjektUcastnik(relace), null, null, 0, 0, 0, 0, harmonogram, null, null, null, null));

            Assert.Null(vysledek.Chyba);
            // Codes starting with "S" are filtered out, so only the three rows sent here, with
            // codes 1, 2 and 3, are compared after sorting.
            Assert.Equal(new[] { "1", "2", "3" }, CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eHarmonogramGrid", relace, null, "eProjekt_id = '" + projekt.ID + "'")
                .Rows.Cast<DataRow>().Select(r => r["kodRadku"].ToString()).Where(k => !k.StartsWith("S")).OrderBy(k => k).ToArray());
        }

        [Fact]
        public void OdeslatMF_NovyProjektFormulare_NeseVychoziHodnotyProjektuEDS()
        {
            // A new form in Databaze mode is loaded without any stored project, so ProjektEDS
            // comes only from the form's defaults and must start with "E".
            Session.Current.NastavSiNoveSessionID(EdsDb.Prihlas(), "EdsWebServiceTests", null);
            cDataFormu data = new cDataFormu();
            data.KamUkladamData = KamSDatyEnum.Databaze;

            // supNaWeb posila sluzbe projektEDS = ProjektEDS.StartsWith("E")
            cProjekt projekt = data.Nacti<cProjekt>();

            Assert.Equal("E", projekt.ProjektEDS.ToString());
        }
    }
}
