/*
 * Tests for EDS screen rules and for the project lock. The first class checks which print template
 * each application gets, that the print's tables accept the rows its tabs fill, and that a
 * WinForms panel puts a data row's date and author into separate fields. The second class inserts
 * projects into the shared test database and reads their lock text through cZamek. Each database
 * test makes a fresh session current before calling cZamek.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.Prizpusobeni;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Rules of the EDS screens that run without WPF: the print of the EDS form (ZobrazReport).
    /// </summary>
    public class EdsScreensTests
    {
        [Fact]
        public void ZobrazReport_SablonaPodleAplikace()
        {
            // Both EDS application variants share one template, and SMVS and svms share the other.
            Assert.Equal(ZobrazReport.SestavaEDS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.EDS));
            Assert.Equal(ZobrazReport.SestavaEDS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.FormularEDS));
            Assert.Equal(ZobrazReport.SestavaSMVS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.SMVS));
            Assert.Equal(ZobrazReport.SestavaSMVS, ZobrazReport.VratSestavu(CYVETOAplication.ApplicationIdentifierEnum.svms));
        }

        [Fact]
        public void ZobrazReport_TabulkyPrijimajiRadkyZalozek()
        {
            // The rows are built with the tables' own NewRow, so this fails with an
            // ArgumentException if ZobrazReport drops or renames any column used here.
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

            // All the tables belong to one DataSet, reached through table 0, and the test expects
            // seven of them.
            Assert.Equal(7, zr.VratDataTable(0).DataSet.Tables.Count);
            Assert.Equal("H01", zr.VratDataTable(2).Rows[0]["kodRadku"]);
            // The boxed value equals int 3 only when the column stores it as Int32, so a change of
            // column type also fails here.
            Assert.Equal(3, zr.VratDataTable(4).Rows[0]["poradoveCislo"]);
            Assert.True(zr.VratDataTable(0).Columns.Contains("IC_RC_CZU"));
            Assert.True(zr.VratDataTable(5).Columns.Contains("Cislo"));
            Assert.True(zr.VratDataTable(6).Columns.Contains("cilek"));
        }

        [Fact]
        public void ZakladniInfoPanelOldOld_DataDoFormulare_DatumVypracovaniAAutorKazdyVeSvemPoli()
        {
            ZakladniInfoPanelOldOld panel = new ZakladniInfoPanelOldOld();
            DataTable t = new DataTable();
            // Every column is added, but only the date and the author are set, so the panel
            // receives DBNull for the rest.
            foreach (string sloupec in new[] { "kod_ka", "transfer", "typ", "kodFunkceStatu", "popisFunkceStatu", "kodFunkceStatu1u",
                "popisFunkceStatu1u", "kodCinnosti", "popisCinnosti", "cisloZadosti", "cisloEDS", "strukturalniFond", "rok", "priorita",
                "prioritaII", "nazev", "typDokumentu", "adresa", "psc", "formaDotace", "vypracoval", "vstupNaZaklade" })
                t.Columns.Add(sloupec);
            // These two columns are typed DateTime, so the panel gets a DateTime value rather than
            // text.
            t.Columns.Add("datumVypracovani", typeof(DateTime));
            t.Columns.Add("datumZapisu", typeof(DateTime));
            DataRow r = t.NewRow();
            r["datumVypracovani"] = new DateTime(2025, 1, 15);
            r["vypracoval"] = "jnovak";

            panel.DataDoFormulare(r);

            // Reads a private control field by name through reflection and returns its Text; a
            // renamed field makes GetField return null, and the call then throws.
            Func<string, string> text = nazev => ((System.Windows.Forms.Control)typeof(ZakladniInfoPanelOldOld)
                .GetField(nazev, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(panel)).Text;
            // The expected text is the date alone in the Czech short date pattern, with no time
            // part.
            Assert.Equal(new DateTime(2025, 1, 15).ToString(new System.Globalization.CultureInfo("cs-CZ").DateTimeFormat.ShortDatePattern), text("txtVypracovano"));
            Assert.Equal("jnovak", text("txtDoAplikaceVlozil"));
        }
    }

    /// <summary>
    /// The project lock that the EDS form (frmEDS) and the forms under a project (frmIsprofinPodAkceUPBase)
    /// put into their title and their ProjektZamcen: cZamek.JeZamceno on a project loaded from the
    /// database; empty text = free, locked by a budget measure proposal or by a user.
    /// </summary>
    [Collection("EdsDb")]
    public class ZamekProjektuTests
    {
        /// <summary>
        /// This id is never inserted, and the test expects an empty lock text for it.
        /// </summary>
        private const string VolnyProjekt = "8d3f2e5a-0000-4000-8000-000000000001";
        /// <summary>
        /// The user id written into cUzivatel_id_zamkl of the projects that should be locked.
        /// </summary>
        private static readonly Guid Admin = new Guid("5b3c2d7e-0000-4000-8000-000000000401");

        [Fact]
        public void JeZamceno_PodleNavrhuAUzivateleZDatabaze()
        {
            DBGuid relace = EdsDb.Prihlas();
            // Makes the new session the client's current one before the cZamek calls, which are
            // given no session.
            Session.Current.NastavSiNoveSessionID(relace, "ZamekProjektuTests", null);
            // Vloz takes column and value pairs and returns the new row id; the Guid suffix gives
            // each run a distinct cisloEDS.
            string zamklUzivatel = EdsDb.Vloz(relace, "_eProjekt", "cisloEDS", "ZAMEK1-" + Guid.NewGuid().ToString("N"), "rok", 2025, "cUzivatel_id_zamkl", Admin).ToString();
            string vNavrhu = EdsDb.Vloz(relace, "_eProjekt", "cisloEDS", "ZAMEK2-" + Guid.NewGuid().ToString("N"), "rok", 2025, "eRozpoctoveOpatreni_id", Guid.NewGuid(), "cUzivatel_id_zamkl", Admin).ToString();

            Assert.Equal("", cZamek.JeZamceno(VolnyProjekt));
            Assert.Equal(cZamek.TextZamcenoUzivatelem, cZamek.JeZamceno(zamklUzivatel));
            Assert.Equal(cZamek.TextZamcenoNavrhem, cZamek.JeZamceno(vNavrhu));
            // The forms that only ask for the proposal lock leave a project locked by a user open.
            Assert.Equal("", cZamek.JeZamcenoNavrhem(zamklUzivatel));
            Assert.Equal(cZamek.TextZamcenoNavrhem, cZamek.JeZamcenoNavrhem(vNavrhu));
        }
    }
}
