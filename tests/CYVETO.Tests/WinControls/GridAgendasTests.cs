/*
 * Opens list agendas through Agendy.SpustAgendu, in a session from the EdsDb login, and reads the
 * rows of their AvSeznamSCudly grid. The tests check seeded content, refresh, the status bar,
 * double-click, menu re-layout and change history. The helper spust builds a definition with a
 * unique ID, starts it and requires that the grid be an AvSeznamSCudly; sloupec reads one column
 * of that grid's DataTable as strings. Other tests insert rows with EdsDb.Vloz, load and save
 * business objects, and then read history through frmHistorieDoDetailu or query list views
 * directly through VratTabulkuZSQL.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Akce;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Seznamove agendy ze seznamu agend (Agendy.SpustAgendu jako dvojklik v seznamu agend): pod WinForms se
    /// otevrou se seznamem AvSeznamSCudly, ktery ukaze radky z databaze (db/start.sh, CYVETO_PG_PORT);
    /// Obnovit seznam znovu nacte; zalozka historie ukaze obe zmeny dvakrat ulozene prilohy.
    /// </summary>
    [Collection("EdsDb")]
    public class GridAgendasTests
    {
        internal static AgendaGridBase spust(string id, string trida)
        {
            // Logs in anew for every agenda; the GUID suffix on the ID makes SpustAgendu create a
            // new agenda instead of returning one still running from another test.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "GridAgendasTests", null, false, true);
            AvSeznamAgend.Item d = new AvSeznamAgend.Item();
            d.ID = id + "_" + Guid.NewGuid().ToString("N");
            d.Label = id;
            d.AssemblyName = "CYVETO";
            d.ClassName = trida;
            AgendaGridBase agenda = Assert.IsAssignableFrom<AgendaGridBase>(CYVETO.Client.Agendy.SpustAgendu(d, null));
            Assert.IsType<AvSeznamSCudly>(agenda.GridProZobrazeniDat);
            return agenda;
        }

        private static string[] sloupec(AgendaGridBase agenda, string nazev)
        {
            // Reads the grid's current DataTable, so the values reflect the last load; a column
            // name missing from the table throws.
            DataTable dt = ((AvSeznamSCudly)agenda.GridProZobrazeniDat).GetDataTable();
            return dt.Rows.Cast<DataRow>().Select(r => r[nazev].ToString()).ToArray();
        }

        [Fact]
        public void Projekty_UkazeProjektySKapitolouATypem_ObnovitNacteNovy()
        {
            AgendaGridBase agenda = spust("EDS_PROJEKTY", "CYVETO.EDS.Akce.AgendaCiselnikProjektu");
            Assert.Contains("312D00000000101", sloupec(agenda, "cisloEDS"));
            Assert.Contains("312", sloupec(agenda, "kodKapitola"));
            Assert.Contains("E1", sloupec(agenda, "kodTypProjektu"));

            // Builds a unique project number, "T" plus 12 hex digits, so it cannot clash with
            // seeded rows.
            string cislo = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            CYVETO.Tests.Eds.EdsDb.Vloz(Session.Current.ID, "_eProjekt", "cisloEDS", cislo, "nazev", "Obnovit");
            // The open grid does not show the inserted row until the REFRESH menu item reloads it.
            Assert.DoesNotContain(cislo, sloupec(agenda, "cisloEDS"));
            agenda.AvMenu.UIDToItem("REFRESH").ItemClick("REFRESH");
            Assert.Contains(cislo, sloupec(agenda, "cisloEDS"));
        }

        [Fact]
        public void SouboryVDatabazi_OtevrenySeznamMaZvyraznenyRadekAktualni()
        {
            // seznam s vyberem vice radku: v okne (jeho mrizka se znovu navaze) je zvyrazneny prvni radek aktualni, Nahled ho najde
            AgendaGridBase agenda = spust("SYS_FMS_SOUBORY", "CYVETO.Sys.FileManagementSystem.AgendaFMSSouborVDB");
            AvSeznamSCudly seznam = (AvSeznamSCudly)agenda.GridProZobrazeniDat;
            System.Windows.Forms.Form okno = new System.Windows.Forms.Form();
            // The list is placed in a window that is shown, because only then is its grid bound
            // again and the first row highlighted as current.
            okno.Controls.Add(seznam);
            okno.Show();
            try
            {
                System.Windows.Forms.StatusBar stav = seznam.AvROGrid1.Controls.OfType<System.Windows.Forms.StatusBar>().Single();
                // The status panel shows position 1 of the row count and one marked row; with five
                // rows it reads "1/ 5, označených 1".
                Assert.Contains(stav.Panels.Cast<System.Windows.Forms.StatusBarPanel>(), p => p.Text == "1/ " + seznam.GetDataTable().Rows.Count + ", označených 1");
                // The one selected row and the current row must be the same record.
                Assert.Equal(seznam.GetSelectedRows().Rows[0]["id"], seznam.CurrentDataRow["id"]);
            }
            finally
            {
                // Closed in finally so that a failed assertion does not leave the window open.
                okno.Close();
            }
        }

        [Fact]
        public void SouboryVDatabazi_DvojklikNaRadekSpustiNahled()
        {
            // dvojklik na radek seznamu spusti polozku Nahled (ItemForDoubleClick); jeji akce misto nahledu (xdg-open) zapise, ze bezela
            AgendaGridBase agenda = spust("SYS_FMS_SOUBORY", "CYVETO.Sys.FileManagementSystem.AgendaFMSSouborVDB");
            // The handler assigned on the next line runs instead of the preview action and records
            // the ID of the item it was called for.
            string spustena = null;
            ((CYVETO.XAMLControls.Agendy.AvItem)agenda.AvMenu.UIDToItem("menuNahled")).ExternalMethodInsteadOfActionEvent = (s, e) => spustena = ((AvSeznamMenu.Item)s).ID;
            // Goes down from AvROGrid1 through the single AvGrid to its single inner DataGridView;
            // Single throws if either level holds none or several.
            System.Windows.Forms.DataGridView g = ((AvSeznamSCudly)agenda.GridProZobrazeniDat).AvROGrid1.Controls.OfType<CYVETO.WinControls.Basic.AvGrid>().Single()
                .Controls.OfType<System.Windows.Forms.DataGridView>().Single();
            // OnDoubleClick is protected, so it is invoked through reflection to raise the same
            // event a user's double-click would.
            typeof(System.Windows.Forms.Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(g, new object[] { EventArgs.Empty });
            Assert.Equal("menuNahled", spustena);
        }

        [Fact]
        public void Ucastnici_UkazouPravniFormuStatAUzemi()
        {
            AgendaGridBase agenda = spust("EDS_UCASTNICI", "CYVETO.EDS.Akce.AgendaUcastnik");
            // Besides the participant row itself, codes joined from related tables must appear as
            // grid columns.
            Assert.Contains("Stavby Letná s.r.o.", sloupec(agenda, "obchodniJmeno"));
            Assert.Contains("112", sloupec(agenda, "kodPravniForma"));
            Assert.Contains("CZ", sloupec(agenda, "kodStatuZkraceny"));
        }

        [Fact]
        public void Prilohy_UkazouPrilohyProjektu()
        {
            AgendaGridBase agenda = spust("EDS_PRILOHY", "CYVETO.EDS.Akce.AgendaPriloha");
            Assert.Contains("Smlouva o dílo", sloupec(agenda, "popisDokumentu"));
            Assert.Contains("https://example.org/povoleni", sloupec(agenda, "odkaz"));
        }

        [Fact]
        public void Sestavy_UkazouDefiniceSVlastnikemAStylem()
        {
            AgendaGridBase agenda = spust("SESTAVY", "CYVETO.CYVETOFramework.RDReports.AgendaRDReportDefinition");
            Assert.Contains("Projekty podle kapitol", sloupec(agenda, "nadpis"));
            Assert.Contains("Veřejná", sloupec(agenda, "dispoziceLong"));
        }

        [Fact]
        public void SpustenaWorkflow_UkazouSpusteniSeStavem()
        {
            AgendaGridBase agenda = spust("WF4_SPUSTENEWF", "CYVETO.WF4.AgendaWF4SpusteneWF");
            Assert.Contains("Schválení projektu", sloupec(agenda, "nazev"));
            Assert.Contains("Běží", sloupec(agenda, "stavLong"));
        }

        [Fact]
        public void HistoriePrilohy_DveUlozeniUkazouObeZmeny()
        {
            // Sets the session directly, because this test opens no agenda and uses only the
            // objects and the history form.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "GridAgendasTests", null, false, true);
            // Vloz returns the new row's ID; the attachment starts with the description "Původní"
            // and is linked to a seeded project.
            Guid id = CYVETO.Tests.Eds.EdsDb.Vloz(Session.Current.ID, "_ePriloha", "cisloPriloha", 9, "nazevSouboru", "priloha.txt", "popisDokumentu", "Původní",
                "eProjekt_id", new Guid("8d3f2e5a-0000-4000-8000-000000000001"));
            foreach (string popis in new[] { "První změna", "Druhá změna" })
            {
                // The attachment is reloaded on each pass so the second save starts from the first
                // change. History should then hold two changes: from the original to the first
                // text, and from the first to the second.
                cPriloha priloha = (cPriloha)new cPriloha(Session.Current.ID).ClientLoad(id.ToString());
                priloha.PopisDokumentu = popis;
                priloha.ClientSave();
            }

            frmHistorieDoDetailu historie = new frmHistorieDoDetailu();
            historie.SQLObjectName = "cHistoryShow";
            historie.ObjectTable = "isp_ePriloha";
            historie.NactiHistorii(id.ToString());
            // Only rows for popisDokumentu are counted, since saving may also record other
            // properties.
            DataRow[] zmeny = historie.GridHistorie.GetDataTable().Rows.Cast<DataRow>().Where(r => r["property"].ToString() == "popisDokumentu").ToArray();
            Assert.Equal(2, zmeny.Length);
            Assert.Contains(zmeny, r => r["staraHodnota"].ToString() == "Původní" && r["novaHodnota"].ToString() == "První změna");
            Assert.Contains(zmeny, r => r["staraHodnota"].ToString() == "První změna" && r["novaHodnota"].ToString() == "Druhá změna");
        }

        [Fact]
        public void RozmisteniMenu_PoOkJsouBocniTlacitkaJenJednou()
        {
            AgendaGridBase agenda = spust("EDS_PRILOHY", "CYVETO.EDS.Akce.AgendaPriloha");
            // A list/detail frame for the agenda; the toolbar panel is set before AddToGridMenu
            // uses it.
            AvFramesSeznamDetail ramec = new AvFramesSeznamDetail(agenda);
            ramec.ControlProAddToToolbar = new System.Windows.Forms.Panel();
            ramec.AddToSeznam((System.Windows.Forms.Control)agenda.Seznam, agenda.ID);
            ramec.AddToGridMenu(agenda.AvMenu, agenda.ID);
            // The side-button captions before the re-layout become the expected result.
            string[] predtim = ramec.AvButtonGroup1.Controls.OfType<System.Windows.Forms.Button>().Select(b => b.Text).ToArray();
            Assert.NotEmpty(predtim);

            // Vzhled agendy > Rozmisteni menu, OK (MainMdiContainer.mnuRozmisteniMenu): menu se odebere a prida znovu.
            AvSeznamMenu menu = ramec.GetAvMenu(agenda.ID);
            // Removing the menu and adding it back must not leave a second copy of any button;
            // comparing whole arrays catches duplicates.
            ramec.RemoveMenu(agenda.ID, false);
            ramec.ControlProAddToToolbar = new System.Windows.Forms.Panel();
            ramec.AddToGridMenu(menu, agenda.ID);

            Assert.Equal(predtim, ramec.AvButtonGroup1.Controls.OfType<System.Windows.Forms.Button>().Select(b => b.Text).ToArray());
        }

        [Fact]
        public void RidiciDokumentaceRezervace_ZadostSeNactePodleCislaEkisAUlozenaZmenaJeVHistorii()
        {
            // Zalozka "Zadosti o rezervaci" (WPF) cte _eRidiciDokumentaceRezervaceAgenda; objekt zadosti se nacte a ulozi.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "GridAgendasTests", null, false, true);
            string id = "3a7d5c1e-0000-4000-8000-000000000311";
            // Loads a seeded request by its fixed ID and checks its EKIS number.
            cRidiciDokumentaceRezervace zadost = (cRidiciDokumentaceRezervace)new cRidiciDokumentaceRezervace(Session.Current.ID).ClientLoad(id);
            Assert.Equal("EK-2025-0101", zadost.RezervaceCisloEkis.ToString());
            zadost.Chyba = "Chybí částka";
            // Saving the changed Chyba value must write a history row for the property "chyba"
            // with the new value.
            zadost.ClientSave();

            frmHistorieDoDetailu historie = new frmHistorieDoDetailu();
            historie.SQLObjectName = "cHistoryShow";
            historie.ObjectTable = "isp_eRidiciDokumentaceRezervace";
            historie.NactiHistorii(id);
            Assert.Contains(historie.GridHistorie.GetDataTable().Rows.Cast<DataRow>(),
                r => r["property"].ToString() == "chyba" && r["novaHodnota"].ToString() == "Chybí částka");
        }

        [Fact]
        public void RidiciDokumentace_ZaverecneVyhodnoceni_NuloveSkutecnostiAPakCastkyPoRokuAkce()
        {
            // AgendaRidiciDokumentace (WPF, pod Mono se nenacte): dotazy moznoSpustitZaverecneVyhodnoceni, jak je posila
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "GridAgendasTests", null, false, true);
            DBGuid relace = Session.Current.ID;
            // A new chapter ID keeps this test's rows apart from the seeded data.
            Guid kapitola = Guid.NewGuid();
            CYVETO.Tests.Eds.EdsDb.Vloz(relace, "_eKodyKapitolaRok", "rok", 2025, "eKodyKapitola_id", kapitola);
            string typ = "7c2e1d4f-0000-4000-8000-000000000602";
            Guid projekt = CYVETO.Tests.Eds.EdsDb.Vloz(relace, "_eProjekt", "eKodyTypuProjektu_id", typ, "eKodyKapitola_id", kapitola, "rok", 2025);
            // A balance with zero actual result, for a project tied to the type, the new chapter
            // and the project year.
            Guid bilance = CYVETO.Tests.Eds.EdsDb.Vloz(relace, "_eBilance", "eProjekt_id", projekt, "skutecnostProjektu", 0m);
            // One balance row for the project's own year, with amount 1000.
            CYVETO.Tests.Eds.EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance, "rok", 2025, "castka", 1000m);
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("eProjekt_id", projekt.ToString());

            // typ projektu E1 ma vazbu na typ EA8 zaverecneho vyhodnoceni
            Assert.Equal("7c2e1d4f-0000-4000-8000-000000000605", cBaseDataCommunication.VratTabulkuZSQL("_eKodyTypuProjektuVazbaAgenda", relace,
                string.Format(@" HL.[eKodyTypuProjektu_ID_pred] = '{0}' and KTPPOST.[kodTypProjektu] in ('{1}', '{2}')", typ, "EA8", "EP8"), null)
                .Rows[0]["eKodyTypuProjektu_ID_post"].ToString());
            // With only the project's own year present, the year-comparison query returns no row,
            // while the zero-actual query finds the one balance.
            Assert.Equal(0, cBaseDataCommunication.VratTabulkuZSQL("_eBilanceRokyRD_ZaverecneVyhodnoceni", relace, null, ht).Rows.Count);
            Assert.Equal(1, cBaseDataCommunication.VratTabulkuZSQL("_eBilanceSkutecnostProjektu_ZaverecneVyhodnoceni", relace, null, ht).Rows.Count);

            // Adding a row for the following year, amount 500, gives the comparison query a row
            // whose rokPorovnani is that later year.
            CYVETO.Tests.Eds.EdsDb.Vloz(relace, "_eBilanceRoky", "eBilance_id", bilance, "rok", 2026, "castka", 500m);
            Assert.Equal("2026", cBaseDataCommunication.VratTabulkuZSQL("_eBilanceRokyRD_ZaverecneVyhodnoceni", relace, null, ht).Rows[0]["rokPorovnani"].ToString());
        }
    }
}
