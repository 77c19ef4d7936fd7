/*
 * Unit tests of filter controls, code-list rules, report settings and grids. Filter controls are
 * checked both ways: from values to a WHERE text (VratVyrazWhere) and from a WHERE text back to
 * values (RozeberVyraz), including quoting, like patterns, decimal commas and values moved into
 * report parameters. Grid tests place an AvGridView in a visible window and drive it through its
 * non-public event handlers to test type-search, row colouring, edit commits and helper columns.
 * The classes in the "EdsDb" collection log in to the test database and check a value list, saving
 * grid rows and typing into an EDS form's grid.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.EDS.Akce;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.Sestavy;
using CYVETO.WinControls.Ciselniky;
using CYVETO.WinControls.CiselnikyWhere;
using CYVETO.WinControls.Custom;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Pravidla filtru a sestav z 014: textovy prvek filtru a jeho podminka, povinny ciselnik s jedinym
    /// radkem, prvek filtru podle definice sestavy a volba zpracovani sestavy podle souboru sablony.
    /// </summary>
    public class GridsAndFiltersTests
    {
        private static DataTable kodyRadku(int pocet)
        {
            // Builds a table of pocet rows with ids "1" to pocet and codes "R0" plus the number;
            // for pocet 2 that gives ids "1", "2" and codes R01, R02.
            DataTable t = new DataTable("cCiselnikKodRadkuISP");
            t.Columns.Add("id", typeof(string));
            t.Columns.Add("kod_ra", typeof(string));
            t.Columns.Add("popis", typeof(string));
            t.Columns.Add("charakter", typeof(string));
            for (int i = 1; i <= pocet; i++)
                t.Rows.Add(i.ToString(), "R0" + i, "Radek " + i, "A");
            return t;
        }

        [Fact]
        public void TextovyPrvekFiltru_SestaviPodminkuARozeberJiZpet()
        {
            TextBoxWhere t = new TextBoxWhere();
            t.UID = "nazev";
            Assert.Null(t.VratVyrazWhere(false)); // bez hodnoty neni podminka

            // The apostrophe in the value is doubled inside the quoted literal, giving 'O''Neil'.
            t.NastavHodnoty("O'Neil", null);
            Assert.Equal("nazev = 'O''Neil'", t.VratVyrazWhere(false));

            // With the like operator the same value is wrapped in % on both sides.
            t.NastavOperatory(new[] { "like" }, "like", null);
            Assert.Equal("nazev like '%O''Neil%'", t.VratVyrazWhere(false));

            TextBoxWhere zpet = new TextBoxWhere();
            zpet.UID = "nazev";
            // A two-sided range is parsed back into the control, and regenerating must give
            // exactly the text that was parsed.
            zpet.RozeberVyraz("nazev >= 'A' AND nazev <= 'K'");
            Assert.Equal("nazev >= 'A' AND nazev <= 'K'", zpet.VratVyrazWhere(false));
        }

        [Fact]
        public void PovinnyCiselnik_SJedinymRadkem_SiHoVybere()
        {
            CiselnikKodRadkuISP jeden = new CiselnikKodRadkuISP();
            jeden.LoadSeznam(kodyRadku(1));
            jeden.DoplnHodnotuProPovinnePriJednomZaznamu();
            // The automatic choice happens only when Povinne is set.
            Assert.Null(jeden.Key); // nepovinny zustava prazdny

            jeden.Povinne = true;
            jeden.DoplnHodnotuProPovinnePriJednomZaznamu();
            // Required with a single row: that row's id "1" becomes the Key.
            Assert.Equal("1", jeden.Key);

            CiselnikKodRadkuISP dva = new CiselnikKodRadkuISP();
            dva.LoadSeznam(kodyRadku(2));
            dva.Povinne = true;
            dva.DoplnHodnotuProPovinnePriJednomZaznamu();
            // With two rows there is nothing to choose automatically, so Key stays null.
            Assert.Null(dva.Key);
        }

        [Fact]
        public void Ciselnik_ProRadekGriduZobrazuje_SvujKod()
        {
            DataTable t = kodyRadku(2);
            CiselnikKodRadkuISP c = new CiselnikKodRadkuISP();
            c.LoadSeznam(t);
            // Row index 1 is the second row (id "2"), so the shown value is its kod_ra R02.
            Assert.Equal("R02", c.GetValueToDisplay(t.Rows[1]));
        }

        [Fact]
        public void SloupecekSestavy_VytvoriCiselnikSDefiniciSestavy()
        {
            DefiniceSestavy definice = new DefiniceSestavy(System.Guid.NewGuid());
            SloupecekProSestavu textovy = new SloupecekProSestavu { JmenoVDatabazi = "popis" };
            // A column without ClassName gets no control from the definition.
            Assert.Null(textovy.VratTriduZDefinice(definice));

            SloupecekProSestavu ciselnik = new SloupecekProSestavu { JmenoVDatabazi = "kod_ra", ClassName = typeof(CiselnikKodRadkuISP).FullName };
            object prvek = ciselnik.VratTriduZDefinice(definice);
            Assert.IsType<CiselnikKodRadkuISP>(prvek);
            // The control is created from the class's full name and receives the very same
            // definition object.
            Assert.Same(definice, ((CiselnikKodRadkuISP)prvek).DefiniceSestavy);
        }

        [Fact]
        public void ZpracovaniSestavy_PodleSouboruSablony()
        {
            DefiniceSestavy definice = new DefiniceSestavy(System.Guid.NewGuid());
            // FormClientAgenda is the starting value, so the first assertion shows it being
            // overwritten.
            definice.SideProcessing = ReportUtility.SideProcessings.FormClientAgenda;

            definice.PathRpt = "Seznam.RDLC";
            // The same definition is passed by ref on each call, so every call replaces the format
            // set for the previous path; the upper-case .RDLC extension is still recognized.
            ReportUtility.SetSideProcessingAndFormat(ref definice);
            Assert.Equal(ReportUtility.SideProcessings.Local, definice.SideProcessing);
            // sablonu .rdlc ukaze okno sestav (frmReports) v nahledu RDLC
            Assert.Equal(ReportUtility.ReportFormats.ReportModelRdlc, definice.ReportFormat);

            // beh Crystal Reports (stand-in) je u programu
            definice.PathRpt = "General.rpt";
            ReportUtility.SetSideProcessingAndFormat(ref definice);
            Assert.Equal(ReportUtility.ReportFormats.CrystalReports, definice.ReportFormat);

            definice.PathRpt = "Model.xml";
            // An .xml template is treated as RDLC as well.
            ReportUtility.SetSideProcessingAndFormat(ref definice);
            Assert.Equal(ReportUtility.ReportFormats.ReportModelRdlc, definice.ReportFormat);
        }

        [Fact]
        public void CiselnyPrvekFiltru_SloupecSeZnakyAND_RozeberePodminkuBezIntervalu()
        {
            TextBoxIntWhere t = new TextBoxIntWhere();
            t.UID = "STANDARD";
            // The column name contains the letters AND, yet the condition must not be split as a
            // range of two bounds.
            t.RozeberVyraz("STANDARD = 5");
            Assert.Equal("STANDARD = 5", t.VratVyrazWhere(false));
        }

        [Fact]
        public void SeznamovyPrvekFiltru_Vycet_ParametrySestaviZnovu()
        {
            EMSeznamyWhere w = new EMSeznamyWhere();
            w.UID = "stav";
            DropDownSeznam stavy = new DropDownSeznam();
            stavy.Items = new[] { new DropDownSeznam.DDItem("A", "Aktivni"), new DropDownSeznam.DDItem("B", "Blokovany") };
            // The list knows the two items A and B, which the in-list condition below refers to.
            w.InicializujDDItems(stavy);
            w.RozeberVyraz("stav in ('A', 'B')");
            System.Collections.Hashtable addp = new System.Collections.Hashtable();
            // Called twice on the same table, as when a report runs a second time; the test
            // expects no failure and the "stav_od" key present.
            w.PridejAddParams(ref addp, false);
            w.PridejAddParams(ref addp, false); // sestava spustena podruhe
            Assert.True(addp.ContainsKey("stav_od"));
            // Adding the parameters must not change the expression built from the parsed list.
            Assert.Equal("stav in ('A', 'B')", w.VratVyrazWhere(false));
        }

        [Fact]
        public void PodminkaSCastkou_CarkuVTextuJinehoSloupceNemeni()
        {
            // Column names and type names are given in matching order, with no extra format per
            // column.
            string sql = CYVETO.WinControls.Filter.FilterSluzby.ConvertGridSyntaxToSQLWhere(
                "nazev = 'Praha,Brno' AND castka = '1,5'",
                new[] { "nazev", "castka" }, new[] { "System.String", "System.Decimal" }, new string[] { null, null });
            // Only the decimal column's '1,5' becomes the unquoted number 1.5; the comma inside
            // the text literal stays, and the whole condition is wrapped in parentheses.
            Assert.Equal("(nazev = 'Praha,Brno' AND castka = 1.5)", sql);
        }

        [Fact]
        public void FiltrSParametrem_VyrazMaJenPodminkuACeskyPopisJdeZvlast()
        {
            Panel strana = new Panel();
            TextBoxWhere nazev = new TextBoxWhere();
            nazev.UID = "nazev";
            nazev.NastavHodnoty("Brno", null);
            TextBoxWhere kod = new TextBoxWhere();
            kod.UID = "kod";
            // ModAddParams sends this control's value to the report parameters instead of the
            // WHERE text.
            kod.ModAddParams = true;
            kod.NastavHodnoty("5", null);
            strana.Controls.Add(nazev);
            strana.Controls.Add(kod);

            System.Collections.Hashtable addp = new System.Collections.Hashtable();
            string ceskyParametr;
            string vyraz = CYVETO.WinControls.Filter.frmFilterProGrid.SetavWhere(strana, ref addp, " and ", out ceskyParametr);

            // Only nazev is in the expression; kod appears in the readable text "kod 5" and as
            // "kod_od" = "5" in the parameters.
            Assert.Equal("nazev = 'Brno'", vyraz);
            Assert.Equal("kod 5", ceskyParametr);
            Assert.Equal("5", addp["kod_od"]);
        }

        [Fact]
        public void PomocnySloupecGridu_KodJinouVelikostiPismenANeznamyKod_TextANic()
        {
            AvGridView grid = new AvGridView();
            grid.AddMetaDataInfo("kod", "Kod", false, null, Color.Empty);
            // The key is lower-case "abc", while the data row holds "ABC".
            grid.AddKeyDisplayValue("abc", "Radek ABC");
            grid.AssignHelperColumnTo("kod");
            DataTable t = new DataTable();
            t.Columns.Add("kod", typeof(string));
            t.Rows.Add("ABC");
            t.Rows.Add("xyz");

            grid.DataSource = t;

            // The helper column _helper_kod is matched without regard to case; an unknown code
            // gets an empty string, not DBNull.
            Assert.Equal("Radek ABC", t.Rows[0]["_helper_kod"]);
            Assert.Equal("", t.Rows[1]["_helper_kod"]);
        }

        /// <summary>
        /// Grid se sloupcem kod (jenKeCteni: ve sloupci se needituje) a radky kody, zobrazeny v okne.
        /// </summary>
        private static AvGridView gridVOkne(Form okno, bool jenKeCteni, System.Type typ, params object[] kody)
        {
            // The window is shown and the grid then bound; callers click, paint and edit this live
            // grid and close the window themselves in finally.
            AvGridView grid = new AvGridView();
            grid.AddMetaDataInfo("kod", "Kod", jenKeCteni, null, Color.Empty);
            DataTable t = new DataTable();
            t.Columns.Add("kod", typ);
            foreach (object kod in kody)
                t.Rows.Add(kod);
            grid.Dock = DockStyle.Fill;
            okno.Controls.Add(grid);
            okno.Show();
            grid.DataSource = t;
            return grid;
        }

        private static void vyvolej(Control c, string metoda, System.EventArgs e)
        {
            // Looks up a non-public instance method on the control's runtime type by name and by
            // the exact type of e, which picks the overload for that event; a missing method
            // leaves GetMethod null and the call then throws.
            c.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        [Fact]
        public void HledaniPsanimVGridu_JednoPismeno_VybereIBunkuTehozPismene()
        {
            Form okno = new Form();
            try
            {
                AvGridView grid = gridVOkne(okno, true, typeof(string), "A", "B", "BC");
                // klik na zahlavi sloupce kod, pak uzivatel napise b
                vyvolej(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)));
                vyvolej(grid, "OnKeyPress", new KeyPressEventArgs('b'));
                Assert.Equal(new[] { "B", "BC" }, grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Cells["kod"].Value.ToString()).OrderBy(k => k));
            }
            finally
            {
                okno.Close();
            }
        }

        [Fact]
        public void BarvaRadkuGridu_PodminkaRovnaSe_RadekSJinouHodnotouZustaneBezBarvy()
        {
            Form okno = new Form();
            try
            {
                AvGridView grid = gridVOkne(okno, true, typeof(int), 1, 2);
                // The style colours rows whose kod equals 1 with the Hotovo colour; RepaintHelpers
                // applies it before painting.
                grid.Styles = new[] { new AvisGridStyle(ColorConditionsEnum.Equal, 1, null, "kod", AvisGridStyle.GridColors.Hotovo) };
                grid.RepaintHelpers();
                System.Collections.Generic.Dictionary<int, Color> barvy = new System.Collections.Generic.Dictionary<int, Color>();
                // The cell back colour is recorded per data row; header cells (index -1) are
                // skipped.
                grid.CellPainting += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) barvy[e.RowIndex] = e.CellStyle.BackColor; };
                grid.Refresh();
                Assert.Equal(Color.LightGreen, barvy[0]);
                // The row with value 2 keeps the grid's read-only colour.
                Assert.Equal(grid.DefaultReadOnlyColor, barvy[1]); // bunka jen ke cteni bez barvy radku
            }
            finally
            {
                okno.Close();
            }
        }

        [Fact]
        public void PotvrzeniBunkyGridu_PrechodNaDalsiRadek_VyvolaCellValidated()
        {
            Form okno = new Form();
            try
            {
                AvGridView grid = gridVOkne(okno, false, typeof(string), "A", "B");
                System.Collections.Generic.List<int> potvrzene = new System.Collections.Generic.List<int>();
                grid.CellValidated += (s, e) => potvrzene.Add(e.RowIndex);
                // uprava bunky prvniho radku, pak prechod na druhy radek
                grid.CurrentCell = grid.Rows[0].Cells["kod"];
                // The edit is started on the first row and the text typed into the editing
                // control, not into the cell value.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "C";
                // Moving to the next row must commit "C" into the first row's cell and fire
                // CellValidated for row 0.
                grid.CurrentCell = grid.Rows[1].Cells["kod"];
                Assert.Equal("C", grid.Rows[0].Cells["kod"].Value);
                Assert.Contains(0, potvrzene);
            }
            finally
            {
                okno.Close();
            }
        }

        [Fact]
        public void FormatovaniSloupcuGridu_ForeachVratiNastaveniSloupcu()
        {
            AvGridView grid = new AvGridView();
            grid.FormatOptions.Add("castka", 3);
            System.Collections.Generic.List<string> nastaveni = new System.Collections.Generic.List<string>();
            // Enumerating FormatOptions yields AvGridViewFormatOption items with the column name
            // and decimal places that were added.
            foreach (AvGridView.AvGridViewFormatOption o in grid.FormatOptions)
                nastaveni.Add(o.ColumnName + " " + o.DecimalPlaces);
            Assert.Equal(new[] { "castka 3" }, nastaveni);
        }

        [Fact]
        public void EditovatelnyGrid_UlozeniSeNezdari_UpravyZustanou()
        {
            AvRWGrid2 grid = new AvRWGrid2();
            grid.AddMetaDataInfo("nazev", "Nazev");
            DataTable t = new DataTable();
            t.Columns.Add("id", typeof(string));
            t.Columns.Add("nazev", typeof(string));
            t.Rows.Add("1", "Puvodni");
            // AcceptChanges makes the grid edit below the only pending change.
            t.AcceptChanges();
            grid.SetDataTable(t);
            grid.GetDataTable().Rows[0]["nazev"] = "Upraveno";

            // bez obchodniho objektu se ulozeni nezdari; uzivatel musi moci ulozit znovu
            Assert.ThrowsAny<System.Exception>(() => grid.SaveNew());
            Assert.Equal("Upraveno", grid.GetDataTable().Rows[0]["nazev"]);
            // After the failed save the edit is still in the table and the grid still reports
            // changes, so the user can save again.
            Assert.True(grid.WasChanged());
        }
    }

    /// <summary>
    /// Vycet hodnot polozky objektu (DropDownSeznam(objekt, polozka)) z ciselniku cNazevZkratky a ulozeni
    /// tabulky editovatelneho gridu (ClientUlozDataZTabulky) v databazi, kterou spusti db/start.sh (port v CYVETO_PG_PORT).
    /// </summary>
    [Collection("EdsDb")]
    public class DropDownSeznamDatabaseTests
    {
        [Fact]
        public void DropDownSeznam_NacteHodnotyPolozkyVPoradi()
        {
            // The session from EdsDb.Prihlas is installed on the client before the list is read.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "DropDownSeznamDatabaseTests", null);
            DropDownSeznam s = new DropDownSeznam("DropDown", "SeznamAnoNe");
            // Values come in the order A, N, and the first item's Popis is "Ano".
            Assert.Equal(new[] { "A", "N" }, System.Array.ConvertAll(s.Items, i => i.Kod));
            Assert.Equal("Ano", s.Items[0].Popis);
            // An item that does not exist gives an empty list rather than an error.
            Assert.Empty(new DropDownSeznam("DropDown", "NeznamaPolozka").Items);
        }

        [Fact]
        public void UlozeniTabulkyGridu_VloziZmeniASmazeRadky()
        {
            DBGuid relace = CYVETO.Tests.Eds.EdsDb.Prihlas();
            // A random 8-character suffix keeps the inserted code unique across runs.
            string kod = "G" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            DataTable t = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyStavRozOpatreni", relace, null, "HL.kod = 'ROZ'");
            t.Rows[0]["nazev"] = "Rozpracované";
            // The existing row is edited and then accepted, so it counts as unchanged and only the
            // new row is pending.
            t.AcceptChanges();
            DataRow novy = t.NewRow();
            novy["kod"] = kod;
            novy["nazev"] = "Z gridu";
            t.Rows.Add(novy);

            new CYVETO.EDS.Ciselniky.cKodyStavRozOpatreni(relace).ClientUlozDataZTabulky(t);
            // After saving, the new row is Unchanged and has received its id, which the following
            // reads use.
            Assert.Equal(DataRowState.Unchanged, novy.RowState);
            string id = novy["id"].ToString();
            Assert.Equal("Z gridu", CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyStavRozOpatreni", relace, id).Rows[0]["nazev"]);

            novy["nazev"] = "Zmeneno";
            new CYVETO.EDS.Ciselniky.cKodyStavRozOpatreni(relace).ClientUlozDataZTabulky(t);
            Assert.Equal("Zmeneno", CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyStavRozOpatreni", relace, id).Rows[0]["nazev"]);

            // Deleting the row and saving must remove it from the database, so reading by id
            // returns no rows.
            novy.Delete();
            new CYVETO.EDS.Ciselniky.cKodyStavRozOpatreni(relace).ClientUlozDataZTabulky(t);
            Assert.Equal(0, CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyStavRozOpatreni", relace, id).Rows.Count);
        }
    }

    /// <summary>
    /// Psani do otevrene bunky gridu Indikatory formulare EDS (AvGridView): klavesy jdou gridu jako pod Mono
    /// (zpravy gridu, ktere je preda editoru), mys stoji nad bunkou, jak ji uzivatel klikl.
    /// </summary>
    [Collection("EdsDb")]
    public class EdsGridPsaniTests
    {
        private static void udalost(Control c, string metoda, System.EventArgs e)
        {
            // The method is looked up on DataGridView; invoking a virtual method through
            // reflection still runs any override on the grid.
            typeof(DataGridView).GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        [Fact]
        public void GridIndikatory_TextNapsanyDoBunky_ZustaneVBunce()
        {
            // The application is switched to EDS before the EDS agenda is started.
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDS;
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "EdsGridPsaniTests", null);
            AvSeznamAgend.Item d = new AvSeznamAgend.Item { ID = "TEST_EDS_" + System.Guid.NewGuid().ToString("N"), Label = "Formulář EDS", AssemblyName = "CYVETO", ClassName = "CYVETO.EDS.Akce.AgendaEDS", Picture = "" };
            frmEDS form = (frmEDS)CYVETO.Client.Agendy.SpustAgendu(d, null).Seznam;
            // A large window at a fixed position keeps the cell on screen, so the cursor can be
            // placed over it.
            Form okno = new Form { Size = new Size(1200, 900), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            form.Dock = DockStyle.Fill;
            okno.Controls.Add(form);
            okno.Show();
            // zalozka Indikatory jako u projektu s kapitolou a titulem
            typeof(frmEDS).GetMethod("nactiZalozku", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { "tabIndikatory" });
            GridIndikator grid = vse(form).OfType<GridIndikator>().First();
            // A row is added so that row 0 exists for editing.
            grid.PridatRadek();
            AvGridView dgv = grid.GridView;

            // klik do bunky Merna jednotka (otevre editor a zapne hledani psanim ve sloupci), mys zustane nad bunkou
            Rectangle r = dgv.GetCellDisplayRectangle(dgv.Columns["jednotka"].Index, 0, false);
            // The cursor is put at the centre of the jednotka cell, as if the user had just
            // clicked there.
            Cursor.Position = dgv.PointToScreen(new Point(r.X + r.Width / 2, r.Y + r.Height / 2));
            dgv.CurrentCell = dgv.Rows[0].Cells["jednotka"];
            udalost(dgv, "OnCellClick", new DataGridViewCellEventArgs(dgv.CurrentCell.ColumnIndex, 0));
            System.Collections.Generic.List<string> texty = Hlaseni.Zachyt(() =>
            {
                // Mono preda znak editoru, vyvola KeyPress gridu a editor ukazany pod mysi gridu hlasi MouseLeave
                foreach (char z in "kusy")
                {
                    // Each character goes as a window message straight to the grid's WndProc, with
                    // the character in wParam.
                    object[] m = { Message.Create(dgv.Handle, 0x0102, (System.IntPtr)z, (System.IntPtr)1) };
                    typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dgv, m);
                    udalost(dgv, "OnMouseLeave", System.EventArgs.Empty);
                }
                dgv.EndEdit();
            });
            // The search box text is read before the window is closed.
            string hledani = dgv.Controls.OfType<AvGridViewSearchAssistant>().Single().Text;
            okno.Close();

            // No message may be shown while typing.
            Assert.Empty(texty);
            // The typed text must end up in the bound table after EndEdit.
            Assert.Equal("kusy", grid.GetDataTable().Rows[0]["jednotka"]);
            Assert.Equal("", hledani); // psani do bunky nehleda v gridu
        }

        private static System.Collections.Generic.IEnumerable<Control> vse(Control rodic)
        {
            foreach (Control c in rodic.Controls)
            {
                // Depth-first walk: each control is yielded before its own children.
                yield return c;
                foreach (Control d in vse(c))
                    yield return d;
            }
        }
    }
}
