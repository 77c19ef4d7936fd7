using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace CYVETO.Tests.Start
{
    /// <summary>
    /// Start programu jako z README (Program.Main): prihlasovaci dialog, spatne heslo programove hlaseni,
    /// spravne heslo se zastupovanim (zastupce zastupuje novak, db/32_prihlaseni.sql) otevre hlavni okno s menu
    /// a zastupovanym ve stavovem radku, "Otevrit agendu" nabidne agendy, dvojklik na "Formular EDS"
    /// ji otevre v hlavnim okne a Soubor > Konec program ukonci (Program.Main se vrati, zadne okno nezustane,
    /// finalizery nespusti kod oken). Dialogy obsluhuje casovac ve smycce zprav programu.
    /// </summary>
    public class StartTests
    {
        private readonly List<string> hlaseni = new List<string>();
        private readonly List<string> menu = new List<string>();
        private readonly List<string> agendy = new List<string>();
        private int krok;
        private int tiky;
        private bool otevreno;
        private bool otevreniSkoncilo;
        private bool zobrazeno;
        private Form hlavniOkno;
        private Form zastupOkno;
        private string stavovyRadek;

        internal static object pole(object o, string nazev)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nazev, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f.GetValue(o);
            }
            return null;
        }

        internal static IEnumerable<Control> vsechny(Control c)
        {
            foreach (Control d in c.Controls)
            {
                yield return d;
                foreach (Control e in vsechny(d))
                    yield return e;
            }
        }

        private void tik()
        {
            tiky++;
            Form[] okna = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            // frmLogin je AvFormBasedOnUserControl: ukazuje se v okne, ktere ho hostuje
            Form login = okna.FirstOrDefault(f => vsechny(f).OfType<CYVETO.Rights.frmLogin>().Any());
            Control dialog = login == null ? null : vsechny(login).OfType<CYVETO.Rights.frmLogin>().First();
            Form hlavni = okna.FirstOrDefault(f => f is CYVETO.Client.MainMdiContainer);
            Form zastup = okna.FirstOrDefault(f => vsechny(f).OfType<CYVETO.Rights.frmZastup>().Any());
            if (hlavni != null && hlavniOkno == null)
            {
                // Shown prijde az po Load hlavniho okna (prihlaseni a seznam agend na jeho konci)
                hlavniOkno = hlavni;
                hlavni.Shown += (s, e) => zobrazeno = true;
            }
            foreach (Form f in okna.Where(f => f != login && f != hlavni && f != zastup && f.Modal))
            {
                if (krok >= 3 && f.Text == "Seznam agend")
                {
                    // seznam agend k otevreni (po prihlaseni se ukaze sam, pak z menu "Otevrit agendu")
                    agendy.Clear();
                    foreach (Control c in vsechny(f))
                        agendy.Add(c.Text.Trim());
                    ListView seznam = vsechny(f).OfType<ListView>().FirstOrDefault(l => l.Items.Cast<ListViewItem>().Any(i => i.Text == "Formulář EDS"));
                    if (krok == 4 && seznam != null)
                    {
                        // dvojklik na agendu v seznamu ji otevre v hlavnim okne
                        krok = 5;
                        seznam.Items.Cast<ListViewItem>().First(i => i.Text == "Formulář EDS").Selected = true;
                        MethodInfo dvojklik = seznam.Parent.GetType().GetMethod("avListView1_DoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);
                        f.BeginInvoke((Action)(() => dvojklik.Invoke(seznam.Parent, new object[] { seznam, EventArgs.Empty })));
                        return;
                    }
                    f.Close();
                    return;
                }
                // hlaseni programu (message box): zapsat text a zavrit
                // text hlaseni: pole msgbox_text okna MessageBox pod Mono, jinak texty prvku
                hlaseni.Add(f.Text + ": " + (pole(f, "msgbox_text") ?? string.Join(" ", vsechny(f).Select(c => c.Text))));
                f.Close();
                return;
            }
            if (login != null && (krok == 0 || krok == 2))
            {
                ((Control)pole(dialog, "txtLogin")).Text = krok == 0 ? "admin" : "zastupce";
                ((Control)pole(dialog, "txtHeslo")).Text = krok == 0 ? "spatne" : "zastupce";
                Button ok = (Button)pole(dialog, "btnOK");
                krok++;
                login.BeginInvoke((Action)(() => ok.PerformClick()));
                return;
            }
            if (login != null && krok == 1 && hlaseni.Any(h => h.Contains("Přihlášení nebylo")))
                krok = 2;
            if (zastup != null && zastupOkno == null)
            {
                // zastupovani: "Prihlasit jako vybrany uzivatel" novak, OK
                CYVETO.Rights.frmZastup volba = vsechny(zastup).OfType<CYVETO.Rights.frmZastup>().First();
                ((CYVETO.WinControls.CiselnikyVyber.CiselnikRZZastupVyber)pole(volba, "ciselnikZastup")).grid.SelectRows("login", "novak");
                zastupOkno = zastup;
                zastup.BeginInvoke((Action)(() => volba.btnOK.PerformClick()));
                return;
            }
            if (hlavni != null && login == null && zastup == null && krok == 3 && zobrazeno && agendy.Contains("EDS")
                && ((StatusBarPanel)pole(hlavni, "pnlZastup")).Text != "")
            {
                stavovyRadek = ((StatusBarPanel)pole(hlavni, "pnlZastup")).Text;
                MenuStrip ms = vsechny(hlavni).OfType<MenuStrip>().First();
                menu.AddRange(ms.Items.Cast<ToolStripItem>().Select(i => i.Text.Replace("&", "")));
                ToolStripMenuItem otevrit = (ToolStripMenuItem)pole(hlavni, "mnuOtevritAgendu");
                krok = 4;
                hlavni.BeginInvoke((Action)(() => { otevrit.PerformClick(); otevreniSkoncilo = true; }));
                return;
            }
            if (krok == 5 && otevreniSkoncilo && hlavni != null && vsechny(hlavni).OfType<CYVETO.EDS.Akce.frmEDS>().Any())
            {
                // formular EDS otevren a "Otevrit agendu" dobehlo: Soubor > Konec (Konec uprostred otevirani,
                // z jeho DoEvents, by pod Mono ukoncil smycku jen nahodou: dalsi DoEvents otevirani vybere WM_QUIT)
                krok = 6;
                otevreno = CYVETO.Client.Agendy.SpusteneAgendy.Cast<object>().Any(a => a is CYVETO.EDS.Akce.AgendaEDS);
                ToolStripMenuItem konec = (ToolStripMenuItem)pole(hlavni, "mnuKonec");
                hlavni.BeginInvoke((Action)(() => konec.PerformClick()));
                return;
            }
            if (tiky > 400)
                Application.Exit();
        }

        [Fact]
        public void Start_SpatneHesloOdmitne_SpravneOtevreHlavniOknoAgenduEDSAKonecProgramUkonci()
        {
            TestDatabase.ZapisNastaveni();
            Timer casovac = new Timer();
            casovac.Interval = 250;
            casovac.Tick += (s, e) => tik();
            casovac.Start();
            try
            {
                MethodInfo main = Type.GetType("CYVETO.Program, CYVETO").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                main.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                // casovac by jinak zaviral hlaseni dalsich testu
                casovac.Stop();
            }
            bool zbyloOkno = Application.OpenForms.Cast<Form>().Any(f => f.Visible);
            // okna po dialozich nezustavaji na finalizer (pod Mono by kod oken ve finalizeru proces ukoncil)
            GC.Collect();
            GC.WaitForPendingFinalizers();

            Assert.Contains(hlaseni, h => h.Contains("Přihlášení nebylo úspěšné: špatně zadané uživatelské jméno nebo heslo."));
            Assert.True(krok == 6, "prihlaseni neproslo: krok " + krok + "; hlaseni: " + string.Join(" | ", hlaseni));
            Assert.Equal(new[] { "Soubor", "Vzhled agendy", "Okno", "Nápověda" }, menu.Where(m => m != "").Take(4).ToArray());
            Assert.Contains("EDS", agendy);
            Assert.True(otevreno, "agenda Formular EDS se neotevrela");
            Assert.Equal("Zastupovaný uživatel: novak (Jan Novák)", stavovyRadek);
            Assert.True(zastupOkno.IsDisposed, "okno dialogu Zastupovani nebylo uvolneno");
            Assert.True(tiky <= 400 && hlavniOkno.IsDisposed, "program se po Soubor > Konec neukoncil; hlaseni: " + string.Join(" | ", hlaseni));
            Assert.False(zbyloOkno, "po Konec zustalo okno: " + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.Text)));
        }
    }
}
