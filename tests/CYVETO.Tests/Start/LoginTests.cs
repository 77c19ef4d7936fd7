/*
 * Checks cLogin logins against the PostgreSQL test database. The constructor leaves
 * ServerSession.Pripojeni holding only the test connection; xUnit creates a new instance for every
 * test, so each test starts from that list. The login helper encrypts the name and the hash of the
 * password, and ClientSave performs the login and returns the new session id. The tests cover
 * success, a name in another case, rejection, trusted login without a password, and ending a
 * session by deleting its login.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Rights;
using Xunit;

namespace CYVETO.Tests.Start
{
    /// <summary>
    /// Pravidla prihlaseni (cLogin) proti databazi, kterou spusti db/start.sh (port v CYVETO_PG_PORT):
    /// jmeno a hash hesla jdou zasifrovane, spravne heslo zalozi relaci, spatne heslo ani neznamy uzivatel ne,
    /// duveryhodne prihlaseni (ucet Windows) hesla nepotrebuje, smazani relaci ukonci.
    /// </summary>
    public class LoginTests
    {
        /// <summary>
        /// Id of the admin user in the test data.
        /// </summary>
        private const string Admin = "5b3c2d7e-0000-4000-8000-000000000401";

        public LoginTests()
        {
            CYVETODataProviderConnectionParams p = TestDatabase.Pripojeni();
            ServerSession.Pripojeni.Clear();
            ServerSession.Pripojeni.Add(p);
        }

        /// <summary>
        /// The password is first hashed through Password, and the hash text is then encrypted. A
        /// null password leaves Heslo unset, which the trusted-login test relies on.
        /// </summary>
        private static cLogin login(string jmeno, string heslo, bool trusted = false)
        {
            Cipher cipher = new Cipher();
            cLogin l = new cLogin();
            l.Login = cipher.Encrypt(jmeno);
            if (heslo != null)
                l.Heslo = cipher.Encrypt(new Password(heslo).Hash.ToString());
            l.Trusted = trusted;
            l.DbName = "cyveto";
            return l;
        }

        [Fact]
        public void SpravneHeslo_ZalozRelaciUzivatele()
        {
            cLogin l = login("admin", "admin");
            // ClientSave returns the session id and also stores it in l.ID.
            string relace = l.ClientSave();

            Assert.Equal(relace, l.ID);
            Assert.Equal(new Guid(Admin), l.CUzivatel_id.ToGuid());
            // Reads the session row back on the server side to confirm which user it belongs to.
            DataRow info = ServerSession.GetSessionInfo(new Guid(relace), false);
            Assert.Equal(new Guid(Admin), info["cUzivatel_id"]);
        }

        [Fact]
        public void JmenoNezavisiNaVelikostiPismen()
        {
            Assert.False(string.IsNullOrEmpty(login("ADMIN", "admin").ClientSave()));
        }

        [Theory]
        [InlineData("admin", "spatne")]
        [InlineData("neznamy", "admin")]
        public void SpatneHesloNeboNeznamyUzivatel_SeOdmitne(string jmeno, string heslo)
        {
            // Both a wrong password and an unknown user produce the same message, which does not
            // say which of the two was wrong.
            Exception chyba = Assert.ThrowsAny<Exception>(() => login(jmeno, heslo).ClientSave());
            Assert.Contains("User does not exists or invalid password", chyba.Message);
        }

        [Fact]
        public void BezHesla_JenDuveryhodnePrihlaseni()
        {
            // Without a password, an untrusted login fails, a trusted login of a known user
            // succeeds, and a trusted login of an unknown user fails.
            Assert.ThrowsAny<Exception>(() => login("admin", null).ClientSave());
            Assert.False(string.IsNullOrEmpty(login("admin", null, trusted: true).ClientSave()));
            Assert.ThrowsAny<Exception>(() => login("neznamy", null, trusted: true).ClientSave());
        }

        [Fact]
        public void SmazaniPrihlaseni_UkonciRelaci()
        {
            string relace = login("admin", "admin").ClientSave();

            // Loading by session id returns the login with its name readable as "admin".
            cLogin nacteny = (cLogin)new cLogin().ClientLoad(relace);
            Assert.Equal("admin", nacteny.Login.ToString());
            nacteny.ClientDelete(relace);

            // Once the login is deleted, asking for that session's info throws.
            Assert.ThrowsAny<Exception>(() => ServerSession.GetSessionInfo(new Guid(relace), false));
        }
    }
}
