using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CYVETO.Tests
{
    /// <summary>Hlaseni programu (message boxy), ktera test zachyti a zavre.</summary>
    internal static class Hlaseni
    {
        /// <summary>
        /// Spusti akci a zavre vsechna hlaseni (message boxy), ktera pri ni program ukaze; vrati jejich texty.
        /// Dialogu pro vyber souboru (Otevrit) zada soubor, je-li zadan.
        /// </summary>
        public static List<string> Zachyt(Action akce, string soubor = null)
        {
            List<string> texty = new List<string>();
            int pokusy = 0;
            using (Timer casovac = new Timer())
            {
                casovac.Interval = 200;
                casovac.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToArray())
                    {
                        ComboBox jmeno = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                        // dialog, ktery soubor neprijme (Mono: poskozeny ~/.recently-used), se po 10 pokusech zavre jako hlaseni
                        if (soubor != null && jmeno != null && ++pokusy <= 10)
                        {
                            jmeno.Text = soubor;
                            f.BeginInvoke((Action)f.AcceptButton.PerformClick);
                            continue;
                        }
                        FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                        texty.Add(text != null ? (string)text.GetValue(f) : f.Text);
                        f.Close();
                    }
                };
                casovac.Start();
                akce();
            }
            return texty;
        }
    }
}
