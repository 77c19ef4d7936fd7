/*
 * Tests drive the list criteria dialog (frmFilterProGrid) of agendas started through
 * GridAgendasTests.spust. In each test, vDialogu runs the action that opens the modal dialog while
 * a Windows Forms timer polls the open forms: it applies one step to the dialog and dismisses any
 * other window. zadej fills one condition and the criterion name, and radky reads a column from
 * the rows the grid currently shows. The tests cover saving and reusing a named criterion, tab
 * filters, deleting the shown tab filter, duplicate default criteria, and matching by codebook
 * code.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.Tests.Start;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Filter;
using CYVETO.WinControls.Interfaces;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Dialog kriterii seznamu, jak ho otevre Vybrat a Filtr seznamove agendy: Ulozit a pridat ulozi pojmenovana kriteria
    /// (znovu otevreny dialog je nabidne a OK je spusti), OK potvrdi filtr zalozky, kriterium z ciselniku porovna kod.
    /// </summary>
    [Collection("EdsDb")]
    public class KriteriaSeznamuTests
    {
        /// <summary>
        /// Spusti akci; na otevrenem dialogu kriterii jednou provede krok mimo casovac (hlaseni, ktera krok ukaze, obslouzi
        /// dalsi tiky; dialog, ktery pak zustane otevreny, zavre), dotaz programu potvrdi OK, jine hlaseni zavre.
        /// </summary>
        private static void vDialogu(Action akce, Action<frmFilterProGrid> krok)
        {
            // Counts the ticks that found the criteria dialog. The first runs the step. Ticks
            // after that only count until the value passes 10, so a dialog still open on its
            // eleventh sighting (about two seconds at 200 ms) is closed.
            int poKroku = 0;
            using (Timer casovac = new Timer())
            {
                casovac.Interval = 200;
                // A Windows Forms timer ticks on the UI thread through the message loop, so it
                // keeps firing while akce blocks inside the modal dialog.
                casovac.Tick += delegate
                {
                    // ToArray takes a snapshot, so closing forms inside the loop does not change
                    // the collection being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                    {
                        // The dialog control may be nested inside the modal form, so the search
                        // covers all child levels.
                        frmFilterProGrid filtr = f.Controls.Find("frmFilterProGrid", true).OfType<frmFilterProGrid>().FirstOrDefault();
                        // Message boxes are checked first, so they are accepted through their
                        // accept button rather than closed.
                        if (f is AvMessageBoxDetail)
                            f.AcceptButton.PerformClick();
                        else if (filtr == null)
                            f.Close();
                        else if (poKroku++ == 0)
                            f.BeginInvoke(krok, filtr);
                        else if (poKroku > 10)
                            f.Close();
                    }
                };
                // The timer must be running before akce, because akce returns only after the modal
                // dialog closes; the using block then disposes the timer.
                casovac.Start();
                akce();
            }
        }

        /// <summary>
        /// Searches the tabFilter pages two levels down for the condition control whose UID equals
        /// the column name. First throws if there is none, so a wrong column fails the test at
        /// once.
        /// </summary>
        private static void zadej(frmFilterProGrid filtr, string sloupec, Action<Control> hodnota, string nazev)
        {
            hodnota(filtr.Controls.Find("tabFilter", true)[0].Controls.Cast<Control>().SelectMany(z => z.Controls.Cast<Control>())
                .First(c => c is IWhereAbleControl && ((IWhereAbleControl)c).UID == sloupec));
            filtr.Controls.Find("txtNazev", true)[0].Text = nazev;
        }

        /// <summary>
        /// RowCount and GetDataRow follow the view, so the result holds only the rows left by the
        /// active filter, in view order.
        /// </summary>
        private static string[] radky(AvSeznamSCudly seznam, string sloupec)
        {
            GridView pohled = (GridView)seznam.AvROGrid1.Controls.OfType<AvGrid>().Single().MainView;
            return Enumerable.Range(0, pohled.RowCount).Select(i => pohled.GetDataRow(i)[sloupec].ToString()).ToArray();
        }

        private static void vybrat(AgendaGridBase agenda)
        {
            // Fires the REFRESHCRITERIA menu item, which opens the criteria dialog.
            agenda.AvMenu.UIDToItem("REFRESHCRITERIA").ItemClick("REFRESHCRITERIA");
        }

        [Fact]
        public void Ucastnici_UlozitAPridatUlozi_ZnovuOtevrenyVyberNabidneKriteriumAVybereBrno()
        {
            AgendaGridBase agenda = GridAgendasTests.spust("EDS_UCASTNICI", "CYVETO.EDS.Akce.AgendaUcastnik");
            AvSeznamSCudly seznam = (AvSeznamSCudly)agenda.GridProZobrazeniDat;
            vDialogu(() => vybrat(agenda), f =>
            {
                // Sets the condition obec = 'Brno' and names the criterion Jen Brno before the
                // save-and-add item saves and applies it.
                zadej(f, "obec", c => ((IWhereAbleControl)c).RozeberVyraz("obec = 'Brno'"), "Jen Brno");
                f.btnUloz.ItemUlozAPridej.PerformClick();
            });
            Assert.Equal(new[] { "Brno" }, radky(seznam, "obec"));

            // On reopening, the dialog should offer the saved criterion, so its name is read from
            // txtNazev, and OK reapplies that filter.
            string kriterium = null;
            vDialogu(() => vybrat(agenda), f =>
            {
                kriterium = f.Controls.Find("txtNazev", true)[0].Text;
                f.btnUloz.PerformClick();
            });
            Assert.Equal("Jen Brno", kriterium);
            Assert.Equal(new[] { "Brno" }, radky(seznam, "obec"));
        }

        /// <summary>
        /// Ucastnici zobrazeni v okne; telo dostane agendu a listu Filtr zalozek seznamu.
        /// </summary>
        private static void ucastniciSeZalozkami(Action<AgendaGridBase, Control> telo)
        {
            AgendaGridBase agenda = GridAgendasTests.spust("EDS_UCASTNICI", "CYVETO.EDS.Akce.AgendaUcastnik");
            Control zalozky = (Control)StartTests.pole(agenda.GridProZobrazeniDat, "avFilterTabPage1");
            // The grid is hosted in a shown form so its tab controls are created. The finally
            // block closes the form even when an assertion fails.
            Form okno = new Form();
            okno.Controls.Add((Control)agenda.GridProZobrazeniDat);
            okno.Show();
            try
            {
                telo(agenda, zalozky);
            }
            finally
            {
                okno.Close();
            }
        }

        /// <summary>
        /// Filtr seznamu, Obec = obec, nazev zalozky, OK.
        /// </summary>
        private static void pridejFiltr(Control zalozky, string obec, string nazev)
        {
            // Opens the filter dialog from the tab strip's btnFilter, sets obec to the given
            // value, names the tab and confirms with OK.
            vDialogu(() => ((Button)StartTests.pole(zalozky, "btnFilter")).PerformClick(), f =>
            {
                zadej(f, "obec", c => ((IWhereAbleControl)c).RozeberVyraz("obec = '" + obec + "'"), nazev);
                f.btnUloz.PerformClick();
            });
        }

        [Fact]
        public void Ucastnici_FiltrBrnoOkPridaZalozkuSFiltrem()
        {
            ucastniciSeZalozkami((agenda, zalozky) =>
            {
                pridejFiltr(zalozky, "Brno", "Brno");
                TabControl karty = zalozky.Controls.OfType<TabControl>().Single();
                // The newly added tab is selected. Its text is the given name and its UID holds
                // the where expression.
                AvTabPage filtr = (AvTabPage)karty.SelectedTab;
                Assert.Equal("Brno", filtr.Text);
                Assert.Equal("obec = 'Brno'", filtr.UID);
                AvSeznamSCudly seznam = (AvSeznamSCudly)agenda.GridProZobrazeniDat;
                Assert.Equal(new[] { "Brno" }, radky(seznam, "obec"));
                // Index 0 is the default tab, which should show more than one row once the Brno
                // filter no longer applies.
                karty.SelectedIndex = 0;
                Assert.True(radky(seznam, "obec").Length > 1);
            });
        }

        [Fact]
        public void Ucastnici_SmazatFiltrZobrazeneZalozkyPredDalsi_UkazeRadkyVybraneZalozky()
        {
            ucastniciSeZalozkami((agenda, zalozky) =>
            {
                // Vychozi | Brno | Praha, zobrazena Brno, Filtr > Smazat filtr > Brno
                pridejFiltr(zalozky, "Brno", "Brno");
                pridejFiltr(zalozky, "Praha 1", "Praha");
                TabControl karty = zalozky.Controls.OfType<TabControl>().Single();
                // Tabs are Default, Brno, Praha; index 1 selects Brno before it is deleted.
                karty.SelectedIndex = 1;
                AvSeznamSCudly seznam = (AvSeznamSCudly)agenda.GridProZobrazeniDat;
                Assert.Equal(new[] { "Brno" }, radky(seznam, "obec"));
                AvMenuItem smazat = new AvMenuItem("Brno", null);
                // The UID combines the delete prefix with the tab name and is passed to the
                // private menu handler through reflection.
                smazat.UID = "sma;Brno";
                zalozky.GetType().GetMethod("obsluhaProFilterMenu", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(zalozky, new object[] { smazat, EventArgs.Empty });
                // Jako ve Windows Forms: zbyde Vychozi | Praha, vybrana Vychozi se vsemi radky
                Assert.Equal(new[] { "Praha" }, karty.TabPages.Cast<TabPage>().Skip(1).Select(z => z.Text));
                // Deleting the shown tab moves the selection to the default tab, whose rows
                // include both towns.
                Assert.Equal(0, karty.SelectedIndex);
                Assert.Contains("Praha 1", radky(seznam, "obec"));
                Assert.Contains("Brno", radky(seznam, "obec"));
            });
        }

        [Fact]
        public void UlozenaKriteria_DveImplicitni_NactiUpozorniJednou()
        {
            // A fresh GUID keeps these settings keys from colliding with other runs.
            string uid = "KriteriaSeznamuTests_" + Guid.NewGuid().ToString("N");
            string[] klice = { "AvSeznamServerSideFilterSettings\\" + uid + "\\Nazev", "AvSeznamServerSideFilterSettings\\" + uid + "\\IsDefault" };
            // Values are pipe-delimited per criterion: two criteria, Brno and Praha, both marked
            // as default.
            CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty(klice, new[] { "|Brno|Praha|", "|True|True|" });
            try
            {
                cSeznamKriterii kriteria = null;
                // Captures the messages shown while the criteria list is built from the stored
                // settings.
                System.Collections.Generic.List<string> texty = Hlaseni.Zachyt(() => kriteria = new cSeznamKriterii(uid));
                Assert.Single(texty);
                // Both default flags are still loaded as True, even though only one warning was
                // shown.
                Assert.Equal(new[] { "True", "True" }, kriteria.IsDefaults.Cast<string>());
            }
            finally
            {
                // Clears both keys even if an assertion failed.
                CYVETO.CYVETOFramework.TransparentProxy.AvClientUserConfigSingl.SetProperty(klice, new string[] { null, null });
            }
        }

        [Fact]
        public void Projekty_KapitolaZCiselniku_VyberePodleKoduKapitoly()
        {
            AgendaGridBase agenda = GridAgendasTests.spust("EDS_PROJEKTY", "CYVETO.EDS.Akce.AgendaCiselnikProjektu");
            vDialogu(() => vybrat(agenda), f =>
            {
                // A codebook condition is set through the Display value of its inner txtOd
                // control, here code 333.
                zadej(f, "kodKapitola", c => ((CYVETO.WinControls.Custom.AvCiselnik)StartTests.pole(c, "txtOd")).Display = "333", "Kapitola 333");
                f.btnUloz.PerformClick();
            });
            string[] kapitoly = radky((AvSeznamSCudly)agenda.GridProZobrazeniDat, "kodKapitola");
            // Guards against Assert.All passing on an empty result.
            Assert.NotEmpty(kapitoly);
            Assert.All(kapitoly, k => Assert.Equal("333", k));
        }
    }
}
