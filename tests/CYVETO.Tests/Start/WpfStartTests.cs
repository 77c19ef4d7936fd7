/*
 * Runs the program entry point with the "wpf" argument and checks that, where WPF cannot load,
 * startup ends with a program message naming PresentationFramework instead of a crash. A WinForms
 * timer polls the open modal forms every 250 ms, records their text and closes them, which lets
 * the blocking Main call return. The interface type that Main set is read, and then the shared
 * application instance is put back before the assertions run. A second test logs in and checks the
 * accounting-year text shown after login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using Xunit;

namespace CYVETO.Tests.Start
{
    /// <summary>
    /// Start s rozhranim WPF (Program.Main s argumentem wpf): pod Mono neni WPF, start skonci chybovou
    /// zpravou programu (okno zpravy zavre casovac ve smycce zprav), ne padem.
    /// </summary>
    public class WpfStartTests
    {
        [Fact]
        public void StartWpf_BezWpf_SkonciZpravouProgramu()
        {
            // Holds one "caption: text" entry for every modal window the timer closed; the final
            // assertion searches these entries.
            List<string> hlaseni = new List<string>();
            Timer casovac = new Timer();
            casovac.Interval = 250;
            casovac.Tick += (s, e) =>
            {
                // ToArray takes a snapshot of the forms first, because closing a form while
                // enumerating OpenForms would change the collection being read.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                {
                    // Reads the message text from a non-public field when the form has one;
                    // otherwise the texts of the form's controls are joined instead.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    hlaseni.Add(f.Text + ": " + (text != null ? text.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text))));
                    f.Close();
                }
            };
            // Kept so the finally block can restore the interface type the other tests rely on.
            CYVETOAplication.CYVETOTypRozhrani puvodni = CYVETOAplication.Instance.CYVETORozhrani;
            CYVETOAplication.CYVETOTypRozhrani nastavene;
            // Started before Main is invoked, because Main blocks in its message loop until the
            // modal message is closed.
            casovac.Start();
            try
            {
                // Main is static and non-public, so it is reached through reflection by its
                // assembly-qualified type name.
                MethodInfo main = Type.GetType("CYVETO.Program, CYVETO").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                main.Invoke(null, new object[] { new[] { "wpf" } });
                // Read inside try, because the restore in finally overwrites the value.
                nastavene = CYVETOAplication.Instance.CYVETORozhrani;
            }
            finally
            {
                casovac.Stop();
                // ostatni testy bezi s rozhranim WinForms (seznamy agend podle rozhrani)
                CYVETOAplication.Instance.CYVETORozhrani = puvodni;
            }

            Assert.Equal(CYVETOAplication.CYVETOTypRozhrani.WPF, nastavene);
            Assert.Contains(hlaseni, h => h.Contains("PresentationFramework"));
        }

        [Fact]
        public void StavovyRadekPoPrihlaseni_UcetniRokRelace()
        {
            TestDatabase.ZapisNastaveni();
            // Writes the connection settings and sets the logged-in session as current; without a
            // session, the accounting year is not read. The expected text covers the current
            // calendar year, from 1 January to 31 December.
            CYVETO.CYVETOFramework.Session.Current.NastavSiNoveSessionID(TestDatabase.Prihlas(), "WpfStartTests", null);
            int rok = DateTime.Today.Year;
            Assert.Equal("1.1." + rok + " - 31.12." + rok, CYVETO.XAMLControls.Utils.TempUtils.VratUcetniRok());
        }
    }
}
