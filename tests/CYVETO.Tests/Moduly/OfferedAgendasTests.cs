/*
 * Tests that each agenda offered by a cAgenda row starts and shows its data. definice logs into
 * the test database, reads the agenda's row and builds the same list item the agenda list would
 * build. spust then installs the WinForms customisation and starts the agenda from that item. The
 * report-catalog tests put the tree and the report window into a shown Form, select a report, and
 * fill its filter controls, which prvky finds by walking the control tree. They then switch to the
 * preview tab and compare the sorted document numbers. Many tests also require that no program
 * message appeared, and all of them share Session.Current, which definice replaces on every call;
 * the EdsDb collection keeps xUnit from running them in parallel with each other.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Agendy, ktere seznam agend nabizi radkem cAgenda (db/34_*.sql): kazda se otevre pres Agendy.SpustAgendu
    /// z definice, jakou seznam agend sestavi z radku, a nacte sva data z databaze.
    /// </summary>
    [Collection("EdsDb")]
    public class OfferedAgendasTests
    {
        /// <summary>
        /// Sets HlavniTrida.Instance to a new ViditelnePrvky only when the current instance is not
        /// already one, so repeated calls keep the first one. It then starts the agenda with null
        /// as the second argument and returns what SpustAgendu gives back.
        /// </summary>
        private static PraAgenda spust(string kodAgendy)
        {
            // WinForms prizpusobeni jako pri startu programu (StartUpUtils.InitApplication)
            if (!(CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance is CYVETO.WinControls.Prizpusobeni.ViditelnePrvky))
                CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance = new CYVETO.WinControls.Prizpusobeni.ViditelnePrvky();
            // definice runs before SpustAgendu, so every start also opens a new session with fresh
            // login rights.
            return CYVETO.Client.Agendy.SpustAgendu(definice(kodAgendy), null);
        }

        /// <summary>Definice agendy z jejiho radku cAgenda, jak ji sestavi seznam agend; relace s pravy jako po prihlaseni.</summary>
        internal static AvSeznamAgend.Item definice(string kodAgendy)
        {
            // A new session ID is set on every call; the rights test uses the same call in its
            // finally block to drop the rights it narrowed.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "OfferedAgendasTests", null, false, true);
            // The agenda code is bound as the parameter @kodAgendy rather than pasted into the
            // condition text.
            DataTable radek = CYVETODataCommunication.GetDataTableFromDataStore("cAgenda", Session.Current.ID,
                "HL.kodAgendy = @kodAgendy", new CYVETODataCommunication.CYVETODataProviderParameters("kodAgendy", kodAgendy));
            // A missing or duplicated agenda code fails here, before any agenda is built.
            Assert.Equal(1, radek.Rows.Count);
            AvSeznamAgend.Item d = new AvSeznamAgend.Item();
            // The "N" format gives 32 hex digits without hyphens, so two calls with the same code
            // always give different IDs, e.g. "RD_STYLY_" followed by a fresh GUID.
            d.ID = kodAgendy + "_" + Guid.NewGuid().ToString("N");
            d.Label = radek.Rows[0]["nazev"].ToString();
            d.AssemblyName = radek.Rows[0]["assemblyName"].ToString();
            d.ClassName = radek.Rows[0]["className"].ToString();
            // The "as string" cast gives null when the column holds DBNull. The other columns go
            // through ToString and would give an empty string in that case.
            d.Picture = radek.Rows[0]["ICOFile"] as string;
            return d;
        }

        [Fact]
        public void KatalogSestav_StromUkazeSeskupeniSestavyAPolozkyNavrhare()
        {
            // This starts the same agenda the other catalog tests use, but it hosts only the tree.
            PraAgenda agenda = spust("SESTAVY_KATALOG");

            Assert.IsType<CYVETO.Sestavy.AgendaSestavy>(agenda);
            AvTreeViewSCudly strom = (AvTreeViewSCudly)agenda.Seznam;
            // strom se nacte, jakmile ho hlavni okno umisti
            System.Windows.Forms.Form okno = new System.Windows.Forms.Form();
            // The window is shown before the tree is added, because the tree loads its data once
            // it is placed in the window.
            okno.Size = new System.Drawing.Size(900, 600);
            okno.Show();
            strom.Dock = System.Windows.Forms.DockStyle.Fill;
            strom.NevyhazujCekaciOkno = true;
            okno.Controls.Add(strom);
            try
            {
                // The rows carry the columns "text" and "userRdlc" that the asserts below read.
                DataTable dt = strom.TreeView.GetDataTable();
                Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["text"].ToString() == "Seznam projektů");
                // The (bool) cast needs a non-null userRdlc value; a DBNull there throws
                // InvalidCastException instead of failing the predicate.
                Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["text"].ToString() == "Projekty podle roku" && (bool)r["userRdlc"]);
                // The first root node must be the EDS report group.
                Assert.Equal("Sestavy EDS", strom.TreeView.Nodes[0].Text);
            }
            finally
            {
                // The window is closed in finally, so a failed assert does not leave it open for
                // later tests.
                okno.Close();
            }
        }

        /// <summary>
        /// Katalog sestav s oknem sestav pod stromem, jak je hlavni okno sestavi: vybere sestavu nazev ve skupine skupina
        /// a okno sestav preda akci.
        /// </summary>
        private static void sestava(string skupina, string nazev, Action<CYVETO.WinControls.Report.frmReports> akce)
        {
            // Each call starts a new catalog agenda with its own session, tree and report window.
            PraAgenda agenda = spust("SESTAVY_KATALOG");
            AvTreeViewSCudly strom = (AvTreeViewSCudly)agenda.Seznam;
            // The detail that the agenda builds must be a frmReports, or the cast throws.
            CYVETO.WinControls.Report.frmReports sestava = (CYVETO.WinControls.Report.frmReports)agenda.SestavDetail();
            System.Windows.Forms.Form okno = new System.Windows.Forms.Form();
            okno.Size = new System.Drawing.Size(900, 700);
            // The tree takes a strip 200 pixels high at the top, and the report window fills the
            // rest.
            strom.Dock = System.Windows.Forms.DockStyle.Top;
            strom.Height = 200;
            strom.NevyhazujCekaciOkno = true;
            sestava.Dock = System.Windows.Forms.DockStyle.Fill;
            // WinForms docks controls in reverse order of addition. Adding the Fill control first
            // lets the Top tree take its strip before the report window fills the remaining space.
            okno.Controls.Add(sestava);
            okno.Controls.Add(strom);
            okno.Show();
            try
            {
                // Each Single throws if the group or the report under it is missing or appears
                // more than once.
                strom.TreeView.SelectedNode = strom.TreeView.Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == skupina)
                    .Nodes.Cast<System.Windows.Forms.TreeNode>().Single(n => n.Text == nazev);
                // This pumps pending messages, so the report window can react to the new selection
                // before akce inspects it.
                System.Windows.Forms.Application.DoEvents();
                akce(sestava);
            }
            finally
            {
                okno.Close();
            }
        }

        /// <summary>Data, ktera sestava ukaze po prepnuti na zalozku Nahled.</summary>
        private static DataTable nahled(CYVETO.WinControls.Report.frmReports sestava)
        {
            // Selecting the preview tab and pumping messages lets the report window build its
            // preview before the checks below.
            sestava.avReportTab.SelectedTab = sestava.tabReport;
            System.Windows.Forms.Application.DoEvents();
            // The preview must be an RDLC preview placed on the report tab. Only then does its
            // DataSource reflect the filter values.
            CYVETO.WinControls.Report.frmReportPreviewRdlc nahled = Assert.IsType<CYVETO.WinControls.Report.frmReportPreviewRdlc>(sestava.FrmReportPreviewWindow);
            Assert.Contains(nahled, sestava.tabReport.Controls.Cast<System.Windows.Forms.Control>());
            // Only the first table of the preview's data set is returned.
            return nahled.DataSource.Tables[0];
        }

        private static string[] doklady(DataTable data)
        {
            // The numbers are sorted so the comparison does not depend on row order, e.g. rows
            // VPD001 and PPD301 give {"PPD301", "VPD001"}. The sort uses the current culture's
            // string comparer.
            return data.Rows.Cast<DataRow>().Select(r => r["cisloDokladu"].ToString()).OrderBy(c => c).ToArray();
        }

        /// <summary>Akce v ceske kulture klienta (castky a data ve filtru).</summary>
        private static void cesky(Action akce)
        {
            // Only CurrentCulture is switched, not CurrentUICulture. The saved culture is put back
            // in finally, so later tests on this thread keep their own culture even when akce
            // throws.
            System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.GetCultureInfo("cs-CZ");
            try
            {
                akce();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void KatalogSestav_SestavaSParametremUkazeNahledDatZadaneObce()
        {
            // The "Účastníci projektů" report sits in the EDS group and has a single text
            // parameter.
            sestava("Sestavy EDS", "Účastníci projektů", s =>
            {
                // filtr sestavy ma jeji parametr Obec; zada se obec a prepne na nahled
                CYVETO.WinControls.CiselnikyWhere.TextBoxWhere obec = prvky((System.Windows.Forms.Control)s.frmFilter)
                    .OfType<CYVETO.WinControls.CiselnikyWhere.TextBoxWhere>().Single();
                // The filter builds one TextBoxWhere for the report's only text parameter. Its UID
                // is the parameter name in lower case.
                Assert.Equal("obec", obec.UID);
                obec.NastavHodnoty("Brno", null);
                // Assert.Single fails if the town filter lets zero rows or several rows through.
                Assert.Equal("Brno", Assert.Single(nahled(s).Rows.Cast<DataRow>())["obec"]);
            });
        }

        [Fact]
        public void KatalogSestav_PolozkyCiselnikuSeUkazouVeVyberovychKriteriich()
        {
            // The list that Hlaseni.Zachyt returns holds every message shown while the report was
            // opened and its filter built. It must stay empty.
            System.Collections.Generic.List<string> hlaseni = Hlaseni.Zachyt(() => sestava("Sestavy modulů", "Účetní zápisy", s =>
            {
                System.Windows.Forms.Control filtr = (System.Windows.Forms.Control)s.frmFilter;
                // The document-type parameter becomes a single-choice codebook control, and the
                // account parameter becomes a multiselect backed by a temporary table.
                Assert.Equal("cTypUcDokladu_id", prvky(filtr).OfType<CYVETO.WinControls.CiselnikyWhere.ObecnyCiselnikWhere>().Single().UID);
                Assert.Equal("cUcet_id", prvky(filtr).OfType<CYVETO.WinControls.CiselnikyWhere.ObecnyMultiselectWhereTempTabulka>().Single().UID);
            }));
            Assert.Empty(hlaseni);
        }

        [Fact]
        public void KatalogSestav_VybranePokladnyZDocasneTabulkyDajiJenSvojeDoklady()
        {
            System.Collections.Generic.List<string> hlaseni = Hlaseni.Zachyt(() => sestava("Sestavy modulů", "Doklady vybraných pokladen", s =>
            {
                // vyber vice pokladen je v dbo.cTemp (uuid), podminka porovnava id pokladny jako text
                CYVETO.WinControls.Custom.AvROGrid pokladny = prvky((System.Windows.Forms.Control)s.frmFilter)
                    .OfType<CYVETO.WinControls.CiselnikyWhere.ObecnyMultiselectWhereTempTabulka>().SelectMany(prvky).OfType<CYVETO.WinControls.Custom.AvROGrid>().Single();
                // Each inner SelectRows finds one cash-desk row by its code. The outer call then
                // selects both rows together, so the filter receives P01 and P03 as one multiple
                // choice.
                pokladny.SelectRows(new[] { pokladny.SelectRows("P$kodPokladny", "P01"), pokladny.SelectRows("P$kodPokladny", "P03") });
                // Only the documents of the two chosen cash desks must appear in the preview.
                Assert.Equal(new[] { "PPD001", "PPD301", "VPD001", "VPD301" }, doklady(nahled(s)));
            }));
            Assert.Empty(hlaseni);
        }

        [Fact]
        public void KatalogSestav_PokladnyVybraneCtrlKlikemDajiJenSvojeDoklady()
        {
            System.Collections.Generic.List<string> hlaseni = Hlaseni.Zachyt(() => sestava("Sestavy modulů", "Doklady vybraných pokladen", s =>
            {
                // klik na P01, Ctrl+klik na P03, Ctrl+klik na P02 ji prida a dalsi Ctrl+klik ji zase ubere
                System.Windows.Forms.DataGridView pokladny = prvky((System.Windows.Forms.Control)s.frmFilter)
                    .OfType<CYVETO.WinControls.CiselnikyWhere.ObecnyMultiselectWhereTempTabulka>().SelectMany(prvky).OfType<System.Windows.Forms.DataGridView>().Single();
                // A leading "+" means the click is made with Ctrl held. TrimStart leaves the bare
                // code that klik looks up.
                foreach (string kod in new[] { "P01", "+P03", "+P02", "+P02" })
                    klik(pokladny, kod.TrimStart('+'), kod[0] == '+');
                Assert.Equal(new[] { "PPD001", "PPD301", "VPD001", "VPD301" }, doklady(nahled(s)));
            }));
            Assert.Empty(hlaseni);
        }

        /// <summary>Klik mysi na radek pokladny kod, s Ctrl ve stavu klavesnice, jak ho Mono vede pod X11.</summary>
        private static void klik(System.Windows.Forms.DataGridView g, string kod, bool ctrl)
        {
            // Single throws when no row, or more than one row, has this cash-desk code.
            System.Windows.Forms.DataGridViewRow radek = g.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Single(r => r.Cells["P$kodPokladny"].Value.ToString() == kod);
            // The rectangle of the code cell is taken without cutting it to the visible area. The
            // click point is its centre.
            System.Drawing.Rectangle b = g.GetCellDisplayRectangle(g.Columns["P$kodPokladny"].Index, radek.Index, false);
            // This is a single left click with a wheel delta of 0, at the centre of the cell.
            System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, b.X + b.Width / 2, b.Y + b.Height / 2, 0);
            // Reflection reads the private key_state_table of the X11 keyboard object reached
            // through the static Keyboard field of XplatUIX11. This requires Mono's X11 WinForms
            // backend; elsewhere GetType returns null and the call fails.
            byte[] klavesy = (byte[])typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.X11Keyboard").GetField("key_state_table", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .GetValue(typeof(System.Windows.Forms.Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null));
            // The byte at the index the code calls vkControl is saved so it can be restored after
            // the click.
            byte vkControl = klavesy[0x11];
            // For a Ctrl click the high bit 0x80 is ORed in. A plain click writes the saved byte
            // back unchanged.
            klavesy[0x11] = ctrl ? (byte)(vkControl | 0x80) : vkControl;
            try
            {
                // The protected OnMouseDown and OnMouseUp are invoked directly, in that order,
                // with the same event arguments. The grid therefore handles the click without any
                // real mouse input, while reading the patched keyboard state.
                foreach (string m in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(System.Windows.Forms.DataGridView).GetMethod(m, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new[] { typeof(System.Windows.Forms.MouseEventArgs) }, null)
                        .Invoke(g, new object[] { e });
            }
            finally
            {
                // The byte is restored in finally, so Ctrl does not stay held for later clicks or
                // tests.
                klavesy[0x11] = vkControl;
            }
        }

        [Fact]
        public void KatalogSestav_PokladniDokladyPrihlasiVybranouPokladnuAUkazouJejiDoklady()
        {
            System.Collections.Generic.List<string> hlaseni = new System.Collections.Generic.List<string>();
            // vyberPokladnu returns a disposable that stays active around the report action. Its
            // messages are added to hlaseni.
            using (PrihlaseniPokladnaSkladTests.vyberPokladnu("P03", hlaseni))
                sestava("Sestavy modulů", "Pokladní doklady", s =>
                {
                    // prihlasena pokladna (ciselnik "od", posledni z dvojice od-do) je povinna polozka, kterou nelze prepsat;
                    // Nahled se k ni prihlasi
                    CYVETO.WinControls.Ciselniky.CiselnikPokladnaPrihlaseny pokladna = prvky((System.Windows.Forms.Control)s.frmFilter)
                        .OfType<CYVETO.WinControls.Ciselniky.CiselnikPokladnaPrihlaseny>().Last();
                    Assert.False(pokladna.Enabled);
                    // Only the logged-in cash desk's documents appear, even though no cash desk
                    // was entered in the filter.
                    Assert.Equal(new[] { "PPD301", "VPD301" }, doklady(nahled(s)));
                });
            Assert.Empty(hlaseni);
            // This is checked after the using block has ended: the cash desk selected in the
            // report stays the current one.
            Assert.Equal("P03", CYVETO.LanbeVan.Pokladna.AktualniPristup.Pokladna.KodPokladny.ToString());
        }

        [Fact]
        public void KatalogSestav_CastkaDaDokladySTouCastkou()
        {
            System.Collections.Generic.List<string> hlaseni = new System.Collections.Generic.List<string>();
            using (PrihlaseniPokladnaSkladTests.vyberPokladnu("P01", hlaseni))
                cesky(() => sestava("Sestavy modulů", "Pokladní doklady", s =>
                {
                    // The amount is typed under the cs-CZ culture that cesky sets, as the client
                    // would type it.
                    prvky((System.Windows.Forms.Control)s.frmFilter).OfType<CYVETO.WinControls.CiselnikyWhere.TextBoxDecimalWhere>().Single().NastavHodnoty("1200", null);
                    // Only the one document with this amount must remain, out of all documents of
                    // cash desk P01.
                    Assert.Equal(new[] { "VPD001" }, doklady(nahled(s)));
                }));
            Assert.Empty(hlaseni);
        }

        [Fact]
        public void KatalogSestav_DatumDaDokladyTohoDne()
        {
            System.Collections.Generic.List<string> hlaseni = new System.Collections.Generic.List<string>();
            using (PrihlaseniPokladnaSkladTests.vyberPokladnu("P03", hlaseni))
                cesky(() => sestava("Sestavy modulů", "Pokladní doklady", s =>
                {
                    // filtr pise datum jako dd.MM.yyyy, SQL Server ho cte podle ceskeho dateformat dmy
                    prvky((System.Windows.Forms.Control)s.frmFilter).OfType<CYVETO.WinControls.CiselnikyWhere.TextBoxDatumWhere>().Single().NastavHodnoty("02032026", null);
                    // Of the logged-in cash desk's documents, only the one from that day must
                    // remain.
                    Assert.Equal(new[] { "PPD301" }, doklady(nahled(s)));
                }));
            Assert.Empty(hlaseni);
        }

        [Fact]
        public void ParametryDms_OknoUkazeParametryModuluEL()
        {
            // The DMS parameters agenda has no list. Its Seznam is itself the parameter window.
            PraAgenda agenda = spust("DMS_PARAMETRY");

            CYVETO.DMS.frmParametryElo okno = Assert.IsType<CYVETO.DMS.frmParametryElo>(agenda.Seznam);
            // Find with true also searches nested controls, so the text box is found wherever it
            // sits in the window.
            Assert.Contains(okno.Controls.Find("txtPOP3Server", true), c => c.Text == "pop3.example.cz");
        }

        [Fact]
        public void ParametryWorkflow_OknoUkazeOdesilateleNotifikaci()
        {
            PraAgenda agenda = spust("WF_PARAMETRY");

            CYVETO.LanbeVan.SharedClasses.frmParametryWF okno = Assert.IsType<CYVETO.LanbeVan.SharedClasses.frmParametryWF>(agenda.Seznam);
            // Nacti is called explicitly with null sender and arguments to load the values before
            // they are read. The DMS window shows its values without this call.
            okno.Nacti(null, null);
            Assert.Contains(okno.Controls.Find("txtMailOdesilatel", true), c => c.Text == "workflow@example.cz");
            // The heading above the agenda must come from the agenda itself.
            Assert.Equal("Parametry modulu Workflow", agenda.NadpisNadAgendou);
        }

        [Fact]
        public void ExterniProgram_SpustiProgramZKoduAgendyAAgendaNezustane()
        {
            // The definition is built by hand rather than from a cAgenda row, so the session is
            // opened here.
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "OfferedAgendasTests", null, false, true);
            AvSeznamAgend.Item d = new AvSeznamAgend.Item();
            d.ID = "SV_EXE_true";
            d.Label = "Externí program";
            d.AssemblyName = "CYVETO";
            // This item points the agenda list at the class that starts an external program, using
            // the code given in the item's ID.
            d.ClassName = "CYVETO.LanbeVan.SharedClasses.AgendaSpustExterniProgram";

            // The agenda's exception arrives wrapped in TargetInvocationException, and the inner
            // exception must be InvisibleException.
            System.Reflection.TargetInvocationException chyba = Assert.Throws<System.Reflection.TargetInvocationException>(() => CYVETO.Client.Agendy.SpustAgendu(d, null));
            Assert.IsType<CYVETO.CYVETOFramework.Exceptions.InvisibleException>(chyba.InnerException);
            // After the failed start the agenda must not count as started.
            Assert.False(CYVETO.Client.Agendy.JeSpustenaAgenda(d));
        }

        /// <summary>
        /// Walks the control tree depth-first and lazily, each parent before its children, without
        /// yielding rodic itself. For example, a form holding a panel with a text box yields the
        /// panel, then the text box.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> prvky(System.Windows.Forms.Control rodic)
        {
            foreach (System.Windows.Forms.Control c in rodic.Controls)
            {
                yield return c;
                foreach (System.Windows.Forms.Control d in prvky(c))
                    yield return d;
            }
        }

        private static DataTable seznam(PraAgenda agenda)
        {
            // The cast throws InvalidCastException when the agenda's Seznam does not implement
            // ISeznamProMenu.
            return ((CYVETO.WinControls.Interfaces.ISeznamProMenu)agenda.Seznam).GetDataTable();
        }

        [Fact]
        public void StylySestav_SeznamUkazeStyly()
        {
            PraAgenda agenda = spust("RD_STYLY");

            Assert.IsType<CYVETO.CYVETOFramework.RDReports.AgendaRDReportDefinitionStyle>(agenda);
            // The styles list must contain the style described as "Základní".
            Assert.Contains(seznam(agenda).Rows.Cast<DataRow>(), r => r["popis"].ToString() == "Základní");
        }

        [Fact]
        public void RegistrSmluv_SeznamUkazeDokladySNazvyStavu()
        {
            PraAgenda agenda = spust("SO_REGISTR_SMLUV");

            Assert.IsType<CYVETO.LanbeVan.RegistrSmluv.AgendaSORegistrSmluv>(agenda);
            DataTable dt = seznam(agenda);
            // At least two contracts must be listed, and every row must carry the long name of its
            // state.
            Assert.True(dt.Rows.Count >= 2);
            Assert.All(dt.Rows.Cast<DataRow>(), r => Assert.False(string.IsNullOrEmpty(r["stavLong"].ToString())));
        }

        [Fact]
        public void SouboryVDatabazi_SeznamUkazeSoubory()
        {
            PraAgenda agenda = spust("SYS_FMS_SOUBORY");

            Assert.IsType<CYVETO.Sys.FileManagementSystem.AgendaFMSSouborVDB>(agenda);
            // At least two files must be listed, and every one must have a file name.
            Assert.True(seznam(agenda).Rows.Count >= 2);
            Assert.All(seznam(agenda).Rows.Cast<DataRow>(), r => Assert.False(string.IsNullOrEmpty(r["nazevSouboru"].ToString())));
        }

        [Fact]
        public void SouboryVDatabazi_ZeSeznamuAgendPridaSouborKZaznamuOznacenehoRadku()
        {
            PraAgenda agenda = spust("SYS_FMS_SOUBORY");
            // The list is placed in a shown window, so the current row can be moved as in the
            // program.
            AvSeznamSCudly seznam = (AvSeznamSCudly)agenda.Seznam;
            System.Windows.Forms.Form okno = new System.Windows.Forms.Form();
            okno.Controls.Add(seznam);
            okno.Show();
            try
            {
                int i = 0;
                // The loop starts at row 0 and moves one row at a time until the current row is
                // the file rozpocet.csv. The agenda's BaseObjekt then follows that row.
                for (seznam.CurrentRowNumber = i; seznam.CurrentDataRow["nazevSouboru"].ToString() != "rozpocet.csv"; seznam.CurrentRowNumber = ++i) { }
                // Nahled a Pridat (frmFMSSouborVDB.ulozObjekt: SaveNewFile(BaseObjekt, ...)) pracuji se zaznamem BaseObjekt
                SmallBaseObject zaznam = ((CYVETO.Sys.FileManagementSystem.AgendaFMSSouborVDB)agenda).BaseObjekt;
                // The record behind the marked file is a project object.
                Assert.Equal("_eProjekt", zaznam.SQLObjectName);
                // The GUID in the name keeps parallel or repeated runs from writing to the same
                // temporary file.
                string cesta = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "doplnek" + Guid.NewGuid().ToString("N") + ".txt");
                System.IO.File.WriteAllText(cesta, "doplnek rozpoctu");
                // The file is saved against the record taken from the agenda, the same way the Add
                // action does it. The ID of the returned object is kept.
                string id = ((SmallBaseObject)CYVETO.Sys.FileManagementSystem.CYVETOFileManagementSystem.SaveNewFile(zaznam,
                    CYVETO.Sys.FileManagementSystem.OneFile.ParseFile(cesta, null, null))).ID;
                // The temporary file is deleted right after the save, once its contents are
                // stored.
                System.IO.File.Delete(cesta);

                // The new row is read back by its ID through the agenda's data store.
                DataRow novy = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cFMSSouborVDBAgenda", Session.Current.ID, id).Rows[0];
                // The new file must point to the same project record as the marked row.
                Assert.Equal("8d3f2e5a-0000-4000-8000-000000000002", novy["cObjectID"].ToString());
                Assert.Equal("_eProjekt", novy["vazbaNaObjekt"]);
            }
            finally
            {
                okno.Close();
            }
        }

        [Fact]
        public void KatalogSestav_SeskupeniBezNazvuOdmitneOknoZustaneOtevrenePakUlozi()
        {
            // This call only sets up the session for the catalog; its returned definition is not
            // used.
            definice("SESTAVY_KATALOG");
            CYVETO.WinControls.Report.frmRDVyberSestavu dialog = new CYVETO.WinControls.Report.frmRDVyberSestavu();
            // The dialog edits a grouping with a fixed ID under a fixed parent. NactiSestavu must
            // run after these properties are set.
            dialog.Typ = CYVETO.CYVETOFramework.RDReports.cRDSestavySeznam.TypSeskupeni;
            dialog.CSestavySeznam_id = "5e57a0c0-0000-4000-8000-000000000004";
            dialog.IdParent = "5e57a0c0-0000-4000-8000-0000000000a1";
            dialog.NactiSestavu();
            // Eight hex characters of a GUID give a name that no earlier run has saved.
            string nazev = "Skupina " + Guid.NewGuid().ToString("N").Substring(0, 8);
            System.Collections.Generic.List<string> hlaseni = new System.Collections.Generic.List<string>();
            bool otevrenoPoOdmitnuti = false;
            int krok = 0;
            System.Windows.Forms.DialogResult vysledek;
            using (System.Windows.Forms.Timer hlaseniCasovac = new System.Windows.Forms.Timer())
            using (System.Windows.Forms.Timer casovac = new System.Windows.Forms.Timer())
            {
                // hlaseni programu (message box nad dialogem): zapsat a zavrit
                hlaseniCasovac.Interval = 200;
                // Every 200 ms, any other visible modal form is treated as a program message. Its
                // text is read from the private field msgbox_text, and the form is closed so the
                // dialog can continue.
                hlaseniCasovac.Tick += delegate
                {
                    // ToArray takes a copy first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && f.Modal && f != dialog.Thisform).ToArray())
                    {
                        hlaseni.Add((string)f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(f));
                        f.Close();
                    }
                };
                hlaseniCasovac.Start();
                // OK s prazdnym nazvem, pak s nazvem
                casovac.Interval = 300;
                // Both timers tick on the UI thread inside the dialog's modal loop, so they can
                // drive the dialog while ShowAsDialog blocks.
                casovac.Tick += delegate
                {
                    // Step 0 waits until the dialog form exists and is visible, then presses OK
                    // with the name still empty.
                    if (krok == 0 && dialog.Thisform != null && dialog.Thisform.Visible)
                    {
                        krok = 1;
                        dialog.btnOK.PerformClick();
                    }
                    else if (krok == 1)
                    {
                        // dalsi tik smycky zprav: dialog je dal otevreny
                        krok = 2;
                        // On the next tick the dialog must still be visible, which shows that the
                        // empty name was rejected.
                        otevrenoPoOdmitnuti = dialog.Thisform.Visible;
                        dialog.TxtNazev.Text = nazev;
                        // The second OK, now with a name, saves the grouping and ends
                        // ShowAsDialog. From step 2 on, the timer does nothing.
                        dialog.btnOK.PerformClick();
                    }
                };
                casovac.Start();
                vysledek = dialog.ShowAsDialog();
            }

            // Exactly one message must have appeared, with exactly this text.
            Assert.Equal(new[] { "Zadejte název." }, hlaseni);
            Assert.True(otevrenoPoOdmitnuti);
            Assert.Equal(System.Windows.Forms.DialogResult.OK, vysledek);
            // The saved row is read through the ID the dialog holds after saving.
            DataTable ulozene = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cRDSestavySeznam", Session.Current.ID, dialog.CRDSestavySeznam_id);
            Assert.Equal(nazev, ulozene.Rows[0]["nazev"]);
        }

        [Fact]
        public void ProjektyPvs_SeznamUkazeRozpoctovouSkladbu()
        {
            PraAgenda agenda = spust("EDS_PROJEKTY_PVS");

            Assert.IsType<CYVETO.EDS.Akce.AgendaProjektPvs>(agenda);
            // The row with this project ID must show its budget year.
            Assert.Contains(seznam(agenda).Rows.Cast<DataRow>(), r => r["id"].ToString() == "37a9e0c1-0000-4000-8000-000000000431" && r["rok"].ToString() == "2025");
        }

        [Fact]
        public void IdentifikaceOsob_SeznamUkazeOsobySKodemStatu()
        {
            PraAgenda agenda = spust("EDS_UCASTNIK_IDENTIFIKACE_OSOB");

            Assert.IsType<CYVETO.EDS.Akce.AgendaUcastnikIdentifikaceOsob>(agenda);
            DataTable dt = seznam(agenda);
            // Each person must carry a state code, so an empty ST_ value fails the check.
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["prijmeni"].ToString() == "Dvořák" && r["ST_"].ToString() != "");
        }

        [Fact]
        public void VolitelneTexty_SeznamUkazeTextyVsechModulu()
        {
            PraAgenda agenda = spust("SPOLECNE_VOLITELNE_TEXTY");

            // The started agenda must be set to the module named GC.
            Assert.Equal(CYVETO.LanbeVan.SharedClasses.AgVolitelneTexty.Modul.GC, ((CYVETO.LanbeVan.SharedClasses.AgendaVolitelneTexty)agenda).Modul);
            DataTable dt = seznam(agenda);
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["popis"].ToString() == "Zápatí dopisu");
            // Texts from different modules must appear in the same list.
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["popis"].ToString() == "Poznámka k projektu");
        }

        [Fact]
        public void VolitelneTexty_OznacenyRadekJeAktualnimRadkemADetailUkazeJehoText()
        {
            PraAgenda agenda = spust("SPOLECNE_VOLITELNE_TEXTY");
            AvSeznamSCudly seznam = (AvSeznamSCudly)agenda.Seznam;
            // seznam a pod nim detail, ktery agenda sestavi jako cil synchronizace seznamu
            System.Windows.Forms.Control detail = agenda.SestavDetail();
            System.Windows.Forms.Form okno = new System.Windows.Forms.Form { Width = 900, Height = 700 };
            seznam.Dock = System.Windows.Forms.DockStyle.Top;
            detail.Dock = System.Windows.Forms.DockStyle.Fill;
            // The Fill control is added first and the Top list second, so the list keeps its strip
            // at the top.
            okno.Controls.Add(detail);
            okno.Controls.Add(seznam);
            okno.Show();
            try
            {
                // radek oznaceny v seznamu: Opravit a Smazat ctou jeho id z CurrentDataRow, detail ukaze jeho text
                seznam.SelectRows("popis", "Zápatí dopisu");
                object formular = prvky(detail).OfType<CYVETO.LanbeVan.GlobalniCiselniky.frmVolitelneTexty>().Single();
                // pole reads a private field of the form by name through reflection.
                Func<string, System.Windows.Forms.Control> pole = n => (System.Windows.Forms.Control)formular.GetType()
                    .GetField(n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(formular);
                System.Windows.Forms.Control popis = pole("txtPopis");
                // Messages are pumped for up to 10 seconds until the detail shows a description.
                // If the time runs out, the asserts below fail on the empty text.
                for (DateTime konec = DateTime.Now.AddSeconds(10); popis.Text == "" && DateTime.Now < konec; )
                    System.Windows.Forms.Application.DoEvents();

                // The marked row must also be the current row, because Edit and Delete read their
                // ID from it.
                Assert.Equal("Zápatí dopisu", seznam.CurrentDataRow["popis"]);
                Assert.Equal("Zápatí dopisu", popis.Text);
                Assert.Equal("S pozdravem", pole("txtText").Text);
            }
            finally
            {
                okno.Close();
            }
        }

        [Fact]
        public void SeznamAgend_JedinaViditelnaAgendaVPrvnimModulu_SeNabidneKeSpusteni()
        {
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "OfferedAgendasTests", null, false, true);
            // The module elements are read from the cached agenda XML of the current session.
            System.Xml.XmlElement[] moduly = CYVETO.Client.Agendy.GetAgendyXMLFileZCache(Session.Current.ID).DocumentElement
                .ChildNodes.OfType<System.Xml.XmlElement>().Where(m => m.Name == "MODUL").ToArray();
            // The first module with at least one AGENDA element is chosen. It must differ from the
            // last module so that the two module rights below go to different modules.
            System.Xml.XmlElement modul = moduly.First(m => m.ChildNodes.OfType<System.Xml.XmlElement>().Any(a => a.Name == "AGENDA"));
            Assert.NotSame(moduly.Last(), modul);
            string agenda = modul.ChildNodes.OfType<System.Xml.XmlElement>().First(a => a.Name == "AGENDA").GetAttribute("Guid");
            // uzivatel smi jen jednu agendu prvniho modulu a posledni modul bez jeho agend: seznam agend ji spusti hned
            // (MainMdiContainer: OnlyOneItem)
            Session.Current.Rights.NastavPravo(SessionRights.VsechnaPrava, SessionRights.Zakazano);
            Session.Current.Rights.NastavPravo(modul.GetAttribute("Guid"), SessionRights.Spusteni);
            Session.Current.Rights.NastavPravo(moduly.Last().GetAttribute("Guid"), SessionRights.Spusteni);
            Session.Current.Rights.NastavPravo(agenda, SessionRights.Spusteni);
            try
            {
                // The ?. operator turns a missing single item into null, so Equal fails with both
                // values rather than throwing. The list view and the tabs must both offer that
                // agenda.
                Assert.Equal(agenda, new AvSeznamDefinovanychAgendListView().OnlyOneItem?.ID);
                Assert.Equal(agenda, new AvSeznamDefinovanychAgendTabs().OnlyOneItem?.ID);
            }
            finally
            {
                // A new session restores the full login rights, so the narrowed rights do not leak
                // into later tests.
                Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "OfferedAgendasTests", null, false, true);
            }
        }

        [Fact]
        public void KatalogSestav_TiskStromuPredaSestaveUzlyStromu()
        {
            PraAgenda agenda = spust("SESTAVY_KATALOG");
            AvTreeViewSCudly strom = (AvTreeViewSCudly)agenda.Seznam;
            System.Windows.Forms.Form okno = new System.Windows.Forms.Form();
            okno.Size = new System.Drawing.Size(900, 600);
            okno.Show();
            strom.Dock = System.Windows.Forms.DockStyle.Fill;
            strom.NevyhazujCekaciOkno = true;
            okno.Controls.Add(strom);
            // The forms open before printing are recorded, so the report window can be found
            // afterwards as the one new form.
            System.Windows.Forms.Form[] predTiskem = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().ToArray();
            try
            {
                // Tisk Katalogu sestav: strom jde do sablony Tree.rpt (Crystal Reports), sestava dostane jeho uzly
                Assert.Empty(Hlaseni.Zachyt(() => CYVETO.WinControls.Report.ShowReport.TiskTree(strom, agenda)));

                // Single fails if printing opened no new window or more than one.
                System.Windows.Forms.Form sestavaOkno = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Except(predTiskem).Single();
                CYVETO.WinControls.Report.frmReports sestava = prvky(sestavaOkno).OfType<CYVETO.WinControls.Report.frmReports>().Single();
                CYVETO.WinControls.Report.frmReportPreviewRpt nahled = Assert.IsType<CYVETO.WinControls.Report.frmReportPreviewRpt>(sestava.FrmReportPreviewWindow);
                // The preview must hold a Crystal Reports document, and its data source must be a
                // DataSet.
                DataSet data = Assert.IsType<DataSet>(((CrystalDecisions.CrystalReports.Engine.ReportDocument)nahled.crViewer.ReportSource).DataSource);
                // The Tree table of that data set must contain the tree's root node in its column
                // Node0.
                Assert.Contains(data.Tables["Tree"].Rows.Cast<DataRow>(), r => r["Node0"].ToString() == "Sestavy EDS");
                // The report window is closed inside try. The tree's window is closed in finally.
                sestavaOkno.Close();
            }
            finally
            {
                okno.Close();
            }
        }
    }
}
