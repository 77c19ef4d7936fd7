/*
 * Unit tests of basic WinForms controls that need no database: sign range and mask of the money
 * text box, clamping of a value of the wrong sign, filling a form with random values, merging
 * default configuration into the machine configuration, tree node colours on focus change and the
 * label-editing round trip. Several tests reach private members by reflection (doplnCilovouNodu,
 * treeView1_DrawNode, nacitatPopiskyZTextyXml), so renaming those members breaks the tests at run
 * time rather than at compile time.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using CYVETO.WinControls.Utils;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Pravidla zakladnich prvku: rozsah znamenka AvTextBoxMoney v masce, hodnota opacneho
    /// znamenka v poli jen pro kladna cisla a prazdna hodnota.
    /// </summary>
    public class BasicControlsTests
    {
        [Fact]
        public void TextBoxMoney_RozsahHodnot_PrepisujePismenoZnamenkaVMasce()
        {
            AvTextBoxMoney t = new AvTextBoxMoney();
            // A new money box accepts both signs by default.
            Assert.Equal(AvTextBoxMoney.KladneZaporneOboji.Oboji, t.RozsahHodnot);

            t.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.PouzeKladna;
            // The two asserted masks differ only in the one letter that RozsahHodnot rewrites;
            // reading RozsahHodnot back must return the value just set.
            Assert.Equal("%#15,2KF ", t.Mask);
            Assert.Equal(AvTextBoxMoney.KladneZaporneOboji.PouzeKladna, t.RozsahHodnot);

            t.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.PouzeZaporna;
            Assert.Equal("%#15,2ZF ", t.Mask);
        }

        [Fact]
        public void TextBoxMoney_ZapornaHodnotaVPoliProKladnaJeNula_PrazdnaNeniPlatna()
        {
            AvTextBoxMoney t = new AvTextBoxMoney();
            t.KladnaZapornaOboji = AvTextBoxMask.KladnaZapornaObojiEnum.Kladna;
            // In a field for positive numbers only, -5 is expected to read back as 0.
            t.Hodnota = -5m;
            Assert.Equal(0m, t.Hodnota.ToDecimal());

            // An empty value is not valid for this control.
            t.Hodnota = DBDecimal.Null;
            Assert.False(t.IsValid());
        }

        [Fact]
        public void FormUlozAPridej_VyplnVsechnyPolozkyNahodnymiHodnotami_VyplniINepovinnePole()
        {
            CYVETO.WinControls.BasicForms.frmUlozAPridej form = new CYVETO.WinControls.BasicForms.frmUlozAPridej();
            AvTextBox t = new AvTextBox();
            form.Controls.Add(t);

            // The text box was never marked required, yet it must receive text.
            form.VyplnVsechnyPolozkyNahodnymiHodnotami();

            Assert.NotEqual("", t.Text);
        }

        [Fact]
        public void AdditionalConfig_KomentarVeVychozim_NovyPrvekSeDoplniDoKonfiguracePocitace()
        {
            System.Xml.XmlDocument vychozi = new System.Xml.XmlDocument();
            vychozi.LoadXml("<configuration><!-- poznamka spravce --><VisualStyle theme=\"Standard\" /><Novy a=\"1\" /></configuration>");
            System.Xml.XmlDocument pocitac = new System.Xml.XmlDocument();
            pocitac.LoadXml("<configuration><VisualStyle theme=\"XPStyle\" /></configuration>");

            // The private method gets the target document, the source element and the target
            // element; the comment node sits first in the source and must not stop the elements
            // after it from being merged.
            typeof(AvAdditionalConfig).GetMethod("doplnCilovouNodu", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { pocitac, vychozi.DocumentElement, pocitac.DocumentElement });

            // An element already present in the machine file keeps its own value, while the
            // missing Novy element is copied from the default.
            Assert.Equal("XPStyle", pocitac.DocumentElement["VisualStyle"].GetAttribute("theme"));
            Assert.Equal("1", pocitac.DocumentElement["Novy"].GetAttribute("a"));
        }

        [Fact]
        public void TreeView_UzelSFokusemBezVyberu_PoOdchoduFokusuMaPuvodniPozadi()
        {
            AvTreeView strom = new AvTreeView();
            TreeNode uzel = strom.Nodes.Add("A");
            MethodInfo kresli = typeof(AvTreeView).GetMethod("treeView1_DrawNode", BindingFlags.Instance | BindingFlags.NonPublic);
            using (Bitmap obrazek = new Bitmap(10, 10))
            using (Graphics g = Graphics.FromImage(obrazek))
            {
                // Drawing the node in the Focused state gives it the Highlight background.
                kresli.Invoke(strom, new object[] { strom, new DrawTreeNodeEventArgs(g, uzel, Rectangle.Empty, TreeNodeStates.Focused) });
                Assert.Equal(SystemColors.Highlight, uzel.BackColor);

                // fokus odesel jinam: uzel dostane zpet puvodni pozadi
                kresli.Invoke(strom, new object[] { strom, new DrawTreeNodeEventArgs(g, uzel, Rectangle.Empty, (TreeNodeStates)0) });
            }
            // Drawing it again with no state must restore Color.Empty, not leave the highlight
            // behind.
            Assert.Equal(Color.Empty, uzel.BackColor);
        }

        [Fact]
        public void Texty_UlozeniPopisku_ProjdeIPopisekZaNahradnimPolem()
        {
            FieldInfo nacitat = typeof(Texty).GetField("nacitatPopiskyZTextyXml", BindingFlags.Static | BindingFlags.NonPublic);
            Panel panel = new Panel();
            AvLabel popisek = new AvLabel { GuidProText = "popisek-testu", Text = "Nazev" };
            panel.Controls.Add(popisek);
            // The static switch is turned on by reflection and reset in finally, so no later test
            // sees label loading switched on.
            nacitat.SetValue(null, true);
            try
            {
                // Upravit popisky: nad popiskem je nahradni pole, ktere je v prvcich panelu pred nim
                Texty.ReadPopisek(panel);
                // ReadPopisek adds a second control to the panel and marks the label with Tag
                // "popisek".
                Assert.Equal(2, panel.Controls.Count);
                Assert.Equal("popisek", popisek.Tag);

                // Zpet: nahradni pole zmizi a popisek se da priste upravit znovu
                Texty.SavePopisek(panel, false);
            }
            finally
            {
                nacitat.SetValue(null, false);
            }
            // After saving, the extra control is gone and Tag is null again, which lets the label
            // be edited a second time.
            Assert.Equal(1, panel.Controls.Count);
            Assert.Null(popisek.Tag);
        }
    }
}
