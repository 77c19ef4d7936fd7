/*
 * Tests changing the password in frmChangePassword, logging out from the database chosen at login,
 * and the main window's status bar after logout, all against the test database. Modal dialogs
 * block the test thread, so a WinForms timer on the message loop fills in fields, clicks buttons
 * and answers message boxes through obsluzHlaseni. Private controls and methods are reached by
 * reflection or through StartTests.pole. Each test puts back what it changed: the admin password,
 * the connection list, and the registered main window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.LanbeVan.RegistrZamestnancu;
using CYVETO.Rights;
using CYVETO.WinControls.Basic;
using CYVETO.StandIn.PostgreSql;
using Npgsql;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace CYVETO.Tests.Start
{
    /// <summary>
    /// Soubor > Zmenit heslo (frmChangePassword), Soubor > Odhlasit (stavovy radek hlavniho okna) a odhlaseni
    /// z databaze zvolene pri prihlaseni (cLoginTools.Logout) proti databazi z db/start.sh. Dialogy obsluhuje
    /// casovac ve smycce zprav.
    /// </summary>
    public class OdhlaseniAHesloTests
    {
        /// <summary>Hlaseni programu (message box pod Mono): zapise jeho text a odpovi Yes, jinak ho zavre.</summary>
        private static bool obsluzHlaseni(List<string> hlaseni)
        {
            // Only a visible modal form whose msgbox_text field is set counts as a message box;
            // other dialogs are left to the caller.
            Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible && o.Modal && StartTests.pole(o, "msgbox_text") != null);
            if (f == null)
                return false;
            hlaseni.Add((string)StartTests.pole(f, "msgbox_text"));
            // Button text is compared after removing "&" mnemonic marks. The click goes through
            // BeginInvoke, so it happens after the tick handler returns.
            Button ano = StartTests.vsechny(f).OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
            if (ano != null)
                f.BeginInvoke((Action)(() => ano.PerformClick()));
            else
                f.Close();
            // Returning true tells the caller that this tick was spent on a message box.
            return true;
        }

        [Fact]
        public void ZmenaHesla_KratkeHesloOdmitneDialogZustaneOtevrenyPakHesloZmeni()
        {
            // The dialog works on the current session's user, so a session is created first.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "OdhlaseniAHesloTests", null);
            List<string> hlaseni = new List<string>();
            bool otevrenoPoOdmitnuti = false;
            // krok counts the submissions of the dialog.
            int krok = 0;
            // jako MainMdiContainer.mnuZmenaHesla_Click; nove heslo heslo2, po testu se vrati puvodni
            string uzivatel = Session.Current.CUzivatel_id.ToString();
            frmChangePassword dialog = new frmChangePassword();
            dialog.NactiPassword(uzivatel);
            DialogResult vysledek;
            using (Timer casovac = new Timer())
            {
                casovac.Interval = 200;
                casovac.Tick += (s, e) =>
                {
                    // A tick does nothing while it handles a message box, while the dialog is not
                    // showing, after two submissions, or until the previous rejection is recorded.
                    // Trace: krok 0 and 0 messages submits; krok 1 waits until 1 message is
                    // recorded, then submits; krok 2 stops.
                    if (obsluzHlaseni(hlaseni) || dialog.Thisform == null || !dialog.Thisform.Visible || krok > 1 || krok > hlaseni.Count)
                        return;
                    // krok 0: puvodni heslo kratke; krok 1 (po hlaseni, dialog stale otevreny): spravne puvodni heslo
                    otevrenoPoOdmitnuti = krok == 1;
                    ((AvPasswordBox)StartTests.pole(dialog, "txtPuvodni")).Password = krok == 0 ? "adm" : "admin";
                    ((AvPasswordBox)StartTests.pole(dialog, "txtHeslo")).Password = "heslo2";
                    ((AvPasswordBox)StartTests.pole(dialog, "txtHeslo1")).Password = "heslo2";
                    krok++;
                    Button ok = (Button)StartTests.pole(dialog, "btnOK");
                    dialog.Thisform.BeginInvoke((Action)(() => ok.PerformClick()));
                };
                casovac.Start();
                // ShowAsDialog blocks here and runs the message loop in which the timer acts.
                vysledek = dialog.ShowAsDialog();
            }
            dialog.Thisform.Dispose();
            // ulozene heslo overi program (jako puvodni heslo dialogu); ostatni testy se prihlasuji admin/admin
            Cipher sifra = new Cipher();
            // The server check confirms that heslo2 was stored. The result is kept so the admin
            // password can be put back before any assert can fail.
            bool ulozeno = cOverHesloSingl_Proxy.Zkontroluj(sifra.Encrypt("admin"), sifra.Encrypt(new Password("heslo2").Hash.ToString()), uzivatel, Session.Current.ID);
            cPassword puvodni = (cPassword)new cPassword(Session.Current.ID).ClientLoad(uzivatel);
            puvodni.Heslo = sifra.Encrypt(new Password("admin").Hash.ToString());
            // Restores the admin password that the other tests log in with.
            puvodni.ClientSave();

            // Expected in order: the rejection of the short password, then the confirmation, which
            // obsluzHlaseni answers with Yes.
            Assert.Equal(new[] { "Položky musejí mít vyplněné alespoň 4 znaky.", "Opravdu si přejete heslo změnit?" }, hlaseni);
            Assert.True(otevrenoPoOdmitnuti, "dialog se po odmitnuti zavrel");
            Assert.Equal(DialogResult.OK, vysledek);
            Assert.True(ulozeno, "nove heslo se neulozilo");
        }

        [Fact]
        public void Odhlaseni_SmazeRelaciVDatabaziKamSePrihlasila()
        {
            // relace v databazi CYVETO; pro neprihlasene je nastavena databaze, ktera neni
            CYVETODataProviderConnectionParams db = TestDatabase.Pripojeni();
            // The session's own database is not used for users who are not logged in; the second
            // connection, to a database that does not exist, is. A logout sent there would not
            // remove the rows.
            db.UseForNonLoggedUsers = false;
            CYVETODataProviderConnectionParams neprihlaseni = TestDatabase.Pripojeni();
            neprihlaseni.Alias = "NEPRIHLASENI";
            neprihlaseni.DBName = "cyveto_neni";
            ServerSession.Pripojeni.Clear();
            ServerSession.Pripojeni.Add(db);
            ServerSession.Pripojeni.Add(neprihlaseni);
            try
            {
                frmLogin.Login(Session.Current, new cLogin(), false, false, false, false, null, null, "admin", "admin",
                    db.DBName, db.Alias, db.DBServerName, null, null, null, false);
                Guid relace = Session.Current.ID.ToGuid();
                // jako cLoginTools.Login po prihlaseni
                cActiveUsersSingl_Proxy.NewUser(relace.ToString(), "admin", null, null, null, null, null, null, null, null);

                cLoginTools.Logout();

                Assert.True(Session.Current.ID.IsNull);
                // Both tables are counted on the real database by session id, and their sum must
                // be 0.
                Assert.Equal(0L, pocet("select count(*) from dbo.cLogin where id = @id", relace) + pocet("select count(*) from dbo.cActiveUsers where id = @id", relace));
            }
            finally
            {
                // Puts back the single test connection that the other tests expect.
                ServerSession.Pripojeni.Clear();
                ServerSession.Pripojeni.Add(TestDatabase.Pripojeni());
            }
        }

        [Fact]
        public void Odhlasit_StavovyRadekNejmenujeNikoho()
        {
            // hlavni okno po prihlaseni zastupce za novak (stavovy radek jako po prihlaseni), pak Soubor > Odhlasit;
            // agendy spustene predchozimi testy nepatri zadnemu oknu a odhlaseni by nezavrelo
            TestDatabase.ZapisNastaveni();
            CYVETO.Client.Agendy.ClearSpusteneAgendy();
            List<string> hlaseni = new List<string>();
            CYVETODataProviderConnectionParams db = TestDatabase.Pripojeni();
            // hlavni okno se zapise jako hlavni okno aplikace: po testu plati predchozi
            CYVETO.Prizpusobeni.IMainAppForm puvodniOkno = CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject();
            FieldInfo hlavniOknoAplikace = typeof(CYVETO.Client.MainMdiContainer).GetField("hlavniOknoAplikace", BindingFlags.Static | BindingFlags.NonPublic);
            object puvodniHlavni = hlavniOknoAplikace.GetValue(null);
            using (Timer casovac = new Timer())
            {
                casovac.Interval = 200;
                // This timer only answers message boxes, such as a confirmation raised by logging
                // out.
                casovac.Tick += (s, e) => obsluzHlaseni(hlaseni);
                casovac.Start();
                try
                {
                    using (CYVETO.Client.MainMdiContainer hlavni = new CYVETO.Client.MainMdiContainer())
                    {
                        // Logs in as zastupce and represents the same user id as the
                        // representation test in LoginWaysTests.
                        frmLogin.Login(Session.Current, new cLogin(), false, false, false, false, null, null, "zastupce", "zastupce", db.DBName, db.Alias, db.DBServerName,
                            null, null, (relace, jeKohoZastupovat) => new InnerSession.ZastupInfo("5b3c2d7e-0000-4000-8000-000000003211", DBGuid.Null, InnerSession.TypZastupu.Docasny), false);
                        // po prihlaseni hlavni okno prenacte prava a pak nastavi stavovy radek
                        Session.Current.PregenerujCacheAPrenactiPravaClientOnly();
                        // Calls the private status bar method directly.
                        typeof(CYVETO.Client.MainMdiContainer).GetMethod("nastavimeStatusBarVeVlakne", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(hlavni, null);
                        string predOdhlasenim = ((StatusBarPanel)StartTests.pole(hlavni, "pnlZastup")).Text;

                        // Soubor > Odhlasit
                        typeof(CYVETO.Client.MainMdiContainer).GetMethod("MainMdiContainer_Logout", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(hlavni, new object[] { null, EventArgs.Empty });

                        // Before logout, the representation panel names the represented user;
                        // afterwards it is empty and the user panel shows nobody logged in.
                        Assert.Equal("Zastupovaný uživatel: novak (Jan Novák)", predOdhlasenim);
                        Assert.Equal("Uživatel: Nepřihlášen", ((StatusBarPanel)StartTests.pole(hlavni, "pnlUzivatel")).Text);
                        Assert.Equal("", ((StatusBarPanel)StartTests.pole(hlavni, "pnlZastup")).Text);
                    }
                }
                finally
                {
                    // Runs even if an assert fails, so later tests see the previous main window.
                    CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetMainAppFormObject(puvodniOkno);
                    hlavniOknoAplikace.SetValue(null, puvodniHlavni);
                }
            }
        }

        /// <summary>
        /// Counts rows for one session id over a separate connection; count(*) comes back as a
        /// bigint, so the result is cast to long.
        /// </summary>
        private static long pocet(string dotaz, Guid id)
        {
            using (NpgsqlConnection spojeni = new NpgsqlConnection(new PgSqlDataProvider(TestDatabase.Pripojeni(), DBGuid.Null).GetConnectionString()))
            {
                spojeni.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(dotaz, spojeni))
                {
                    cmd.Parameters.AddWithValue("id", id);
                    return (long)cmd.ExecuteScalar();
                }
            }
        }
    }
}
