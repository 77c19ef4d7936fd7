/*
 * Tests that build payment pre-postings for a received invoice. Each test logs in against the test
 * database, then calls UtilityPlatebniPredkontace.VytvorPlatebniPredkontace with a document id and
 * the agenda name FA_PRIJATE_FAKTURY. For one document the call returns a parameter object, whose
 * amount, label, VAT rate and periods are checked. For the other, which has several payments, it
 * returns null and shows only a message, which the test captures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYVETO.CYVETOFramework;
using CYVETO.LanbeVan.PodvojneUcetnictvi;
using CYVETO.LanbeVan.SharedClasses;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Platebni predkontace k prijate fakture (UtilityPlatebniPredkontace) nad radky z db/35.
    /// </summary>
    public class PlatebniPredkontaceTests
    {
        /// <summary>
        /// Every test calls this first, so Session.Current holds a fresh session id from
        /// TestDatabase.Prihlas once the test settings are written.
        /// </summary>
        private static void prihlas()
        {
            TestDatabase.ZapisNastaveni();
            Session.Current.NastavSiNoveSessionID(TestDatabase.Prihlas(), "PlatebniPredkontaceTests", null, false, true);
        }

        [Fact]
        public void PrijataFaktura_ParametryPredkontace()
        {
            prihlas();
            ParametrProPredDoklady p = UtilityPlatebniPredkontace.VytvorPlatebniPredkontace("5b3c2d7e-0000-4000-8000-000000003571", null, "FA_PRIJATE_FAKTURY");
            Assert.Equal("cFaPrijatyDoklad", p.SqlObjektu);
            Assert.Equal(12100m, p.CastkaKPrevodu);
            Assert.Equal("FP:FP2026001", p.PopisekDokladu);
            Assert.Equal("21", p.SazbaDph);
            Assert.Equal("2612", p.ObdobiNastrel);
            // Obdobi must equal today's date formatted as yyMM, so this assertion follows the run
            // date; ObdobiNastrel is compared with a fixed value.
            Assert.Equal(DateTime.Today.ToString("yyMM"), p.Obdobi);
            Assert.False(p.IsAgendaReadOnly);
        }

        [Fact]
        public void VicePlateb_OdmitneSHlasenim()
        {
            prihlas();
            ParametrProPredDoklady p = null;
            // Hlaseni.Zachyt runs the call and returns the texts of the messages shown meanwhile;
            // p is assigned inside the lambda, so it stays null only if the call returns null.
            List<string> hlaseni = Hlaseni.Zachyt(() => p = UtilityPlatebniPredkontace.VytvorPlatebniPredkontace("5b3c2d7e-0000-4000-8000-000000003572", null, "FA_PRIJATE_FAKTURY"));
            Assert.Null(p);
            Assert.Equal(new[] { "K prvotnímu dokladu existuje více plateb, platební předkontace lze vytvořit pouze v agendě Platby k úhradě." }, hlaseni.ToArray());
        }
    }
}
