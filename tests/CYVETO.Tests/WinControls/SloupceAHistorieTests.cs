using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Sloupce seznamu v tvaru, jak je jmenuje jeho zdroj (kritéria Vybrat porovnávají mapu sloupců agendy s načtenou
    /// tabulkou rozlišujíce velikost písmen).
    /// </summary>
    [Collection("EdsDb")]
    public class SloupceAHistorieTests
    {
        [Theory]
        [InlineData("EDS_UCASTNICI", "CYVETO.EDS.Akce.AgendaUcastnik")]
        [InlineData("EDS_UCASTNIK_IDENTIFIKACE_OSOB", "CYVETO.EDS.Akce.AgendaUcastnikIdentifikaceOsob")]
        public void KriteriaUcastniku_SloupceMapyJsouVTabulce(string id, string trida)
        {
            AvSeznamSCudly seznam = (AvSeznamSCudly)GridAgendasTests.spust(id, trida).GridProZobrazeniDat;
            string[,] mapa = seznam.GetColumnMapping();
            List<string> sloupce = seznam.GetDataTable().Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            Assert.Empty(Enumerable.Range(0, mapa.GetLength(0)).Select(i => mapa[i, 0]).Where(s => !sloupce.Contains(s)));
        }
    }
}
