/*
 * Checks that saves which break a database rule, such as a duplicate number or target rows already
 * in use, end in the exact Czech message the caller shows and leave the database as it was. Each
 * test logs in, seeds the conflicting rows with EdsDb.Vloz, calls the proxy as the caller does,
 * asserts the message text, and then counts rows with pocet to show that neither the main row nor
 * its dependants were kept.
 */
using System;
using System.Collections;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Ciselniky;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Hlasky, ktere kod casti 001 a 002 sklada z chyby SQL Serveru (SqlException: cislo a nazev indexu v textu),
    /// pres volani, jak je vola volajici; transakce se po chybe vrati.
    /// </summary>
    [Collection("EdsDb")]
    public class EdsChybySqlServeruTests
    {
        /// <summary>
        /// Appends the first 12 of the 32 hex digits of a new Guid in "N" format, so nahodne("E")
        /// gives a 13-character value that differs on every run and does not collide with rows left
        /// by earlier runs.
        /// </summary>
        private static string nahodne(string predpona)
        {
            return predpona + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        /// <summary>
        /// Counts the rows that GetDataTableFromDataStoreVS2010 returns for the object and filter;
        /// the filters name columns with the HL. prefix, as the other calls here do.
        /// </summary>
        private static int pocet(DBGuid relace, string objekt, string where)
        {
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010(objekt, relace, null, where, null).Rows.Count;
        }

        [Fact]
        public void UlozLimitPrikaz_CisloJednaciVAkciUzJe_HlasiHoANicNeulozi()
        {
            DBGuid relace = EdsDb.Prihlas();
            string cisloEDS = nahodne("E");
            // The conflicting row is inserted directly, bypassing the proxy, with the same
            // cisloEDS and cisloJednaci that the command below is given.
            EdsDb.Vloz(relace, "_eLimitPrikaz", "cisloEDS", cisloEDS, "cisloJednaci", "L-1/2025");
            cLimitPrikaz prikaz = new cLimitPrikaz(relace);
            prikaz.CisloEDS = cisloEDS;
            prikaz.CisloJednaci = "L-1/2025";
            prikaz.Rok = 2025;
            prikaz.Limit = "N";
            cLimitPrikazRadek radek = new cLimitPrikazRadek(relace);
            radek.KodRadku = "6121";
            radek.Castka = 1000m;

            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() =>
                cLimitPrikazSingl_Proxy.UlozLimitPrikaz(prikaz, new[] { radek }, new ArrayList(), null));

            Assert.Equal("Zadaný kód čísla jednacího již existuje.", chyba.Message);
            // Exactly one row means only the seeded row exists, so the failed save added no second
            // header.
            Assert.Equal(1, pocet(relace, "_eLimitPrikaz", "HL.cisloEDS = '" + cisloEDS + "'"));
            // No line rows under prikaz.ID remain, so the line given to the save was not kept
            // after the failure.
            Assert.Equal(0, pocet(relace, "_eLimitPrikazRadek", "HL.eLimitPrikaz_id = '" + prikaz.ID + "'"));
        }

        [Fact]
        public void UlozData_CisloEDSUzMaJinyProjekt_HlasiHoANicNeulozi()
        {
            DBGuid relace = EdsDb.Prihlas();
            string cisloEDS = nahodne("D");
            EdsDb.Vloz(relace, "_eProjekt", "cisloEDS", cisloEDS, "rok", 2025);
            cProjekt projekt = new cProjekt(relace);
            projekt.EKodyKapitola_id = new Guid("7c2e1d4f-0000-4000-8000-000000000201");
            projekt.Nazev = "Oprava mostu";
            projekt.Rok = 2025;
            projekt.CisloEDS = cisloEDS;
            cProjektUcastnik ucastnik = new cProjektUcastnik(relace);
            ucastnik.ObchodniJmeno = "Město Kroměříž";

            // ThrowsAny accepts any exception type here, unlike the other two tests, so only the
            // message text is checked.
            Exception chyba = Assert.ThrowsAny<Exception>(() =>
                cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, projekt, ucastnik, null, null, 0, 0, 0, 0, null, null, null, null, null));

            Assert.Equal("Zadáváte Identifikační číslo, které již v DB existuje.", chyba.Message);
            Assert.Equal(1, pocet(relace, "_eProjekt", "HL.cisloEDS = '" + cisloEDS + "'"));
            // The participant passed with the project must not be stored either.
            Assert.Equal(0, pocet(relace, "_eProjektUcastnik", "HL.id = '" + ucastnik.ID + "'"));
        }

        [Fact]
        public void CopyTrideni_RadkyCilovehoRokuPouzivaBilance_HlasiToAJeNecha()
        {
            DBGuid relace = EdsDb.Prihlas();
            // Both system years are new rows, and every classification row below is tied to one of
            // them by eKodySystemovyRok_id.
            Guid rokOld = EdsDb.Vloz(relace, "_eKodySystemovyRok", "rok", 2003);
            Guid rokNew = EdsDb.Vloz(relace, "_eKodySystemovyRok", "rok", 2004);
            EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", "5", "uroven", "1", "rok", 2003, "eKodySystemovyRok_id", rokOld);
            Guid pouzity = EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", "5", "uroven", "1", "rok", 2004, "eKodySystemovyRok_id", rokNew);
            // The _eBilance row references the target-year row, which makes that year's records
            // count as already used.
            EdsDb.Vloz(relace, "_eBilance", "eKodyOdvetvoveTrideni_id", pouzity);

            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() =>
                cKodyOdvetvoveTrideniSingl_Proxy.Copy(relace, "OT", rokOld.ToString(), rokNew.ToString()));

            Assert.Equal("Záznamy cílového roku byly již použity, kopírování dat nelze provést!", chyba.Message);
            // The target year still has exactly its one used row, so Copy neither removed it nor
            // added copies.
            Assert.Equal(1, pocet(relace, "_eKodyOdvetvoveTrideni", "HL.eKodySystemovyRok_id = '" + rokNew + "'"));
        }
    }
}
