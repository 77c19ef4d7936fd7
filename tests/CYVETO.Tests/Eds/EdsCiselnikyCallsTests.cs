/*
 * Drives the public proxy calls for code lists against the test database, the way a caller makes
 * them, and checks the resulting rows. Each test logs in through EdsDb.Prihlas, seeds rows with
 * EdsDb.Vloz, whose return value is compared with the id column as the new row's id, calls one
 * proxy, and reads back with radky. Grid saves share one theory fed by VolaniG2G, and tree saves
 * and deletes share one fed by Stromy, so covering another proxy of either kind means adding a
 * data row. Seeded ids are fresh Guids, and the asserts filter by them so that rows from other
 * runs do not matter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.EDS.Ciselniky;
using CYVETO.EDS.Ciselniky.Obecne;
using CYVETO.EDS.Ciselniky.Stare;
using CYVETO.EDS.Ciselniky.ZakladniDimenze;
using Xunit;
using cAdresa = CYVETO.EDS.Ciselniky.cAdresa;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Verejna volani casti 001 (EDSCiselniky.cs a dalsi *_Proxy) proti databazi, jak je vola volajici.
    /// </summary>
    [Collection("EdsDb")]
    public class EdsCiselnikyCallsTests
    {
        /// <summary>
        /// Returns the whole table, not a count; a null filter, as used for the system years, reads
        /// every row of the object.
        /// </summary>
        private static DataTable radky(DBGuid relace, string objekt, string where)
        {
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010(objekt, relace, null, where, null);
        }

        /// <summary>
        /// Builds rows the way a grid passes them: one string column named sloupec and one row per
        /// Guid in its hyphenated form. With no Guids it gives an empty table that still has the
        /// column.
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
        /// Smazane radky gridu, v nichz je id vazby az ve sloupci na pozici poradi (pred nim sloupce gridu).
        /// </summary>
        private static DataTable tabulkaNaPozici(int poradi, params Guid[] hodnoty)
        {
            // With poradi 2 the columns are sloupec0, sloupec1 and idVazby, and each row holds the
            // id only at index 2, leaving the earlier cells DBNull, so only a proxy that reads the
            // id by position finds it.
            DataTable dt = new DataTable();
            for (int i = 0; i < poradi; i++)
                dt.Columns.Add("sloupec" + i, typeof(string));
            dt.Columns.Add("idVazby", typeof(string));
            foreach (Guid h in hodnoty)
            {
                DataRow r = dt.NewRow();
                r[poradi] = h.ToString();
                dt.Rows.Add(r);
            }
            return dt;
        }

        private static List<Guid> hodnoty(DataTable dt, string sloupec)
        {
            // Parses every cell as a Guid and sorts the list, so comparisons ignore row order; a
            // cell that is not a Guid string throws FormatException.
            List<Guid> ret = dt.Rows.Cast<DataRow>().Select(r => new Guid(r[sloupec].ToString())).ToList();
            ret.Sort();
            return ret;
        }

        [Fact]
        public void UlozAdresu_AdresaSVazbouNaBanku_SmazAdresu_ObeZmizi()
        {
            DBGuid relace = EdsDb.Prihlas();
            cAdresa adresa = new cAdresa(relace);
            adresa.Ulice = "Letenská";
            adresa.CisloPopisne = "525";
            adresa.Obec = "Praha 1";
            adresa.Psc = "11800";
            cKodyBankyEAdresa vazba = new cKodyBankyEAdresa(relace);
            // Komercni banka z db/19_eds_formular.sql
            Guid banka = new Guid(radky(relace, "_eKodyBanky", "HL.kodBanky = '0100'").Rows[0]["id"].ToString());
            vazba.EKodyBanky_id = banka;

            // One call stores both the address and its bank link, and it returns the id of the
            // link row, not the address.
            string idVazby = cAdresaSingl_Proxy.UlozAdresu(adresa, vazba);

            DataTable ulozena = radky(relace, "_eAdresa", "HL.id = '" + adresa.ID + "'");
            Assert.Equal("Letenská", ulozena.Rows[0]["ulice"]);
            DataTable ulozenaVazba = radky(relace, "_eKodyBankyEAdresa", "HL.id = '" + idVazby + "'");
            // adresa.ID is read only after the save, and the link row must point to it through
            // eAdresa_id.
            Assert.Equal(adresa.ID, ulozenaVazba.Rows[0]["eAdresa_id"].ToString());

            // Deletion takes both ids, and both rows must disappear.
            cAdresaSingl_Proxy.SmazAdresu(adresa.ID, idVazby, relace);

            Assert.Equal(0, radky(relace, "_eAdresa", "HL.id = '" + adresa.ID + "'").Rows.Count);
            Assert.Equal(0, radky(relace, "_eKodyBankyEAdresa", "HL.id = '" + idVazby + "'").Rows.Count);
        }

        [Fact]
        public void SaveLimit_NovyLimit_Ulozi_DruhyNovyLimitTitulu_Odmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            // The title id is a fresh Guid that no other row uses, so the filter by
            // eKodyFunkceStatu_id sees only this test's limits.
            Guid titul = Guid.NewGuid();
            // aktualni systemovy rok je nejvyssi rok
            Guid rok = new Guid(radky(relace, "_eKodySystemovyRok", null).Rows.Cast<DataRow>().OrderByDescending(r => Convert.ToInt32(r["rok"])).First()["id"].ToString());
            cTitulVydajovyLimit limit = new cTitulVydajovyLimit(relace);
            limit.EKodyFunkceStatu_id = titul;
            limit.EKodySystemovyRok_id = rok;
            limit.Castka = 1500000m;

            cTitulVydajovyLimitSingl_Proxy.SaveLimit(relace, limit);

            DataTable ulozene = radky(relace, "_eTitulVydajovyLimit", "eKodyFunkceStatu_id = '" + titul + "'");
            Assert.Equal(1500000m, Convert.ToDecimal(ulozene.Rows[0]["castka"]));

            cTitulVydajovyLimit druhy = new cTitulVydajovyLimit(relace);
            druhy.EKodyFunkceStatu_id = titul;
            druhy.EKodySystemovyRok_id = rok;
            druhy.Castka = 10m;
            // A second new limit for the same title and year is refused with the message for a
            // concurrent change, and the first limit remains the only row.
            OnlyMessageBoxException odmitnuti = Assert.Throws<OnlyMessageBoxException>(() => cTitulVydajovyLimitSingl_Proxy.SaveLimit(relace, druhy));
            Assert.Equal("Záznam byl změněn jiným uživatelem.\r\nOperace byla zrušena", odmitnuti.Message);
            Assert.Equal(1, radky(relace, "_eTitulVydajovyLimit", "eKodyFunkceStatu_id = '" + titul + "'").Rows.Count);
        }

        /// <summary>
        /// Ulozeni vazeb z gridu: SQL objekt vazeb, sloupec nadrizeneho, sloupec pripojeneho, smazane radky
        /// (jak je dava grid) a volani proxy.
        /// </summary>
        public static IEnumerable<object[]> VolaniG2G()
        {
            // Returns a factory, so each data row can build its deleted-rows table from the link
            // id the test creates only at run time.
            Func<Guid[], DataTable> podleNazvu(string sloupec) => ids => tabulka(sloupec, ids);
            // Each row gives the call name used as the assert message, the link object, the parent
            // column, the attached column, the deleted-rows factory and the proxy as a delegate.
            // This entry and the UlozSpravceG2G entry put the link id at a column position (2 and
            // 10); the others put it in a column named after the link object.
            yield return new object[] { "UlozKiteriaG2G", "_eHodnoticiKriteriumTitul", "eKodyFunkceStatu_id", "eKodyHodnoticiKriterium_id", (Func<Guid[], DataTable>)(ids => tabulkaNaPozici(2, ids)),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyFunkceStatuKriteriaSingle_Proxy.UlozKiteriaG2G };
            yield return new object[] { "UlozKodySKPG2G", "_eKodyFunkceStatuKodySkp", "eKodyFunkceStatu_id", "eKodySkp_id", podleNazvu("eKodyFunkceStatuKodySkp_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyFunkceStatuKodySkpSingle_Proxy.UlozKodySKPG2G };
            yield return new object[] { "UlozKodyRadkuG2G", "_eKodyFunkceStatuKodyRadku", "eKodyFunkceStatu_id", "eKodyRadku_id", podleNazvu("eKodyFunkceStatuKodyRadku_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyFunkceStatuKodyRadkuSingle_Proxy.UlozKodyRadkuG2G };
            yield return new object[] { "UlozPrioritaProjektuG2G", "_eKodyFunkceStatuKodyPrioritaProjektu", "eKodyFunkceStatu_id", "eKodyPrioritaProjektu_id", podleNazvu("eKodyFunkceStatuKodyPrioritaProjektu_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyFunkceStatuKodyPrioritaProjektuSingle_Proxy.UlozPrioritaProjektuG2G };
            yield return new object[] { "UlozPravniFormaG2G", "_eKodyFunkceStatuKodyPravniForma", "eKodyFunkceStatu_id", "eKodyPravniForma_id", podleNazvu("eKodyFunkceStatuKodyPravniForma_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyFunkceStatuKodyPravniFormaSingle_Proxy.UlozPravniFormaG2G };
            yield return new object[] { "UlozKodyHarmonogramG2G", "_eKodyFunkceStatuKodyHarmonogram", "eKodyFunkceStatu_id", "eKodyHarmonogram_id", podleNazvu("eKodyFunkceStatuKodyHarmonogram_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyFunkceStatuKodyHarmonogramSingle_Proxy.UlozKodyHarmonogramG2G };
            yield return new object[] { "UlozSpravceG2G", "_eKodyFunkceStatuSpravce", "eKodyFunkceStatu_id", "cUzivatel_id", (Func<Guid[], DataTable>)(ids => tabulkaNaPozici(10, ids)),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyFunkceStatuSpravceSingle_Proxy.UlozSpravceG2G };
            yield return new object[] { "UlozKodyRadkuG2G (ucelovy znak)", "_eKodyUcelovyZnakKodyRadku", "eKodyUcelovyZnak_ID", "eKodyRadku_ID", podleNazvu("eKodyUcelovyZnakKodyRadku_ID"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyUcelovyZnakKodyRadkuSingl_Proxy.UlozKodyRadkuG2G };
            yield return new object[] { "UlozPravniFormuG2G", "_eKodyUcelovyZnakKodyPravniForma", "isp_eKodyUcelovyZnak_ID", "isp_eKodyPravniForma_ID", podleNazvu("isp_eKodyUcelovyZnakKodyPravniForma_ID"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyUcelovyZnakKodyPravniFormaSingl_Proxy.UlozPravniFormuG2G };
            yield return new object[] { "UlozRPDG2G", "_eKodyRadkuKodyDruhoveTrideni", "eKodyRadku_id", "eKodyDruhoveTrideni_id", podleNazvu("eKodyRadkuKodyDruhoveTrideni_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyRadkuKodyDruhoveTrideniSingl_Proxy.UlozRPDG2G };
            yield return new object[] { "UlozKodyRadkuG2G (formular)", "_eFormularePrirazeniEKodyRadku", "eFormularePrirazeni_id", "eKodyRadku_id", podleNazvu("eFormularePrirazeniEKodyRadku_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cFormularePrirazeniSingl_Proxy.UlozKodyRadkuG2G };
            yield return new object[] { "UlozVazbu (kapitola)", "_eKodyKapitolaVazbaStredisko", "eKodyKapitola_id", "cStredisko_id", podleNazvu("eKodyKapitolaVazbaStredisko_id"),
                (Action<string, DataTable, DataTable, DBGuid>)cKodyKapitolaSingl_Proxy.UlozVazbu };
        }

        [Theory]
        [MemberData(nameof(VolaniG2G))]
        public void UlozeniVazebG2G_PridaVlozeneAOdeberSmazane(string volani, string objekt, string sloupecNadrizeny, string sloupecPripojeny,
            Func<Guid[], DataTable> smazaneRadky, Action<string, DataTable, DataTable, DBGuid> uloz)
        {
            DBGuid relace = EdsDb.Prihlas();
            // Fresh parent and attached ids keep each theory case apart from the rows of the other
            // cases, which use the same table.
            Guid nadrizeny = Guid.NewGuid();
            Guid zustava = Guid.NewGuid();
            EdsDb.Vloz(relace, objekt, sloupecNadrizeny, nadrizeny, sloupecPripojeny, zustava);
            // Only this link's row id is passed as deleted below, so the link to zustava must
            // survive the call.
            Guid staraVazba = EdsDb.Vloz(relace, objekt, sloupecNadrizeny, nadrizeny, sloupecPripojeny, Guid.NewGuid());
            Guid novy1 = Guid.NewGuid();
            Guid novy2 = Guid.NewGuid();
            // Inserted rows carry attached ids, not link ids, and each also carries vaha 10.
            DataTable vlozene = tabulka("id", novy1, novy2);
            vlozene.Columns.Add("vaha", typeof(int));
            foreach (DataRow r in vlozene.Rows)
                r["vaha"] = 10;

            // The parent id goes in as a string, inserted rows by attached id, and deleted rows by
            // link row id.
            uloz(nadrizeny.ToString(), vlozene, smazaneRadky(new[] { staraVazba }), relace);

            List<Guid> ocekavane = new List<Guid> { zustava, novy1, novy2 };
            ocekavane.Sort();
            // SequenceEqual on two sorted lists fails on a leftover old link, a missing new one or
            // a duplicate. With three rows expected, a fourth row pointing to the old attached id
            // would fail.
            Assert.True(ocekavane.SequenceEqual(hodnoty(radky(relace, objekt, "HL." + sloupecNadrizeny + " = '" + nadrizeny + "'"), sloupecPripojeny)), volani);
        }

        [Fact]
        public void UlozSMVSEDSG2G_VlozeneBankyOznaci_SmazaneOdznaci()
        {
            DBGuid relace = EdsDb.Prihlas();
            // No link table is involved here: the call only flips the smvs flag of the banks, so
            // the added bank starts false and the removed one starts true.
            Guid pridana = EdsDb.Vloz(relace, "_eKodyBanky", "kodBanky", "T1", "nazev", "Banka pridana", "zkratka", "TBP1", "smvs", false);
            Guid odebrana = EdsDb.Vloz(relace, "_eKodyBanky", "kodBanky", "T2", "nazev", "Banka odebrana", "zkratka", "TBO2", "smvs", true);

            // The first argument is passed as null in this call.
            cKodyBankySMVSEDSSingle_Proxy.UlozSMVSEDSG2G(null, tabulka("id", pridana), tabulka("id", odebrana), relace);

            cKodyBanky b = new cKodyBanky(relace);
            b.ServerLoad(pridana.ToString());
            Assert.True((bool)b.Smvs);
            b = new cKodyBanky(relace);
            b.ServerLoad(odebrana.ToString());
            Assert.False((bool)b.Smvs);
        }

        [Fact]
        public void KapitolyUzivatele_PriradAOdeber()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid uzivatel = Guid.NewGuid();
            // Keys are chapter ids as strings and values are their labels.
            Hashtable kapitoly = new Hashtable();
            kapitoly["7c2e1d4f-0000-4000-8000-000000000201"] = "312 MF";
            kapitoly["7c2e1d4f-0000-4000-8000-000000000202"] = "333 MŠMT";

            cKodyKapitolaUzivatelSingl_Proxy.PriradKapitolyUzivateli(kapitoly, uzivatel, relace, new ExceptionCollection());

            DataTable prirazene = radky(relace, "_eKodyKapitolaUzivatel", "HL.cUzivatel_id = '" + uzivatel + "'");
            Assert.Equal(2, prirazene.Rows.Count);
            Hashtable odebrat = new Hashtable();
            // Removal is keyed by the link row id taken from the id column, not by the chapter id,
            // so the test looks up the row of the ...201 chapter first.
            DataRow mf = prirazene.Rows.Cast<DataRow>().Single(r => r["isp_kodyka_id"].ToString() == "7c2e1d4f-0000-4000-8000-000000000201");
            odebrat[mf["id"].ToString()] = "312 MF";

            // OdeberKapitolyUzivateli returns an ExceptionCollection, and an empty one means every
            // removal succeeded.
            ExceptionCollection chyby = cKodyKapitolaUzivatelSingl_Proxy.OdeberKapitolyUzivateli(odebrat, relace, new ExceptionCollection());

            Assert.Equal(0, chyby.Count);
            DataTable zbyle = radky(relace, "_eKodyKapitolaUzivatel", "HL.cUzivatel_id = '" + uzivatel + "'");
            // Single also fails when zero rows or more than one row remain, so this checks that
            // exactly the other chapter is left.
            Assert.Equal("7c2e1d4f-0000-4000-8000-000000000202", zbyle.Rows.Cast<DataRow>().Single()["isp_kodyka_id"].ToString());
        }

        [Fact]
        public void PripojStrediskaKFinancnimuMistu_PripojiAOdpoji()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid misto = Guid.NewGuid();
            Guid zustava = Guid.NewGuid();
            Guid odpojit = Guid.NewGuid();
            Guid pripojit = Guid.NewGuid();
            EdsDb.Vloz(relace, "_eKodyFinancniMistoStredisko", "cRSPKodyFinancniMisto_id", misto, "cStredisko_id", zustava);
            EdsDb.Vloz(relace, "_eKodyFinancniMistoStredisko", "cRSPKodyFinancniMisto_id", misto, "cStredisko_id", odpojit);

            // Both lists hold centre ids as strings. One centre is attached, one is detached, and
            // zustava is in neither list, so it must stay.
            cKodyFinancniMistoStrediskoSingl_Proxy.PripojStrediskaKFinancnimuMistu(relace, misto, new List<string> { pripojit.ToString() }, new List<string> { odpojit.ToString() });

            List<Guid> ocekavane = new List<Guid> { zustava, pripojit };
            ocekavane.Sort();
            // Assert.Equal compares the sorted lists element by element, so order cannot cause a
            // false failure.
            Assert.Equal(ocekavane, hodnoty(radky(relace, "_eKodyFinancniMistoStredisko", "HL.cRSPKodyFinancniMisto_id = '" + misto + "'"), "cStredisko_id"));
        }

        /// <summary>
        /// Stromy ciselniku: SQL objekt, sloupec nadrizeneho, novy objekt a volani ulozeni a smazani stromu.
        /// </summary>
        public static IEnumerable<object[]> Stromy()
        {
            // Each row gives the object, its parent column, a factory for the business object, the
            // save call that also sets validity for subordinate records, and the tree delete call.
            // The objects are cast to IPlatnostOdDo in the test.
            yield return new object[] { "_eKodyUzemi", "eKodyUzemi_id", (Func<DBGuid, SmallBaseObject>)(s => new cKodyUzemi(s)),
                (Action<SmallBaseObject>)(o => cKodyUzemiSingl_Proxy.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyUzemi((cKodyUzemi)o)),
                (Action<SmallBaseObject>)(o => cKodyUzemiSingl_Proxy.AkceSmazaniStromuKodyUzemi((cKodyUzemi)o)) };
            yield return new object[] { "_eKodySKP", "eKodySKP_id", (Func<DBGuid, SmallBaseObject>)(s => new cKodySKP(s)),
                (Action<SmallBaseObject>)(o => cKodyKSDSingl_Proxy.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodySKP((cKodySKP)o)),
                (Action<SmallBaseObject>)(o => cKodyKSDSingl_Proxy.AkceSmazaniStromuKodySKP((cKodySKP)o)) };
            yield return new object[] { "_eKodyRadku", "eKodyRadku_id", (Func<DBGuid, SmallBaseObject>)(s => new cKodyRadku(s)),
                (Action<SmallBaseObject>)(o => cKodyRadkuSingl_Proxy.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyRadku((cKodyRadku)o)),
                (Action<SmallBaseObject>)(o => cKodyRadkuSingl_Proxy.AkceSmazaniStromuKodyRadku((cKodyRadku)o)) };
            yield return new object[] { "_eKodyFunkceStatu", "eKodyFunkceStatu_id", (Func<DBGuid, SmallBaseObject>)(s => new cKodyFunkceStatu(s)),
                (Action<SmallBaseObject>)(o => cKodyFunkceStatuSingle_Proxy.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy((cKodyFunkceStatu)o)),
                (Action<SmallBaseObject>)(o => cKodyFunkceStatuSingle_Proxy.AkceSmazaniStromu((cKodyFunkceStatu)o)) };
            yield return new object[] { "_eKodyCinnost", "eKodyCinnost_id", (Func<DBGuid, SmallBaseObject>)(s => new cKodyCinnost(s)),
                (Action<SmallBaseObject>)(o => cKodyCinnostSingle_Proxy.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamy((cKodyCinnost)o)),
                (Action<SmallBaseObject>)(o => cKodyCinnostSingle_Proxy.AkceSmazaniStromu((cKodyCinnost)o)) };
        }

        [Theory]
        [MemberData(nameof(Stromy))]
        public void StromCiselniku_UlozeniZuziPlatnostPodstromu_SmazaniOdstraniPodstrom(string objekt, string sloupecNadrizeny, Func<DBGuid, SmallBaseObject> novy,
            Action<SmallBaseObject> uloz, Action<SmallBaseObject> smazStrom)
        {
            DBGuid relace = EdsDb.Prihlas();
            // The tree is root, branch, and two leaves below the branch, all valid from
            // 2020-01-01. Only list2 has an end date, 2030-12-31.
            Guid koren = EdsDb.Vloz(relace, objekt, "platnostOd", new DateTime(2020, 1, 1));
            Guid vetev = EdsDb.Vloz(relace, objekt, sloupecNadrizeny, koren, "platnostOd", new DateTime(2020, 1, 1));
            Guid list1 = EdsDb.Vloz(relace, objekt, sloupecNadrizeny, vetev, "platnostOd", new DateTime(2020, 1, 1));
            Guid list2 = EdsDb.Vloz(relace, objekt, sloupecNadrizeny, vetev, "platnostOd", new DateTime(2020, 1, 1), "platnostDo", new DateTime(2030, 12, 31));

            SmallBaseObject k = novy(relace);
            k.ServerLoad(koren.ToString());
            ((IPlatnostOdDo)k).PlatnostDo = new DateTime(2025, 12, 31);
            uloz(k);

            SmallBaseObject l = novy(relace);
            l.ServerLoad(list2.ToString());
            // After the save list2 ends on 2025-12-31 instead of 2030-12-31.
            Assert.Equal(new DateTime(2025, 12, 31), (DateTime)((IPlatnostOdDo)l).PlatnostDo);

            SmallBaseObject v = novy(relace);
            v.ServerLoad(vetev.ToString());
            // Deleting from the branch must remove the branch and both leaves but leave its
            // parent.
            smazStrom(v);

            List<Guid> zbyle = hodnoty(radky(relace, objekt, "HL.id in ('" + koren + "', '" + vetev + "', '" + list1 + "', '" + list2 + "')"), "id");
            // Of the four seeded ids only the root may remain.
            Assert.Equal(new List<Guid> { koren }, zbyle);
        }

        [Fact]
        public void UlozeniUzemi_PlatnostMimoNadrizeny_Odmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            // The parent is valid from 2020-01-01 to 2025-12-31, and the child below starts on
            // 2019-01-01, before its parent.
            Guid kraj = EdsDb.Vloz(relace, "_eKodyUzemi", "kodUzemi", "CZ099", "platnostOd", new DateTime(2020, 1, 1), "platnostDo", new DateTime(2025, 12, 31));
            cKodyUzemi okres = new cKodyUzemi(relace);
            okres.KodUzemi = "CZ0991";
            okres.EKodyUzemi_id = kraj;
            okres.PlatnostOd = new DateTime(2019, 1, 1);

            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => cKodyUzemiSingl_Proxy.AkceUlozeniANastaveniPlatnostiProPodrizeneZaznamyKodyUzemi(okres));

            // StartsWith is used because the message goes on after the parent's code.
            Assert.StartsWith("Platnost kódu CZ0991 neodpovídá platnosti nadřízeného záznamu CZ099", chyba.Message);
            // Refusal means no row with the child's code was written.
            Assert.Equal(0, radky(relace, "_eKodyUzemi", "HL.kodUzemi = 'CZ0991'").Rows.Count);
        }

        [Fact]
        public void MaPodVetve_UzelSPodvetviAUzelBezNi()
        {
            DBGuid relace = EdsDb.Prihlas();
            // Code 5 gets a child 51 linked through kodyRaCleneni_ID, and 51 gets none, so the
            // same call must answer true and then false.
            Guid cleneni = EdsDb.Vloz(relace, "_KodyRaCleneni", "kod_raCleneni", "5", "popis", "Běžné výdaje");
            Guid podvetev = EdsDb.Vloz(relace, "_KodyRaCleneni", "kod_raCleneni", "51", "popis", "Neinvestiční nákupy", "kodyRaCleneni_ID", cleneni);
            cKodRaSeskupeni bus = new cKodRaSeskupeni(relace);

            Assert.True(cKodRaSeskupeniSingl_Proxy.MaPodVetve(cleneni.ToString(), bus));
            Assert.False(cKodRaSeskupeniSingl_Proxy.MaPodVetve(podvetev.ToString(), bus));
        }
    
        [Fact]
        public void BankyISPROFIN_Prirad_Vyrad()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid banka1 = Guid.NewGuid();
            Guid banka2 = Guid.NewGuid();
            string podminka = "HL.cBanka_id in ('" + banka1 + "', '" + banka2 + "')";

            // Banks are assigned by bank id and get one link row each.
            cBankaISPROFINSingl_Proxy.PriradBankyKIsprofinu(new[] { banka1.ToString(), banka2.ToString() }, relace);

            DataTable zarazene = radky(relace, "_bankaISPROFIN", podminka);
            Assert.Equal(new List<Guid> { banka1, banka2 }.OrderBy(g => g).ToList(), hodnoty(zarazene, "cBanka_id"));
            // Removal, unlike assignment, takes link row ids, so the id of banka1's link row is
            // looked up from the table.
            string vazba1 = zarazene.Rows.Cast<DataRow>().Single(r => r["cBanka_id"].ToString() == banka1.ToString())["id"].ToString();

            cBankaISPROFINSingl_Proxy.VyradBankyZIsprofinu(new[] { vazba1 }, relace);

            // Only banka2 remains, which shows that the link id removed only its own row.
            Assert.Equal(new List<Guid> { banka2 }, hodnoty(radky(relace, "_bankaISPROFIN", podminka), "cBanka_id"));
        }

        [Fact]
        public void UlozBankovniUcet_NovyHlavniUcet_PuvodniPrestaneBytHlavni_KratkyUcetOdmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid banka = Guid.NewGuid();
            // The seeded account is already the main account of the bank.
            Guid puvodni = EdsDb.Vloz(relace, "_eBankovniUcet", "ucet", "19-123457/0710", "hlavniUcet", true, "eKodyBanky_id", banka);
            cBankovniUcet ucet = new cBankovniUcet(relace);
            ucet.Ucet = "2000145399/0800";
            ucet.HlavniUcet = true;
            ucet.EKodyBanky_id = banka;

            string id = cBankovniUcetSingl_Proxy.UlozBankovniUcet(ucet, true);

            DataTable hlavni = radky(relace, "_eBankovniUcet", "HL.eKodyBanky_id = '" + banka + "' and HL.hlavniUcet = 1");
            // After saving a new main account, only the returned id is still marked as main, and
            // both rows exist, so the old account was updated and not deleted.
            Assert.Equal(id, hlavni.Rows.Cast<DataRow>().Single()["id"].ToString());
            Assert.Equal(2, radky(relace, "_eBankovniUcet", "HL.eKodyBanky_id = '" + banka + "'").Rows.Count);
            Assert.NotEqual(puvodni.ToString(), id);

            cBankovniUcet kratky = new cBankovniUcet(relace);
            kratky.Ucet = "1";
            kratky.EKodyBanky_id = banka;
            // An account number of one character is refused with the length message. The second
            // argument is false here and true above.
            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => cBankovniUcetSingl_Proxy.UlozBankovniUcet(kratky, false));
            Assert.Equal("Nesprávně zadaný bankovní účet.\nBankovní účet musí mít délku minimálně dva znaky.", chyba.Message);
        }

        [Fact]
        public void UlozOdvetvoveTrideni_ZmenaKodu_PrepiseKodyPodstromu()
        {
            DBGuid relace = EdsDb.Prihlas();
            // The three levels have codes 7, 72 and 721, each linked to its parent by
            // eKodyOdvetvoveTrideni_id.
            Guid odvetvi = EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", "7", "nazevOdvetvi", "Doprava", "uroven", "1");
            Guid skupina = EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", "72", "nazevOdvetvi", "Silniční doprava", "uroven", "2", "eKodyOdvetvoveTrideni_id", odvetvi);
            Guid pododdil = EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", "721", "nazevOdvetvi", "Dálnice", "uroven", "3", "eKodyOdvetvoveTrideni_id", skupina);
            cKodyOdvetvoveTrideni o = new cKodyOdvetvoveTrideni(relace);
            o.ServerLoad(odvetvi.ToString());
            DBString puvodniKod = o.KodOdvetvi;
            o.KodOdvetvi = "8";

            // The original code goes in alongside the changed object so that subordinate codes can
            // be rewritten; the returned id equals the existing id, so the row is updated and not
            // inserted.
            string id = cKodyOdvetvoveTrideniSingl_Proxy.UlozOdvetvoveTrideni(o, puvodniKod, o.PlatnostOd, o.PlatnostDo);

            Assert.Equal(odvetvi.ToString(), id);
            // The prefix 7 is replaced by 8 in each descendant: 72 becomes 82 and 721 becomes 821.
            Assert.Equal("82", radky(relace, "_eKodyOdvetvoveTrideni", "HL.id = '" + skupina + "'").Rows[0]["kodOdvetvi"]);
            Assert.Equal("821", radky(relace, "_eKodyOdvetvoveTrideni", "HL.id = '" + pododdil + "'").Rows[0]["kodOdvetvi"]);
        }

        [Fact]
        public void UlozDruhoveTrideni_ZuzeniPlatnosti_ZuziPodrizene()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid trida = EdsDb.Vloz(relace, "_eKodyDruhoveTrideni", "kodPolozky", "5", "nazevPolozky", "Běžné výdaje", "uroven", "1", "platnostOd", new DateTime(2020, 1, 1));
            Guid seskupeni = EdsDb.Vloz(relace, "_eKodyDruhoveTrideni", "kodPolozky", "51", "nazevPolozky", "Neinvestiční nákupy", "uroven", "2",
                "eKodyDruhoveTrideni_id", trida, "platnostOd", new DateTime(2020, 1, 1));
            cKodyDruhoveTrideni d = new cKodyDruhoveTrideni(relace);
            d.ServerLoad(trida.ToString());
            DBDateTime puvodniOd = d.PlatnostOd;
            // Moving the class start from 2020-01-01 to 2024-01-01 makes it start later than its
            // child.
            d.PlatnostOd = new DateTime(2024, 1, 1);

            // The original start date is passed with the object, and the child's start must follow
            // it to 2024-01-01.
            cKodyDruhoveTrideniSingl_Proxy.UlozDruhoveTrideni(d, d.KodPolozky, puvodniOd, d.PlatnostDo);

            Assert.Equal(new DateTime(2024, 1, 1), Convert.ToDateTime(radky(relace, "_eKodyDruhoveTrideni", "HL.id = '" + seskupeni + "'").Rows[0]["platnostOd"]));
        }

        [Fact]
        public void UlozDruhoveTrideni_ZmenaDelkyKodu_PrepiseKodyPodrizenych()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid trida = EdsDb.Vloz(relace, "_eKodyDruhoveTrideni", "kodPolozky", "6", "nazevPolozky", "Kapitálové výdaje", "uroven", "1");
            Guid seskupeni = EdsDb.Vloz(relace, "_eKodyDruhoveTrideni", "kodPolozky", "61", "nazevPolozky", "Investiční nákupy", "uroven", "2",
                "eKodyDruhoveTrideni_id", trida);
            Guid podseskupeni = EdsDb.Vloz(relace, "_eKodyDruhoveTrideni", "kodPolozky", "611", "nazevPolozky", "Nehmotný majetek", "uroven", "3",
                "eKodyDruhoveTrideni_id", seskupeni);
            cKodyDruhoveTrideni d = new cKodyDruhoveTrideni(relace);
            d.ServerLoad(trida.ToString());
            DBString puvodniKod = d.KodPolozky;
            // The code grows from one character to two, so the rewrite cannot keep the code
            // lengths: 61 becomes 601 and 611 becomes 6011, because the leading 6 is replaced by
            // 60.
            d.KodPolozky = "60";

            cKodyDruhoveTrideniSingl_Proxy.UlozDruhoveTrideni(d, puvodniKod, d.PlatnostOd, d.PlatnostDo);

            Assert.Equal("601", radky(relace, "_eKodyDruhoveTrideni", "HL.id = '" + seskupeni + "'").Rows[0]["kodPolozky"]);
            Assert.Equal("6011", radky(relace, "_eKodyDruhoveTrideni", "HL.id = '" + podseskupeni + "'").Rows[0]["kodPolozky"]);
        }

        [Fact]
        public void KodyDruhoveTrideni_UlozANacti_ZapiseACteRok()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid rok = EdsDb.Vloz(relace, "_eKodySystemovyRok", "rok", 2003);
            cKodyDruhoveTrideni novy = new cKodyDruhoveTrideni(relace);
            novy.KodPolozky = "8";
            novy.NazevPolozky = "Financování";
            novy.Uroven = "1";
            novy.Rok = 2003;
            novy.EKodySystemovyRok_id = rok;

            // ServerSave is called on the business object itself, not through a proxy, and the
            // test then checks that the year id is written and read back unchanged.
            novy.ServerSave();

            Assert.Equal(rok.ToString(), radky(relace, "_eKodyDruhoveTrideni", "HL.id = '" + novy.ID + "'").Rows[0]["eKodySystemovyRok_id"].ToString());
            cKodyDruhoveTrideni nacteny = new cKodyDruhoveTrideni(relace);
            nacteny.ServerLoad(novy.ID);
            Assert.Equal(rok.ToString(), nacteny.EKodySystemovyRok_id.ToString());
        }

        [Fact]
        public void CopyTrideni_ZkopirujeStromDoNovehoRoku_PrazdnyRokOdmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid rokOld = EdsDb.Vloz(relace, "_eKodySystemovyRok", "rok", 2001);
            Guid rokNew = EdsDb.Vloz(relace, "_eKodySystemovyRok", "rok", 2002);
            // The source year holds a two-level tree, code 3 with child 31.
            Guid odvetvi = EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", "3", "uroven", "1", "rok", 2001, "eKodySystemovyRok_id", rokOld);
            EdsDb.Vloz(relace, "_eKodyOdvetvoveTrideni", "kodOdvetvi", "31", "uroven", "2", "rok", 2001, "eKodySystemovyRok_id", rokOld, "eKodyOdvetvoveTrideni_id", odvetvi);

            // "OT" selects which classification is copied, here the one seeded above.
            cKodyOdvetvoveTrideniSingl_Proxy.Copy(relace, "OT", rokOld.ToString(), rokNew.ToString());

            DataTable kopie = radky(relace, "_eKodyOdvetvoveTrideni", "HL.eKodySystemovyRok_id = '" + rokNew + "'");
            Assert.Equal(2, kopie.Rows.Count);
            DataRow koren = kopie.Rows.Cast<DataRow>().Single(r => r["kodOdvetvi"].ToString() == "3");
            DataRow podrizeny = kopie.Rows.Cast<DataRow>().Single(r => r["kodOdvetvi"].ToString() == "31");
            // The copied child points to the copy of the root, not to the original root, and the
            // copied root gets rok 2002.
            Assert.Equal(koren["id"].ToString(), podrizeny["eKodyOdvetvoveTrideni_id"].ToString());
            Assert.Equal(2002, Convert.ToInt32(koren["rok"]));

            // "DT" names a classification with no rows in the source year, so the same years are
            // refused.
            OnlyMessageBoxException chyba = Assert.Throws<OnlyMessageBoxException>(() => cKodyOdvetvoveTrideniSingl_Proxy.Copy(relace, "DT", rokOld.ToString(), rokNew.ToString()));
            Assert.Equal("Zdrojový rok neobsahuje data, kopírování dat nelze provést!", chyba.Message);
        }

        [Fact]
        public void MaParagrafy_OdvetviSParagrafemABezNej()
        {
            DBGuid relace = EdsDb.Prihlas();
            // Code 22 gets a child 2212 through cRozOdvetvi_id, and 23 gets none.
            Guid sParagrafem = EdsDb.Vloz(relace, "cRozOdvetvi", "kod", "22", "popis", "Doprava");
            EdsDb.Vloz(relace, "cRozOdvetvi", "kod", "2212", "popis", "Silnice", "cRozOdvetvi_id", sParagrafem);
            Guid bezParagrafu = EdsDb.Vloz(relace, "cRozOdvetvi", "kod", "23", "popis", "Vodní hospodářství");

            Assert.True(cKodOdvetvoveTrideniSingl_Proxy.MaParagrafy(sParagrafem.ToString(), new cKodOdvetvoveTrideni(relace)));
            Assert.False(cKodOdvetvoveTrideniSingl_Proxy.MaParagrafy(bezParagrafu.ToString(), new cKodOdvetvoveTrideni(relace)));
        }
    
        [Fact]
        public void ExportUzivatelu_UzivatelSVazbami()
        {
            DBGuid relace = EdsDb.Prihlas();
            // The login is unique per run, and the export filter selects only this user.
            string login = "exp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Guid uzivatel = EdsDb.Vloz(relace, "cUzivatel", "login", login, "heslo", "HASH1", "platnostOd", new DateTime(2024, 1, 1));
            Guid role = EdsDb.Vloz(relace, "cRole", "nazev", "Role " + login);
            EdsDb.Vloz(relace, "cRoleUzivatel", "cUzivatel_id", uzivatel, "cRole_id", role);
            EdsDb.Vloz(relace, "_eKodyKapitolaUzivatel", "cUzivatel_id", uzivatel, "isp_kodyka_id", new Guid("7c2e1d4f-0000-4000-8000-000000000202"));

            string davka = cUzivatelPrenosSingl_Proxy.Export("HL.login = '" + login + "'", relace);

            // davka je sifrovana klicem, ktery v kodu pouziva export
            string xml = new CYVETO.CYVETOFramework.Security.Cryptography().DecryptRijndael(davka, "YOUR_TRANSFER_ENCRYPTION_KEY");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // The batch holds exactly one user, with the login, the hash and the start date
            // written as yyyy-MM-dd.
            Assert.Equal(1, doc.SelectNodes("/EDSUser/Users/U").Count);
            System.Xml.XmlNode u = doc.SelectSingleNode("/EDSUser/Users/U");
            Assert.Equal(login, u.Attributes["login"].Value);
            Assert.Equal("HASH1", u.Attributes["pswd"].Value);
            Assert.Equal("2024-01-01", u.Attributes["od"].Value);
            // Roles and chapters refer to the user by the batch id 0, not by the database id; the
            // chapter is listed by code 333.
            Assert.Equal(1, doc.SelectNodes("/EDSUser/Roles/Role[@Kod='Role " + login + "']/U[@id='0']").Count);
            Assert.Equal(1, doc.SelectNodes("/EDSUser/KodyKas/KodyKa[@Kod='333']/U[@id='0']").Count);
        }

        [Fact]
        public void ImportUzivatelu_ZalozUzivateleAVazby_NeznamaRoleDoProtokolu_PoskozenaDavkaOdmitne()
        {
            DBGuid relace = EdsDb.Prihlas();
            string login = "imp" + Guid.NewGuid().ToString("N").Substring(0, 8);
            EdsDb.Vloz(relace, "cRole", "nazev", "Role " + login);
            // The batch names one known role and one unknown role, and chapter 312, all for the
            // user with batch id 0.
            string xml = "<EDSUser><Users><U id=\"0\" login=\"" + login + "\" pswd=\"HASH2\" od=\"2025-01-01\" /></Users>"
                + "<Roles><Role Kod=\"Role " + login + "\"><U id=\"0\" /></Role><Role Kod=\"Neznama " + login + "\"><U id=\"0\" /></Role></Roles>"
                + "<SkupinaUzivs /><KodyKas><KodyKa Kod=\"312\"><U id=\"0\" /></KodyKa></KodyKas><RTRozpoctoveOpatreniTyps /></EDSUser>";
            CYVETO.CYVETOFramework.Security.Cryptography sifra = new CYVETO.CYVETOFramework.Security.Cryptography();

            CYVETO.EDS.Ciselniky.Stare.UzivatelImportResult vysledek = cUzivatelPrenosSingl_Proxy.Import(sifra.EncryptRijndael(xml, ""), relace);

            Assert.Null(vysledek.Error);
            // An unknown role goes only into the protocol; Error stays null and the import
            // finishes.
            Assert.Contains("Uživatel " + login + " nebyl nalezen v databázi a bude vytvořen.", vysledek.Protocol);
            Assert.Contains("Role \"Neznama " + login + "\" nebyla nalezena v databázi a nebude k ní přiřazováno.", vysledek.Protocol);
            Assert.Contains("Import dokončen.", vysledek.Protocol);
            DataRow novy = radky(relace, "cUzivatel", "HL.login = '" + login + "'").Rows[0];
            Assert.Equal("HASH2", novy["heslo"]);
            // Only the known role is linked, and code 312 is stored as the chapter id ...201, the
            // same pairing used in KapitolyUzivatele_PriradAOdeber.
            Assert.Equal(1, radky(relace, "cRoleUzivatel", "HL.cUzivatel_id = '" + novy["id"] + "'").Rows.Count);
            Assert.Equal("7c2e1d4f-0000-4000-8000-000000000201", radky(relace, "_eKodyKapitolaUzivatel", "HL.cUzivatel_id = '" + novy["id"] + "'").Rows[0]["isp_kodyka_id"].ToString());

            // A batch with only an empty Users section and no other sections is refused with an
            // exception.
            Exception chyba = Assert.ThrowsAny<Exception>(() => cUzivatelPrenosSingl_Proxy.Import(sifra.EncryptRijndael("<EDSUser><Users /></EDSUser>", ""), relace));
            Assert.Equal("Neplatná nebo poškozená importní dávka vazebních tabulek uživatelů.", chyba.Message);
        }
    }
}
