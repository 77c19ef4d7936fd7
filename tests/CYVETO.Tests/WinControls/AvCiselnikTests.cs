/*
 * Tests the code-list controls in two groups. The first group fills them from in-memory DataTables
 * through LoadSeznam and checks how IdentString follows AdditionalParms, how setting Key on one
 * control narrows the CurrentDataView of the controls listed in its CiselnikyKPrenacteni, and
 * which rows a selection keeps. The second group runs in the "EdsDb" collection: each test first
 * writes the connection settings and installs an admin session, then checks loading rows from the
 * PostgreSQL server, lookup by Display, the Aktual filter, automatic selection of a single
 * required row and the parameter handed to a grid's load object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Ciselniky;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Identita nacitani zakladu ciselniku AvCiselnik (klic sdilenych nactenych dat) na ciselniku z 014.
    /// </summary>
    public class AvCiselnikTests
    {
        [Fact]
        public void IdentString_ZavisiNaZdrojiAParametrech()
        {
            // Two fresh instances with no extra parameters must give equal IdentString; this
            // equality is the baseline the later steps change and restore.
            CiselnikKodRadkuISP a = new CiselnikKodRadkuISP();
            CiselnikKodRadkuISP b = new CiselnikKodRadkuISP();
            Assert.Equal(a.IdentString, b.IdentString);
            Assert.Equal("cCiselnikKodRadkuISP", a.SqlObjectName);

            // Setting Akce_id stores it in AdditionalParms under "akce_id", and that parameter
            // change alone is enough to make b's IdentString differ from a's.
            b.Akce_id = "7";
            Assert.NotEqual(a.IdentString, b.IdentString);
            Assert.Equal("7", b.AdditionalParms["akce_id"]);

            // Clearing Akce_id must remove the key, not keep it with a null value; only then does
            // b's identity match a's again.
            b.Akce_id = null;
            Assert.False(b.AdditionalParms.ContainsKey("akce_id"));
            Assert.Equal(a.IdentString, b.IdentString);
        }

        [Fact]
        public void ZakazkaZuziPobocky_JednorazovaSkrytaADuplicitniKodJednou()
        {
            // Contract X points at branch B; the branch table below is filtered by X once X is
            // selected.
            DataTable zakazky = new DataTable();
            zakazky.Columns.Add("id", typeof(string));
            zakazky.Columns.Add("kodZakazky", typeof(string));
            zakazky.Columns.Add("cPobocka_id", typeof(string));
            zakazky.Rows.Add("X", "Z1", "B");
            DataTable pobocky = new DataTable();
            pobocky.Columns.Add("id", typeof(string));
            pobocky.Columns.Add("kodPobocky", typeof(string));
            pobocky.Columns.Add("cZakazka_id", typeof(string));
            pobocky.Columns.Add("nastupce", typeof(string));
            pobocky.Columns.Add("jednorazovy", typeof(string));
            pobocky.Columns.Add("kodCiselniku", typeof(int));
            // Branch A belongs to X but names B as its nastupce, so the test expects B's code P2
            // in A's place even though B's own cZakazka_id is Y.
            pobocky.Rows.Add("A", "P1", "X", "B", "N", 0);
            pobocky.Rows.Add("B", "P2", "Y", null, "N", 0);
            // Branch D belongs to X but has jednorazovy "A", and the expected result leaves P3
            // out.
            pobocky.Rows.Add("D", "P3", "X", null, "A", 0);
            // E and E2 are different ids with the same code P4; the expected list holds P4 only
            // once.
            pobocky.Rows.Add("E", "P4", "X", null, "N", 1);
            pobocky.Rows.Add("E2", "P4", "X", null, "N", 1);
            CiselnikZakazka zakazka = new CiselnikZakazka();
            CiselnikPobocka pobocka = new CiselnikPobocka();
            zakazka.LoadSeznam(zakazky);
            pobocka.LoadSeznam(pobocky);
            // Listing pobocka here is what lets the Key assignment below re-filter pobocka; the
            // test sets up no other link between the two controls.
            zakazka.CiselnikyKPrenacteni = new CYVETO.WinControls.Interfaces.IZavisleCiselniky[] { pobocka };

            zakazka.Key = "X";

            List<string> kody = new List<string>();
            foreach (DataRowView r in pobocka.CurrentDataView)
                kody.Add(r["kodPobocky"].ToString());
            // Codes are sorted ordinally so the assertion does not depend on the order in which
            // the view returns rows.
            kody.Sort(StringComparer.Ordinal);
            // P1 ma nastupce P2, jednorazova P3 se nenabizi a kod P4 je jen jednou.
            Assert.Equal(new[] { "P2", "P4" }, kody.ToArray());
        }

        [Fact]
        public void PobockaVymazana_ZakazkyBezFiltruPobocky_DalsiVyberZnovuZuzi()
        {
            DataTable pobocky = new DataTable();
            pobocky.Columns.Add("id", typeof(string));
            pobocky.Columns.Add("kodPobocky", typeof(string));
            pobocky.Columns.Add("predchudce", typeof(string));
            pobocky.Columns.Add("nastupce", typeof(string));
            pobocky.Columns.Add("jednorazovy", typeof(string));
            // Only branch B exists; contract Y below points at C, which is not in this table.
            pobocky.Rows.Add("B", "P2", "", null, "N");
            DataTable zakazky = new DataTable();
            zakazky.Columns.Add("id", typeof(string));
            zakazky.Columns.Add("kodZakazky", typeof(string));
            zakazky.Columns.Add("cPobocka_id", typeof(string));
            zakazky.Rows.Add("X", "Z1", "B");
            zakazky.Rows.Add("Y", "Z2", "C");
            CiselnikPobocka pobocka = new CiselnikPobocka();
            CiselnikZakazka zakazka = new CiselnikZakazka();
            pobocka.LoadSeznam(pobocky);
            zakazka.LoadSeznam(zakazky);
            pobocka.CiselnikyKPrenacteni = new CYVETO.WinControls.Interfaces.IZavisleCiselniky[] { zakazka };

            // Selecting B leaves only contract X (1 row), clearing Key lifts the filter (both
            // rows), and selecting B again must narrow to 1 once more, so a cleared filter has to
            // be reapplied on the next selection.
            pobocka.Key = "B";
            Assert.Equal(1, zakazka.CurrentDataView.Count);
            pobocka.Key = null;
            Assert.Equal(2, zakazka.CurrentDataView.Count);
            pobocka.Key = "B";
            Assert.Equal(1, zakazka.CurrentDataView.Count);
        }

        [Fact]
        public void ZakazkaBezPobocek_NabidneJenPobockyProVsechny()
        {
            DataTable zakazky = new DataTable();
            zakazky.Columns.Add("id", typeof(string));
            zakazky.Columns.Add("kodZakazky", typeof(string));
            zakazky.Columns.Add("cPobocka_id", typeof(string));
            zakazky.Rows.Add("X", "Z1", "A");
            zakazky.Rows.Add("Y", "Z2", "G");
            DataTable pobocky = new DataTable();
            pobocky.Columns.Add("id", typeof(string));
            pobocky.Columns.Add("kodPobocky", typeof(string));
            pobocky.Columns.Add("cZakazka_id", typeof(string));
            pobocky.Columns.Add("nastupce", typeof(string));
            pobocky.Columns.Add("jednorazovy", typeof(string));
            pobocky.Columns.Add("kodCiselniku", typeof(int));
            // P1 is bound to contract X; P5 has no contract (null cZakazka_id) and kodCiselniku 1.
            pobocky.Rows.Add("A", "P1", "X", null, "N", 0);
            pobocky.Rows.Add("G", "P5", null, null, "N", 1);
            CiselnikZakazka zakazka = new CiselnikZakazka();
            CiselnikPobocka pobocka = new CiselnikPobocka();
            zakazka.LoadSeznam(zakazky);
            pobocka.LoadSeznam(pobocky);
            zakazka.CiselnikyKPrenacteni = new CYVETO.WinControls.Interfaces.IZavisleCiselniky[] { pobocka };

            // With X selected only P1 is offered: X has a branch of its own, so the branch without
            // a contract is not added to it.
            zakazka.Key = "X";
            Assert.Equal(1, pobocka.CurrentDataView.Count);
            Assert.Equal("P1", pobocka.CurrentDataView[0]["kodPobocky"]);
            // Zakazka Y nema vlastni pobocky: nabidnou se jen pobocky pro vsechny, ne P1 zakazky X.
            zakazka.Key = "Y";
            Assert.Equal(1, pobocka.CurrentDataView.Count);
            Assert.Equal("P5", pobocka.CurrentDataView[0]["kodPobocky"]);
        }

        [Fact]
        public void UcetAnal_VyberJenUcty_DvaUctyUkazeOba()
        {
            DataTable ucty = new DataTable();
            ucty.Columns.Add("id", typeof(string));
            ucty.Columns.Add("cisloUctu", typeof(string));
            ucty.Columns.Add("nazevUctu", typeof(string));
            // Three accounts are loaded; only A and C are then picked, and the view must show
            // exactly those two.
            ucty.Rows.Add("A", "311 00000000000001", "Odberatele");
            ucty.Rows.Add("B", "321 00000000000001", "Dodavatele");
            ucty.Rows.Add("C", "501 00000000000001", "Spotreba");
            CiselnikUcetAnal c = new CiselnikUcetAnal();
            c.LoadSeznam(ucty);

            c.VyberJenUcty(new[] { "A", "C" });
            // Ids are ordered before comparing, so the view's row order does not matter.
            Assert.Equal(new[] { "A", "C" }, c.CurrentDataView.Cast<DataRowView>().Select(r => r["id"].ToString()).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void UsCleneniTree_JenNezruseneAJenNeurcene_JdouDoParametruNacteni()
        {
            CiselnikUsCleneniTree c = new CiselnikUsCleneniTree();
            // A new control has no "jenNezrusene" key at all, not a false value.
            Assert.False(c.AdditionalParms.ContainsKey("jenNezrusene"));

            c.JenNezrusene = true;
            c.JenNeurcKZANeZruseni = true;
            // Both flags are stored as boolean true, not as text.
            Assert.Equal(true, c.AdditionalParms["jenNezrusene"]);
            Assert.Equal(true, c.AdditionalParms["jenNeurcKZANeZruseni"]);

            // Turning the flag off removes the key again, the same rule as for Akce_id above.
            c.JenNezrusene = false;
            Assert.False(c.AdditionalParms.ContainsKey("jenNezrusene"));
        }
    }

    /// <summary>
    /// Nacteni ciselniku pres datovou komunikaci: Init("cOkres") cte dsp_cOkres_select z databaze, kterou
    /// spusti db/start.sh (port v CYVETO_PG_PORT). Zapisuje nastaveni pripojeni programu jako testy EDS,
    /// proto bezi ve stejne kolekci.
    /// </summary>
    [Collection("EdsDb")]
    public class AvCiselnikDatabaseTests
    {
        /// <summary>
        /// Ids of the district rows the test database is expected to hold; the tests compare Key
        /// with them and look up rows by them.
        /// </summary>
        private const string Praha = "7c2e1d4f-0000-4000-8000-000000000301";
        private const string Brno = "7c2e1d4f-0000-4000-8000-000000000302";

        /// <summary>
        /// Zapise nastaveni pripojeni programu, prihlasi uzivatele admin a nastavi jeho relaci klientovi.
        /// </summary>
        private static void prihlas()
        {
            // Settings are written before login so that later data calls made by the controls find
            // the connection; ZapisNastaveni writes at most once per run.
            TestDatabase.ZapisNastaveni();
            // The returned session id is installed on Session.Current, so every load the controls
            // make afterwards runs in the admin session.
            Session.Current.NastavSiNoveSessionID(TestDatabase.Prihlas(), "AvCiselnikTests", null);
        }

        [Fact]
        public void Init_NacteRadkyZeServeru_KlicAZobrazeni()
        {
            prihlas();
            CiselnikOkres c = new CiselnikOkres();
            Assert.Equal("cOkres", c.SqlObjectName);
            // Before any Key is set nothing has been loaded, so there is no view yet.
            Assert.Null(c.CurrentDataView);

            // prirazeni klice nenactena data nacte
            c.Key = Brno;
            // Assigning Key is enough to load the data; Display and DetailText are then filled
            // from Brno's row.
            Assert.True(c.Loaded);
            Assert.Equal(Brno, c.Key);
            Assert.Equal("Brno-město", c.Display);
            Assert.Equal("CZ0642", c.DetailText);

            // CiselnikOkres pri cteni dat pro popup prepne zobrazeni na kod a nazev da do popisku
            Assert.Equal(3, c.DataProCiselnik.Count);
            Assert.Equal("kod", c.DisplayField);
            Assert.True(c.PopisekVisible);
            Assert.Equal(new[] { "kod", "nazev" }, c.DataSetNames);

            // Display now means the kod column, so the code CZ0100 finds Praha's row and sets its
            // id as Key.
            c.Display = "CZ0100";
            Assert.Equal(Praha, c.Key);
        }

        [Fact]
        public void PovinnyCiselnikSJedinymRadkem_FormularPriVyznaceniPovinnychRadekNacteAVybere()
        {
            prihlas();
            // stredisko formulare EDS (ProjektPanel): v databazi je jedine; ciselnik jeste nic nenacetl
            CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS stredisko = new CYVETO.EDS.Ciselniky.ciselnikStrediskoEDS { Povinne = true };
            CYVETO.WinControls.Custom.AvFormBasedOnUserControl formular = new CYVETO.WinControls.Custom.AvFormBasedOnUserControl();
            formular.Controls.Add(stredisko);

            // Marking required fields is expected to load the control and, since only one row
            // exists, select it; the selection shows in Display and DetailText.
            formular.ZvyrazniPovinne(stredisko);

            Assert.Equal("100", stredisko.Display);
            Assert.Equal("Ústředí", stredisko.DetailText);
        }

        [Fact]
        public void Aktual_SkryjeOkresSUkoncenouPlatnosti()
        {
            prihlas();
            CiselnikOkres c = new CiselnikOkres();
            // Data are loaded explicitly here, without setting Key first.
            c.NactiRucneData();
            Assert.Equal(3, c.CurrentDataView.Count);

            // Aktual narrows the view from 3 rows to 2; Jeseník, whose validity has ended, is the
            // row dropped.
            c.Aktual = true;
            Assert.Equal(2, c.CurrentDataView.Count);
            Assert.DoesNotContain("Jeseník", new List<string>(radky(c.CurrentDataView, "nazev")));
        }

        [Fact]
        public void ZapsanyKod_VybereRadekZDatabaze_NeznamyKodOdmitne()
        {
            prihlas();
            CiselnikOkres c = new CiselnikOkres();
            c.NactiRucneData();

            // zapsany nazev okresu (DisplayField) se hleda bez ohledu na velikost pismen
            c.Display = "brno-město";
            Assert.Equal(Brno, c.Key);
            Assert.Equal("CZ0642", c.DetailText);

            // nazev, ktery v ciselniku neni, nic nevybere: vyber zustane
            c.Display = "Kocourkov";
            Assert.Equal(Brno, c.Key);
            // The current row also stays on Brno, so Key and the shown row remain consistent after
            // the failed lookup.
            Assert.Equal("Brno-město", c.CurrentDataRow["nazev"]);
        }

        [Fact]
        public void VyberHOM_PripojDataSCiselnikem_DatovyZdrojDostaneCiselnik()
        {
            prihlas();
            CYVETO.WinControls.CiselnikyVyber.CiselnikStrediskoHOMVyber vyber = new CYVETO.WinControls.CiselnikyVyber.CiselnikStrediskoHOMVyber();
            // pohled cHOMAgenda v databazi testu nema sloupec vyberu S$cislo; hlaseni o sloupcich test zavre
            Hlaseni.Zachyt(() => vyber.PripojData(null, 5));
            // The grid field is private and is read through the StartTests.pole helper.
            CYVETO.WinControls.Agendy.AvSeznamSCudly grid = (CYVETO.WinControls.Agendy.AvSeznamSCudly)CYVETO.Tests.Start.StartTests.pole(vyber, "grid");
            // The second argument of PripojData must arrive in the grid's load parameters under
            // "ciselnik" with the same value 5.
            Assert.Equal(5, grid.ObjektProLoad.AdditionalParms["ciselnik"]);
        }

        private static IEnumerable<string> radky(DataView dv, string sloupec)
        {
            // Values are yielded lazily as strings; Convert.ToString turns a DBNull cell into an
            // empty string.
            foreach (DataRowView r in dv)
                yield return Convert.ToString(r[sloupec]);
        }
    }
}
