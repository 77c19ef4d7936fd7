/*
 * Tests logging in to the cash desk, the petty-cash desk, the accounting warehouse and the
 * equipment warehouse, plus the cash-desk transfer and closing, all over the shared test database.
 * Each test logs in through prihlas, which inserts a cLogin row to get a session id and installs a
 * stub main window once. Dialogs and message boxes block on the Windows Forms message loop. A
 * Timer started before the blocking call (zaviracHlaseni or vyberPokladnu) therefore answers or
 * closes them and appends their text to hlaseni, which the tests then expect to be empty or equal
 * to given messages. Tests that change tables through sql restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Security;
using CYVETO.LanbeVan.PKPokladna;
using CYVETO.LanbeVan.Pokladna;
using CYVETO.LanbeVan.UcetniSklad;
using CYVETO.LanbeVan.VystrojniSklad;
using CYVETO.Prizpusobeni;
using CYVETO.StandIn.PostgreSql;
using Npgsql;
using Xunit;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Prihlaseni k pokladne (AktualniPristup.JePrihlasen) a k ucetnimu skladu (Prihlaseni_UsSklad.Prihlasit)
    /// nad radky z db/35 a db/53: admin ma dve pokladny s obdobim (vybere v dialogu) a jeden sklad, uzivatel pokladni pokladnu bez obdobi.
    /// Hlaseni programu (message box) zavre casovac ve smycce zprav a zapise jejich text.
    /// </summary>
    public class PrihlaseniPokladnaSkladTests
    {
        /// <summary>
        /// Texts of the message boxes and stray dialogs closed by the timers; xUnit builds a new
        /// instance for each test, so the list starts empty every time.
        /// </summary>
        private readonly List<string> hlaseni = new List<string>();

        /// <summary>
        /// Hlavni okno, jak ho prihlaseni potrebuje (odhlaseni uzivatele odhlasi i pokladnu a sklad).
        /// </summary>
        private class HlavniOkno : IMainAppForm
        {
            public event EventHandler UserLogin;
            public event EventHandler UserLogout;
            /// <summary>
            /// Pumps the real message loop, so login code that calls it through the main window
            /// also lets the test timers' Tick handlers run.
            /// </summary>
            public void DoEvents() { Application.DoEvents(); }
            /// <summary>
            /// The remaining members are empty, so menu and status bar calls from the code under
            /// test have no visible effect.
            /// </summary>
            public void OsetriShortCutKlavesyZMenuNaAgendu(object eInput = null, KeyEventArgs eForm = null) { }
            public void SetStatusBarText(string _key, string _text) { }
            public void SpustPodAgendu(IDefiniceAgendy ag) { }
            public void UpdateStatusBar() { }
            public void ZapojAgendaMenu(IAvSeznamMenu menu, bool ctrlKeyPressed) { }
            public void PrepniAgendaMenu(string agenda_id, bool ctrlKeyPressed) { }
            public void UvolniAgendaMenu(string agenda_id) { }
        }

        /// <summary>
        /// Logs in as the given user by inserting into cLogin directly through the PostgreSQL
        /// provider, sending as the password the hash of the login name itself.
        /// </summary>
        private static void prihlas(string login)
        {
            TestDatabase.ZapisNastaveni();
            CYVETODataProviderRequestParams r = new CYVETODataProviderRequestParams();
            r.ObjectName = "cLogin";
            r.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert;
            r.SetParam("login", login);
            r.SetParam("heslo", new Password(login).Hash);
            r.SetParam("trusted", false);
            r.SetParam("dbName", "cyveto");
            // The id column of the first result row is the new session; an empty result makes
            // Rows[0] throw, which fails the test here.
            Guid relace = (Guid)new PgSqlDataProvider(TestDatabase.Pripojeni(), DBGuid.Null).GetData(r).ResultTable.Rows[0]["id"];
            // The session id and login name go to the process-wide Session.Current, replacing
            // whatever an earlier test left there.
            Session.Current.NastavSiNoveSessionID(relace, "PrihlaseniPokladnaSkladTests", null, false, true);
            Session.Current.SetLoginName(login);
            // The main window is process-wide and set only when none exists, so every later test
            // reuses the first HlavniOkno.
            if (CYVETOAplication.Instance.GetMainAppFormObject() == null)
                CYVETOAplication.Instance.SetMainAppFormObject(new HlavniOkno());
        }

        /// <summary>
        /// Starts a Timer with a 200 ms interval, whose Tick runs only while some blocking call
        /// pumps messages; it closes modal forms and records their text in hlaseni. The caller must
        /// Stop it, or it keeps acting in later tests.
        /// </summary>
        private Timer zaviracHlaseni()
        {
            Timer casovac = new Timer();
            casovac.Interval = 200;
            // Ticks seen per open dialog, so that a dialog that is not a message box gets five
            // ticks, about one second, to close on its own before it is recorded.
            Dictionary<Form, int> dialogy = new Dictionary<Form, int>();
            casovac.Tick += (s, e) =>
            {
                // hlaseni (pod Mono okno s polem msgbox_text) hned; jiny dialog (vyber skladu se s jednim skladem zavre sam),
                // jen kdyz po peti ticich porad ceka na uzivatele: zapise se jeho nadpis, test selze misto cekani
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                {
                    // A form with a private msgbox_text field counts as a message box, and that
                    // field's text is recorded; any other form is recorded by its title.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    int tiky;
                    // TryGetValue leaves tiky at 0 for a dialog not seen before, so its first tick
                    // counts as 1.
                    dialogy.TryGetValue(f, out tiky);
                    dialogy[f] = ++tiky;
                    // Example: an ordinary dialog still open on ticks 1 to 4 is skipped; on tick 5
                    // its title is added to hlaseni and it is closed.
                    if (text == null && tiky < 5)
                        continue;
                    hlaseni.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.Close();
                }
            };
            casovac.Start();
            return casovac;
        }

        /// <summary>
        /// Casovac, ktery v dialogu prihlaseni k pokladne (admin ma P01 a P03) vybere pokladnu kod a potvrdi ji OK;
        /// jina hlaseni zavre a zapise do hlaseni. Prihlaseni se pripojuje k odhlaseni hlavniho okna.
        /// </summary>
        internal static Timer vyberPokladnu(string kod, List<string> hlaseni)
        {
            // Makes sure the main window exists even when the caller did not go through prihlas
            // first, because the login attaches to that window.
            if (CYVETOAplication.Instance.GetMainAppFormObject() == null)
                CYVETOAplication.Instance.SetMainAppFormObject(new HlavniOkno());
            Timer casovac = new Timer();
            casovac.Interval = 200;
            // Ticks spent waiting while the wanted row is current; one counter shared by every
            // dialog this timer sees.
            int tiky = 0;
            casovac.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                {
                    // The cash-desk login dialog is recognised by containing a
                    // frmPrihlaseniKPokladne control, not by the type of the form itself.
                    frmPrihlaseniKPokladne dialog = f.Controls.OfType<frmPrihlaseniKPokladne>().FirstOrDefault();
                    if (dialog != null)
                    {
                        // druhy dokladu vybraneho radku nacte seznam se zpozdenou zmenou radku (i prvniho po zobrazeni)
                        DataRow radek = dialog.GridSeznamPristupu.AvROGrid1.CurrentDataRow;
                        // When no row or another row is current, this tick selects the row whose
                        // kodPokladny equals kod. On a later tick, with that row current, it
                        // clicks OK once SeznamIDDruhuDokladu is loaded, or after 25 waiting ticks
                        // (about 5 seconds) at the latest.
                        if (radek == null || radek["kodPokladny"].ToString() != kod)
                            dialog.GridSeznamPristupu.AvROGrid1.SelectRows("kodPokladny", kod);
                        else if (dialog.SeznamIDDruhuDokladu != null || ++tiky > 25)
                            dialog.btnOK.PerformClick();
                        // The login dialog itself is never recorded or closed here; only the OK
                        // click ends it.
                        continue;
                    }
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    hlaseni.Add(text != null ? (string)text.GetValue(f) : f.Text);
                    f.Close();
                }
            };
            casovac.Start();
            return casovac;
        }

        /// <summary>
        /// Runs a raw SQL statement on its own connection, built from the provider's connection
        /// string, outside the Session layer; the tests use it to change seed rows and to restore
        /// them.
        /// </summary>
        private static void sql(string prikaz)
        {
            using (NpgsqlConnection spojeni = new NpgsqlConnection(new PgSqlDataProvider(TestDatabase.Pripojeni(), DBGuid.Null).GetConnectionString()))
            {
                spojeni.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(prikaz, spojeni))
                    cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Pokladna_VybranaSObdobim_Prihlasi()
        {
            prihlas("admin");
            // JePrihlasen(true) blocks in the login dialog while the timer picks P01; the using
            // block disposes the timer, which stops it, right after the call.
            using (Timer casovac = vyberPokladnu("P01", hlaseni))
                Assert.True(AktualniPristup.JePrihlasen(true));
            Assert.Empty(hlaseni);
            Assert.Equal("P01", AktualniPristup.Pokladna.KodPokladny.ToString());
            // The processing state read through ToInt32 must be 1 after a successful login.
            Assert.Equal(1, AktualniPristup.StavZpracovani.Stav.ToInt32());
            Assert.Equal(DateTime.Today.ToString("yyMM"), AktualniPristup.Obdobi.Obdobi.ToString());
            Assert.Equal("100", AktualniPristup.Stredisko.Cislo.ToString());
            Assert.Equal(2, AktualniPristup.SeznamIDDruhuDokladu.Length);
            // stav pokladny: prijem 5000 zaknihovan, vydaj 1200 jeste ne
            Assert.Contains("Aktuální pokladna: P01, Pokladna ústředí", AktualniPristup.InfoText);
            // PenezNaKase counts both documents, 5000 - 1200 = 3800, although only the receipt is
            // posted.
            Assert.Equal(3800m, AktualniPristup.PenezNaKase);
        }

        [Fact]
        public void Pokladna_AutomatickyZauctovatObdobiLonskehoProsince_PrihlaseniHoUzavre()
        {
            // P01 s automatickym zauctovanim a otevrenym obdobim lonskeho prosince: prihlaseni ho uzavre a zalozi leden
            sql("update cPokladna set automatickyZauctovat = true where kodPokladny = 'P01'; update cPoObdobi set obdobi = '"
                + DateTime.Today.AddYears(-1).ToString("yy") + "12' where id = '5b3c2d7e-0000-4000-8000-000000003541'");
            // The finally block runs even when an assertion fails. It deletes every period of this
            // desk except the seeded one, sets that one back to the current yyMM and open, and
            // turns automatic posting off, so later tests see the seed state.
            try
            {
                prihlas("admin");
                using (Timer casovac = vyberPokladnu("P01", hlaseni))
                    Assert.True(AktualniPristup.JePrihlasen(true));
                // The expected period is today's two-digit year followed by 01, i.e. January of
                // the current year, reached from the seeded December of last year.
                Assert.Equal(DateTime.Today.ToString("yy") + "01", AktualniPristup.Obdobi.Obdobi.ToString());
            }
            finally
            {
                sql("delete from cPoObdobi where cPokladna_id = '5b3c2d7e-0000-4000-8000-000000003531' and id <> '5b3c2d7e-0000-4000-8000-000000003541'; "
                    + "update cPoObdobi set obdobi = to_char(localtimestamp, 'YYMM'), uzavreno = false where id = '5b3c2d7e-0000-4000-8000-000000003541'; "
                    + "update cPokladna set automatickyZauctovat = false where kodPokladny = 'P01'");
            }
        }

        [Fact]
        public void Pokladna_BezObdobi_OdmitneSHlasenim()
        {
            prihlas("pokladni");
            // For the pokladni user the desk has no period, so JePrihlasen(true) throws
            // OnlyMessageBoxException; no timer is started because nothing has to be answered.
            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => AktualniPristup.JePrihlasen(true));
            Assert.StartsWith("Pro pokladnu není založeno pokladní období.", chyba.Message);
            // After the refusal no desk is kept, and the plain check without the dialog also
            // reports that the user is not logged in.
            Assert.Null(AktualniPristup.Pokladna);
            Assert.False(AktualniPristup.JePrihlasen());
            // po odhlaseni smycka zprav nic z prihlaseni k pokladne nevyrizuje (seznam formulare bez uzivatele: 22P02)
            Session.Current.NastavSiNoveSessionID(DBGuid.Null, "PrihlaseniPokladnaSkladTests", null);
            Assert.Empty(Hlaseni.Zachyt(() =>
            {
                // Pumps the message loop for two seconds in 50 ms steps; Hlaseni.Zachyt must catch
                // no message at all.
                for (DateTime konec = DateTime.Now.AddSeconds(2); DateTime.Now < konec; Thread.Sleep(50))
                    Application.DoEvents();
            }));
        }

        [Fact]
        public void Pokladna_PrenosDoUcetnictvi_PreneseZaknihovaneDoklady()
        {
            prihlas("admin");
            cPokladna pokladna = (cPokladna)new cPokladna(Session.Current.ID).ClientLoad("5b3c2d7e-0000-4000-8000-000000003531");
            // The test expects an empty string back from the transfer called with these flags and
            // the session's centre.
            Assert.Equal("", cPokladnaSingl_Proxy.UdelejPrenosDoUcta(pokladna, false, Session.Current.CStredisko_id, false, false));
            DataTable doklady = CYVETODataCommunication.GetDataTableFromDataStore("cPoDoklad", Session.Current.ID,
                new CYVETODataCommunication.CYVETODataProviderParameters("cPokladna_id", pokladna.ID));
            // zaknihovany prijem ma ucetni doklad se svym cislem, nezaknihovany vydaj ne
            DataRow prijem = doklady.Select("cisloDokladu = 'PPD001'")[0];
            // The receipt's cUcDoklad_id goes into a filter on HL.id to read the linked accounting
            // document's number, which must equal the cash document number PPD001.
            Assert.Equal("PPD001", CYVETODataCommunication.GetValueFromDataStore<string>("cUcDoklad", Session.Current.ID, "cisloDokladu",
                "HL.id = '" + prijem["cUcDoklad_id"] + "'"));
            // The unposted expense must keep a database null link, not an empty id.
            Assert.Equal(DBNull.Value, doklady.Select("cisloDokladu = 'VPD001'")[0]["cUcDoklad_id"]);
            // Right after a transfer, the interval for the next transfer must not count as
            // expired.
            Assert.False(cPokladnaSingl_Proxy.VyprselIntervalProPrenosDoPU(pokladna));
        }

        [Fact]
        public void Pokladna_UzaverkaTrvajicihoObdobi_Odmitne()
        {
            prihlas("admin");
            cPokladna pokladna = (cPokladna)new cPokladna(Session.Current.ID).ClientLoad("5b3c2d7e-0000-4000-8000-000000003531");
            // The seeded period is the current month, so closing it must be refused with a message
            // that names that yyMM.
            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => cPokladnaSingl_Proxy.UdelejUzaverku(pokladna));
            Assert.Equal("Pokladní období " + DateTime.Today.ToString("yyMM") + " ještě neskončilo, nelze ho uzavřít.", chyba.Message);
        }

        [Fact]
        public void PKPokladna_JedinaSObdobim_Prihlasi()
        {
            prihlas("admin");
            // No timer is started: with a single petty-cash desk that has a period, the login is
            // expected to finish without any dialog.
            Assert.True(PKAktualniPristup.JePrihlasen(true));
            Assert.Equal("PK01", PKAktualniPristup.Pokladna.KodPokladny.ToString());
            Assert.Equal(DateTime.Today.ToString("yyMM"), PKAktualniPristup.Obdobi.Obdobi.ToString());
            Assert.Single(PKAktualniPristup.SeznamIDDruhuDokladu);
            // The balance is formatted with N2 in the current culture, so the expected text is
            // built the same way instead of being written out.
            Assert.Equal("Předpokládaný zůstatek: " + 500m.ToString("N2"), PKAktualniPristup.InfoTextDoGridu[0]);
        }

        [Fact]
        public void Sklad_JedinyPristupny_Prihlasi()
        {
            prihlas("admin");
            // Logs out of any warehouse left by an earlier test, so Prihlasit starts with none
            // selected.
            Prihlaseni_UsSklad.Odhlasit(null, null);
            Timer casovac = zaviracHlaseni();
            // platnost skladu se porovnava pres text d.M.yyyy prevedeny zpet podle kultury klienta (cesky klient)
            CultureInfo kultura = Thread.CurrentThread.CurrentCulture;
            // The saved culture is put back in finally together with stopping the timer, so later
            // tests do not run under cs-CZ.
            Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("cs-CZ");
            int pocet;
            try
            {
                // The returned count is expected to be 1 with one reachable warehouse here, and 0
                // when none is reachable, as the last test checks.
                pocet = Prihlaseni_UsSklad.Prihlasit(false, null);
            }
            finally
            {
                casovac.Stop();
                Thread.CurrentThread.CurrentCulture = kultura;
            }
            Assert.Empty(hlaseni);
            Assert.Equal(1, pocet);
            Assert.Equal("5b3c2d7e-0000-4000-8000-000000003561", Prihlaseni_UsSklad.ID_Skladu);
            Assert.Equal(new[] { "Přihlášen ke skladu: 01, Sklad ústředí", "Skladové období: " + DateTime.Today.ToString("yyMM") },
                Prihlaseni_UsSklad.StatusBarValues());
        }

        [Fact]
        public void Sklad_DialogVyberuSkladu_UkazePrihlasenehoUzivatele()
        {
            // dialog, ktery se ukaze pri vice skladech: uzivatel z ciselniku cCiselnikUzivatel
            prihlas("admin");
            Timer casovac = zaviracHlaseni();
            try
            {
                using (frmPrihlaseniKUsSkladu dialog = new frmPrihlaseniKUsSkladu())
                {
                    // Reads the private ciselnikUzivatel1 field by reflection right after
                    // construction; the dialog is never shown, so the user must already be loaded
                    // by then.
                    CYVETO.WinControls.Ciselniky.CiselnikUzivatel uzivatel = (CYVETO.WinControls.Ciselniky.CiselnikUzivatel)typeof(frmPrihlaseniKUsSkladu)
                        .GetField("ciselnikUzivatel1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    Assert.Equal("admin", uzivatel.Display);
                    Assert.Equal("Správce Systému", uzivatel.DisplayDetail);
                }
            }
            finally
            {
                casovac.Stop();
            }
            Assert.Empty(hlaseni);
        }

        [Fact]
        public void VystrojniSklad_SPristupem_Prihlasi()
        {
            prihlas("admin");
            // Clearing Sklad makes JePrihlasen(true) go through the login again instead of keeping
            // a warehouse from an earlier test.
            VsAktualniPristup.Sklad = null;
            Timer casovac = zaviracHlaseni();
            try
            {
                Assert.True(VsAktualniPristup.JePrihlasen(true));
            }
            finally
            {
                casovac.Stop();
            }
            Assert.Empty(hlaseni);
            Assert.Equal(new[] { "Aktuální sklad: VS01 Výstrojní sklad ústředí", "Středisko: 100 Ústředí" }, VsAktualniPristup.InfoText);
        }

        [Fact]
        public void VystrojniSklad_BezPristupu_OdmitneSHlasenim()
        {
            prihlas("pokladni");
            VsAktualniPristup.Sklad = null;
            Timer casovac = zaviracHlaseni();
            try
            {
                // For pokladni the call returns false, and the timer records the single message
                // shown.
                Assert.False(VsAktualniPristup.JePrihlasen(true));
            }
            finally
            {
                casovac.Stop();
            }
            Assert.Equal(new[] { "Nemáte přístup k žádnému skladu!" }, hlaseni.ToArray());
        }

        [Fact]
        public void Sklad_ZadnyPristupny_OdmitneSHlasenim()
        {
            prihlas("admin");
            // Copies cUsSklad into a backup table and empties it. The finally block inserts the
            // rows back and drops the backup, so the warehouses are restored even when the login
            // fails.
            sql("create table dbo.cUsSklad_zaloha as select * from dbo.cUsSklad; delete from dbo.cUsSklad;");
            Timer casovac = zaviracHlaseni();
            int pocet;
            try
            {
                pocet = Prihlaseni_UsSklad.Prihlasit(false, null);
            }
            finally
            {
                casovac.Stop();
                sql("insert into dbo.cUsSklad select * from dbo.cUsSklad_zaloha; drop table dbo.cUsSklad_zaloha;");
            }
            Assert.Equal(0, pocet);
            // ID_Skladu stays null when no warehouse could be chosen.
            Assert.Null(Prihlaseni_UsSklad.ID_Skladu);
            Assert.Equal(new[] { "Buďto nejsou definovány žádné sklady, nebo nemáte k žádnému skladu přístup." }, hlaseni.ToArray());
        }
    }
}
