using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Basic;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Pravidla zakladnich prvku: rozsah znamenka AvTextBoxMoney v masce, hodnota opacneho
    /// znamenka v poli jen pro kladna cisla, prazdna hodnota a textove pole jako zdroj filtru.
    /// </summary>
    public class BasicControlsTests
    {
        [Fact]
        public void TextBoxMoney_RozsahHodnot_PrepisujePismenoZnamenkaVMasce()
        {
            AvTextBoxMoney t = new AvTextBoxMoney();
            Assert.Equal(AvTextBoxMoney.KladneZaporneOboji.Oboji, t.RozsahHodnot);

            t.RozsahHodnot = AvTextBoxMoney.KladneZaporneOboji.PouzeKladna;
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
            t.Hodnota = -5m;
            Assert.Equal(0m, t.Hodnota.ToDecimal());

            t.Hodnota = DBDecimal.Null;
            Assert.False(t.IsValid());
        }

        [Fact]
        public void TextBox_JakoZdrojFiltru_JednaHodnotaBezCiselniku()
        {
            AvTextBoxInt t = new AvTextBoxInt();
            t.Name = "txtRok";
            CYVETO.CYVETOFramework.Interfaces.ISourceProFiltry zdroj = t;
            Assert.False(zdroj.Multiselect);
            Assert.False(zdroj.UseTempTable);
            Assert.Null(zdroj.DataProCiselnik);
            Assert.Equal("txtRok", zdroj.GuidProXML);
        }
    }
}
