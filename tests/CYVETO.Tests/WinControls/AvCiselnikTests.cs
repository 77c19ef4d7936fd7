using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.StandIn.PostgreSql;
using CYVETO.Sys;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.Custom;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Pravidla zakladu ciselniku AvCiselnik na ciselnicich z 014: vyber klicem a kodem, filtr potomka,
    /// sloupce popupu, identita nacitani a priznaky filtru sestav. Data dodava LoadSeznam(DataTable).
    /// </summary>
    public class AvCiselnikTests
    {
        private static DataTable kodyRadku()
        {
            DataTable t = new DataTable("cCiselnikKodRadkuISP");
            t.Columns.Add("id", typeof(string));
            t.Columns.Add("kod_ra", typeof(string));
            t.Columns.Add("popis", typeof(string));
            t.Columns.Add("charakter", typeof(string));
            t.Rows.Add("1", "R01", "První", "A");
            t.Rows.Add("2", "R02", "Druhý", "B");
            t.Rows.Add("3", "R03", "Třetí", "A");
            return t;
        }

        private static CiselnikKodRadkuISP nacteny()
        {
            CiselnikKodRadkuISP c = new CiselnikKodRadkuISP();
            c.LoadSeznam(kodyRadku());
            return c;
        }

        [Fact]
        public void Key_VybereRadek_NeznamyKlicVyberZrusi()
        {
            CiselnikKodRadkuISP c = nacteny();
            string zmena = null;
            c.AfterKeyChangeEvent += (sender, novy) => zmena = novy;

            c.Key = "2";
            Assert.Equal("2", c.Key);
            Assert.Equal("R02", c.Display);
            Assert.Equal("Druhý", c.DetailText);
            Assert.Equal("Druhý", c.CurrentDataRow["popis"]);
            Assert.Equal("2", zmena);

            c.Key = "99";
            Assert.Null(c.Key);
            Assert.Null(c.CurrentDataRow);
            Assert.Equal("", c.Display);
        }

        [Fact]
        public void ZapsanyKod_VybereRadekBezOhleduNaVelikostPismen()
        {
            CiselnikKodRadkuISP c = nacteny();
            c.Display = "r03";
            Assert.Equal("3", c.Key);
            Assert.Equal("Třetí", c.DetailText);

            c.Display = "";
            Assert.Null(c.Key);
        }

        [Fact]
        public void FiltrPotomka_SkryjeRadky_AlePoNacteniPlatiZnovu()
        {
            CiselnikKodRadkuISP c = nacteny();
            c.Charakter = "A";
            Assert.Equal(2, c.CurrentDataView.Count);

            // po novem nacteni se filtr (VratRowFilter potomka) pouzije znovu
            c.LoadSeznam(kodyRadku());
            Assert.Equal(2, c.CurrentDataView.Count);
            Assert.Contains("charakter = 'A'", c.CurrentDataView.RowFilter);
        }

        [Fact]
        public void Aktual_SkryjeNeplatneRadky()
        {
            DataTable t = kodyRadku();
            t.Columns.Add("platnostOd", typeof(DateTime));
            t.Columns.Add("platnostDo", typeof(DateTime));
            t.Rows[1]["platnostDo"] = new DateTime(2000, 12, 31);
            CiselnikKodRadkuISP c = new CiselnikKodRadkuISP();
            c.LoadSeznam(t);
            Assert.Equal(3, c.CurrentDataView.Count);

            c.Aktual = true;
            Assert.Equal(2, c.CurrentDataView.Count);
            c.Aktual = false;
            Assert.Equal(3, c.CurrentDataView.Count);
        }

        [Fact]
        public void Popup_NabidneRadkyPodleKodu_VyberNastaviKlic()
        {
            CiselnikKodRadkuISP c = nacteny();
            using (Form okno = new Form())
            {
                okno.Controls.Add(c);
                okno.Show();
                c.ShowPopup();
                AvCiselnikPopup popup = Application.OpenForms.OfType<AvCiselnikPopup>().Single();
                popup.Vyber(2);
                Assert.Equal("3", c.Key);
                Assert.Empty(Application.OpenForms.OfType<AvCiselnikPopup>());
            }
        }

        [Fact]
        public void SloupcePopupu_NadpisyASirky()
        {
            CiselnikKodRadkuISP c = new CiselnikKodRadkuISP();
            Assert.Equal(new[] { "kod_ra", "popis" }, c.DataSetNames);
            Assert.Equal(new[] { "Kód řádku", "Popis" }, c.PublicNames);
            Assert.Equal("30", c.PopupColumns.GetValues("kod_ra")[1]);

            c.RemovePopupColumn("kod_ra");
            Assert.Equal(new[] { "popis" }, c.DataSetNames);
        }

        [Fact]
        public void IdentString_ZavisiNaZdrojiAParametrech()
        {
            CiselnikKodRadkuISP a = new CiselnikKodRadkuISP();
            CiselnikKodRadkuISP b = new CiselnikKodRadkuISP();
            Assert.Equal(a.IdentString, b.IdentString);
            Assert.Equal("cCiselnikKodRadkuISP", a.SqlObjectName);

            b.Akce_id = "7";
            Assert.NotEqual(a.IdentString, b.IdentString);
            Assert.Equal("7", b.AdditionalParms["akce_id"]);

            b.Akce_id = null;
            Assert.False(b.AdditionalParms.ContainsKey("akce_id"));
            Assert.Equal(a.IdentString, b.IdentString);
        }

        [Fact]
        public void Multiselect_JenVarianteMulti()
        {
            Assert.False(new CiselnikKodRadkuISP().Multiselect);
            CiselnikHOMMulti multi = new CiselnikHOMMulti();
            Assert.True(multi.Multiselect);
            Assert.True(multi.UseTempTable);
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
        private const string Praha = "7c2e1d4f-0000-4000-8000-000000000301";
        private const string Brno = "7c2e1d4f-0000-4000-8000-000000000302";

        private static CYVETODataProviderConnectionParams pripojeni()
        {
            string port = Environment.GetEnvironmentVariable("CYVETO_PG_PORT");
            Assert.False(string.IsNullOrEmpty(port), "CYVETO_PG_PORT is not set: start the database with db/start.sh and export the port it prints.");
            CYVETODataProviderConnectionParams p = new CYVETODataProviderConnectionParams();
            p.Alias = "CYVETO";
            p.DBServerName = "127.0.0.1," + port;
            p.DBName = "cyveto";
            p.UserName = "postgres";
            p.CYVETODataProviderType = CYVETODataProviderConnectionParams.CYVETODataProviderTypeEnum.PostgreSQL;
            p.UseForNonLoggedUsers = true;
            return p;
        }

        /// <summary>
        /// Zapise nastaveni pripojeni programu, prihlasi uzivatele admin a nastavi jeho relaci klientovi.
        /// </summary>
        private static void prihlas()
        {
            string soubor = Path.Combine(SharedFramework.GetAppPath(), "CYVETODb.config.xml");
            using (FileStream fs = new FileStream(soubor, FileMode.Create, FileAccess.Write))
            {
                new XmlSerializer(typeof(List<CYVETODataProviderConnectionParams>)).Serialize(fs, new List<CYVETODataProviderConnectionParams> { pripojeni() });
            }
            CYVETODataProviderRequestParams r = new CYVETODataProviderRequestParams();
            r.ObjectName = "cLogin";
            r.CommandType = CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert;
            r.SetParam("login", "admin");
            r.SetParam("heslo", new Password("admin").Hash);
            r.SetParam("trusted", false);
            r.SetParam("dbName", "cyveto");
            DataTable dt = new PgSqlDataProvider(pripojeni(), DBGuid.Null).GetData(r).ResultTable;
            Session.Current.NastavSiNoveSessionID((Guid)dt.Rows[0]["id"], "AvCiselnikTests", null);
        }

        [Fact]
        public void Init_NacteRadkyZeServeru_KlicAZobrazeni()
        {
            prihlas();
            CiselnikOkres c = new CiselnikOkres();
            Assert.Equal("cOkres", c.SqlObjectName);
            Assert.Null(c.CurrentDataView);

            // prirazeni klice nenactena data nacte
            c.Key = Brno;
            Assert.True(c.Loaded);
            Assert.Equal(Brno, c.Key);
            Assert.Equal("Brno-město", c.Display);
            Assert.Equal("CZ0642", c.DetailText);

            // CiselnikOkres pri cteni dat pro popup prepne zobrazeni na kod a nazev da do popisku
            Assert.Equal(3, c.DataProCiselnik.Count);
            Assert.Equal("kod", c.DisplayField);
            Assert.True(c.PopisekVisible);
            Assert.Equal(new[] { "kod", "nazev" }, c.DataSetNames);

            c.Display = "CZ0100";
            Assert.Equal(Praha, c.Key);
        }

        [Fact]
        public void Aktual_SkryjeOkresSUkoncenouPlatnosti()
        {
            prihlas();
            CiselnikOkres c = new CiselnikOkres();
            c.NactiRucneData();
            Assert.Equal(3, c.CurrentDataView.Count);

            c.Aktual = true;
            Assert.Equal(2, c.CurrentDataView.Count);
            Assert.DoesNotContain("Jeseník", new List<string>(radky(c.CurrentDataView, "nazev")));
        }

        private static IEnumerable<string> radky(DataView dv, string sloupec)
        {
            foreach (DataRowView r in dv)
                yield return Convert.ToString(r[sloupec]);
        }
    }
}
