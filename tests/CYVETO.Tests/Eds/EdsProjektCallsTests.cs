/*
 * Integration tests that call the public static entry points of the limit-order, project
 * budget-item, balance-grid, governing-documentation and project proxies against a live database,
 * then read the touched tables back to check what was written. Each test logs in with
 * EdsDb.Prihlas, seeds its own rows with EdsDb.Vloz, makes one or a few proxy calls and queries
 * the results through the radky helper. Tests that need a reference number build it from a fresh
 * Guid, so repeated runs don't collide on it. The xUnit "EdsDb" collection keeps these tests from
 * running in parallel with other tests in that collection. Errors meant for the user arrive as
 * OnlyMessageBoxException, and the tests compare its exact message text.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Akce;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Verejna volani casti 002 (cLimitPrikazSingl_Proxy, cProjektPvsSingl_Proxy, cBilanceGridSingle_Proxy,
    /// cRidiciDokumentaceSingl_Proxy, cProjektSingle_Proxy) proti databazi, jak je vola volajici.
    /// </summary>
    [Collection("EdsDb")]
    public class EdsProjektCallsTests
    {
        /// <summary>
        /// Reads the rows of a named data-store object for the session, filtered by a raw where
        /// clause. In that clause the tests address the main table as HL and concatenate Guid
        /// values into quoted literals.
        /// </summary>
        private static DataTable radky(DBGuid relace, string objekt, string where)
        {
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010(objekt, relace, null, where, null);
        }

        /// <summary>
        /// Inserts a new project for 2025 with a fixed chapter id and returns its id. Most tests
        /// start from a project of their own, so rows they count or read back under it come only
        /// from that test.
        /// </summary>
        private static Guid projekt(DBGuid relace)
        {
            return EdsDb.Vloz(relace, "_eProjekt", "nazev", "Oprava mostu", "rok", 2025,
                "eKodyKapitola_id", new Guid("7c2e1d4f-0000-4000-8000-000000000201"));
        }

        /// <summary>Ulozi akci s jejim ucastnikem a investicni bilanci, jak ji vrati NactiData.</summary>
        private static void ulozInvesticniBilanci(DBGuid relace, Guid akce, DataTable invest)
        {
            // Loads the stored project first, so UlozData receives a record that already has its
            // id and current values.
            cProjekt p = new cProjekt(relace);
            p.ServerLoad(akce.ToString());
            cProjektUcastnik ucastnik = new cProjektUcastnik(relace);
            ucastnik.ObchodniJmeno = "Město Písek";
            // MinRok and MaxRok are read from the table's ExtendedProperties, where the grid load
            // leaves them, and become the investment year range. Convert.ToInt32 turns a missing
            // key (null) into 0. The remaining arguments are null or zero, so the call carries
            // only the project, the participant and the investment table.
            cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, p, ucastnik, invest, null, Convert.ToInt32(invest.ExtendedProperties["MinRok"]),
                Convert.ToInt32(invest.ExtendedProperties["MaxRok"]), 0, 0, null, null, null, null, null);
        }

        [Fact]
        public void UlozLimitPrikaz_UloziPrikazSRadky_SmazanyRadekOdstrani()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            // An older order for the same project, given a unique number: "L-" plus the first 8
            // hex digits of a new Guid.
            Guid staryPrikaz = EdsDb.Vloz(relace, "_eLimitPrikaz", "eProjekt_id", akce, "cisloJednaci", "L-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            // A line under the older order whose id is later passed for deletion.
            Guid smazat = EdsDb.Vloz(relace, "_eLimitPrikazRadek", "eLimitPrikaz_id", staryPrikaz, "castka", 10m);
            cLimitPrikaz prikaz = new cLimitPrikaz(relace);
            prikaz.EProjekt_id = akce;
            prikaz.CisloJednaci = "L-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            prikaz.Rok = 2025;
            prikaz.Limit = "N";
            cLimitPrikazRadek radek1 = new cLimitPrikazRadek(relace);
            radek1.KodRadku = "6111";
            radek1.Castka = 250000m;
            cLimitPrikazRadek radek2 = new cLimitPrikazRadek(relace);
            radek2.KodRadku = "6121";
            radek2.Castka = 50000m;

            // The line array has a null between the two real lines, so the call is expected to
            // skip null entries. The ArrayList holds the ids to delete as strings, not Guids. The
            // test expects the returned id to equal prikaz.ID, so the call is expected to assign
            // the new id onto the passed object.
            string id = cLimitPrikazSingl_Proxy.UlozLimitPrikaz(prikaz, new[] { radek1, null, radek2 }, new ArrayList { smazat.ToString() }, null);

            Assert.Equal(prikaz.ID, id);
            DataTable ulozene = radky(relace, "_eLimitPrikazRadek", "HL.eLimitPrikaz_id = '" + id + "'");
            // The codes are sorted before comparing because the read order of the rows isn't
            // fixed. Exactly the two saved codes must be present, and the null entry must not have
            // produced a row.
            Assert.Equal(new[] { "6111", "6121" }, ulozene.Rows.Cast<DataRow>().Select(r => r["kodRadku"].ToString()).OrderBy(k => k).ToArray());
            // The line listed for deletion must be gone, even though it belonged to a different
            // order than the one being saved.
            Assert.Equal(0, radky(relace, "_eLimitPrikazRadek", "HL.id = '" + smazat + "'").Rows.Count);
        }

        [Fact]
        public void ZruzitPrikaz_PrikazZablokuje_UvolneneCastkyRadkuSnizi()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid prikaz = EdsDb.Vloz(relace, "_eLimitPrikaz", "eProjekt_id", projekt(relace), "cisloJednaci", "Z-" + Guid.NewGuid().ToString("N").Substring(0, 8),
                "limit", "N", "stavZablokovani", 0);
            // Seed numbers are picked so the expected result can be traced: amount 100, both
            // released sums 300, and the order starts unblocked (stavZablokovani 0).
            Guid radek = EdsDb.Vloz(relace, "_eLimitPrikazRadek", "eLimitPrikaz_id", prikaz, "castka", 100m, "uvolneno", 300m, "uvolnenoLimitPrikaz", 300m);

            // Cancellation is expected to block the order and to subtract each line's amount from
            // both released sums.
            cLimitPrikazSingl_Proxy.ZruzitPrikaz(prikaz.ToString(), relace);

            cLimitPrikaz zruseny = new cLimitPrikaz(relace);
            zruseny.ServerLoad(prikaz.ToString());
            Assert.True((bool)zruseny.StavZablokovani);
            DataRow r = radky(relace, "_eLimitPrikazRadek", "HL.id = '" + radek + "'").Rows[0];
            // 300 − 100 = 200 for uvolnenoLimitPrikaz, and the next assert checks the same result
            // for uvolneno.
            Assert.Equal(200m, Convert.ToDecimal(r["uvolnenoLimitPrikaz"]));
            Assert.Equal(200m, Convert.ToDecimal(r["uvolneno"]));
        }

        [Fact]
        public void ZmenCacheCiselniku_eKodyRaLimityDD_ZvysiVerziCiselniku()
        {
            DBGuid relace = EdsDb.Prihlas();
            // The lambda queries again on each call, so pred and the later value come from
            // separate reads. A missing row counts as version 0, so the test also passes when the
            // call creates the row with a version of 1 or more.
            Func<int> verze = () =>
            {
                DataTable dt = radky(relace, "cCiselnikCacheCislaVerzi", "HL.nazev = '_eKodyRaLimityDD'");
                return dt.Rows.Count == 0 ? 0 : Convert.ToInt32(dt.Rows[0]["verze"]);
            };
            int pred = verze();

            cLimitPrikazSingl_Proxy.ZmenCacheCiselniku_eKodyRaLimityDD();

            // Only a strictly higher version passes. An equal version means the cache of that code
            // list was not marked as changed.
            Assert.True(verze() > pred);
        }

        [Fact]
        public void SaveAll_NajdeNeboZalozBilanciPodleSkladby_NeznamyKodOdmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            // A paragraph code that is unique to this run, "P" plus six hex digits, so the lookup
            // by code can match only the row inserted next.
            string kodParagrafu = "P" + Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid paragraf = EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", kodParagrafu, "uroven", "4");
            // The budget composition names the paragraph by code, not by id. The save must resolve
            // that code to the inserted row.
            IK_Bilance skladba = new IK_Bilance { Paragraf = kodParagrafu, Zdroj = "1100000" };
            cProjektPvs pvs = new cProjektPvs(relace);
            pvs.EProjekt_id = akce;
            pvs.Rok = 2025;

            // The first save for the project finds no matching balance and is expected to create
            // one, then link the budget item to it.
            cProjektPvsSingl_Proxy.SaveAll(pvs, skladba);

            DataTable bilance = radky(relace, "_eBilance", "HL.eProjekt_id = '" + akce + "'");
            // Single throws unless exactly one balance row exists for the project, so this also
            // checks that no extra balance was created.
            DataRow b = bilance.Rows.Cast<DataRow>().Single();
            Assert.Equal(paragraf.ToString(), b["eKodyOdvetvoveTrideni_id"].ToString());
            // The stored budget item must point at the balance that was just created.
            Assert.Equal(b["id"].ToString(), radky(relace, "_eProjektPvs", "HL.id = '" + pvs.ID + "'").Rows[0]["eBilance_id"].ToString());

            cProjektPvs druhy = new cProjektPvs(relace);
            druhy.EProjekt_id = akce;
            druhy.Rok = 2026;
            // Same composition, different year: the existing balance is expected to be reused, so
            // the count must stay at 1 after the second save.
            cProjektPvsSingl_Proxy.SaveAll(druhy, skladba);
            Assert.Equal(1, radky(relace, "_eBilance", "HL.eProjekt_id = '" + akce + "'").Rows.Count);

            cProjektPvs chybny = new cProjektPvs(relace);
            chybny.EProjekt_id = akce;
            // An unknown paragraph code must be rejected with the exact message that quotes the
            // code.
            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => cProjektPvsSingl_Proxy.SaveAll(chybny, new IK_Bilance { Paragraf = "XX99" }));
            Assert.Equal("Rozpočtová skladba: neznámý kód paragraf 'XX99'.", chyba.Message);
        }

        [Fact]
        public void UlozRidiciDokumentaci_UlozCastiADrivejsiPlatnouZneplatni()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            // A governing document of the same type R that is already valid for evaluation. Saving
            // a new valid one must switch this one off.
            Guid drivejsi = EdsDb.Vloz(relace, "_eRidiciDokumentace", "eProjekt_id", akce, "typRD", "R", "platnyProVyhodnoceni", true);
            cRidiciDokumentace rd = new cRidiciDokumentace(relace);
            rd.EProjekt_id = akce;
            rd.TypRD = "R";
            rd.CisloJednaci = "MF-1/2025";
            rd.PlatnyProVyhodnoceni = true;
            cRidiciDokumentaceIdentifikace identifikace = new cRidiciDokumentaceIdentifikace(relace);
            identifikace.NazevProjektu = "Oprava mostu";
            cRidiciDokumentaceCil cil = new cRidiciDokumentaceCil(relace);
            cil.Cil = "Most v provozu";

            // The first argument is null, and every detail array except the goals is empty, so
            // only the header, the identification and one goal are written.
            string id = cRidiciDokumentaceSingl_Proxy.UlozRidiciDokumentaci(null, rd, identifikace, new[] { cil }, new cRidiciDokumentaceIndikator[0],
                new cRidiciDokumentaceParametr[0], new cRidiciDokumentaceTerminy[0], new cRidiciDokumentaceBilance[0], null);

            Assert.Equal("MF-1/2025", radky(relace, "_eRidiciDokumentace", "HL.id = '" + id + "'").Rows[0]["cisloJednaci"]);
            Assert.Equal("Oprava mostu", radky(relace, "_eRidiciDokumentaceIdentifikace", "HL.eRidiciDokumentace_id = '" + id + "'").Rows[0]["nazevProjektu"]);
            Assert.Equal("Most v provozu", radky(relace, "_eRidiciDokumentaceCil", "HL.eRidiciDokumentace_id = '" + id + "'").Rows[0]["cil"]);
            // The earlier document, which was valid before the save, is expected to have
            // platnyProVyhodnoceni false afterwards.
            Assert.False(Convert.ToBoolean(radky(relace, "_eRidiciDokumentace", "HL.id = '" + drivejsi + "'").Rows[0]["platnyProVyhodnoceni"]));
        }

        [Fact]
        public void ProjektTestSpojeniADejStav()
        {
            DBGuid relace = EdsDb.Prihlas();
            // typ E1 Investicni zamer z db/19_eds_formular.sql
            Guid akce = EdsDb.Vloz(relace, "_eProjekt", "nazev", "Oprava mostu", "eKodyTypuProjektu_id", new Guid("7c2e1d4f-0000-4000-8000-000000000602"));

            // TestSpojeni needs no session and returns a fixed reply text.
            Assert.Equal("Server odpověděl", cProjektSingle_Proxy.TestSpojeni());
            // With true, DejStav returns a sentence with the state code and name, and the test
            // expects the "\n\r" order exactly. With false it returns the bare code.
            Assert.Equal("Projekt je ve stavu:\n\rE1 Investiční záměr.", cProjektSingle_Proxy.DejStav(relace, akce.ToString(), true));
            Assert.Equal("E1", cProjektSingle_Proxy.DejStav(relace, akce.ToString(), false));
            // For a random id with no stored project, DejStav returns a message instead of
            // throwing.
            Assert.Equal("Projekt není v centrální databázi uložen", cProjektSingle_Proxy.DejStav(relace, Guid.NewGuid().ToString(), true));
        }

        [Fact]
        public void MohuZneplatnit_VypiseSkutecnostIVydaneLimitky()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            // An investment line code ("I") with actual spending recorded for 2024, so the report
            // must list it under actual spending.
            Guid radekBilance = EdsDb.Vloz(relace, "_eKodyRadku", "kodRadku", "6111B", "charakter", "I");
            Guid bilance = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", akce, "eKodyRadku_id", radekBilance);
            EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance, "rok", 2024, "skutecnost", 1200m);
            // An unblocked order for 2025 with one 500 line, which counts as a valid order for the
            // second report section.
            Guid prikaz = EdsDb.Vloz(relace, "_eLimitPrikaz", "eProjekt_id", akce, "cisloJednaci", "LP-" + Guid.NewGuid().ToString("N").Substring(0, 6), "rok", 2025, "stavZablokovani", 0);
            EdsDb.Vloz(relace, "_eLimitPrikazRadek", "eLimitPrikaz_id", prikaz, "castka", 500m);

            // MohuZneplatnit gathers the reasons why the project can't be invalidated into one
            // text. Both section headings must be present here.
            string text = cProjektSingle_Proxy.MohuZneplatnit(relace, akce);

            Assert.Contains("Akce má vyplněnou skutečnost (Kód řádku, Rok, Skutečnost)", text);
            // Columns in the report lines are separated by five spaces, and decimal amounts appear
            // without decimal places (1200m prints as "1200").
            Assert.Contains("6111B     2024     1200", text);
            Assert.Contains("Akce má platné příkazy nebo vydané nesnulované limitky (Doklad, Rok, Částka)", text);
            Assert.Contains("2025     500", text);
            // A new project with no actual spending and no orders yields an empty string, which
            // means it can be invalidated.
            Assert.Equal("", cProjektSingle_Proxy.MohuZneplatnit(relace, projekt(relace)));
        }

        [Fact]
        public void BilanceGrid_NactiData_RadkyARokyBilanceAkce()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            // Two line codes for the same project: one investment ("I") and one non-investment
            // ("N"). They let the test check that the loaded grid has one row per balance.
            Guid investicni = EdsDb.Vloz(relace, "_eKodyRadku", "kodRadku", "6121", "charakter", "I", "sr", "A");
            Guid neinvesticni = EdsDb.Vloz(relace, "_eKodyRadku", "kodRadku", "5169", "charakter", "N", "sr", "A");
            Guid bilanceI = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", akce, "eKodyRadku_id", investicni);
            EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", akce, "eKodyRadku_id", neinvesticni);
            Guid rok2025 = EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilanceI, "rok", 2025, "castka", 700m);
            EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilanceI, "rok", 2026, "castka", 300m);

            // With true, the grid holds only investment balances, one row each, with the years
            // spread into columns.
            DataTable grid = cBilanceGridSingle_Proxy.NactiData(relace, akce.ToString(), true);

            DataRow r = grid.Rows.Cast<DataRow>().Single();
            Assert.Equal(investicni, (Guid)r["eKodyRadku_ID"]);
            Assert.Equal(700m, (decimal)r["R2025"]);
            Assert.Equal(rok2025.ToString(), r["IDR2025"].ToString());
            // Each year has an R<year> amount column and an IDR<year> column with the id of the
            // year row. The total column cel adds the years: 700 + 300 = 1000.
            Assert.Equal(1000m, (decimal)r["cel"]);
            // With false, the grid again has one row, for the balance with the non-investment
            // line.
            Assert.Equal(1, cBilanceGridSingle_Proxy.NactiData(relace, akce.ToString(), false).Rows.Count);

            // jedna bilance podle id: investicni a neinvesticni tabulka, roky od nejnizsiho roku bilance
            NH_DT_DT_Int_Int_Int_Int jedna = cBilanceGridSingle_Proxy.NactiData(relace, null, bilanceI.ToString(), 2025);
            // The overload that takes a balance id returns an investment table and a
            // non-investment table. The investment balance therefore fills only the first table.
            Assert.Equal(700m, (decimal)jedna.RetDataTableI.Rows.Cast<DataRow>().Single()["R2025"]);
            Assert.Equal(0, jedna.RetDataTableN.Rows.Count);
            // The test expects 2023 for a balance whose earliest year row is 2025, with 2025
            // passed in.
            Assert.Equal(2023, jedna.MinRokInvest);
            // An empty table for 2025 must already contain a column for 2028, so it spans at least
            // the years 2025–2028.
            Assert.True(cBilanceGridSingle_Proxy.VytvorPrazdnouTabulku(2025).Columns.Contains("R2028"));
        }

        [Fact]
        public void BilanceGrid_NactiData_PrazdneIdAkce_NactePodleIdBilance()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid kod = EdsDb.Vloz(relace, "_eKodyRadku", "kodRadku", "6122", "charakter", "I", "sr", "A");
            Guid bilance = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", projekt(relace), "eKodyRadku_id", kod);
            EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance, "rok", 2025, "castka", 400m);

            // An all-zero project id is expected to count as no project, so the load falls back to
            // the balance id.
            NH_DT_DT_Int_Int_Int_Int jedna = cBilanceGridSingle_Proxy.NactiData(relace, Guid.Empty.ToString(), bilance.ToString(), 2025);

            DataRow r = jedna.RetDataTableI.Rows.Cast<DataRow>().Single();
            // The row's id column carries the balance id, which is how the grid ties a row back to
            // its balance.
            Assert.Equal(bilance.ToString(), r["id"].ToString());
            Assert.Equal(400m, (decimal)r["R2025"]);
        }

        [Fact]
        public void UlozData_BilancePrvniRadekNezmeneny_UloziZmenuDruhehoRadku()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            Guid kod1 = EdsDb.Vloz(relace, "_eKodyRadku", "kodRadku", "6131", "charakter", "I", "sr", "N");
            Guid kod2 = EdsDb.Vloz(relace, "_eKodyRadku", "kodRadku", "6132", "charakter", "I", "sr", "N");
            Guid bilance1 = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", akce, "eKodyRadku_id", kod1);
            Guid bilance2 = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", akce, "eKodyRadku_id", kod2);
            Guid rok1 = EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance1, "rok", 2025, "castka", 100m);
            Guid rok2 = EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance2, "rok", 2025, "castka", 200m);
            // bilance nactena a prevzata (radky nezmenene); zmeni se jen druhy radek
            DataTable invest = cBilanceGridSingle_Proxy.NactiData(relace, akce.ToString(), true);
            // AcceptChanges marks every loaded row Unchanged, so after the edit below only the
            // second row is Modified.
            invest.AcceptChanges();
            // This guards the index assumption: the edit below must land on the balance with the
            // second code, not the first.
            Assert.Equal(kod1, (Guid)invest.Rows[0]["eKodyRadku_ID"]);
            invest.Rows[1]["R2025"] = 250m;

            ulozInvesticniBilanci(relace, akce, invest);

            // The unchanged row keeps 100 and the modified row is saved as 250. Rows in the
            // Unchanged state must not be written back.
            Assert.Equal(100m, Convert.ToDecimal(radky(relace, "_eBilanceRoky", "HL.id = '" + rok1 + "'").Rows[0]["castka"]));
            Assert.Equal(250m, Convert.ToDecimal(radky(relace, "_eBilanceRoky", "HL.id = '" + rok2 + "'").Rows[0]["castka"]));
        }

        [Fact]
        public void UlozData_BilancePrazdnyRokBezUlozenehoRoku_UloziOstatniRoky()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            Guid kod = EdsDb.Vloz(relace, "_eKodyRadku", "kodRadku", "6133", "charakter", "I", "sr", "N");
            Guid bilance = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", akce, "eKodyRadku_id", kod);
            Guid rok2025 = EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance, "rok", 2025, "castka", 100m);
            DataTable invest = cBilanceGridSingle_Proxy.NactiData(relace, akce.ToString(), true);
            // After AcceptChanges, only the cells edited below make the row Modified.
            invest.AcceptChanges();
            // rok 2026 nema ulozeny radek a jeho bunka je prazdna
            invest.Rows[0]["R2025"] = 150m;
            // The grid has a 2026 column even though no year row exists for 2026. That column is
            // cleared here to test how an empty cell is saved.
            invest.Rows[0]["R2026"] = DBNull.Value;

            ulozInvesticniBilanci(relace, akce, invest);

            // The edited 2025 amount is saved as 150.
            Assert.Equal(150m, Convert.ToDecimal(radky(relace, "_eBilanceRoky", "HL.id = '" + rok2025 + "'").Rows[0]["castka"]));
            // An empty cell in a year with no stored row must not create a row for that year.
            Assert.Equal(0, radky(relace, "_eBilanceRoky", "HL.eBilance_id = '" + bilance + "' and HL.rok = 2026").Rows.Count);
        }

        [Fact]
        public void GetDataProUlozeniDoSouboru_RadekAkceSeSloupciTabulky()
        {
            DBGuid relace = EdsDb.Prihlas();
            cProjekt akce = new cProjekt(relace);
            akce.ServerLoad(projekt(relace).ToString());

            // The result is a wrapper whose RetDataTable carries the project's own row with the
            // table's columns, named after the table.
            DataTable data = cProjektSingle_Proxy.GetDataProUlozeniDoSouboru(akce).RetDataTable;

            Assert.Equal("_eProjekt", data.TableName);
            Assert.Equal(akce.ID, data.Rows[0]["id"].ToString());
            Assert.Equal("Oprava mostu", data.Rows[0]["nazev"]);
        }
    
        [Fact]
        public void OpravDatumSchvaleni_UlozDatumSrovnaParametryAkceZapiseHistorii()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            // A type R document that is not valid for evaluation. It carries a parameter
            // "Kapacita" with binding "int" and the range 10 to 20.
            Guid rdId = EdsDb.Vloz(relace, "_eRidiciDokumentace", "eProjekt_id", akce, "typRD", "R", "cisloJednaci", "MF-2/2025", "platnyProVyhodnoceni", false);
            EdsDb.Vloz(relace, "_eRidiciDokumentaceParametr", "eRidiciDokumentace_id", rdId, "parametrNazev", "Kapacita", "poradoveCislo", 1,
                "zavaznost", "int", "minHodnota", 10m, "maxHodnota", 20m);
            // A project parameter with the same name and order number but with other values:
            // binding "max" and a maximum of 30.
            Guid parametr = EdsDb.Vloz(relace, "_eParametr", "eProjekt_id", akce, "parametr", "Kapacita", "poradoveCislo", 1, "zavaznost", "max", "maxHodnota", 30m);
            cRidiciDokumentace rd = new cRidiciDokumentace(relace);
            rd.ServerLoad(rdId.ToString());
            rd.DatumSchvaleni = new DateTime(2025, 6, 30);
            cProjekt p = new cProjekt(relace);
            p.ServerLoad(akce.ToString());

            // The three flags are false, false, true. With this combination the test expects the
            // date to be saved, the project parameter to be aligned and a history entry to be
            // written.
            cRidiciDokumentaceSingl_Proxy.OpravDatumSchvaleni(rd, p, false, false, true);

            Assert.Equal(new DateTime(2025, 6, 30), Convert.ToDateTime(radky(relace, "_eRidiciDokumentace", "HL.id = '" + rdId + "'").Rows[0]["datumSchvaleni"]));
            DataRow par = radky(relace, "_eParametr", "HL.id = '" + parametr + "'").Rows[0];
            // After the call the project parameter holds the document's values: binding "int",
            // minimum 10, maximum 20.
            Assert.Equal("int", par["zavaznost"]);
            Assert.Equal(10m, Convert.ToDecimal(par["minHodnota"]));
            Assert.Equal(20m, Convert.ToDecimal(par["maxHodnota"]));
            DataTable historie = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eProjektHistorie", relace, null,
                "HL.idObjektu = '" + akce + "' and HL.property = 'Export DotInfo'", null);
            // Single requires exactly one history row with property 'Export DotInfo' for this
            // project.
            Assert.Equal("Řídící dokument zakázán", historie.Rows.Cast<DataRow>().Single()["novaHodnota"]);
        }
    
        [Fact]
        public void OpravDatumSchvaleni_DokumentN2_VynulujeDokumentaciRoku()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            Guid bilance = EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", akce, "zavaznost", "max");
            // The 2025 year row starts with both dokumentace and castka at 150, so the test can
            // tell which column the call clears.
            Guid rok = EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance, "rok", 2025, "dokumentace", 150m, "castka", 150m);
            Guid rdId = EdsDb.Vloz(relace, "_eRidiciDokumentace", "eProjekt_id", akce, "typRD", "N2", "cisloJednaci", "MF-N2/2025", "platnyProVyhodnoceni", false);
            cRidiciDokumentace rd = new cRidiciDokumentace(relace);
            rd.ServerLoad(rdId.ToString());
            rd.DatumSchvaleni = new DateTime(2025, 7, 31);
            cProjekt p = new cProjekt(relace);
            p.ServerLoad(akce.ToString());

            // A type N2 document with all three flags false.
            cRidiciDokumentaceSingl_Proxy.OpravDatumSchvaleni(rd, p, false, false, false);

            DataRow radekRoku = radky(relace, "_eBilanceRoky", "HL.id = '" + rok + "'").Rows[0];
            // The document-side amount for the year is expected to be zeroed, while the budgeted
            // castka stays at 150.
            Assert.Equal(0m, Convert.ToDecimal(radekRoku["dokumentace"]));
            Assert.Equal(150m, Convert.ToDecimal(radekRoku["castka"]));
        }

        [Fact]
        public void UlozData_UlozAkciAZapiseZmenuDoHistorie()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = projekt(relace);
            cProjekt p = new cProjekt(relace);
            p.ServerLoad(akce.ToString());
            p.Nazev = "Oprava mostu přes Vltavu";
            cProjektUcastnik ucastnik = new cProjektUcastnik(relace);
            ucastnik.ObchodniJmeno = "Město Písek";

            // Only the project and the participant are passed; the balance tables are null and the
            // years are 0. The returned id must be the existing project id, not a new one.
            string id = cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, p, ucastnik, null, null, 0, 0, 0, 0, null, null, null, null, null);

            Assert.Equal(akce.ToString(), id);
            Assert.Equal("Oprava mostu přes Vltavu", radky(relace, "_eProjekt", "HL.id = '" + akce + "'").Rows[0]["nazev"]);
            DataTable historie = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eProjektHistorie", relace, null,
                "HL.idObjektu = '" + akce + "' and HL.property = 'nazev'", null);
            // The name change is expected to leave exactly one history row for property 'nazev',
            // holding the new value.
            Assert.Equal("Oprava mostu přes Vltavu", historie.Rows.Cast<DataRow>().Single()["novaHodnota"]);
            // The call is expected to assign an id to the new participant object, which is then
            // used to read the participant back.
            DataRow u = radky(relace, "_eProjektUcastnik", "HL.id = '" + ucastnik.ID + "'").Rows[0];
            Assert.Equal("Město Písek", u["obchodniJmeno"]);
        }

        [Fact]
        public void ZapojeniProstredku_ViceNez200Projektu_Odmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            // Enumerable.Range(0, 201) makes 201 random project ids, one more than 200.
            System.Collections.Generic.List<string> projekty = Enumerable.Range(0, 201).Select(i => Guid.NewGuid().ToString()).ToList();

            // The list exceeds 200 entries, so the call is expected to throw the user message
            // quoted in the assert below.
            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => cBilanceGridSingle_Proxy.ZapojeniProstredku(relace, null, projekty));

            Assert.Equal("Je třeba vyberat méně než 200 projektů.", chyba.Message);
        }
    }
}
