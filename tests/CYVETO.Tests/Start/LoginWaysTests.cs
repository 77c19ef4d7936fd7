/*
 * Drives the login dialog's code path, frmLogin.Login, directly with a name, a password, database
 * parameters and a representation callback, then checks the InnerSession and the server session
 * row. frmLogin.Login writes files to TempData, so the constructor copies every file there and
 * Dispose deletes new files and writes the old contents back. Tests that change the database
 * (deactivating the Windows account) undo the change in finally. sHlasenim collects and closes the
 * modal message boxes raised while a login runs, and sql runs one parameterized command on a
 * separate connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Rights;
using CYVETO.StandIn.PostgreSql;
using CYVETO.Sys;
using Npgsql;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace CYVETO.Tests.Start
{
    /// <summary>
    /// Dalsi cesty prihlasovaciho dialogu (frmLogin.Login, cLogin) proti databazi z db/start.sh: ucet Windows,
    /// zastupovani (db/32_prihlaseni.sql: zastupce smi zastupovat uzivatele novak), volba databaze, certifikat
    /// (db/42_certifikat.sql: testovaci certifikat patri uzivateli novak).
    /// frmLogin.Login si pamatuje posledni volby v TempData: test je po sobe vraci.
    /// </summary>
    public class LoginWaysTests : IDisposable
    {
        /// <summary>
        /// Id of the user chosen in the representation callback, which the session row must record
        /// as cUzivatel_id_zastupovany.
        /// </summary>
        private const string Novak = "5b3c2d7e-0000-4000-8000-000000003211";
        // sam vydany certifikat "CN=Jan Novak (test)" (openssl req -x509 -days 3650), bez privatniho klice
        private const string CertifikatNovak = "MIIDFzCCAf+gAwIBAgIUTdM0gLKagmFfK2dNDepw4itc9+4wDQYJKoZIhvcNAQELBQAwGzEZMBcGA1UEAwwQSmFuIE5vdmFrICh0ZXN0KTAeFw0yNjEyMTQwOTM1MDFaFw0zNjEyMTEwOTM1MDFaMBsxGTAXBgNVBAMMEEphbiBOb3ZhayAodGVzdCkwggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQDLmfIhShGAph1/UY8SqUBKATkQZrAkmlNz58aUWYZgXpfwi3WkDQEEIp7LtNkUXCQX8GuIQRMpSQV+XrZzlt+Fw3fA6l1zi2Wzw9bDFPKZFEDa2tVeR2o8Wc4DmgY6PeyB8cvdGbSXxSQC68quQA2fMNhLvb5OhU+sUqR6OASdOXWGLqBYnRoBg4pUo6nhC1Qv2Bxiq058es2+NOTq/k0UxfjrmZaN20ebM2wN+aySByehtU+h5MWn8vJi2cl2Fhm7JChS74h4eL+nvcdABvJkgjZ8ocZMv3lJEEeYyZ4UN4cUEfUP9aaFlSyySWg995FQN35p+YJ7+TFLUVDB7FqRAgMBAAGjUzBRMB0GA1UdDgQWBBRmqd4kmtvo/8C1oIa2tt8x9rmfGTAfBgNVHSMEGDAWgBRmqd4kmtvo/8C1oIa2tt8x9rmfGTAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3DQEBCwUAA4IBAQDKaXp5Ed6JhlpTnqFkjwIFNPuGf9Wha2T2nlhBEvgLiuY8F9tzSbUmvtUk6wgBu3qQsxu179yNI3VQlbcDVMQTmDmda2DUVdOmTAPxA34LJTlhp+vFBI+U0l8w6JQywWOGKWouEgmGmjZVNkCL/jy8TrQ0pJ7iFgxVYrj3tC7SOg/MNsb6zX4OfMOLHHUN463ywlO0iDKOOGuy5xWjBWtODESqiUTRxETbswNnBJseW6s6/xp5TTFsvOWAsGmfNWJffLls8U0TF2xjbamNb1A+Uptj2/WcsEwY/3zj+mifsaXVEtIgHS6s4WIaorcQ8zAoQKnWQPvz/mm3UG8t51jL";
        /// <summary>
        /// Directory whose files frmLogin.Login changes; its contents are saved in puvodni by full
        /// path.
        /// </summary>
        private readonly string tempData = Path.Combine(SharedFramework.GetAndCreatePermanentDirectory, "TempData");
        private readonly Dictionary<string, byte[]> puvodni = new Dictionary<string, byte[]>();

        public LoginWaysTests()
        {
            ServerSession.Pripojeni.Clear();
            ServerSession.Pripojeni.Add(TestDatabase.Pripojeni());
            // If the directory does not exist, nothing is saved and Dispose only deletes what the
            // test created.
            if (Directory.Exists(tempData))
                foreach (string soubor in Directory.GetFiles(tempData))
                    puvodni[soubor] = File.ReadAllBytes(soubor);
        }

        public void Dispose()
        {
            // First deletes files that appeared during the test, then rewrites the saved ones,
            // which restores files that were changed or deleted.
            if (Directory.Exists(tempData))
                foreach (string soubor in Directory.GetFiles(tempData))
                    if (!puvodni.ContainsKey(soubor))
                        File.Delete(soubor);
            foreach (KeyValuePair<string, byte[]> soubor in puvodni)
                File.WriteAllBytes(soubor.Key, soubor.Value);
        }

        /// <summary>
        /// Only the Windows flag, name, password, database name, alias, server and callback vary;
        /// the remaining arguments are false or null. A failed login leaves the returned session's
        /// ID null.
        /// </summary>
        private static InnerSession prihlas(bool uzivatelWindows, string jmeno, string heslo, InnerSession.OnZastupInfoNeed zastupovani)
        {
            CYVETODataProviderConnectionParams db = TestDatabase.Pripojeni();
            InnerSession relace = new InnerSession();
            frmLogin.Login(relace, new cLogin(), uzivatelWindows, false, false, false, null, null, jmeno, heslo,
                db.DBName, db.Alias, db.DBServerName, null, null, zastupovani, false);
            return relace;
        }

        [Fact]
        public void UzivatelWindows_PrihlasiUzivateleKterehoDavaProstredi()
        {
            // Name and password are empty because the identity comes from the Windows account.
            InnerSession relace = prihlas(true, "", "", null);

            Assert.False(relace.ID.IsNull, "ucet Windows se neprihlasil");
            string uzivatel = WindowsIdentity.GetCurrent().Name;
            Assert.Equal(uzivatel, relace.LoginName.ToString());
            Assert.Equal(uzivatel, ServerSession.GetSessionInfo(relace.ID, false)["login"]);
        }

        /// <summary>
        /// Spusti akci a hlaseni programu (modalni message box) zapise a zavre.
        /// </summary>
        private static List<string> sHlasenim(Action akce)
        {
            List<string> hlaseni = new List<string>();
            using (Timer casovac = new Timer())
            {
                casovac.Interval = 200;
                casovac.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                    {
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        hlaseni.Add(text == null ? f.Text : (string)text.GetValue(f));
                        f.Close();
                    }
                };
                casovac.Start();
                akce();
            }
            return hlaseni;
        }

        private static void sql(string prikaz, string uzivatel)
        {
            // Opens its own connection, built from the test connection parameters, so the change
            // does not depend on any session; the user name is bound to @login.
            using (NpgsqlConnection spojeni = new NpgsqlConnection(new PgSqlDataProvider(TestDatabase.Pripojeni(), DBGuid.Null).GetConnectionString()))
            {
                spojeni.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(prikaz, spojeni))
                {
                    cmd.Parameters.AddWithValue("login", uzivatel);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        [Fact]
        public void UzivatelWindows_NeznamyUzivatel_ProgramOdmitne()
        {
            // jmeno dava prostredi (WindowsIdentity.GetCurrent): neznamym se stane, kdyz v databazi neni aktivni
            string uzivatel = WindowsIdentity.GetCurrent().Name;
            InnerSession relace = null;
            // The reactivation in finally runs even if the login throws, so later tests can still
            // log in with this Windows account.
            sql("update dbo.cUzivatel set aktivni = false where login = @login", uzivatel);
            List<string> hlaseni;
            try
            {
                hlaseni = sHlasenim(() => relace = prihlas(true, "", "", null));
            }
            finally
            {
                sql("update dbo.cUzivatel set aktivni = true where login = @login", uzivatel);
            }

            // relace is assigned inside the lambda; a refused login leaves its ID null.
            Assert.True(relace.ID.IsNull, "neznamy ucet Windows se prihlasil");
            // Exactly one message is expected, with the same text as for a wrong name or password.
            Assert.Equal(new[] { "Přihlášení nebylo úspěšné: špatně zadané uživatelské jméno nebo heslo." }, hlaseni);
        }

        [Fact]
        public void Certifikat_SamVydanyJeKPrihlaseniNabidnut_PrihlaseniHoOdmitneJakoNeplatny()
        {
            // Loads the certificate from its base64 form; it has no private key.
            X509Certificate2 certifikat = new X509Certificate2(Convert.FromBase64String(CertifikatNovak));
            CYVETODataProviderConnectionParams db = TestDatabase.Pripojeni();
            // Only the database name and server are filled in, because the certificate itself is
            // meant to identify the user.
            cLogin login = new cLogin();
            login.DbName = db.DBName;
            login.DbServerName = db.DBServerName;

            // filtr otisku dialogu Certifikaty (ZobrazPouzeAvisPrihlasovaciCerty) ho nechava: patri uzivateli novak
            Assert.Equal(new[] { certifikat.Thumbprint },
                CYVETODataProviderSingl_Proxy.GetAvailableOnlyThumbprintsForLogin(new[] { certifikat.Thumbprint, "00" }, db.DBServerName, db.DBName));
            // Verify() pod Mono overuje retezec proti korenum stroje: sam vydany certifikat neprojde
            Exception chyba = Assert.ThrowsAny<Exception>(() => cLoginSingl_Proxy.ZalogujUzivatelePresCertifikat(certifikat, login));
            // The message names the certificate by its subject.
            Assert.Equal("Certifikát CN=Jan Novak (test) není platný.", chyba.Message);
        }

        [Fact]
        public void Zastupovani_VyberMaPravaRelace_PrihlasenyZastupujeVybranehoUzivatele()
        {
            bool nabidnuto = false, pravaNactena = false;
            // The callback receives the session being logged in and whether anyone can be
            // represented; it records both and picks the user with a temporary representation.
            InnerSession relace = prihlas(false, "zastupce", "zastupce", (sender, jeKohoZastupovat) =>
            {
                nabidnuto = jeKohoZastupovat;
                pravaNactena = sender.Rights != null;
                return new InnerSession.ZastupInfo(Novak, DBGuid.Null, InnerSession.TypZastupu.Docasny);
            });
            // Reloads the cache and rights on the client side before the session's properties are
            // read.
            relace.PregenerujCacheAPrenactiPravaClientOnly();

            Assert.True(nabidnuto, "zastupce nema koho zastupovat");
            Assert.True(pravaNactena, "vyber zastupovani nema prava relace");
            // A Docasny choice is expected to show as TypZastupu.Ano on the session.
            Assert.Equal(InnerSession.TypZastupu.Ano, relace.Zastup);
            // LoginName stays the representative's own name, while the _zastupovany properties
            // describe the represented user.
            Assert.Equal("zastupce", relace.LoginName.ToString());
            Assert.Equal("novak", relace.LoginName_zastupovany.ToString());
            Assert.Equal("Jan Novák", relace.JmenoZamestnance_zastupovany.ToString());
            Assert.Equal(new Guid(Novak), ServerSession.GetSessionInfo(relace.ID, false)["cUzivatel_id_zastupovany"]);
        }

        [Fact]
        public void VolbaDatabaze_PrihlaseniBeziVeZvoleneDatabazi()
        {
            // A second connection whose database does not exist and which is not used for users
            // who are not logged in.
            CYVETODataProviderConnectionParams jina = TestDatabase.Pripojeni();
            jina.Alias = "JINA";
            jina.DBName = "cyveto_jina";
            jina.UseForNonLoggedUsers = false;
            ServerSession.Pripojeni.Add(jina);
            Cipher cipher = new Cipher();
            cLogin login = new cLogin();
            login.Login = cipher.Encrypt("admin");
            login.Heslo = cipher.Encrypt(new Password("admin").Hash.ToString());
            login.DbName = jina.DBName;
            login.DbServerName = jina.DBServerName;

            // databaze cyveto_jina neni: prihlaseni do ni selze, nepobezi ve vychozi databazi
            Exception chyba = Assert.ThrowsAny<Exception>(() => login.ClientSave());
            // The error names cyveto_jina, showing the login went to the chosen database and not
            // to the default one.
            Assert.Contains("cyveto_jina", chyba.Message);

            InnerSession relace = prihlas(false, "admin", "admin", null);
            // An ordinary login stays on the test connection, whose alias is expected to be
            // "CYVETO".
            Assert.Equal("CYVETO", ServerSession.GetConnectionParams(relace.ID).Alias);
            Assert.Equal("CYVETO", relace.DbAlias.ToString());
        }
    }
}
