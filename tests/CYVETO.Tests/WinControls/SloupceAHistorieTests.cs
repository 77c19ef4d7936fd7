using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.RDReports;
using CYVETO.EDS.Akce;
using CYVETO.Tests.Eds;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Sloupce seznamu v tvaru, jak je jmenuje jeho zdroj (kritéria Vybrat porovnávají mapu sloupců agendy s načtenou
    /// tabulkou rozlišujíce velikost písmen); seskupení seznamu přetažením hlavičky na panel; historie změny právní formy
    /// účastníka a časovače sestav.
    /// </summary>
    [Collection("EdsDb")]
    public class SloupceAHistorieTests
    {
        [Theory]
        [InlineData("EDS_UCASTNICI", "CYVETO.EDS.Akce.AgendaUcastnik")]
        [InlineData("EDS_UCASTNIK_IDENTIFIKACE_OSOB", "CYVETO.EDS.Akce.AgendaUcastnikIdentifikaceOsob")]
        public void KriteriaUcastniku_SloupceMapyJsouVTabulce(string id, string trida)
        {
            AvSeznamSCudly seznam = (AvSeznamSCudly)GridAgendasTests.spust(id, trida).GridProZobrazeniDat;
            string[,] mapa = seznam.GetColumnMapping();
            List<string> sloupce = seznam.GetDataTable().Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            Assert.Empty(Enumerable.Range(0, mapa.GetLength(0)).Select(i => mapa[i, 0]).Where(s => !sloupce.Contains(s)));
        }
    
        [Fact]
        public void Projekty_HlavickaPustenaNaPanelSeskupi_MenuPaneluSeskupeniZrusi()
        {
            AvSeznamSCudly seznam = (AvSeznamSCudly)GridAgendasTests.spust("EDS_PROJEKTY", "CYVETO.EDS.Akce.AgendaCiselnikProjektu").GridProZobrazeniDat;
            using (Form okno = new Form { Width = 900, Height = 500 })
            {
                seznam.Dock = DockStyle.Fill;
                okno.Controls.Add(seznam);
                okno.Show();
                Application.DoEvents();
                Func<Control, IEnumerable<Control>> vse = null;
                vse = c => new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(d => vse(d)));
                CYVETO.WinControls.Basic.AvGrid grid = vse(seznam).OfType<CYVETO.WinControls.Basic.AvGrid>().Single();
                DataGridView mrizka = grid.Controls.OfType<DataGridView>().Single();
                Label panel = grid.Controls.OfType<Label>().Single(l => l.Dock == DockStyle.Top);
                Rectangle hlavicka = mrizka.GetCellDisplayRectangle(mrizka.Columns["kodKapitola"].Index, -1, false);
                Action<string, Point> mys = (udalost, bod) => typeof(Control).GetMethod(udalost, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(mrizka, new object[] { new MouseEventArgs(MouseButtons.Left, 1, bod.X, bod.Y, 0) });

                mys("OnMouseDown", new Point(hlavicka.X + 5, hlavicka.Y + 5));
                mys("OnMouseUp", mrizka.PointToClient(panel.PointToScreen(new Point(10, 5))));

                DevExpress.XtraGrid.Views.Grid.GridView pohled = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                string[] kapitoly = Enumerable.Range(0, pohled.RowCount).Select(i => pohled.GetDataRow(i)["kodKapitola"].ToString()).ToArray();
                Assert.Equal("Kapitola", panel.Text);
                Assert.Equal(kapitoly.OrderBy(k => k, StringComparer.Ordinal), kapitoly);
                typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(panel.ContextMenuStrip, new object[] { new System.ComponentModel.CancelEventArgs() });
                panel.ContextMenuStrip.Items[0].PerformClick();
                Assert.Empty(pohled.GroupedColumns);
                okno.Controls.Remove(seznam);
            }
        }

        [Fact]
        public void ZmenaPravniFormyUcastnika_HistorieProjektuUkazeKodyForem()
        {
            DBGuid relace = EdsDb.Prihlas();
            Func<string, string> forma = kod => CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyPravniForma", relace, null,
                "HL.kodPravniForma = @kodPravniForma", new CYVETODataCommunication.CYVETODataProviderParameters("kodPravniForma", kod)).Rows[0]["id"].ToString();
            Guid akce = EdsDb.Vloz(relace, "_eProjekt", "nazev", "Oprava mostu", "rok", 2025, "eKodyKapitola_id", new Guid("7c2e1d4f-0000-4000-8000-000000000201"));
            Guid id = EdsDb.Vloz(relace, "_eProjektUcastnik", "obchodniJmeno", "Město Písek", "eProjekt_id", akce, "EKodyPravniForma_ID", forma("112"));
            cProjekt p = new cProjekt(relace);
            p.ServerLoad(akce.ToString());
            cProjektUcastnik ucastnik = new cProjektUcastnik(relace);
            ucastnik.ServerLoad(id.ToString());
            ucastnik.EKodyPravniForma_id = new DBGuid(forma("801"));

            cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, p, ucastnik, null, null, 0, 0, 0, 0, null, null, null, null, null);

            DataRow zmena = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eProjektHistorie", relace, null, "HL.idObjektu = @idObjektu and HL.property = @property",
                new CYVETODataCommunication.CYVETODataProviderParameters { { "idObjektu", akce.ToString() }, { "property", "Účastník - EKodyPravniForma_ID" } }).Rows.Cast<DataRow>().Single();
            Assert.Equal("112", zmena["staraHodnota"]);
            Assert.Equal("801", zmena["novaHodnota"]);
        }

        [Fact]
        public void DvakratZmenenyCasovac_TiskHistorieUkazeObeZmeny()
        {
            Session.Current.NastavSiNoveSessionID(EdsDb.Prihlas(), "SloupceAHistorieTests", null, false, true);
            cRDTimer casovac = new cRDTimer(Session.Current.ID);
            casovac.Nazev = "Měsíční přehled";
            casovac.TypCasovani = "D";
            casovac.PevneDatum = new DateTime(2027, 1, 4);
            string id = casovac.ClientSave();
            foreach (string popis in new[] { "První změna", "Druhá změna" })
            {
                casovac = (cRDTimer)new cRDTimer(Session.Current.ID).ClientLoad(id);
                casovac.Popis = popis;
                casovac.ClientSave();
            }

            frmHistorieDoDetailu historie = new frmHistorieDoDetailu();
            historie.SQLObjectName = "cHistoryShow";
            historie.ObjectTable = "cRDTimer";
            historie.NactiHistorii(id);
            Assert.Equal(new[] { "Druhá změna", "První změna" }, historie.GridHistorie.GetDataTable().Rows.Cast<DataRow>()
                .Where(r => r["property"].ToString() == "popis").Select(r => r["novaHodnota"].ToString()).ToArray());
        }
    }
}
