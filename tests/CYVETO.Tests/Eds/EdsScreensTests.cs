using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.Prizpusobeni;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Rules of the EDS screens that run without WPF: the project lock text (cZamek) and the print
    /// of the EDS form (ZobrazReport).
    /// </summary>
    public class EdsScreensTests
    {
        private static readonly DBGuid Navrh = "0f0e0d0c-0000-4000-8000-000000000001";
        private static readonly DBGuid Uzivatel = "0f0e0d0c-0000-4000-8000-000000000002";

        [Fact]
        public void Zamek_ProjektVNavrhuJeZamcenVzdy()
        {
            Assert.Equal(cZamek.TextZamcenoNavrhem, cZamek.TextZamku(Navrh, Uzivatel, false));
            Assert.Equal(cZamek.TextZamcenoNavrhem, cZamek.TextZamku(Navrh, DBGuid.Null, true));
        }

        [Fact]
        public void Zamek_ZamekUzivatelemPlatiJenMimoDotazNaNavrh()
        {
            Assert.Equal(cZamek.TextZamcenoUzivatelem, cZamek.TextZamku(DBGuid.Null, Uzivatel, false));
            Assert.Equal("", cZamek.TextZamku(DBGuid.Null, Uzivatel, true));
            Assert.Equal("", cZamek.TextZamku(DBGuid.Null, DBGuid.Null, false));
        }

        [Fact]
        public void Zamek_NovyZaznamNeniZamcen()
        {
            Assert.Equal("", cZamek.JeZamceno(""));
            Assert.Equal("", cZamek.JeZamcenoNavrhem(null));
        }

        [Fact]
        public void ZobrazReport_SablonaPodleAplikace()
        {
            Assert.Equal(ZobrazReport.SestavaEDS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.EDS));
            Assert.Equal(ZobrazReport.SestavaEDS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.FormularEDS));
            Assert.Equal(ZobrazReport.SestavaSMVS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.SMVS));
            Assert.Equal(ZobrazReport.SestavaSMVS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.svms));
        }

        [Fact]
        public void ZobrazReport_TabulkyPrijimajiRadkyZalozek()
        {
            ZobrazReport zr = new ZobrazReport();
            // harmonogram (tab 2) as GridHarmonogram fills it, notes (tab 4) as PoznamkaPanel fills it
            DataRow h = zr.VratDataTable(2).NewRow();
            h["kodRadku"] = "H01";
            h["poradoveCislo"] = 1;
            h["datumZahajeni"] = new System.DateTime(2020, 1, 1);
            h["zavaznostDatumZahajeni"] = "MIN";
            zr.VratDataTable(2).Rows.Add(h);
            DataRow p = zr.VratDataTable(4).NewRow();
            p["poradoveCislo"] = 3;
            p["poznamecka"] = "text";
            zr.VratDataTable(4).Rows.Add(p);

            Assert.Equal(7, zr.VratDataTable(0).DataSet.Tables.Count);
            Assert.Equal("H01", zr.VratDataTable(2).Rows[0]["kodRadku"]);
            Assert.Equal(3, zr.VratDataTable(4).Rows[0]["poradoveCislo"]);
            Assert.True(zr.VratDataTable(0).Columns.Contains("IC_RC_CZU"));
            Assert.True(zr.VratDataTable(5).Columns.Contains("Cislo"));
            Assert.True(zr.VratDataTable(6).Columns.Contains("cilek"));
        }
    }
}
