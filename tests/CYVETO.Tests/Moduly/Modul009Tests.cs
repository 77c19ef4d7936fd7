/*
 * Tests of report module 009. Modul009CasovacTests computes report timer schedules in memory, with
 * no database session. Modul009DatabazeTests runs against the PostgreSQL test database through
 * TestDatabase. It covers form reports and their elements, timer execution, storing DMS documents
 * in SQL, and export and import of data sources and report definitions. The export/import tests
 * hard-delete the records in between, so the import recreates them under their old ids, and then
 * reload and compare them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.CYVETOFramework.Security;
using CYVETO.DMS;
using CYVETO.StandIn.PostgreSql;
using CYVETO.Sys;
using Xunit;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Casovace sestav: nasledujici odeslani podle typu casovani a rozsahu opakovani.
    /// </summary>
    public class Modul009CasovacTests
    {
        /// <summary>
        /// The timer is built with a null session and never saved. Enum values are stored as their
        /// names, and only the time of day of CasSpusteni is used, which the expected results show
        /// because they fall on other dates at 7:30.
        /// </summary>
        private static cRDTimer casovac(cRDTimer.TypCasovaniEnum typ, cRDTimer.RozsahOpakovaniEnum rozsah)
        {
            cRDTimer t = new cRDTimer(DBGuid.Null);
            t.TypCasovani = typ.ToString();
            t.RozsahOpakovani = rozsah.ToString();
            t.CasSpusteni = new DateTime(2000, 1, 1, 7, 30, 0);
            return t;
        }

        [Fact]
        public void Tydne_DalsiVybranyDenPoCasuSpusteni()
        {
            cRDTimer t = casovac(cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Tydny, cRDTimer.RozsahOpakovaniEnum.Neomezene);
            // Days are bit flags, so several can be chosen with a bitwise OR.
            t.Tydne = (int)(cRDTimer.DnyEnum.Pondeli | cRDTimer.DnyEnum.Streda);
            t.Zacatek = new DateTime(2026, 1, 1);
            // pondeli 5. 1. 2026 v 7:00 je pred casem spusteni, v 8:00 uz po nem
            Assert.Equal(new DateTime(2026, 1, 5, 7, 30, 0), t.VypoctiNasledujiciOdeslani(new DateTime(2026, 1, 5, 7, 0, 0)));
            // At 8:00 on Monday the Monday run at 7:30 is already past, so the next run is
            // Wednesday, the next chosen day, at 7:30.
            Assert.Equal(new DateTime(2026, 1, 7, 7, 30, 0), t.VypoctiNasledujiciOdeslani(new DateTime(2026, 1, 5, 8, 0, 0)));
        }

        [Fact]
        public void Mesicne_VybranyMesicADenAKonecDne()
        {
            cRDTimer t = casovac(cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Mesice, cRDTimer.RozsahOpakovaniEnum.KonecDne);
            t.Mesicne = (int)(cRDTimer.MesiceEnum.Leden | cRDTimer.MesiceEnum.Cerven);
            t.DenVMesici = 15;
            t.KonecDatum = new DateTime(2026, 12, 31);
            // From a day after the January 15th run, the next chosen month is June, so the result
            // is June 15 at 7:30. From July on, the next run would be in January, after
            // KonecDatum, so no run follows.
            Assert.Equal(new DateTime(2026, 6, 15, 7, 30, 0), t.VypoctiNasledujiciOdeslani(new DateTime(2026, 1, 20)));
            Assert.Equal(cRDTimer.ZadneDalsiOdeslani, t.VypoctiNasledujiciOdeslani(new DateTime(2026, 7, 1)));
        }

        [Fact]
        public void KonkretniDatumAKonecPo_PoOdeslaniZadneDalsi()
        {
            cRDTimer jednou = casovac(cRDTimer.TypCasovaniEnum.KonkretniDatum, cRDTimer.RozsahOpakovaniEnum.Neomezene);
            jednou.PevneDatum = new DateTime(2026, 3, 10);
            Assert.Equal(new DateTime(2026, 3, 10, 7, 30, 0), jednou.VypoctiNasledujiciOdeslani(new DateTime(2026, 1, 1)));
            // ZaznamenejOdeslani records a send and recalculates NasledujiciOdeslani; a fixed-date
            // timer has nothing left after its one send.
            jednou.ZaznamenejOdeslani(new DateTime(2026, 3, 10, 7, 30, 0));
            Assert.Equal(cRDTimer.ZadneDalsiOdeslani, jednou.NasledujiciOdeslani.ToDateTime());

            cRDTimer dvakrat = casovac(cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Tydny, cRDTimer.RozsahOpakovaniEnum.KonecPo);
            dvakrat.Tydne = (int)cRDTimer.DnyEnum.Patek;
            dvakrat.KonecPocet = 2;
            // With KonecPo and a count of 2, the first Friday send leaves one more, a week later
            // at the same time.
            dvakrat.ZaznamenejOdeslani(new DateTime(2026, 1, 2, 7, 30, 0));
            Assert.Equal(new DateTime(2026, 1, 9, 7, 30, 0), dvakrat.NasledujiciOdeslani.ToDateTime());
            dvakrat.ZaznamenejOdeslani(new DateTime(2026, 1, 9, 7, 30, 0));
            Assert.Equal(2, dvakrat.PocetOdeslani.ToInt32());
            // After the second send PocetOdeslani reaches KonecPocet, so no further send is
            // scheduled.
            Assert.Equal(cRDTimer.ZadneDalsiOdeslani, dvakrat.NasledujiciOdeslani.ToDateTime());
        }
    }

    /// <summary>
    /// Definice sestav a dokumenty DMS v SQL nad PostgreSQL (db/start.sh, port v CYVETO_PG_PORT).
    /// </summary>
    public class Modul009DatabazeTests
    {
        /// <summary>
        /// Every database test starts here, so TestDatabase.ZapisNastaveni always runs before the
        /// login.
        /// </summary>
        private static DBGuid prihlas()
        {
            TestDatabase.ZapisNastaveni();
            return TestDatabase.Prihlas();
        }

        [Fact]
        public void FormularovaSestava_UlozPrvkyASmazOdebrane()
        {
            DBGuid relace = prihlas();
            cRDReportDefinition sestava = new cRDReportDefinition(relace);
            sestava.Jmeno = "Test formulare";
            sestava.Dispozice = "S";
            cRDFieldDefinition popisek = new cRDFieldDefinition(relace) { Typ = "LABEL", Jmeno = "Popisek", Pozice = "10;20", ZIndex = 1 };
            cRDFieldDefinition obrazek = new cRDFieldDefinition(relace) { Typ = "IMAGE", Jmeno = "Logo", Zdroj = new byte[] { 1, 2, 3 } };
            // UlozFormReport takes the elements to save and, as its last argument, the elements to
            // remove, and returns the report id.
            string id = cRDReportDefinitionSingl_Proxy.UlozFormReport(sestava, new List<cRDFieldDefinition> { popisek, obrazek }, new List<cRDFieldDefinition>());
            Guid guid = new Guid(id);
            Assert.True(cRDFieldDefinition.ExistsRecords(relace, HL => HL.CRDReportDefinition_id.ToGuid() == guid));
            // The first character of Dispozice, 'S', maps to Shared.
            Assert.Equal(DispositionEnum.Shared, DispositionConvert.DispositionCharToEnum[((string)sestava.Dispozice)[0]]);

            // The second save keeps the label and removes the image, so one element remains, with
            // its position unchanged.
            cRDReportDefinitionSingl_Proxy.UlozFormReport(sestava, new List<cRDFieldDefinition> { popisek }, new List<cRDFieldDefinition> { obrazek });
            List<cRDFieldDefinition> prvky = cRDFieldDefinition.LoadToList(relace, "HL.cRDReportDefinition_id = '" + id + "'");
            Assert.Single(prvky);
            Assert.Equal("Popisek", prvky[0].Jmeno.ToString());
            Assert.Equal("10;20", prvky[0].Pozice.ToString());
        }

        [Fact]
        public void Casovac_SpusteniNaplanujeDalsiOdeslani()
        {
            DBGuid relace = prihlas();
            cRDTimer casovac = new cRDTimer(relace);
            casovac.Nazev = "Tydenni prehled";
            casovac.TypCasovani = cRDTimer.TypCasovaniEnum.OpakovaneSpousteni_Tydny.ToString();
            casovac.RozsahOpakovani = cRDTimer.RozsahOpakovaniEnum.Neomezene.ToString();
            casovac.Tydne = (int)(cRDTimer.DnyEnum.Pondeli | cRDTimer.DnyEnum.Patek);
            casovac.CasSpusteni = new DateTime(2000, 1, 1, 6, 0, 0);
            string id = casovac.ClientSave();

            casovac = (cRDTimer)new cRDTimer(relace).ClientLoad(id);
            // SpustCasovac runs the timer and returns the next send; with Monday and Friday
            // chosen, that falls on one of those days within a week.
            DateTime dalsi = cRDTimerSingl_Proxy.SpustCasovac(relace, casovac, "127.0.0.1", "cyveto");
            Assert.True(dalsi > DateTime.Now && dalsi <= DateTime.Now.AddDays(7));
            Assert.True(dalsi.DayOfWeek == DayOfWeek.Monday || dalsi.DayOfWeek == DayOfWeek.Friday);
            cRDTimer ulozeny = (cRDTimer)new cRDTimer(relace).ClientLoad(id);
            // The returned time must also be stored on the timer record.
            Assert.Equal(dalsi, ulozeny.NasledujiciOdeslani.ToDateTime());
        }

        [Fact]
        public void DokumentVSql_BezServeruELOSeUloziANacte()
        {
            DBGuid relace = prihlas();
            // An empty ELOUrl routes documents to SQL; the next assertion checks this
            // precondition.
            cParametry.UlozHodnotu("ELOUrl", relace, "", "EL");
            Assert.True(DMSUtils.SaveDocumentsToSQLInsteadOfELO(relace));

            string soubor = Path.GetTempFileName();
            File.WriteAllText(soubor, "obsah smlouvy");
            cDokumentDMS dokument = new cDokumentDMS(relace);
            dokument.Jmeno = "Smlouva";
            dokument.AddAttachment(soubor, "smlouva.txt", null);
            dokument.SaveToSQL();

            // A document is looked up by its id; the check below shows an unknown id gives null.
            DMSDocumentInDB ulozeny = DMSDocumentInDB.GetDMSFilesInfoFromDB((DBGuid)dokument.ID, relace);
            Assert.Equal("smlouva.txt", ulozeny.FileName);
            string cil = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // SaveDocFileAs writes the stored content to the target path and reports that path as
            // OriginalFileName.
            EloDocument.SaveDocFileAsBack back = ulozeny.SaveDocFileAs(cil, EloDocument.UlozitDokumentEnum.Editovatelny, relace);
            Assert.Equal(cil, back.OriginalFileName);
            Assert.Equal("obsah smlouvy", File.ReadAllText(cil));
            Assert.Null(DMSDocumentInDB.GetDMSFilesInfoFromDB(Guid.NewGuid(), relace));

            // The toggle returns the new state name: the first call detaches the document and the
            // call on the reloaded copy attaches it again.
            Assert.Equal("Odpojeny", DMSUtilsSingle_Proxy.AttachDetachDMSDocument(dokument));
            cDokumentDMS nacteny = (cDokumentDMS)new cDokumentDMS(relace).ClientLoad(dokument.ID);
            Assert.Equal("Odpojeny", nacteny.Deleted.ToString());
            Assert.Equal("Pripojeny", DMSUtilsSingle_Proxy.AttachDetachDMSDocument(nacteny));
        }

        [Fact]
        public void DatovyZdroj_ExportVcetneZdrojovehoAImport()
        {
            DBGuid relace = prihlas();
            cRDDatovyZdroj zaklad = new cRDDatovyZdroj(relace) { Nazev = "Uzivatele", InterniNazev = "cUzivatel", Zakladni = true, Dispozice = "S" };
            cRDDatovyZdrojSloupec login = new cRDDatovyZdrojSloupec(relace) { NazevSql = "login", Nadpis = "Login" };
            zaklad.Columns.Add(login);
            ProcObjectBusiness proc = new ProcObjectBusiness();
            // The table name is given with spaces and mixed case; the test expects it back trimmed
            // and lowercased as "cuzivatel".
            proc.JoinedTables.Add(new JoinObjectBusiness { TableName = " cUzivatel ", TableAlias = "HL" });
            Guid zakladId = new Guid(cRDDatovyZdrojSingl_Proxy.SaveDatovyZdrojSDiagramem(zaklad, "<diagram/>", proc));

            // odvozeny zdroj pouziva sloupec zakladniho: ten zustava sloupcem zakladniho a vznikne puvod
            cRDDatovyZdroj odvozeny = new cRDDatovyZdroj(relace) { Nazev = "Loginy", InterniNazev = "cUzivatel", Dispozice = "P" };
            // The base source's column object is reused. After saving, it still belongs to the
            // base source, and an origin record links the derived source to the base.
            odvozeny.Columns.Add(login);
            Guid odvozenyId = new Guid(cRDDatovyZdrojSingl_Proxy.SaveDatovyZdrojSDiagramem(odvozeny, "<diagram/>", new ProcObjectBusiness()));
            Assert.Equal(zakladId, login.cRDDatovyZdrojId);
            Assert.Contains(cRDDatovyZdrojSingl_Proxy.GetZdrojsWithIdBasedOnTable(relace, odvozenyId.ToString()), z => z.BasedOnTableName == "cuzivatel" && z.RDDatovyZdroj.ID == zakladId.ToString());
            // A source is never listed as based on itself.
            Assert.DoesNotContain(cRDDatovyZdrojSingl_Proxy.GetZdrojsWithIdBasedOnTable(relace, zakladId.ToString()), z => z.RDDatovyZdroj.ID == zakladId.ToString());

            // Only the derived source is exported, yet the import protocol has two rows, so the
            // export must also carry its base source.
            string export = cRDDatovyZdrojSingl_Proxy.ExportRDDatovyZdrojs(relace, new[] { odvozenyId });
            new cRDDatovyZdroj(relace).ClientHardDelete(odvozenyId.ToString());
            new cRDDatovyZdroj(relace).ClientHardDelete(zakladId.ToString());
            RDProtocol protokol = cRDDatovyZdrojSingl_Proxy.ImportRDDatovyZdrojs(relace, export);
            Assert.Equal(2, protokol.Radky.Count);

            cRDDatovyZdroj nacteny = (cRDDatovyZdroj)new cRDDatovyZdroj(relace).ClientLoad(odvozenyId.ToString());
            Assert.Equal("Loginy", nacteny.Caption);
            Assert.Equal("login", nacteny.VratStrukturuSloupcu()[0].NazevSQL);
            Assert.Single(cRDDatovyZdrojPuvod.LoadToList(relace, "cRDDatovyZdroj_id_vysledny = '" + odvozenyId + "' and cRDDatovyZdroj_id_zdrojovy = '" + zakladId + "'"));
        }

        [Fact]
        public void DefiniceSestavy_SloupceASkupinyExportImport()
        {
            DBGuid relace = prihlas();
            cRDReportDefinition sestava = new cRDReportDefinition(relace);
            sestava.Jmeno = "Prehled";
            sestava.Nadpis = "Prehled uzivatelu";
            sestava.Dispozice = "S";
            // sloupce navrhare: razeni sestupne a agregace pocet se ulozi jako 'D' a 'C'
            ((IReportDesign)sestava).Columns = new List<IColumn> { new cRDColumnDefinition(relace) { SqlName = "login", Caption = "Login", SortDirection = SortDirectionEnum.DESC, Aggregate = AggregateEnum.Count } };
            sestava.RDGroupDefinition.Add(new cRDGroupDefinition(relace) { SqlName = "jmeno" });
            string id = sestava.ClientSave();

            string export = cRDReportDefinitionSingl_Proxy.ExportReport(relace, new[] { new Guid(id) });
            new cRDReportDefinition(relace).ClientHardDelete(id);
            // The import protocol has one row per imported report.
            Assert.Single(cRDReportDefinitionSingl_Proxy.ImportReport(relace, export).Radky);

            cRDReportDefinition nactena = (cRDReportDefinition)new cRDReportDefinition(relace).ClientLoad(id);
            cRDColumnDefinition sloupec = Assert.Single(nactena.RDColumnDefinitions);
            Assert.Equal("D", sloupec.Razeni.ToString());
            Assert.Equal("C", sloupec.Agregace.ToString());
            Assert.Equal("jmeno", Assert.Single(nactena.RDGroupDefinition).NazevDb.ToString());

            // navrhar dostane ulozenou definici jako navrh se sloupci
            ReportDesignData navrh = (ReportDesignData)cRDReportDefinitionSingl_Proxy.CopyReportDesign(nactena, new ReportDesignData());
            Assert.Equal("Prehled uzivatelu", navrh.Nadpis);
            Assert.Equal(SortDirectionEnum.DESC, Assert.Single(navrh.Columns).SortDirection);
        }
    }
}
