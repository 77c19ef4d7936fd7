/*
 * Checks basic input controls and the merging of machine configuration. The money box's value
 * range rewrites the sign letter in its mask, a negative value in a positive-only field becomes
 * zero and an empty value is invalid. Random filling of a form reaches optional text boxes too.
 * The private static doplnCilovouNodu is called through reflection with the target document, the
 * default root and the target root.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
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
            // With no setting, the range allows both signs.
            Assert.Equal(AvTextBoxMoney.KladneZaporneOboji.Oboji, t.RozsahHodnot);

            t.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.PouzeKladna;
            // Only the sign letter changes, K for positive and Z for negative; the rest of the
            // mask stays the same.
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
            // Assigning -5 to a field limited to positive values reads back as 0.
            t.Hodnota = -5m;
            Assert.Equal(0m, t.Hodnota.ToDecimal());

            t.Hodnota = DBDecimal.Null;
            Assert.False(t.IsValid());
        }

        [Fact]
        public void FormUlozAPridej_VyplnVsechnyPolozkyNahodnymiHodnotami_VyplniINepovinnePole()
        {
            CYVETO.WinControls.BasicForms.frmUlozAPridej form = new CYVETO.WinControls.BasicForms.frmUlozAPridej();
            AvTextBox t = new AvTextBox();
            form.Controls.Add(t);

            // The text box is not marked required, yet it must still receive a value.
            form.VyplnVsechnyPolozkyNahodnymiHodnotami();

            Assert.NotEqual("", t.Text);
        }

        [Fact]
        public void AdditionalConfig_KomentarVeVychozim_NovyPrvekSeDoplniDoKonfiguracePocitace()
        {
            System.Xml.XmlDocument vychozi = new System.Xml.XmlDocument();
            // The default holds a comment node, a VisualStyle element that the machine config also
            // has, and a Novy element that the machine config lacks.
            vychozi.LoadXml("<configuration><!-- poznamka spravce --><VisualStyle theme=\"Standard\" /><Novy a=\"1\" /></configuration>");
            System.Xml.XmlDocument pocitac = new System.Xml.XmlDocument();
            pocitac.LoadXml("<configuration><VisualStyle theme=\"XPStyle\" /></configuration>");

            typeof(AvAdditionalConfig).GetMethod("doplnCilovouNodu", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { pocitac, vychozi.DocumentElement, pocitac.DocumentElement });

            // The machine's own XPStyle value beats the default Standard, and the comment node
            // must not stop the missing Novy element from being copied in.
            Assert.Equal("XPStyle", pocitac.DocumentElement["VisualStyle"].GetAttribute("theme"));
            Assert.Equal("1", pocitac.DocumentElement["Novy"].GetAttribute("a"));
        }
    }
}
