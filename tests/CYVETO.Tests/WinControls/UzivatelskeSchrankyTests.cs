/*
 * Checks that a user clipboard whose name holds a pipe and a backslash survives OK and reload. The
 * OK handler saves the grid, both caches are cleared, and a new dialog must show the same row.
 */
using System.Linq;
using System.Windows.Forms;
using CYVETO.Core.UserVariables;
using CYVETO.CYVETOFramework.TransparentProxy;
using CYVETO.Servis;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Napoveda > Uzivatelska schranka (frmUzivatelskeSchranky): OK zapise schranky do nastaveni uzivatele.
    /// </summary>
    public class UzivatelskeSchrankyTests
    {
        private static DataGridView tabulka(frmUzivatelskeSchranky dialog)
        {
            // Reads the private grid field by reflection, so renaming that field makes this helper
            // fail at run time.
            return (DataGridView)typeof(frmUzivatelskeSchranky).GetField("gridSchranky", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(dialog);
        }

        [Fact]
        public void Schranka_NazevSOddelovacemAZpetnymLomitkem_ZustaneIPoNovemNacteni()
        {
            const string nazev = @"a|b\c";
            frmUzivatelskeSchranky dialog = new frmUzivatelskeSchranky(null);
            tabulka(dialog).Rows.Add(nazev, "x");
            try
            {
                dialog.BtnOkClick();
                // jako po novem startu: nastaveni uzivatele se nactou znovu ze souboru
                AvClientUserConfigSingl.VymazCacheNastaveniUzivatele();
                usrClipBoard.FlushCache();

                // IsNewRow skips the grid's empty entry row; only the saved name and value "x"
                // count.
                Assert.Contains(tabulka(new frmUzivatelskeSchranky(null)).Rows.Cast<DataGridViewRow>(),
                    r => !r.IsNewRow && (string)r.Cells[0].Value == nazev && (string)r.Cells[1].Value == "x");
            }
            finally
            {
                // Runs even if the assertion fails: a null value for the name, then a save, keeps
                // the entry out of later runs.
                usrClipBoard.Nastav(nazev, null);
                cXmlConfigClientCache.UlozNastaveni();
            }
        }
    }
}
