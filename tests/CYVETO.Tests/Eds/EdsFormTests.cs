/*
 * Drives the EDS form (frmEDS) as a user would, with no access to its private members except
 * through reflection. Each test opens the form through the agenda list, reaches private fields
 * with pole and private methods with zavolej, fills controls, and runs menu commands through
 * UdalostMenu. Messages shown during a step are collected by Hlaseni.Zachyt, and the results are
 * read back from grids, controls and the form's cSynchroDataFormu. Session.Current, the
 * application identifier, the thread culture and the caMain globals are shared process state, so
 * tests that change them put them back in a finally block. Placing the class in the "EdsDb"
 * collection keeps xUnit from running it in parallel with the other tests of that collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Base;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// Formular EDS (agenda AgendaEDS, frmEDS) otevreny jako ze seznamu agend (Agendy.SpustAgendu), nad databazi,
    /// kterou spusti db/start.sh (port v CYVETO_PG_PORT).
    /// </summary>
    [Collection("EdsDb")]
    public class EdsFormTests
    {
        /// <summary>
        /// Fixed row keys that the tests use both as Key values of the code-list controls and as
        /// foreign keys of saved projects. Uroven312012 and Titul312010 go together: choosing that
        /// level makes the form pick that title.
        /// </summary>
        private static readonly string Kapitola312 = "7c2e1d4f-0000-4000-8000-000000000201";
        private static readonly string Titul312010 = "7c2e1d4f-0000-4000-8000-000000000401";
        private static readonly string Uroven312012 = "7c2e1d4f-0000-4000-8000-000000000402";

        /// <summary>
        /// Returns the value of an instance field, public or private, by walking from the runtime
        /// type up through its base types. Fields declared on a base class are therefore found too,
        /// and the most derived declaration with that name wins. Static fields are never found.
        /// </summary>
        private static object pole(object o, string nazev)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazev, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            // Reached only when no type in the chain declares the field; the message carries the
            // runtime type name, not the name of the base class that was searched last.
            throw new MissingFieldException(o.GetType().Name, nazev);
        }

        /// <summary>
        /// Calls an instance method, public or private, picked by name and parameter count only,
        /// never by parameter types. Because each level is searched with DeclaredOnly, the most
        /// derived declaring type wins. When one level has two overloads with the same count,
        /// whichever GetMethods lists first is called.
        /// </summary>
        private static object zavolej(object o, string metoda, params object[] parametry)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == metoda && x.GetParameters().Length == parametry.Length);
                if (m != null)
                {
                    try
                    {
                        // For a void method Invoke returns null, so callers get null back.
                        return m.Invoke(o, parametry);
                    }
                    catch (TargetInvocationException e)
                    {
                        // Rethrows the exception the method itself raised, with its original stack
                        // trace, so a failing test reports that exception and not the
                        // TargetInvocationException wrapper.
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                        // The language needs the catch block to end in a throw; this one is not
                        // reached, because the call before it always throws.
                        throw;
                    }
                }
            }
            // Reached only when no type in the chain has a method with that name and that number
            // of parameters.
            throw new MissingMethodException(o.GetType().Name, metoda);
        }

        /// <summary>
        /// Agenda Formular EDS jako z nabidky agend; vrati jeji formular.
        /// </summary>
        private static frmEDS otevri()
        {
            // jako start programu (Program.Main): aplikace EDS
            CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDS;
            // Each test that opens the form logs in again and gets a new session ID, so sessions
            // are not shared between tests; the test class name is passed as the label.
            Session.Current.NastavSiNoveSessionID(EdsDb.Prihlas(), "EdsFormTests", null);
            // A hand-built agenda entry, in the shape the agenda menu passes to SpustAgendu.
            AvSeznamAgend.Item d = new AvSeznamAgend.Item();
            // A new GUID in "N" format (32 hex digits, no dashes) gives every call its own agenda
            // ID, so repeated opens within one run are distinct agendas.
            d.ID = "TEST_EDS_" + Guid.NewGuid().ToString("N");
            d.Label = "Formulář EDS";
            d.AssemblyName = "CYVETO";
            d.ClassName = "CYVETO.EDS.Akce.AgendaEDS";
            d.Picture = "";
            // SpustAgendu creates the agenda from AssemblyName and ClassName; the form is its
            // Seznam, and the cast fails with InvalidCastException if that is any other type.
            PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(d, null);
            return (frmEDS)agenda.Seznam;
        }


        /// <summary>
        /// Same as pole, but casts the field to Control, so a field of any other type throws
        /// InvalidCastException.
        /// </summary>
        private static Control prvek(object panel, string nazev)
        {
            return (Control)pole(panel, nazev);
        }

        /// <summary>
        /// Walks the whole control tree depth-first and lazily, yielding each control before its
        /// children. For example, a form holding a panel that holds a button yields the panel and
        /// then the button; the root itself is never yielded.
        /// </summary>
        private static IEnumerable<Control> prvky(Control rodic)
        {
            foreach (Control c in rodic.Controls)
            {
                yield return c;
                foreach (Control d in prvky(c))
                    yield return d;
            }
        }

        [Fact]
        public void Rozmisteni_ZalozkyAPanelyVyplniFormular()
        {
            frmEDS form = otevri();
            // The size is set before PerformLayout so that docking is computed against a 1000 x
            // 700 client area; without it the width check would measure the designer size.
            form.Size = new Size(1000, 700);
            form.PerformLayout();

            TabControl tab = (TabControl)pole(form, "avTab");
            Assert.Equal(DockStyle.Fill, tab.Dock);
            Assert.Equal(DockStyle.Fill, prvek(form, "projektPanel1").Dock);
            Assert.Equal(DockStyle.Top, prvek(form, "avPanelProObrazek").Dock);
            // Fill docking should give the tab control nearly the whole 1000-pixel width; anything
            // up to 900 means a parent panel did not stretch.
            Assert.True(tab.Width > 900, "zalozky jsou siroke " + tab.Width);
            Assert.Equal("Identifikace", ((TabPage)pole(form, "tabIdentifikace")).Text);
        }

        [Fact]
        public void Menu_PrikazyEDSJsouVBocnichTlacitkachKontextovemMenuANastrojich_NeVHornimMenu()
        {
            frmEDS form = otevri();
            PraAgenda agenda = (PraAgenda)pole(form, "iAgenda");
            // The frame is built by hand around the form's own agenda, so the menus it creates are
            // those of the agenda being tested.
            AvFramesSeznamDetail ramec = new AvFramesSeznamDetail(agenda);
            // A detached panel serves as the toolbar host, so the frame can add its toolbar
            // without a main window.
            ramec.ControlProAddToToolbar = new Panel();
            ramec.AddToSeznam(form, agenda.ID);

            ramec.AddToGridMenu(agenda.AvMenu, agenda.ID);

            // The frame's object table is keyed by agenda ID plus a suffix: "C" the context menu,
            // "T" the toolbar, "M" the item in the top menu, as the casts below show.
            Hashtable objekty = (Hashtable)pole(ramec, "TabulkaObjektu");
            string[] tlacitka = ramec.AvButtonGroup1.Controls.OfType<Button>().Select(b => b.Text).ToArray();
            // Ten side buttons, the same number as the items of the context menu and of the
            // toolbar checked below, while the top-menu item gets no dropdown items at all.
            Assert.Equal(10, tlacitka.Length);
            Assert.Contains("&Kontrolovat", tlacitka);
            Assert.DoesNotContain("Uložit &jako", tlacitka);
            Assert.Equal(10, ((ContextMenuStrip)objekty[agenda.ID + "C"]).Items.Count);
            Assert.Equal(10, ((ToolStrip)objekty[agenda.ID + "T"]).Items.Count);
            Assert.Empty(((ToolStripMenuItem)objekty[agenda.ID + "M"]).DropDownItems.Cast<ToolStripItem>());
        }

        [Fact]
        public void Identifikace_KapitolaPovoliPovinnePolozky_UrovenVydajeUrciTitul_ZalozkySeOtevrou()
        {
            frmEDS form = otevri();
            TabControl tab = (TabControl)pole(form, "avTab");
            tab.SelectTab("tabIdentifikace");
            object panel = pole(form, "projektPanel1");
            // Until a chapter is chosen, the expenditure level stays disabled.
            Assert.False(prvek(panel, "cisUrovenVydaje").Enabled);

            ((CYVETO.WinControls.Custom.AvCiselnik)prvek(panel, "cisKapitola")).Key = Kapitola312;
            ((CYVETO.WinControls.Custom.AvCiselnik)prvek(panel, "cisUrovenVydaje")).Key = Uroven312012;

            // Setting Key acts like a choice in the list: the chapter enables the mandatory
            // controls and the chosen level then sets the grant title.
            Assert.True(prvek(panel, "cisCiselnikStredisek").Enabled);
            Assert.True(prvek(panel, "cisUrovenVydaje").Enabled);
            Assert.Equal(Titul312010, ((CYVETO.WinControls.Custom.AvCiselnik)prvek(panel, "cisDotacniTitul")).Key);
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            // The form's data object holds the title too, so the level choice has reached the data
            // and not only the control.
            Assert.Equal(Titul312010, data.DotacniTitul_id);
            // Choosing the chapter also fills in a non-zero chapter year.
            Assert.NotEqual(0, data.DataFormu.KapitolaRok);
            // Checks that the form still lets the user move to another tab after these choices.
            tab.SelectTab("tabParametry");
            Assert.Equal("tabParametry", tab.SelectedTab.Name);
        }

        /// <summary>
        /// Novy projekt s ucastnikem a dvema radky parametru a poznamek, ulozeny daty formulare (jako Ulozit),
        /// vrati id projektu.
        /// </summary>
        private static string ulozNovyProjekt(frmEDS form, string nazev, string typ = null)
        {
            // Builds a project with chapter, level and title already set, skipping the controls,
            // and saves it straight through the form data, as the Ulozit command would.
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            cProjekt projekt = new cProjekt(Session.Current.ID);
            projekt.ID = Guid.NewGuid().ToString();
            projekt.Nazev = nazev;
            projekt.Rok = "2025";
            projekt.EKodyKapitola_id = Kapitola312;
            projekt.EKodyFunkceStatu_id = Uroven312012;
            projekt.EKodyFunkceStatu_id_1u = Titul312010;
            projekt.EKodyTypuProjektu_id = typ;
            cProjektUcastnik ucastnik = new cProjektUcastnik(Session.Current.ID);
            ucastnik.ObchodniJmeno = "Ministerstvo financi";

            // Clone copies only the columns of the form's parameter table, so the table starts
            // empty and has the schema UlozData reads.
            DataTable parametry = data.DataFormu.VratTabulku("_eParametr").Clone();
            // Each row carries deleteRow set to false, so none of the rows is treated as one to
            // remove.
            parametry.Columns.Add("deleteRow", typeof(bool));
            parametry.Rows.Add(radek(parametry, "ID", Guid.NewGuid(), "poradoveCislo", 1, "parametr", "Plocha", "jednotka", "m2", "hodnota", 1200m, "zavaznost", "min", "deleteRow", false));
            parametry.Rows.Add(radek(parametry, "ID", Guid.NewGuid(), "poradoveCislo", 2, "parametr", "Kapacita", "jednotka", "osob", "hodnota", 80m, "zavaznost", "min", "deleteRow", false));
            DataTable poznamky = data.DataFormu.VratTabulku("_ePoznamka").Clone();
            poznamky.Columns.Add("deleteRow", typeof(bool));
            poznamky.Rows.Add(radek(poznamky, "ID", Guid.NewGuid(), "poradoveCislo", 1, "poznamka", "Poznamka spravce kapitoly", "deleteRow", false));
            poznamky.Rows.Add(radek(poznamky, "ID", Guid.NewGuid(), "poradoveCislo", 2, "poznamka", "Poznamka spravce titulu", "deleteRow", false));

            // Positional arguments: the project year 2025 is given four times, parameters and
            // notes go in the tenth and thirteenth places, and the null tables are not saved. The
            // returned project ID is what callers point the form at afterwards.
            return data.DataFormu.UlozData(projekt, ucastnik, null, null, 2025, 2025, 2025, 2025, null, parametry, null, null, poznamky);
        }

        /// <summary>
        /// Builds, but does not add, a row from name/value pairs. For example radek(t, "ID", g,
        /// "poradoveCislo", 1) sets r["ID"] = g and r["poradoveCislo"] = 1. An odd count throws
        /// IndexOutOfRangeException, and an unknown column name throws from the DataRow indexer.
        /// </summary>
        internal static DataRow radek(DataTable dt, params object[] hodnoty)
        {
            DataRow r = dt.NewRow();
            for (int i = 0; i < hodnoty.Length; i += 2)
                r[(string)hodnoty[i]] = hodnoty[i + 1];
            return r;
        }

        [Fact]
        public void Ulozeni_NovyProjektSRadkyParametruAPoznamek_ZapiseSeANactePonovu()
        {
            frmEDS form = otevri();

            string id = ulozNovyProjekt(form, "Projekt s parametry");

            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            // Setting eProjektID points the form data at the saved project, so the reads below
            // load it back from the database.
            data.eProjektID = id;
            Assert.Equal("Projekt s parametry", data.DataFormu.Nacti<cProjekt>().Nazev.ToString());
            // Sorted, because the order in which rows come back from the database is not fixed.
            Assert.Equal(new[] { "Kapacita", "Plocha" }, data.DataFormu.VratTabulku("_eParametr").Rows.Cast<DataRow>().Select(r => r["parametr"].ToString()).OrderBy(x => x).ToArray());
            Assert.Equal(2, data.DataFormu.VratTabulku("_ePoznamka").Rows.Count);
        }

        [Fact]
        public void Ulozeni_NovyProjektTypuE0_DostaneSystemoveRadkyHarmonogramu()
        {
            frmEDS form = otevri();

            // typ E0 Zamer projektu (db/19), jeho systemove radky harmonogramu pri zalozeni (db/30)
            string id = ulozNovyProjekt(form, "Zamer s harmonogramem", "7c2e1d4f-0000-4000-8000-000000000601");

            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            data.eProjektID = id;
            // Neither row was saved by the test; S1 and S2 come from the database when a project
            // of that type is created.
            Assert.Equal(new[] { "S1", "S2" }, data.DataFormu.VratTabulku("_eHarmonogramGrid").Rows.Cast<DataRow>().Select(r => r["kodRadku"].ToString()).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void Ucastnik_ZapsanyKodPravniFormyObceAStatu_VybereUzemniSamospravnyCelekAStat()
        {
            frmEDS form = otevri();
            ((TabControl)pole(form, "avTab")).SelectTab("tabUcastnik");
            CYVETO.WinControls.Custom.AvCiselnik forma = (CYVETO.WinControls.Custom.AvCiselnik)prvek(pole(form, "ucastnikPanel1"), "cisPravniForma");

            // Setting Display acts like typing the code into the combo; it then looks up the
            // matching item.
            forma.Display = "801";

            Assert.Equal("Obec", forma.DisplayDetail);
            // The legal form chosen by code also sets the form data's flag for a local authority,
            // not only the text of the control.
            Assert.True(((cSynchroDataFormu)pole(form, "objDataZalozek")).IsPravniForma_usc);

            // stat ucastnika: kod a nazev z cStat (kodStatu, stat)
            CYVETO.WinControls.Custom.AvCiselnik stat = (CYVETO.WinControls.Custom.AvCiselnik)prvek(pole(form, "ucastnikPanel1"), "cisStat");
            stat.Display = "CZ";
            Assert.Equal("Česká republika", stat.DisplayDetail);
        }

        [Fact]
        public void Ucastnik_UlozenyZahranicniUcastnik_NactenyDoFormulare_PodrziDICAZahranicniIC()
        {
            frmEDS form = otevri();
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            cProjekt projekt = new cProjekt(Session.Current.ID);
            projekt.ID = Guid.NewGuid().ToString();
            projekt.Nazev = "Projekt zahranicniho zadatele";
            projekt.Rok = "2025";
            projekt.EKodyKapitola_id = Kapitola312;
            projekt.EKodyFunkceStatu_id = Uroven312012;
            projekt.EKodyFunkceStatu_id_1u = Titul312010;
            // zadatel ze Slovenska (cStat SK, db/03) s DIC a zahranicnim IC
            cProjektUcastnik ucastnik = new cProjektUcastnik(Session.Current.ID);
            ucastnik.ObchodniJmeno = "Slovenska firma";
            ucastnik.CStat_id = "7c2e1d4f-0000-4000-8000-000000000002";
            ucastnik.DIC = "SK2020123456";
            ucastnik.ICZahranici = "35763469";
            // Only the project and the participant are saved, with no tables; the returned ID at
            // once becomes the form's project.
            data.eProjektID = data.DataFormu.UlozData(projekt, ucastnik, null, null, 2025, 2025, 2025, 2025, null, null, null, null, null);
            // jako otevreni ulozeneho projektu (frmEDS): ucastnik podle projektu
            data.eProjektUcastnikID = data.DataFormu.Nacti<cProjekt>().EProjektUcastnik_id_noFK;
            UcastnikPanel panel = (UcastnikPanel)pole(form, "ucastnikPanel1");
            // Clears the panel's loaded flag; without it the next tab load would keep the panel's
            // earlier empty data and skip the read.
            panel.ResetNacteno();

            // zalozka Ucastnik (Nacti panelu): stat a udaje ulozeneho ucastnika
            zavolej(form, "nactiZalozku", "tabUcastnik");

            Assert.Equal("SK", ((CYVETO.WinControls.Custom.AvCiselnik)prvek(panel, "cisStat")).Display);
            Assert.Equal("SK2020123456", prvek(panel, "txtDic1").Text);
            Assert.Equal("35763469", prvek(panel, "txtIcZahranici").Text);
        }

        [Fact]
        public void Formular_SablonaTituluSeOtevre_UlozenyProjektSeOtevreZeSouboruSeStejnymiHodnotami()
        {
            // soubor nese data v ceskem formatu (datum expirace dd.MM.yyyy), jako na pocitacich uzivatelu
            System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The culture is restored in the finally block, which also deletes the temporary file
            // and restores the other shared state.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("cs-CZ");
            // A new GUID per run keeps the file name unique in the shared temporary folder.
            string soubor = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Projekt_" + Guid.NewGuid().ToString("N") + ".EDS");
            // jako start "mono CYVETO.exe formular": bez databaze, prihlaseni bez dialogu, formular ze seznamu agend aplikace
            CYVETO.Program.nastavFormular();
            // Keeps the country table the code list loaded from the database, so the finally block
            // can put it back into the list's cache.
            DataTable statZDatabaze = null;
            try
            {
                // Login(false) logs in without the login dialog.
                CYVETO.Rights.cLoginTools.Login(false);
                // Opens the agenda from its stored definition "EDS_FORMULAR" instead of a
                // hand-built entry as otevri does.
                frmEDS form = (frmEDS)CYVETO.Client.Agendy.SpustAgendu(AvSeznamDefinovanychAgend.VratDefiniciAgendy("EDS_FORMULAR"), null).Seznam;
                cDataFormu data = caMain.DataFormu;
                data.SouborPracovni = System.IO.Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(), "Sablony", "312010.DotacniTitul.EDS");
                // Entering the form loads the working file set above; any message means the
                // template did not load cleanly.
                Assert.Empty(Hlaseni.Zachyt(() => zavolej(form, "OnEnter", EventArgs.Empty)));
                // stat projektu i ucastnika zapsany kodem se najde v ciselniku sablony (ne v tabulce, kterou si ciselnik drzi z databaze)
                foreach (string panel in new[] { "projektPanel1", "ucastnikPanel1" })
                {
                    CYVETO.WinControls.Custom.AvCiselnik stat = (CYVETO.WinControls.Custom.AvCiselnik)prvek(pole(form, panel), "cisStat");
                    // Only the first panel's table is kept, because the refresh below replaces the
                    // cached table for later readers.
                    if (statZDatabaze == null)
                        statZDatabaze = stat.DataProCiselnik.Table;
                    // Reloads the list's data so it comes from the template's code lists and not
                    // from the table held since the database read.
                    stat.RefreshDataSet();
                    stat.Display = "CZ";
                    Assert.Equal("Česká republika", stat.DisplayDetail);
                }
                // kody radku bilanci (investicni 6..., neinvesticni 5...) bere formular bez databaze z ciselniku sablony: jako v databazi (db/30)
                Assert.Equal(new[] { "5000", "6100", "6200" }, data.VratTabulkuCiselniku("_eKodyRadku").Rows.Cast<DataRow>().Select(r => r["kodRadku"].ToString()).OrderBy(x => x).ToArray());
                cProjekt projekt = data.Nacti<cProjekt>();
                Assert.Equal(Titul312010, projekt.EKodyFunkceStatu_id_1u.ToString());
                projekt.Nazev = "Projekt ze sablony";
                DataTable parametry = data.VratTabulku("_eParametr").Copy();
                parametry.Rows.Add(radek(parametry, "ID", Guid.NewGuid(), "poradoveCislo", 1, "parametr", "Plocha", "hodnota", 1200m));
                parametry.Rows.Add(radek(parametry, "ID", Guid.NewGuid(), "poradoveCislo", 2, "parametr", "Kapacita", "hodnota", 80m));
                // Soubor2Argument is the file the next UlozData writes to; it is the temporary
                // file, so the template stays unchanged.
                data.Soubor2Argument = soubor;
                data.UlozData(projekt, data.Nacti<cProjektUcastnik>(), null, null, 2025, 2025, 2025, 2025, null, parametry, null, null, null);

                // znovu spustena aplikace otevre ulozeny soubor
                caMain.DataFormu = new cDataFormu();
                caMain.DataFormu.SouborPracovni = soubor;
                bool otevreno = false;
                List<string> texty = Hlaseni.Zachyt(() => otevreno = caMain.DataFormu.OtevriSouborProjektu());
                // The collected message texts are joined into the failure message, so a failed
                // open reports what the form showed.
                Assert.True(otevreno, string.Join(" | ", texty));
                Assert.Equal("Projekt ze sablony", caMain.DataFormu.Nacti<cProjekt>().Nazev.ToString());
                Assert.Equal(new[] { "Kapacita", "Plocha" }, caMain.DataFormu.VratTabulku("_eParametr").Rows.Cast<DataRow>().Select(r => r["parametr"].ToString()).OrderBy(x => x).ToArray());
            }
            finally
            {
                // rok formulare: dalsi cteni ho zase vezme ze serveru (nastavit jde jen bez databaze)
                caMain.Rok = 0;
                // Leaves the no-database mode set by nastavFormular, so later tests reach the
                // database again.
                CYVETO.Sys.AvTrace.SetBezimBezDatabaze(false);
                if (statZDatabaze != null)
                    new CYVETO.EDS.Ciselniky.CiselnikStat().SetCacheNew(statZDatabaze);
                CYVETO.Prizpusobeni.CYVETOAplication.Instance.ApplicationIdentifier = CYVETO.Prizpusobeni.CYVETOAplication.ApplicationIdentifierEnum.EDS;
                // Clears both agenda lists, so later tests build the EDS agenda afresh and do not
                // reuse the one from the template run.
                CYVETO.Client.Agendy.ClearSeznamAgend();
                CYVETO.Client.Agendy.ClearSpusteneAgendy();
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
                // File.Delete does not throw when the file does not exist, so this is also correct
                // when the save did not happen.
                System.IO.File.Delete(soubor);
            }
        }

        [Fact]
        public void Kontrolovat_PrazdnaPovinnaPolozka_HlaseniProgramu()
        {
            frmEDS form = otevri();
            // kontrola povinnosti se tyka viditelnych prvku: formular v okne, jako v hlavnim okne programu
            Form okno = new Form();
            okno.Size = new Size(1200, 900);
            form.Dock = DockStyle.Fill;
            okno.Controls.Add(form);
            okno.Show();
            ((TabControl)pole(form, "avTab")).SelectTab("tabIdentifikace");
            // vyplnena jen kapitola, nazev a dalsi povinne polozky chybi
            ((CYVETO.WinControls.Custom.AvCiselnik)prvek(pole(form, "projektPanel1"), "cisKapitola")).Key = Kapitola312;

            // CHECK is the Kontrolovat command; its messages are collected instead of being shown.
            List<string> texty = Hlaseni.Zachyt(() => form.UdalostMenu("CHECK"));
            // Closed before the assertion, so a missing message does not leave the window open
            // after the test.
            okno.Close();

            // Only part of the message is matched, so the rest of its wording may change.
            Assert.Contains(texty, t => t.Contains("povinné položky nejsou vyplněny"));
        }

        [Fact]
        public void Kopirovat_ProjektBezSouboru_ZkopirujeDoNovehoProjektu()
        {
            frmEDS form = otevri();
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            // Kept so the copy can be compared with it; the form starts with a new project that
            // has not been saved.
            DBGuid puvodni = data.eProjektID;

            // Copying a project that was never saved or opened from a file still has to produce a
            // new project.
            List<string> texty = Hlaseni.Zachyt(() => form.UdalostMenu("COPY"));

            Assert.Contains("Data projektu byla zkopírována.", texty);
            // After the copy the project ID is set and differs from the one the form had before.
            Assert.False(data.eProjektID.IsNull);
            Assert.NotEqual(puvodni.ToString(), data.eProjektID.ToString());
        }

        [Fact]
        public void OtevritNovy_VstupDoFormulareBehemOtevirani_NeotviraSouborZnovu()
        {
            frmEDS form = otevri();
            // jako uprostred Otevrit/Novy: otevirani souboru je povoleno a po otevreni souboru se vstoupi do formulare
            form.OtvitaniSouboruPovoleno = true;

            List<string> texty = Hlaseni.Zachyt(() => zavolej(form, "OnEnter", EventArgs.Empty));

            Assert.Empty(texty);
        }

        [Fact]
        public void Identifikace_CisloEDSZKapitolyAUrovne_BezZadanehoCislaZadne()
        {
            frmEDS form = otevri();
            zavolej(form, "nactiZalozku", "tabIdentifikace");
            ProjektPanel panel = (ProjektPanel)pole(form, "projektPanel1");
            ((CYVETO.WinControls.Custom.AvCiselnik)prvek(panel, "cisKapitola")).Key = Kapitola312;
            ((CYVETO.WinControls.Custom.AvCiselnik)prvek(panel, "cisUrovenVydaje")).Key = Uroven312012;
            // Marks the panel as changed, so the controls' values are written into its business
            // object before it is read below.
            panel.NastavZmeneno(true);

            // The prefix is the chapter code 312 followed by the level code 312012, as in the
            // names of the two constants, so "312312012".
            Assert.Equal("312312012", prvek(panel, "txtIdentCisloEds").Text);
            // The prefix alone is not a number, so it is not stored in CisloEDS.
            Assert.True(panel.VratBusiness<cProjekt>().CisloEDS.IsNull);
            // The full number is the prefix plus four more digits, here "0007"; typed in, it
            // reaches the business object as it was entered.
            prvek(panel, "txtIdentCisloEds").Text = "3123120120007";
            Assert.Equal("3123120120007", panel.VratBusiness<cProjekt>().CisloEDS.ToString());
        }

        [Fact]
        public void Identifikace_RokyFinancovaniNovehoProjektu_RokProjektu()
        {
            frmEDS form = otevri();
            zavolej(form, "nactiZalozku", "tabIdentifikace");
            ProjektPanel panel = (ProjektPanel)pole(form, "projektPanel1");
            // Marks the panel as changed, so its business object is built from the panel's current
            // values.
            panel.NastavZmeneno(true);

            cProjekt projekt = panel.VratBusiness<cProjekt>();

            // novy projekt ma vychozi roky 5000 a 0 (zadne roky financovani): formular da rok projektu
            Assert.Equal(projekt.Rok.ToString(), projekt.Zacatek.ToString());
            Assert.Equal(projekt.Rok.ToString(), projekt.Konec.ToString());
        }

        [Fact]
        public void Harmonogram_Pridat_RadkyUpravitelne()
        {
            frmEDS form = otevri();
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            DBGuid relace = Session.Current.ID;
            // Vloz inserts a row directly into the table and returns the new row's ID.
            Guid projekt = EdsDb.Vloz(relace, "_eProjekt", "rok", 2025);
            // radky harmonogramu: systemovy S1 (db/30) a s kodem 1 (db/19, neni systemovy)
            Guid kod = (Guid)CYVETODataCommunication.GetDataTableFromDataStoreVS2010("isp_eKodyHarmonogram", relace, null, null, null)
                .Rows.Cast<DataRow>().Single(r => r["kodRadku"].ToString() == "1")["id"];
            EdsDb.Vloz(relace, "_eHarmonogram", "eProjekt_id", projekt, "eKodyHarmonogram_id", new Guid("7c2e1d4f-0000-4000-8000-000000000701"), "poradoveCislo", 1);
            // Both rows have order number 1; the assertion below sorts rows by code and does not
            // depend on that order.
            EdsDb.Vloz(relace, "_eHarmonogram", "eProjekt_id", projekt, "eKodyHarmonogram_id", kod, "poradoveCislo", 1);
            // Points the form at the inserted project, so the tab load below reads these two rows.
            data.eProjektID = projekt.ToString();
            GridHarmonogram grid = (GridHarmonogram)pole(pole(form, "harmonogramPanel1"), "gridHarmonogram1");

            // The tab load and Pridat are inside one capture, so a message from either makes the
            // test fail.
            List<string> texty = Hlaseni.Zachyt(() =>
            {
                zavolej(form, "nactiZalozku", "tabHarmonogram");
                grid.PridatRadek();
            });

            Assert.Empty(texty);
            // radky gridu: systemovy S1 ma kod a terminy jen ke cteni (N, pravidlo gridu), radek s kodem 1 a pridany radek
            // jdou menit (A)
            Assert.Equal(new[] { " A", "1 A", "S1 N" }, grid.GridView.Rows.Cast<DataGridViewRow>()
                .Select(r => ((DataRowView)r.DataBoundItem)["kodRadku"] + " " + ((DataRowView)r.DataBoundItem)["editKod_ra"]).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void Harmonogram_SmazatDvaVybraneRadky_ZustaneNevybrany()
        {
            frmEDS form = otevri();
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            DBGuid relace = Session.Current.ID;
            Guid projekt = EdsDb.Vloz(relace, "_eProjekt", "rok", 2025);
            EdsDb.Vloz(relace, "_eHarmonogram", "eProjekt_id", projekt, "eKodyHarmonogram_id", new Guid("7c2e1d4f-0000-4000-8000-000000000701"), "poradoveCislo", 1);
            // Points the form at the project with the one system row S1.
            data.eProjektID = projekt.ToString();
            GridHarmonogram grid = (GridHarmonogram)pole(pole(form, "harmonogramPanel1"), "gridHarmonogram1");
            zavolej(form, "nactiZalozku", "tabHarmonogram");
            grid.PridatRadek();
            grid.PridatRadek();

            // radky S1 a dva pridane; vybrane oba pridane (druhy a treti), Smazat
            foreach (DataGridViewRow r in grid.GridView.Rows)
                r.Selected = r.Index > 0;
            // smazatRadek is private; calling it deletes the selected rows without the button.
            zavolej(grid, "smazatRadek");

            // Both selected rows are gone and S1, which was not selected, stays.
            Assert.Equal(new[] { "S1" }, grid.GridView.Rows.Cast<DataGridViewRow>().Select(r => ((DataRowView)r.DataBoundItem)["kodRadku"].ToString()).ToArray());
        }

        [Fact]
        public void Indikatory_PrazdneDatumCilove_ZustanePrazdne()
        {
            frmEDS form = otevri();
            // The grid must be in a shown window for BeginEdit to create an editing control.
            Form okno = new Form();
            okno.Size = new Size(1200, 900);
            form.Dock = DockStyle.Fill;
            okno.Controls.Add(form);
            okno.Show();
            zavolej(form, "nactiZalozku", "tabIndikatory");
            GridIndikator grid = (GridIndikator)pole(pole(form, "indikatorPanel1"), "gridIndikator1");
            grid.PridatRadek();
            DataGridView dgv = grid.GridView;

            Hlaseni.Zachyt(() =>
            {
                // Making the date cell current picks the first row, the one just added.
                dgv.CurrentCell = dgv.Rows[0].Cells["datumCile"];
                dgv.BeginEdit(true);
                // Typing a character and then clearing it leaves the cell changed but empty, so
                // EndEdit has a value to commit.
                dgv.EditingControl.Text = "1";
                dgv.EditingControl.Text = "";
                // Any messages the edit shows are collected and ignored; only the committed value
                // is checked.
                dgv.EndEdit();
            });
            // Read before the window closes, so the row is still that of the live grid.
            DataRow radek = grid.GetDataTable().Rows[0];
            okno.Close();

            // An empty cell must commit as DBNull and not as a default date.
            Assert.Equal(DBNull.Value, radek["datumCile"]);
        }

        [Fact]
        public void Vytisknout_NaplniSestavuZeVsechZalozekBezChyby()
        {
            frmEDS form = otevri();

            // A snapshot of the open windows, so the report window can be told apart from them
            // afterwards.
            Form[] predTiskem = Application.OpenForms.Cast<Form>().ToArray();

            List<string> texty = Hlaseni.Zachyt(() => form.UdalostMenu("PRINTLOCAL"));

            // zadne hlaseni (chyba ani prazdna sestava), okno sestavy s nahledem Crystal sestavy formulare EDS
            Assert.Empty(texty);
            // Single fails when the print command opened no window or more than one.
            Form okno = Application.OpenForms.Cast<Form>().Except(predTiskem).Single();
            // The report control may be nested at any depth, so the whole tree of the window is
            // searched.
            CYVETO.WinControls.Report.frmReports sestava = prvky(okno).OfType<CYVETO.WinControls.Report.frmReports>().Single();
            CYVETO.WinControls.Report.frmReportPreviewRpt nahled = Assert.IsType<CYVETO.WinControls.Report.frmReportPreviewRpt>(sestava.FrmReportPreviewWindow);
            CrystalDecisions.CrystalReports.Engine.ReportDocument dokument = Assert.IsType<CrystalDecisions.CrystalReports.Engine.ReportDocument>(nahled.crViewer.ReportSource);
            Assert.EndsWith("EDSFormular.rpt", dokument.FileName);
            DataSet data = Assert.IsType<DataSet>(dokument.DataSource);
            // The tables are compared in order, so a renamed, missing or reordered table fails the
            // test.
            Assert.Equal(new[] { "MainReportData", "Parametry", "Harmonogram", "Bilance", "Poznamky", "Indikatory", "Cile" },
                data.Tables.Cast<DataTable>().Select(t => t.TableName).ToArray());
            // The main table holds exactly one row, the one project being printed.
            Assert.Single(data.Tables["MainReportData"].Rows);
            okno.Close();
        }

        /// <summary>
        /// Vyplni prvky panelu (dvojice nazev prvku, hodnota): ciselniky kodem, ostatni textem, jako uzivatel.
        /// </summary>
        private static void vypln(object panel, params string[] hodnoty)
        {
            // Walks the array as name/value pairs. For example vypln(panel, "txtObec", "Praha")
            // sets the text box's Text, while a code-list control gets its Display, as if the code
            // were typed.
            for (int i = 0; i < hodnoty.Length; i += 2)
            {
                Control c = prvek(panel, hodnoty[i]);
                if (c is CYVETO.WinControls.Custom.AvCiselnik)
                    ((CYVETO.WinControls.Custom.AvCiselnik)c).Display = hodnoty[i + 1];
                else
                    c.Text = hodnoty[i + 1];
            }
        }

        /// <summary>
        /// Novy projekt typu E0 vyplneny na zalozkach Identifikace a Ucastnik (povinne polozky).
        /// </summary>
        private static void vyplnNovyZamer(frmEDS form, string nazev)
        {
            // "vse" loads every tab, so all panels hold their data before their controls are
            // filled.
            zavolej(form, "nactiZalozku", "vse");
            // Codes are entered in the order a user would use, chapter first, since the chapter
            // enables the other mandatory controls.
            vypln(pole(form, "projektPanel1"), "cisKapitola", "312", "cisCiselnikStredisek", "100", "cisUrovenVydaje", "312010",
                "cisVykonovaStruktura", "V", "cisKodyTypyProjektuVazba", "E0", "cisKodPriority", "1", "txtNazev", nazev,
                "cisOkres", "CZ010", "ciselnikPsc", "11000", "txtObec", "Praha", "txtCisloPopisne", "15", "txtVypracovano", "01012025");
            vypln(pole(form, "ucastnikPanel1"), "txtObchodniJmeno", "Ministerstvo financi", "cisPravniForma", "801", "txtIc", "00006947",
                "txtCisloPopisne", "15", "ciselnikPsc", "11000", "txtObec", "Praha", "cisOkres", "CZ010", "cisStat", "CZ",
                "txtKontaktniOsoba", "Jan Novak", "txtTelefonKontaktniOsoba", "257041111", "txtEmailKontaktniOsoba", "novak@mfcr.cz",
                "txtStatutarniZastupce", "Petr Svoboda", "txtFunkceStatutarniZastupce", "reditel",
                "txtTelefonStatutarniZastupce", "257042222", "txtEmailStatutarniZastupce", "svoboda@mfcr.cz");
        }

        [Fact]
        public void OdeslatMF_NeulozenyProjekt_FormularDrziUlozenyProjektAUlozitHoUlozi()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer odeslany");
            // sluzba FormularEDSSMVS v hostu programu na volnem portu, formular ji vola na adrese z client.config
            System.Net.Sockets.TcpListener volny = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            volny.Start();
            string adresa = "http://127.0.0.1:" + ((System.Net.IPEndPoint)volny.LocalEndpoint).Port + "/FormularEDSSMVS/WebEndpoint";
            volny.Stop();
            // The form calls the service at the address read from the configuration file written
            // below.
            System.ServiceModel.ServiceHost host = CYVETO.Program.VytvorHostSluzbyEDS(adresa);
            // sluzba bezi jako v procesu "sluzbaEDS", ne ve vlakne formulare (host bez jeho synchronizacniho kontextu)
            System.Threading.SynchronizationContext kontext = System.Threading.SynchronizationContext.Current;
            // With no synchronization context while the host opens, WCF does not tie the service's
            // calls to this thread, which is blocked inside UdalostMenu during the send.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            host.Open();
            // The context is restored at once, so the form's own work stays on the test's context.
            System.Threading.SynchronizationContext.SetSynchronizationContext(kontext);
            string config = EdsWebServiceTests.ConfigAplikace;
            List<string> texty;
            try
            {
                // Writes the service address into the application's configuration file; the
                // finally block deletes that file and aborts the host even if the send throws.
                EdsWebServiceTests.NastavAdresuSluzby(config, adresa);
                texty = Hlaseni.Zachyt(() => form.UdalostMenu("GET_EC"));
            }
            finally
            {
                System.IO.File.Delete(config);
                host.Abort();
            }
            // Trim ignores surrounding whitespace in the messages, so only their wording and order
            // are compared.
            Assert.Equal(new[] { "Formulář je správně vyplněn.", "Data uložena v centrální databázi" }, texty.Select(t => t.Trim()));

            prvek(pole(form, "projektPanel1"), "txtNazev").Text = "Zamer odeslany a zmeneny";
            prvek(pole(form, "ucastnikPanel1"), "txtObchodniJmeno").Text = "Ministerstvo financi CR";
            // After the send, SAVE must store the changes in the same project without showing any
            // message.
            texty = Hlaseni.Zachyt(() => form.UdalostMenu("SAVE"));

            Assert.Empty(texty);
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            // Read straight from the database by project ID, so the checks do not depend on what
            // the form holds in memory.
            DataTable radky = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eProjekt", Session.Current.ID, data.eProjektID.ToString());
            Assert.Equal("Zamer odeslany a zmeneny", radky.Rows.Cast<DataRow>().Single()["nazev"]);
            Assert.Equal("Ministerstvo financi CR", CYVETODataCommunication.GetDataTableFromDataStoreVS2010("isp_eProjektUcastnik", Session.Current.ID, null, null, null)
                .Rows.Cast<DataRow>().Single(r => r["eProjekt_id"].ToString() == data.eProjektID.ToString())["obchodniJmeno"]);
        }

        [Fact]
        public void OdeslatMF_UlozeniDoCentralniDatabazeNeprojde_NehlasiUlozeniANeukladaZnovu()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer se zmenenym typem");
            GridBilancePanel panel = (GridBilancePanel)pole(form, "investPanel");
            GridBilance grid = (GridBilance)pole(panel, "gridBilance2");
            // A balance row is added and its edit ended, so its values are in the grid's table
            // before they are set.
            grid.PridatRadek();
            grid.GridView.EndEdit();
            // kod radku 6100 (db/30)
            grid.GetDataTable().Rows[0]["eKodyRadku_ID"] = new Guid("7c2e1d4f-0000-4000-8000-000000000701");
            // Without marking the panel as changed the balance row would not be part of the save.
            panel.NastavZmeneno(true);
            // The first save with the balance row and the original type must pass without any
            // message.
            Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            // zmena typu projektu u vyplnene bilance: ulozeni chce nejdriv kontrolu bilance
            Assert.Equal(new[] { "Byl změněn typ projektu. Je třeba zkontrolovat finanční bilanci." },
                Hlaseni.Zachyt(() => vypln(pole(form, "projektPanel1"), "cisKodyTypyProjektuVazba", "E1")).Select(t => t.Trim()));

            // Odeslat MF: ulozeni do centralni databaze kontrola odmitne; formular pak neuklada znovu ani nehlasi ulozeni
            List<string> texty = Hlaseni.Zachyt(() => form.UdalostMenu("GET_EC"));

            // The second message replaces the saved-to-central-database message, so the rejected
            // save is not reported as done.
            Assert.Equal(new[] { "Formulář je správně vyplněn.", "Je třeba zkontrolovat účelový znak na záložce Finanční bilance." }, texty.Select(t => t.Trim()));
        }

        /// <summary>
        /// Renders each row as code plus the required-ness of its start and end dates, sorted; for
        /// example a system row gives "S1 min/max".
        /// </summary>
        private static string[] harmonogram(GridHarmonogram grid)
        {
            return grid.GetDataTable().Rows.Cast<DataRow>().Select(r => r["kodRadku"] + " " + r["zavaznostDatumZahajeni"] + "/" + r["zavaznostDatumUkonceni"]).OrderBy(x => x).ToArray();
        }

        [Fact]
        public void Ulozit_NovyZamer_HarmonogramUkazeS1S2_UlozeniSUlozenymiRadkyProjde()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer s harmonogramem");
            HarmonogramPanel panel = (HarmonogramPanel)pole(form, "harmonogramPanel1");
            GridHarmonogram grid = (GridHarmonogram)pole(panel, "gridHarmonogram1");

            // A new project of type E0 gets its system rows when it is first saved.
            Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            Assert.Equal(new[] { "S1 min/max", "S2 min/max" }, harmonogram(grid));

            // Pridat: radek s kodem 1 (db/19) a terminy, ulozit; pak zmenit termin ulozeneho radku a ulozit znovu
            grid.PridatRadek();
            // hodnoty radku jako po vyplneni bunek (editace nove bunky skoncena)
            grid.EndEdit();
            // Index 2 is the added row, which follows the two system rows S1 and S2.
            DataRow radek = grid.GetDataTable().Rows[2];
            radek["eKodyHarmonogram_id"] = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("isp_eKodyHarmonogram", Session.Current.ID, null, null, null)
                .Rows.Cast<DataRow>().Single(r => r["kodRadku"].ToString() == "1")["id"];
            radek["datumZahajeni"] = new DateTime(2025, 2, 1);
            radek["datumUkonceni"] = new DateTime(2025, 6, 30);
            panel.NastavZmeneno(true);
            Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            // The saved row is found by its code, so the change does not depend on its position
            // after the reload.
            grid.GetDataTable().Rows.Cast<DataRow>().Single(r => r["kodRadku"].ToString() == "1")["datumUkonceni"] = new DateTime(2025, 7, 31);
            panel.NastavZmeneno(true);
            List<string> texty = Hlaseni.Zachyt(() => form.UdalostMenu("SAVE"));

            Assert.Empty(texty);
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            // The row with code 1 is shown with its end date, so the second save must have changed
            // the saved row instead of adding another one.
            Assert.Equal(new[] { "1 31.07.2025", "S1", "S2" }, data.DataFormu.VratTabulku("_eHarmonogramGrid").Rows.Cast<DataRow>()
                .Select(r => r["kodRadku"] + (r["kodRadku"].ToString() == "1" ? " " + ((DateTime)r["datumUkonceni"]).ToString("dd.MM.yyyy") : "")).OrderBy(x => x).ToArray());
        }

        [Fact]
        public void Harmonogram_KodRadkuVBunce_SeznamCiselnikuVybereKod_ZapsanyKodPlati_UlozeniUlozi()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer s kody ze seznamu");
            Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            HarmonogramPanel panel = (HarmonogramPanel)pole(form, "harmonogramPanel1");
            GridHarmonogram grid = (GridHarmonogram)pole(panel, "gridHarmonogram1");
            DataGridView view = grid.GridView;
            List<object> vytvorene = new List<object>();
            // Collects every code list the grid creates for a cell, to check that a single one
            // serves for the editing below.
            grid.CiselnikCreated += (s, e) => vytvorene.Add(s);

            // novy radek: bunka Kod radku v editaci je ciselnik kodu harmonogramu, v jeho seznamu se vybere kod 3
            grid.PridatRadek();
            // Making the code cell of the added row current puts it in edit mode; the IsType
            // assertion checks that the editing control is the code list.
            view.CurrentCell = view.Rows[2].Cells["eKodyHarmonogram_id"];
            CYVETO.WinControls.Custom.AvCiselnik ciselnik = Assert.IsType<CYVETO.EDS.Ciselniky.CiselnikKodyHarmonogram>(view.EditingControl);
            ciselnik.ShowPopup();
            CYVETO.WinControls.Custom.AvCiselnikPopup seznam = (CYVETO.WinControls.Custom.AvCiselnikPopup)pole(ciselnik, "popup");
            DataGridView radkySeznamu = (DataGridView)pole(seznam, "grid");
            // The popup grid is searched for the row with code "3", and that row is chosen by its
            // index as a click would do.
            seznam.Vyber(radkySeznamu.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["kodRadku"].Value.ToString() == "3").Index);
            view.EndEdit();
            // At this point exactly one code list has been created: the one used for this cell.
            Assert.Equal(new object[] { ciselnik }, vytvorene);
            Assert.Equal("3", view.Rows[2].Cells["eKodyHarmonogram_id"].FormattedValue);
            // The grid also exposes the chosen code-list row, not only the value of the cell.
            Assert.Equal("3", grid.CurrentAvCiselnikDataRow["kodRadku"]);

            // dalsi radek: kod zapsany do pole ciselniku
            grid.PridatRadek();
            view.CurrentCell = view.Rows[3].Cells["eKodyHarmonogram_id"];
            ((CYVETO.WinControls.Custom.AvCiselnik)view.EditingControl).LookupText = "1";
            view.EndEdit();
            // Skip(2) passes over S1 and S2, so only the two added rows get dates.
            foreach (DataRow radek in grid.GetDataTable().Rows.Cast<DataRow>().Skip(2))
            {
                radek["datumZahajeni"] = new DateTime(2025, 2, 1);
                radek["datumUkonceni"] = new DateTime(2025, 6, 30);
            }
            panel.NastavZmeneno(true);
            List<string> texty = Hlaseni.Zachyt(() => form.UdalostMenu("SAVE"));

            Assert.Empty(texty);
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            Assert.Equal(new[] { "1", "3", "S1", "S2" }, data.DataFormu.VratTabulku("_eHarmonogramGrid").Rows.Cast<DataRow>()
                .Select(r => r["kodRadku"].ToString()).OrderBy(x => x).ToArray());
        }

        /// <summary>
        /// Harmonogram noveho zameru, Pridat: v bunce kodu noveho radku kod, ktery neexistuje, a otevreny seznam
        /// ciselniku (kontrola programu); vrati seznam.
        /// </summary>
        private static Form harmonogramSeznamNeznamehoKodu(string zamer, out GridHarmonogram grid)
        {
            // Opens a new draft, adds a harmonogram row, and leaves its code cell in edit mode
            // with an unknown code and the popup open.
            frmEDS form = otevri();
            vyplnNovyZamer(form, zamer);
            grid = (GridHarmonogram)pole(pole(form, "harmonogramPanel1"), "gridHarmonogram1");
            DataGridView view = grid.GridView;
            grid.PridatRadek();
            // The last row is the one just added, so its code cell is edited.
            view.CurrentCell = view.Rows[view.Rows.Count - 1].Cells["eKodyHarmonogram_id"];
            CYVETO.WinControls.Custom.AvCiselnik ciselnik = (CYVETO.WinControls.Custom.AvCiselnik)view.EditingControl;
            // "X9" is not in the code list, so the popup opens on a code that cannot be written to
            // the cell.
            ciselnik.LookupText = "X9";
            ciselnik.ShowPopup();
            // The popup is returned as a Form, so callers can check whether it has been disposed.
            return (Form)pole(ciselnik, "popup");
        }

        [Fact]
        public void Harmonogram_SeznamKoduBunky_KonecEditaceHoZavre()
        {
            GridHarmonogram grid;
            Form seznam = harmonogramSeznamNeznamehoKodu("Zamer se seznamem kodu", out grid);

            // Esc: editace bunky skonci bez zapisu
            grid.GridView.CancelEdit();

            // Ending the edit must also dispose the popup and not leave it open.
            Assert.True(seznam.IsDisposed);
        }

        [Fact]
        public void Harmonogram_SmazanyRadekSNeznamymKodemVBunce_EditorSeSeznamemZavre()
        {
            GridHarmonogram grid;
            Form seznam = harmonogramSeznamNeznamehoKodu("Zamer se smazanym radkem", out grid);
            DataGridView view = grid.GridView;
            // The row count before deleting, so the deletion can be checked as exactly one row.
            int radku = view.Rows.Count;

            // Smazat, Ano (GridHarmonogram.SmazatRadek): kod X9 nejde do bunky zapsat, editace ale s radkem konci
            zavolej(grid, "smazatRadek");
            // Moves the current row to the first one after the deletion.
            grid.CurrentRowNumber = 0;

            Assert.Equal(radku - 1, view.Rows.Count);
            Assert.False(view.IsCurrentCellInEditMode);
            Assert.True(seznam.IsDisposed);
        }

        [Fact]
        public void Bilance_SpolufinancovaniAZavaznostVBunce_SeznamPolozekVybere_ZapsanyKodPlati_UlozeniUlozi()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer se zavaznosti bilance");
            GridBilancePanel panel = (GridBilancePanel)pole(form, "investPanel");
            GridBilance grid = (GridBilance)pole(panel, "gridBilance2");
            DataGridView view = grid.GridView;
            grid.PridatRadek();
            // Spolufinancovani: v editaci je bunkou ddBox typu sloupce, v jeho seznamu se vybere polozka
            view.CurrentCell = view.Rows[0].Cells["spolufinancovani"];
            // The spolufinancovani cell edits through a drop-down control with exactly one
            // ComboBox; Single fails if it has none or more than one.
            ComboBox seznam = Assert.IsType<CYVETO.EDS.Base.DDDW.DDSpolufinancovaniGrid>(view.EditingControl).Controls.OfType<ComboBox>().Single();
            // The item is chosen by its code "UZ", as a choice in the list would be.
            seznam.SelectedItem = seznam.Items.Cast<CYVETO.WinControls.Custom.DropDownSeznam.DDItem>().Single(i => i.Kod == "UZ");
            // Zavaznost: kod zapsany do pole
            view.CurrentCell = view.Rows[0].Cells["zavaznost"];
            // The zavaznost code is typed as text, the other way a user can enter it.
            view.EditingControl.Controls.OfType<ComboBox>().Single().Text = "int";
            view.EndEdit();
            // The formatted values show the names of the two codes, proving that both the chosen
            // and the typed code were taken.
            Assert.Equal("Výdaj uznatelný EU Interval", view.Rows[0].Cells["spolufinancovani"].FormattedValue + " " + view.Rows[0].Cells["zavaznost"].FormattedValue);

            // kod radku 6100 (db/30), interval s mezemi
            DataRow radek = grid.GetDataTable().Rows[0];
            // The row code and both limits are set, since an interval needs a lower and an upper
            // limit.
            radek["eKodyRadku_ID"] = new Guid("7c2e1d4f-0000-4000-8000-000000000701");
            radek["minHodnota"] = 100m;
            radek["maxHodnota"] = 2000m;
            panel.NastavZmeneno(true);
            Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            // The saved balance row holds the codes UZ and int, not the names shown in the cells.
            Assert.Equal(new[] { "UZ int" }, data.DataFormu.VratTabulkyBilance().RetDataTableI.Rows.Cast<DataRow>()
                .Select(r => r["spolufinancovani"] + " " + r["zavaznost"]));
        }

        [Fact]
        public void Parametry_TabDoPoslednihoSloupce_MrizkaSViditelnymiSloupciSeNeposune()
        {
            frmEDS form = otevri();
            zavolej(form, "nactiZalozku", "vse");
            GridParametr grid = (GridParametr)pole(pole(form, "parametrPavel1"), "gridParametr1");
            grid.PridatRadek();
            DataGridView view = grid.GridView;
            // viditelne sloupce se do mrizky vejdou, se skrytymi sloupci (id, eProjekt_id ...) ne
            view.Dock = DockStyle.None;
            // The width is the row headers plus every visible column plus 10 pixels, so all
            // visible columns fit and only hidden columns would need scrolling.
            view.Width = view.RowHeadersWidth + view.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width) + 10;
            // The position of the first visible column before the moves, used below to see whether
            // the grid scrolled.
            Rectangle kod = view.GetCellDisplayRectangle(view.Columns["poradoveCislo"].Index, 0, false);

            // Moving the current cell through these columns is the same as pressing Tab up to the
            // last column.
            foreach (string sloupec in new[] { "zavaznost", "minHodnota", "maxHodnota" })
                view.CurrentCell = view.Rows[0].Cells[sloupec];

            // With every visible column in view, moving the current cell must not scroll the grid.
            Assert.Equal(0, view.HorizontalScrollingOffset);
            Assert.Equal(kod, view.GetCellDisplayRectangle(view.Columns["poradoveCislo"].Index, 0, false));
        }

        [Fact]
        public void Parametry_ZavaznostInterval_MinAMaxLzeZadat()
        {
            frmEDS form = otevri();
            zavolej(form, "nactiZalozku", "vse");
            GridParametr grid = (GridParametr)pole(pole(form, "parametrPavel1"), "gridParametr1");
            grid.PridatRadek();
            DataGridViewRow radek = grid.GridView.Rows[0];
            List<string> stavy = new List<string>();
            // zavaznost vybrana v bunce: Min a Max jen pro interval ("int"), jinak jen pro cteni
            foreach (string zavaznost in new[] { "int", "max" })
            {
                // Setting the value in code applies the same rule as a choice in the cell.
                radek.Cells["zavaznost"].Value = zavaznost;
                stavy.Add(zavaznost + " " + radek.Cells["minHodnota"].ReadOnly + " " + radek.Cells["maxHodnota"].ReadOnly);
            }

            // With "int" both limits can be edited; with "max" both become read-only.
            Assert.Equal(new[] { "int False False", "max True True" }, stavy);
        }

        [Fact]
        public void Ulozit_NovyZamerSRadkyParametruIndikatoruBilanceAPoznamkou_DruheUlozeniUlozeneRadkyZmeni()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer s parametrem");
            EDSFormPanel parametry = (EDSFormPanel)pole(form, "parametrPavel1");
            EDSFormPanel indikatory = (EDSFormPanel)pole(form, "indikatorPanel1");
            GridParametr gridParametr = (GridParametr)pole(parametry, "gridParametr1");
            GridIndikator gridIndikator = (GridIndikator)pole(indikatory, "gridIndikator1");
            gridParametr.PridatRadek();
            gridIndikator.PridatRadek();
            // Ends the edits of the new rows, so their values reach the grids' tables before they
            // are set.
            gridParametr.EndEdit();
            gridIndikator.EndEdit();
            zavolej(form, "nactiZalozku", "tabNeinvest");
            GridBilancePanel bilance = (GridBilancePanel)pole(form, "neinvestPanel");
            GridBilance gridBilance = (GridBilance)pole(bilance, "gridBilance2");
            gridBilance.PridatRadek();
            List<string> texty = new List<string>();
            // ulozit s hodnotami radku, pak ulozene radky zmenit a ulozit znovu
            foreach (string hodnota in new[] { "1200", "1500" })
            {
                // parametr jako bunky gridu: radek gridu v editaci (zmenu zapise do tabulky az jeji konec)
                DataRowView parametr = (DataRowView)gridParametr.GridView.Rows[0].DataBoundItem;
                parametr["parametr"] = "Plocha";
                parametr["jednotka"] = "m2";
                parametr["hodnota"] = decimal.Parse(hodnota);
                DataRow indikator = gridIndikator.GetDataTable().Rows[0];
                indikator["indikator"] = "Pocet mist";
                indikator["jednotka"] = "ks";
                indikator["datumCile"] = new DateTime(2025, 12, 31);
                indikator["cilovaHodnota"] = decimal.Parse(hodnota);
                DataRow radekBilance = gridBilance.GetDataTable().Rows[0];
                // kod radku 5000 (db/30), radek bez trideni
                radekBilance["eKodyRadku_ID"] = new Guid("7c2e1d4f-0000-4000-8000-000000000703");
                radekBilance["SR"] = "N";
                radekBilance["nnpv"] = hodnota;
                // castky ve dvou letech bilance (nove roky radku nemaji id)
                radekBilance["R" + (gridBilance.MinRok + 1)] = decimal.Parse(hodnota);
                radekBilance["R" + (gridBilance.MinRok + 2)] = decimal.Parse(hodnota);
                vypln(pole(form, "poznamkaPanel"), "txtPoznamka1", "Poznamka " + hodnota);
                parametry.NastavZmeneno(true);
                indikatory.NastavZmeneno(true);
                bilance.NastavZmeneno(true);
                // Both saves collect their messages into one list, so a message from either save
                // fails the test.
                texty.AddRange(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            }

            Assert.Empty(texty);
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            // One row with 1500 proves the second save changed the saved row and did not add
            // another one.
            Assert.Equal(new[] { "Plocha 1500" }, data.DataFormu.VratTabulku("_eParametr").Rows.Cast<DataRow>().Select(r => r["parametr"] + " " + Convert.ToInt32(r["hodnota"])));
            Assert.Equal(new[] { "Pocet mist 1500" }, data.DataFormu.VratTabulku("_eIndikator").Rows.Cast<DataRow>().Select(r => r["indikator"] + " " + Convert.ToInt32(r["cilovaHodnota"])));
            Assert.Contains("Poznamka 1500", data.DataFormu.VratTabulku("_ePoznamka").Rows.Cast<DataRow>().Select(r => r["poznamka"].ToString()));
            Assert.Equal(new[] { "1500 1500 1500" }, data.DataFormu.VratTabulkyBilance().RetDataTableN.Rows.Cast<DataRow>()
                .Select(r => r["nnpv"] + " " + Convert.ToInt32(r["R" + (gridBilance.MinRok + 1)]) + " " + Convert.ToInt32(r["R" + (gridBilance.MinRok + 2)])));
            ProjektPanel projekt = (ProjektPanel)pole(form, "projektPanel1");
            // The first and last financing years become the two years that have amounts, so both
            // fields are filled from the balance.
            Assert.Equal((gridBilance.MinRok + 1) + "-" + (gridBilance.MinRok + 2), prvek(projekt, "txtPrvniRokFinancovani").Text + "-" + prvek(projekt, "txtPoslednirokFinancovani").Text);
        }

        [Fact]
        public void Bilance_TabulkaSViceRokyNezUkazuje_PridatRokUkazeDalsiRok()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer s dalsim rokem");
            GridBilancePanel bilance = (GridBilancePanel)pole(form, "neinvestPanel");
            GridBilance gridBilance = (GridBilance)pole(bilance, "gridBilance2");
            // jako bilance sablony titulu: prazdna tabulka s roky 2024-2028, ulozeny rozsah jen 2025
            bilance.ResetNacteno();
            // The table holds the template's years, while the stored range is only the year passed
            // as the last two arguments.
            bilance.Nacti(CYVETO.EDS.Akce.cBilanceGridSingle_Proxy.VytvorPrazdnouTabulku(2025), 2025, 2025);
            gridBilance.PridatRadek();
            // castka roku, ktery tabulka uz ma (PridatRadek dava 0 vsem rokum): Pridat rok ji ukaze, nenuluje
            gridBilance.GetDataTable().Rows[0]["R2026"] = 1200m;
            // Showing the year must keep that amount and not reset it to 0.
            gridBilance.PridatRok();
            Assert.Contains("Rok 2026", gridBilance.GridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
            Assert.Equal(1200m, gridBilance.GetDataTable().Rows[0]["R2026"]);
            // rok, ktery tabulka nema (2029): Pridat rok ho do ni prida a ukaze pred Celkem
            while (gridBilance.MaxRok < 2029)
                gridBilance.PridatRok();
            string[] sloupce = gridBilance.GridView.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToArray();
            // The added year is shown just before the total column.
            Assert.Equal(new[] { "Rok 2029", "Celkem" }, sloupce.Skip(sloupce.Length - 2));
        }

        [Fact]
        public void Kopirovat_UlozenyZamer_UlozenaKopieMaS1S2SeZavaznosti()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer ke kopii");
            Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            string puvodni = data.eProjektID.ToString();
            // ulozeny projekt s udaji, ktere panel neukazuje, a se stavem jinym nez novy
            cProjekt ulozeny = (cProjekt)pole(pole(form, "projektPanel1"), "projekt");
            ulozeny.Vypracoval = "jnovak";
            ulozeny.EvidCis = "EV-7";
            // A state other than new, to check that the copy does not keep it.
            ulozeny.Stav = "R";

            List<string> texty = Hlaseni.Zachyt(() =>
            {
                form.UdalostMenu("COPY");
                // COPY and SAVE run in one capture, so only the copy's message may appear.
                form.UdalostMenu("SAVE");
            });

            Assert.Equal(new[] { "Data projektu byla zkopírována." }, texty);
            Assert.NotEqual(puvodni, data.eProjektID.ToString());
            // The copy shows the system rows S1 and S2 again, with their required dates.
            Assert.Equal(new[] { "S1 min/max", "S2 min/max" }, harmonogram((GridHarmonogram)pole(pole(form, "harmonogramPanel1"), "gridHarmonogram1")));
            Assert.Equal(new[] { "S1 min/max", "S2 min/max" }, data.DataFormu.VratTabulku("_eHarmonogramGrid").Rows.Cast<DataRow>()
                .Select(r => r["kodRadku"] + " " + r["zavaznostDatumZahajeni"] + "/" + r["zavaznostDatumUkonceni"]).OrderBy(x => x).ToArray());
            cProjekt kopie = data.DataFormu.Nacti<cProjekt>();
            // The copy keeps the hidden fields but starts again in state N.
            Assert.Equal("jnovak EV-7 N", kopie.Vypracoval + " " + kopie.EvidCis + " " + kopie.Stav);
        }

        [Fact]
        public void Bilance_RadekInvesticniBilance_PoUlozeniJeNaSveZalozce_ZmenaSeUlozi()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer s investicni bilanci");
            GridBilancePanel panel = (GridBilancePanel)pole(form, "investPanel");
            GridBilance invest = (GridBilance)pole(panel, "gridBilance2");
            GridBilance neinvest = (GridBilance)pole(pole(form, "neinvestPanel"), "gridBilance2");
            // zalozky nabizeji kody radku sve bilance: investicni 6..., neinvesticni 5...
            Assert.Equal("6", string.Concat(invest.CiselnikDataView("eKodyRadku_ID", false).Cast<DataRowView>().Select(r => r["kodRadku"].ToString()[0]).Distinct()));
            Assert.Equal("5", string.Concat(neinvest.CiselnikDataView("eKodyRadku_ID", false).Cast<DataRowView>().Select(r => r["kodRadku"].ToString()[0]).Distinct()));
            invest.PridatRadek();
            // hodnoty radku jako po vyplneni bunek (editace nove bunky skoncena)
            invest.EndEdit();
            // The column of the grid's current year, used for both amounts.
            string rok = "R" + invest.AktualniRok;
            // The first pass saves the new row, the second changes the saved row.
            foreach (decimal castka in new[] { 150000m, 160000m })
            {
                // kod radku 6100 (db/30); podruhe zmena ulozeneho radku
                invest.GetDataTable().Rows[0]["eKodyRadku_ID"] = new Guid("7c2e1d4f-0000-4000-8000-000000000701");
                invest.GetDataTable().Rows[0][rok] = castka;
                panel.NastavZmeneno(true);
                Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            }

            // One row with the second amount proves that the second save changed the saved row.
            Assert.Equal(new[] { "160000" }, invest.GetDataTable().Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[rok]).ToString()));
            // The investment row must not show up in the non-investment balance.
            Assert.Empty(neinvest.GetDataTable().Rows);
        }

        [Fact]
        public void Cerpani_PrikazMenu_OdeslaniStavATestSpojeniZustanouZakazane()
        {
            frmEDS form = otevri();
            cSynchroDataFormu data = (cSynchroDataFormu)pole(form, "objDataZalozek");
            PraAgenda agenda = (PraAgenda)pole(form, "iAgenda");
            // projekt ve stavu cerpani (jako otevreny soubor cerpani)
            data.DataFormu.JeToProjektNeboCerpani = KlicovaSlovaEDS.ProjektCerpani;
            // Sets the form up for drawdown; the private method is called through reflection.
            zavolej(form, "nastavFormProCerpani");

            // Any messages of the check are ignored; the check is run only to make the form set
            // its menu state again.
            Hlaseni.Zachyt(() => form.UdalostMenu("CHECK"));

            // Sending, state and connection test stay disabled after the check, while printing
            // stays enabled.
            Assert.Equal(new[] { "GET_EC False", "GET_STAV False", "TESTSPOJENI False", "PRINTLOCAL True" },
                new[] { "GET_EC", "GET_STAV", "TESTSPOJENI", "PRINTLOCAL" }.Select(id => id + " " + agenda.AvMenu.UIDToItem(id).Enabled));
        }

        [Fact]
        public void OtevritNovy_SablonaTituluPresUlozenyProjekt_OtevreSeSUdajiSouboru()
        {
            frmEDS form = otevri();
            vyplnNovyZamer(form, "Zamer pred sablonou");
            // Saves a project first, so the template is opened over a form that already holds
            // saved values.
            Assert.Empty(Hlaseni.Zachyt(() => form.UdalostMenu("SAVE")));
            // The grant title template shipped with the application.
            string sablona = System.IO.Path.Combine(CYVETO.Sys.SharedFramework.GetAppPath(), "Sablony", "312010.DotacniTitul.EDS");

            // soubor EDS ma data v kulture cs-CZ (jako program spusteny s LANG=cs_CZ.UTF-8)
            System.Globalization.CultureInfo kultura = System.Threading.Thread.CurrentThread.CurrentCulture;
            // The template's data is read in cs-CZ; the previous culture is restored even if the
            // open throws.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("cs-CZ");
            List<string> texty;
            try
            {
                // The template path goes to the capture together with the OPEN command, so the
                // open does not stop for input.
                texty = Hlaseni.Zachyt(() => form.UdalostMenu("OPEN"), sablona);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = kultura;
            }

            Assert.Empty(texty);
            object panel = pole(form, "projektPanel1");
            // sablona titulu: kapitola 312, nazev, typ a stredisko prazdne (ne ty ulozeneho projektu)
            Assert.Equal(new[] { "", "", "", "312" }, new[] { "txtNazev", "cisKodyTypyProjektuVazba", "cisCiselnikStredisek", "cisKapitola" }.Select(p => prvek(panel, p).Text));
        }
    }
}
