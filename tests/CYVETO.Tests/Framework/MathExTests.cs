/*
 * Tests for MathEx helpers: VratVsechnyCislaZeStringu pulls a signed decimal number out of mixed
 * text, and RoundUp rounds away from zero whenever any digit past the kept precision is nonzero.
 */
using System.Globalization;
using System.Threading;
using CYVETO.CYVETOFramework;
using Xunit;

namespace CYVETO.Tests.Framework
{
    public class MathExTests
    {
        [Fact]
        public void VratVsechnyCislaZeStringu_KeepsDigitsSignAndFirstSeparator()
        {
            // The expected strings use MathEx's own separator, so they hold under any culture.
            string sep = MathEx.GetOddelovacDesMist();
            Assert.Equal("-12" + sep + "34", MathEx.VratVsechnyCislaZeStringu("a-1b2" + sep + "3" + sep + "4"));
            Assert.Equal("53", MathEx.VratVsechnyCislaZeStringu("5-3"));
            Assert.Equal("0" + sep + "5", MathEx.VratVsechnyCislaZeStringu(sep + "5"));
            Assert.Equal("", MathEx.VratVsechnyCislaZeStringu("-"));
            Assert.Equal("12", MathEx.VratVsechnyCislaZeStringu("-1" + sep + "2", true, true));
        }

        [Fact]
        public void RoundUp_NenulovaCislicePoNuleSeZaokrouhliNahoru()
        {
            Assert.Equal(2.31m, MathEx.RoundUp(2.30010m, 2));
        }
    }
}
