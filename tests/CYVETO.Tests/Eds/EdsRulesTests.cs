/*
 * Exercises EDS business rules against a live PostgreSQL test database. Each test logs in through
 * EdsDb, seeds rows straight through the data provider with EdsDb.Vloz, and calls a project save,
 * grid link save or year transfer routine. It then reads the stored tables back to check both the
 * returned message and that a refused operation left nothing behind. The session from
 * EdsDb.Prihlas is passed to every later insert and query. All three test classes share the
 * "EdsDb" xUnit collection, so their tests run one after another rather than in parallel against
 * the same database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.CYVETOFramework.Security;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Ciselniky;
using CYVETO.StandIn.PostgreSql;
using CYVETO.Sys;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Databaze pravidel EDS: cluster, ktery spusti db/start.sh (port v CYVETO_PG_PORT), prihlaseni
    /// uzivatele admin a vkladani vychozich radku primo pres poskytovatele.
    /// </summary>
    internal static class EdsDb
    {
        /// <summary>
        /// Zapise nastaveni pripojeni programu a prihlasi uzivatele admin; vrati relaci.
        /// </summary>
        public static DBGuid Prihlas()
        {
            // Settings are rewritten on every call, so any test can log in on its own whatever
            // order the tests run in.
            TestDatabase.ZapisNastaveni();
            return TestDatabase.Prihlas();
        }

        /// <summary>
        /// Vlozi radek do SQL objektu (dvojice nazev sloupce, hodnota) a vrati jeho id.
        /// </summary>
        public static Guid Vloz(DBGuid relace, string objekt, params object[] sloupce)
        {
            // The id is generated here so the caller gets the key without reading the row back,
            // and every seeded row gets a fresh random id that cannot collide with rows from
            // earlier runs.
            Guid id = Guid.NewGuid();
            // Builds one flat name/value array with the id pair in front: Vloz(r, "_eProjekt",
            // "rok", 2025) gives ["id", id, "rok", 2025], which pozadavek then splits into
            // parameters.
            object[] parametry = new object[sloupce.Length + 2];
            parametry[0] = "id";
            parametry[1] = id;
            Array.Copy(sloupce, 0, parametry, 2, sloupce.Length);
            // A new provider is built for each insert from the stored connection settings and the
            // given session, and the insert is executed at once.
            new PgSqlDataProvider(TestDatabase.Pripojeni(), relace).ExecuteNonQuery(pozadavek(objekt, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert, parametry));
            return id;
        }

        /// <summary>
        /// Turns the flat array into request parameters: even indexes are names, odd indexes their
        /// values. An odd-length array throws IndexOutOfRangeException on the last name, and a
        /// non-string name throws InvalidCastException.
        /// </summary>
        private static CYVETODataProviderRequestParams pozadavek(string objekt, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum typ, params object[] parametry)
        {
            CYVETODataProviderRequestParams r = new CYVETODataProviderRequestParams();
            r.ObjectName = objekt;
            r.CommandType = typ;
            for (int i = 0; i < parametry.Length; i += 2)
                r.SetParam((string)parametry[i], parametry[i + 1]);
            return r;
        }
    }

    /// <summary>
    /// Kontroly cProjektSingle.UlozDataZWebu (ulozeni projektu z webove sluzby FormularEDSSMVS).
    /// </summary>
    [Collection("EdsDb")]
    public class UlozDataZWebuTests
    {
        /// <summary>
        /// Passes DBGuid.Null as the stored project id, plus nulls and zeros for every optional
        /// table and amount, so only the cProjekt fields decide the outcome.
        /// </summary>
        private static NH_Projekt uloz(DBGuid relace, cProjekt projekt)
        {
            return cProjektSingle_Proxy.UlozDataZWebu(relace, DBGuid.Null, projekt, null, null, null, 0, 0, 0, 0, null, null, null, null, null);
        }

        [Fact]
        public void RokAkceJinyNezRokKapitoly_VratiHlaskuANicNeulozi()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid kapitola = Guid.NewGuid();
            // The chapter's year row says 2026 while the form below says 2025; the expected
            // message quotes the database year first, then the form year.
            EdsDb.Vloz(relace, "_eKodyKapitolaRok", "rok", 2026, "eKodyKapitola_id", kapitola);

            cProjekt projekt = new cProjekt(relace);
            projekt.ID = Guid.NewGuid().ToString();
            projekt.EKodyKapitola_id = kapitola;
            projekt.EKodyCinnost_id = Guid.NewGuid();
            projekt.CStredisko_id = Guid.NewGuid();
            projekt.Rok = 2025;
            // A deliberately short EDS number, which the assertion below expects to come back as
            // null.
            projekt.CisloEDS = "123";

            NH_Projekt vysledek = uloz(relace, projekt);

            Assert.Equal("Neshoduje se rok akce v databázi (2026) a ve formuláři (2025)", vysledek.Hlaska);
            // prilis kratke cislo EDS se pred ulozenim zahodi
            Assert.True(vysledek.Projekt.CisloEDS.IsNull);
            // No row under the project id proves the year mismatch stops the save entirely instead
            // of only adding a message.
            Assert.Equal(0, CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eProjekt", relace, projekt.ID).Rows.Count);
        }

        /// <summary>
        /// Projekt kapitoly 312 s poznamkou (radek tabulky poznamek formulare), jak ho posle Odeslat MF.
        /// </summary>
        private static DataTable poznamky(Guid idPoznamky)
        {
            // Clone copies only the schema of the form's note table; the deleteRow column that a
            // form grid row carries is added and set to false for the single note.
            DataTable dt = new CYVETO.EDS.Base.cDataFormu().VratTabulku("_ePoznamka").Clone();
            dt.Columns.Add("deleteRow", typeof(bool));
            DataRow r = dt.NewRow();
            r["ID"] = idPoznamky;
            r["poradoveCislo"] = 1;
            r["poznamka"] = "Poznamka spravce kapitoly";
            r["deleteRow"] = false;
            dt.Rows.Add(r);
            return dt;
        }

        private static cProjektUcastnik ucastnik(DBGuid relace, Guid id)
        {
            cProjektUcastnik u = new cProjektUcastnik(relace);
            u.ID = id.ToString();
            u.ObchodniJmeno = "Mesto Test";
            return u;
        }

        private static cProjekt projekt312(DBGuid relace, string id)
        {
            cProjekt projekt = new cProjekt(relace);
            projekt.ID = id;
            // Fixed ids, unlike the random ones in the rejection tests, so that the saves in the
            // tests using this project can go through.
            projekt.EKodyKapitola_id = new Guid("7c2e1d4f-0000-4000-8000-000000000201");
            projekt.Rok = 2025;
            projekt.CStredisko_id = new Guid("5b3c2d7e-0000-4000-8000-000000000101");
            projekt.Nazev = "Odeslany projekt";
            return projekt;
        }

        private static int pocetPoznamek(DBGuid relace, string id)
        {
            // Counts note rows by project id, so a test can check that a note exists exactly once
            // after a re-save or a failed save.
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_ePoznamka", relace, null, "eProjekt_id = @eProjekt_id",
                new CYVETODataCommunication.CYVETODataProviderParameters("eProjekt_id", id)).Rows.Count;
        }

        [Fact]
        public void UlozenyProjektSPoznamkou_ZnovuUlozenSeSvymiRadky()
        {
            DBGuid relace = EdsDb.Prihlas();
            string id = Guid.NewGuid().ToString();
            Guid u = Guid.NewGuid();
            Guid poznamka = Guid.NewGuid();
            // The first save uses DBGuid.Null as the stored id, creating the project with one
            // note; the web save below passes the id itself, so it replaces that project.
            cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, projekt312(relace, id), ucastnik(relace, u), null, null, 0, 0, 0, 0, null, null, null, null, poznamky(poznamka));

            NH_Projekt vysledek = cProjektSingle_Proxy.UlozDataZWebu(relace, id, projekt312(relace, id), ucastnik(relace, u), null, null, 0, 0, 0, 0, null, null, null, null, poznamky(poznamka));

            // On success Hlaska carries the project id; a note count of one shows the resend
            // replaced the note instead of adding a second copy.
            Assert.Equal(id, vysledek.Hlaska);
            Assert.Equal(1, pocetPoznamek(relace, id));
        }

        [Fact]
        public void NepovedeneUlozeni_ProjektZustane()
        {
            DBGuid relace = EdsDb.Prihlas();
            string id = Guid.NewGuid().ToString();
            Guid u = Guid.NewGuid();
            cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, projekt312(relace, id), ucastnik(relace, u), null, null, 0, 0, 0, 0, null, null, null, null, poznamky(Guid.NewGuid()));
            // cislo EDS, ktere uz ma jiny projekt (db/04): ulozeni po smazani stareho projektu selze
            cProjekt odeslany = projekt312(relace, id);
            // The old project is stored first, then resent with an EDS number that the database
            // already holds for another project.
            odeslany.CisloEDS = "312D00000000101";

            // Only the message is pinned, not the exception type, so ThrowsAny is used.
            Exception chyba = Assert.ThrowsAny<Exception>(() => cProjektSingle_Proxy.UlozDataZWebu(relace, id, odeslany, ucastnik(relace, u), null, null, 0, 0, 0, 0, null, null, null, null, poznamky(Guid.NewGuid())));

            Assert.Equal("Zadáváte Identifikační číslo, které již v DB existuje.", chyba.Message);
            // The project row and its single note must still be there, so the failed resend must
            // not leave the old project deleted.
            Assert.Single(CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eProjekt", relace, id).Rows);
            Assert.Equal(1, pocetPoznamek(relace, id));
        }

        [Fact]
        public void KapitolaBezStrediska_Odmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            cProjekt projekt = new cProjekt(relace);
            projekt.ID = Guid.NewGuid().ToString();
            projekt.EKodyKapitola_id = Guid.NewGuid();
            projekt.EKodyCinnost_id = Guid.NewGuid();
            // CStredisko_id is never set, which is the case the message below names.
            projekt.Rok = 2025;

            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => uloz(relace, projekt));
            Assert.Equal("Není přiřazeno žádné středisko ke kapitole importované akce.", chyba.Message);
        }
    }

    /// <summary>
    /// Ukladani vazeb z gridu (G2G): nove vazby a odebrane vazby v jedne transakci.
    /// </summary>
    [Collection("EdsDb")]
    public class VazbyG2GTests
    {
        /// <summary>
        /// Resolves the Singl type by name from the assembly of cKodyUcelovyZnakKodyRadku;
        /// throwOnError is true, so a missing type fails the test at once. Arguments go in the
        /// order id as string, inserted rows, deleted rows, session.
        /// </summary>
        private static void ulozG2G(DBGuid relace, Guid ucelovyZnak, DataTable vlozene, DataTable smazane)
        {
            // stejna cesta jako cKodyUcelovyZnakKodyRadkuSingl_Proxy pri AvTrace.OnlyOneProxy
            Type singl = typeof(cKodyUcelovyZnakKodyRadku).Assembly.GetType("CYVETO.EDS.Ciselniky.cKodyUcelovyZnakKodyRadkuSingl", true);
            CallProcedure.Invoke(singl, "UlozKodyRadkuG2G", new object[] { ucelovyZnak.ToString(), vlozene, smazane, relace }, null);
        }

        /// <summary>
        /// Builds a one-column string table; the column name gives its role, "id" for new row codes
        /// and "eKodyUcelovyZnakKodyRadku_ID" for link ids to delete.
        /// </summary>
        private static DataTable tabulka(string sloupec, params Guid[] hodnoty)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(sloupec, typeof(string));
            foreach (Guid h in hodnoty)
                dt.Rows.Add(h.ToString());
            return dt;
        }

        /// <summary>
        /// Reads every link row stored for one ucelovyZnak, used to check the result of a G2G save.
        /// </summary>
        private static DataTable vazby(DBGuid relace, Guid ucelovyZnak)
        {
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyUcelovyZnakKodyRadku", relace, null,
                "HL.eKodyUcelovyZnak_ID = '" + ucelovyZnak + "'", null);
        }

        [Fact]
        public void UlozKodyRadkuG2G_PridaNoveAOdebereSmazaneVazby()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid ucelovyZnak = Guid.NewGuid();
            // One existing link is seeded; the call below adds two new row codes and deletes that
            // link, so exactly radek1 and radek2 must remain.
            Guid staraVazba = EdsDb.Vloz(relace, "_eKodyUcelovyZnakKodyRadku", "eKodyUcelovyZnak_ID", ucelovyZnak, "eKodyRadku_ID", Guid.NewGuid());
            Guid radek1 = Guid.NewGuid();
            Guid radek2 = Guid.NewGuid();

            ulozG2G(relace, ucelovyZnak, tabulka("id", radek1, radek2), tabulka("eKodyUcelovyZnakKodyRadku_ID", staraVazba));

            List<Guid> radky = new List<Guid>();
            foreach (DataRow r in vazby(relace, ucelovyZnak).Rows)
                radky.Add((Guid)r["eKodyRadku_ID"]);
            // Both lists are sorted because the query returns rows in no fixed order.
            radky.Sort();
            List<Guid> ocekavane = new List<Guid> { radek1, radek2 };
            ocekavane.Sort();
            Assert.Equal(ocekavane, radky);
        }

        [Fact]
        public void UlozKodyRadkuG2G_NeznamaOdebranaVazba_NeulozNic()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid ucelovyZnak = Guid.NewGuid();

            // The link id to delete does not exist, so the call must throw; the zero count
            // afterwards shows the inserted row from the same call was not kept either.
            Assert.ThrowsAny<Exception>(() => ulozG2G(relace, ucelovyZnak, tabulka("id", Guid.NewGuid()), tabulka("eKodyUcelovyZnakKodyRadku_ID", Guid.NewGuid())));

            Assert.Equal(0, vazby(relace, ucelovyZnak).Rows.Count);
        }
    }

    /// <summary>
    /// Prevod roku kapitoly a zmena roku databaze (cKodyKapitolaRokSingle).
    /// </summary>
    [Collection("EdsDb")]
    public class PrevodRokuTests
    {
        [Fact]
        public void PosunRokKapitoly_AkceSVetsimCerpanimNezNavrh_PrevodZastavi()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid kapitola = Guid.NewGuid();
            // Seeds a 2025 chapter year, a project with a unique EDS number and a 2025 balance
            // year with castka 100 and skutecnost 150; since 150 exceeds 100, shifting to 2026
            // must stop.
            Guid rokKapitoly = EdsDb.Vloz(relace, "_eKodyKapitolaRok", "rok", 2025, "eKodyKapitola_id", kapitola, "naroky", true, "naklady", false);
            // "T" plus 14 hex digits gives a 15-character EDS number unique to this run.
            string cisloEDS = "T" + Guid.NewGuid().ToString("N").Substring(0, 14);
            Guid projekt = EdsDb.Vloz(relace, "_eProjekt", "eKodyKapitola_id", kapitola, "cisloEDS", cisloEDS, "rok", 2025);
            Guid bilance = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", projekt);
            EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance, "rok", 2025, "castka", 100m, "skutecnost", 150m);

            cKodyKapitolaRok kr = new cKodyKapitolaRok(relace);
            kr.EKodyKapitola_id = kapitola;
            kr.Rok = 2026;
            kr.Naroky = true;
            kr.Naklady = false;
            string vysledek = cKodyKapitolaRokSingle_Proxy.PosunRokKapitoly(kr);

            Assert.StartsWith("Následující akce maji větší čerpání, než návrh", vysledek);
            Assert.Contains(cisloEDS, vysledek);
            DataRow radek = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyKapitolaRok", relace, rokKapitoly.ToString()).Rows[0];
            // The chapter's year row must still read 2025, so a refused transfer writes nothing.
            Assert.Equal(2025, Convert.ToInt32(radek["rok"]));
        }

        [Fact]
        public void PosunRokDatabaze_NeprevedenaKapitola_ZmenuZastavi()
        {
            DBGuid relace = EdsDb.Prihlas();
            // kapitola 336 (isp_eKodyKa) ma jeste rok databaze
            EdsDb.Vloz(relace, "_eKodyKapitolaRok", "rok", 2025, "eKodyKapitola_id", new Guid("7c2e1d4f-0000-4000-8000-000000000203"));

            // The seeded chapter-year row still at the database year blocks the change; the result
            // lists that chapter and ends with the instruction to transfer all chapters first.
            string vysledek = cKodyKapitolaRokSingle_Proxy.PosunRokDatabaze(relace);

            Assert.StartsWith("Následující kapitoly ještě nejsou převedeny", vysledek);
            Assert.Contains("336   MSp", vysledek);
            Assert.Contains("Změna atuálního roku databáze je možná až po převedení všech kapitol", vysledek);
        }
    }
}
