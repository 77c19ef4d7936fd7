using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Principal;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.Rights;
using CYVETO.Sys;
using Xunit;

namespace CYVETO.Tests.Start
{
    /// <summary>
    /// Dalsi cesty prihlasovaciho dialogu (frmLogin.Login, cLogin) proti databazi z db/start.sh: ucet Windows,
    /// zastupovani (db/32_prihlaseni.sql: zastupce smi zastupovat uzivatele novak), volba databaze.
    /// frmLogin.Login si pamatuje posledni volby v TempData: test je po sobe vraci.
    /// </summary>
    public class LoginWaysTests : IDisposable
    {
        private const string Novak = "5b3c2d7e-0000-4000-8000-000000003211";
        private readonly string tempData = Path.Combine(SharedFramework.GetAndCreatePermanentDirectory, "TempData");
        private readonly Dictionary<string, byte[]> puvodni = new Dictionary<string, byte[]>();

        public LoginWaysTests()
        {
            ServerSession.Pripojeni.Clear();
            ServerSession.Pripojeni.Add(TestDatabase.Pripojeni());
            if (Directory.Exists(tempData))
                foreach (string soubor in Directory.GetFiles(tempData))
                    puvodni[soubor] = File.ReadAllBytes(soubor);
        }

        public void Dispose()
        {
            if (Directory.Exists(tempData))
                foreach (string soubor in Directory.GetFiles(tempData))
                    if (!puvodni.ContainsKey(soubor))
                        File.Delete(soubor);
            foreach (KeyValuePair<string, byte[]> soubor in puvodni)
                File.WriteAllBytes(soubor.Key, soubor.Value);
        }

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
            InnerSession relace = prihlas(true, "", "", null);

            Assert.False(relace.ID.IsNull, "ucet Windows se neprihlasil");
            string uzivatel = WindowsIdentity.GetCurrent().Name;
            Assert.Equal(uzivatel, relace.LoginName.ToString());
            Assert.Equal(uzivatel, ServerSession.GetSessionInfo(relace.ID, false)["login"]);
        }

        [Fact]
        public void Zastupovani_VyberMaPravaRelace_PrihlasenyZastupujeVybranehoUzivatele()
        {
            bool nabidnuto = false, pravaNactena = false;
            InnerSession relace = prihlas(false, "zastupce", "zastupce", (sender, jeKohoZastupovat) =>
            {
                nabidnuto = jeKohoZastupovat;
                pravaNactena = sender.Rights != null;
                return new InnerSession.ZastupInfo(Novak, DBGuid.Null, InnerSession.TypZastupu.Docasny);
            });
            relace.PregenerujCacheAPrenactiPravaClientOnly();

            Assert.True(nabidnuto, "zastupce nema koho zastupovat");
            Assert.True(pravaNactena, "vyber zastupovani nema prava relace");
            Assert.Equal(InnerSession.TypZastupu.Ano, relace.Zastup);
            Assert.Equal("zastupce", relace.LoginName.ToString());
            Assert.Equal("novak", relace.LoginName_zastupovany.ToString());
            Assert.Equal("Jan Novák", relace.JmenoZamestnance_zastupovany.ToString());
            Assert.Equal(new Guid(Novak), ServerSession.GetSessionInfo(relace.ID, false)["cUzivatel_id_zastupovany"]);
        }

        [Fact]
        public void VolbaDatabaze_PrihlaseniBeziVeZvoleneDatabazi()
        {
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
            Assert.Contains("cyveto_jina", chyba.Message);

            InnerSession relace = prihlas(false, "admin", "admin", null);
            Assert.Equal("CYVETO", ServerSession.GetConnectionParams(relace.ID).Alias);
            Assert.Equal("CYVETO", relace.DbAlias.ToString());
        }
    }
}
