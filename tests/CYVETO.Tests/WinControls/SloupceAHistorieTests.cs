/*
 * Checks list columns, their saved layout and history records against the EdsDb database. Agendas
 * are opened with GridAgendasTests.spust or Client.Agendy.SpustAgendu. The layout tests close an
 * agenda through ZavriAgendu, which writes its settings under AvSeznamColumnsSettings\<agenda id>,
 * and then reopen it to see what was kept. Their finally blocks remove those user settings, so
 * later tests start from the default layout. The history tests insert rows with EdsDb.Vloz or save
 * timers, save changes through the client classes and then read the resulting history rows.
 */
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
    /// tabulkou rozlišujíce velikost písmen); seskupení a pořadí sloupců seznamu uložené při zavření agendy; Základní
    /// nastavení seznamu; historie změny právní formy účastníka a časovače sestav.
    /// </summary>
    [Collection("EdsDb")]
    public class SloupceAHistorieTests
    {
        /// <summary>
        /// The theory runs the same check for the participants agenda and for the identification of
        /// persons.
        /// </summary>
        [Theory]
        [InlineData("EDS_UCASTNICI", "CYVETO.EDS.Akce.AgendaUcastnik")]
        [InlineData("EDS_UCASTNIK_IDENTIFIKACE_OSOB", "CYVETO.EDS.Akce.AgendaUcastnikIdentifikaceOsob")]
        public void KriteriaUcastniku_SloupceMapyJsouVTabulce(string id, string trida)
        {
            AvSeznamSCudly seznam = (AvSeznamSCudly)GridAgendasTests.spust(id, trida).GridProZobrazeniDat;
            // Column 0 of the mapping holds the source column names. List.Contains compares
            // strings case-sensitively, so a name that differs only in case counts as missing, and
            // the Empty assertion lists those names.
            string[,] mapa = seznam.GetColumnMapping();
            List<string> sloupce = seznam.GetDataTable().Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            Assert.Empty(Enumerable.Range(0, mapa.GetLength(0)).Select(i => mapa[i, 0]).Where(s => !sloupce.Contains(s)));
        }
    
        [Fact]
        public void Projekty_SeskupeniSeznamuPoZavreniAgendyZnovuOtevrenaAgendaUkazeSeskupene()
        {
            AvSeznamAgend.Item d = CYVETO.Tests.Moduly.OfferedAgendasTests.definice("EDS_PROJEKTY");
            // The settings key for the group index; finally clears it whether or not the asserts
            // pass.
            string klic = "AvSeznamColumnsSettings\\" + d.ID + "\\ColumnsGroupIndex";
            Func<PraAgenda, CYVETO.WinControls.Basic.AvGrid> mrizka = a =>
                ((AvSeznamSCudly)((AgendaGridBase)a).GridProZobrazeniDat).AvROGrid1.Controls.OfType<CYVETO.WinControls.Basic.AvGrid>().Single();
            try
            {
                // seskupení podle kapitoly v otevřeném seznamu, agenda se zavře, jak ji zavírá program
                PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(d, null);
                ((DevExpress.XtraGrid.Views.Grid.GridView)mrizka(agenda).MainView).Columns["kodKapitola"].GroupIndex = 0;
                CYVETO.Client.Agendy.ZavriAgendu(agenda, null, false);

                CYVETO.WinControls.Basic.AvGrid grid = mrizka(CYVETO.Client.Agendy.SpustAgendu(d, null));
                DevExpress.XtraGrid.Views.Grid.GridView pohled = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                string[] kapitoly = Enumerable.Range(0, pohled.RowCount).Select(i => pohled.GetDataRow(i)["kodKapitola"].ToString()).ToArray();

                // The reopened grid must show exactly one top-docked label, with the text
                // "Kapitola".
                Assert.Equal("Kapitola", grid.Controls.OfType<Label>().Single(l => l.Dock == DockStyle.Top).Text);
                // Grouped rows must come ordered by chapter code in ordinal order. Distinct > 1
                // ensures there are several groups, so the order actually matters.
                Assert.Equal(kapitoly.OrderBy(k => k, StringComparer.Ordinal), kapitoly);
                Assert.True(kapitoly.Distinct().Count() > 1);
            }
            finally
            {
                CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty(klic, null);
            }
        }

        [Fact]
        public void ZakladniNastaveniSeznamu_UcastniciSeHnedUkazouVeVychozimRozvrzeni()
        {
            AvSeznamSCudly seznam = (AvSeznamSCudly)GridAgendasTests.spust("EDS_UCASTNICI", "CYVETO.EDS.Akce.AgendaUcastnik").GridProZobrazeniDat;
            DevExpress.XtraGrid.GridControl grid = seznam.AvROGrid1.Controls.OfType<CYVETO.WinControls.Basic.AvGrid>().Single();
            DevExpress.XtraGrid.Views.Grid.GridView pohled = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
            Form okno = new Form();
            okno.Controls.Add(seznam);
            okno.Show();
            try
            {
                // Sort, visibility and width are changed first so that the reset can be seen
                // undoing each of them.
                pohled.Columns["ulice"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                pohled.Columns["ulice"].Visible = false;
                pohled.Columns["obchodniJmeno"].Width = 400;

                // Vzhled agendy > Základní nastavení seznamu, Ano (MainMdiContainer.mnuSnulovatNastaveniGridu_Click)
                seznam.SmazNastaveniZXml();

                // mrizku, ktera se nevykreslila, Mono skryje a misto ni ukaze cerveny kriz
                Assert.True(grid.Controls.OfType<DataGridView>().Single().Visible);
                // After the reset the hidden column is visible again and the width of 400 is gone.
                Assert.True(pohled.Columns["ulice"].Visible);
                Assert.NotEqual(400, pohled.Columns["obchodniJmeno"].Width);
                // The view order equals the table order, so the descending sort on ulice was
                // dropped.
                Assert.Equal(seznam.GetDataTable().Rows.Cast<DataRow>(), Enumerable.Range(0, pohled.RowCount).Select(pohled.GetDataRow));
            }
            finally
            {
                okno.Close();
            }
        }

        [Fact]
        public void Ucastnici_SloupecPretazenyNaJinyZustanePoZnovuOtevreniAgendyNaMiste()
        {
            AvSeznamAgend.Item d = CYVETO.Tests.Moduly.OfferedAgendasTests.definice("EDS_UCASTNICI");
            Func<PraAgenda, DataGridView> mrizka = a => ((AvSeznamSCudly)((AgendaGridBase)a).GridProZobrazeniDat).AvROGrid1.Controls
                .OfType<CYVETO.WinControls.Basic.AvGrid>().Single().Controls.OfType<DataGridView>().Single();
            try
            {
                PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(d, null);
                DataGridView g = mrizka(agenda);
                // hlavička Ulice stisknutá a puštěná nad hlavičkou Právní forma, jak myš hlásí Mono
                foreach (string[] krok in new[] { new[] { "OnMouseDown", "ulice" }, new[] { "OnMouseClick", "kodPravniForma" }, new[] { "OnMouseUp", "kodPravniForma" } })
                {
                    // Each step targets the header of its column, at the middle of its width and
                    // of the header height. MouseDown is on ulice, and Click and Up are on
                    // kodPravniForma, so the header is dropped there.
                    Rectangle r = g.GetColumnDisplayRectangle(g.Columns[krok[1]].Index, false);
                    typeof(DataGridView).GetMethod(krok[0], BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                        .Invoke(g, new object[] { new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, g.ColumnHeadersHeight / 2, 0) });
                }
                CYVETO.Client.Agendy.ZavriAgendu(agenda, null, false);

                // In the reopened agenda, ulice and then kodPravniForma must be the first two
                // columns by DisplayIndex.
                Assert.Equal(new[] { "ulice", "kodPravniForma" }, mrizka(CYVETO.Client.Agendy.SpustAgendu(d, null)).Columns.Cast<DataGridViewColumn>()
                    .OrderBy(c => c.DisplayIndex).Take(2).Select(c => c.Name));
            }
            finally
            {
                // Deletes this user's stored column settings for the agenda, so the next run
                // starts from the default order.
                CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SmazKonkrNastavUzivatele("AvSeznamColumnsSettings\\" + d.ID, Session.Current.CUzivatel_id);
            }
        }

        [Fact]
        public void ZmenaPravniFormyUcastnika_HistorieProjektuUkazeKodyForem()
        {
            DBGuid relace = EdsDb.Prihlas();
            // Looks up the id of a legal form from its code with a bound parameter. Rows[0] throws
            // if no such code exists.
            Func<string, string> forma = kod => CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyPravniForma", relace, null,
                "HL.kodPravniForma = @kodPravniForma", new CYVETODataCommunication.CYVETODataProviderParameters("kodPravniForma", kod)).Rows[0]["id"].ToString();
            // The project gets a fixed chapter id.
            Guid akce = EdsDb.Vloz(relace, "_eProjekt", "nazev", "Oprava mostu", "rok", 2025, "eKodyKapitola_id", new Guid("7c2e1d4f-0000-4000-8000-000000000201"));
            Guid id = EdsDb.Vloz(relace, "_eProjektUcastnik", "obchodniJmeno", "Město Písek", "eProjekt_id", akce, "EKodyPravniForma_ID", forma("112"));
            cProjekt p = new cProjekt(relace);
            p.ServerLoad(akce.ToString());
            cProjektUcastnik ucastnik = new cProjektUcastnik(relace);
            ucastnik.ServerLoad(id.ToString());
            // The participant's legal form is changed from code 112 to code 801.
            ucastnik.EKodyPravniForma_id = new DBGuid(forma("801"));

            // Only the project and its participant are passed to UlozData; the other lists are
            // null and the counters are zero.
            cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, p, ucastnik, null, null, 0, 0, 0, 0, null, null, null, null, null);

            // Exactly one history row is expected for this property. It must store the form codes,
            // not their ids.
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
            // The first save returns the id that both later loads use. Each loop pass loads a
            // fresh object, changes Popis and saves it, so two separate changes are recorded.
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
            // The history lists the newest change first: "Druhá změna" before "První změna".
            Assert.Equal(new[] { "Druhá změna", "První změna" }, historie.GridHistorie.GetDataTable().Rows.Cast<DataRow>()
                .Where(r => r["property"].ToString() == "popis").Select(r => r["novaHodnota"].ToString()).ToArray());
        }
    }
}
