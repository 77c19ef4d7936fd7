/*
 * Opens an agenda from a definition the way the agenda list does. The tests check that the class
 * is created by its name, that a second start returns the running instance, and that an unknown
 * class throws without being registered as running. Each ID gets a fresh GUID so an agenda left
 * running by another test is never counted as already started.
 */
using System;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.WinControls
{
    /// <summary>
    /// Otevreni agendy z jeji definice (Agendy.SpustAgendu, jako ze seznamu agend): trida se najde podle
    /// jmena, bezici agenda se podruhe neotevira, neznama trida se odmitne.
    /// </summary>
    public class AgendyTests
    {
        /// <summary>
        /// Builds an agenda-list item for a class in the CYVETO assembly; only the ID and the class
        /// name vary between tests.
        /// </summary>
        private static AvSeznamAgend.Item definice(string id, string trida)
        {
            AvSeznamAgend.Item d = new AvSeznamAgend.Item();
            d.ID = id;
            d.Label = "Parametry modulu";
            d.AssemblyName = "CYVETO";
            d.ClassName = trida;
            return d;
        }

        [Fact]
        public void SpustAgendu_VytvoriJednou_PodrubeVratiBeziciAgendu()
        {
            AvSeznamAgend.Item d = definice("TEST_PARAMETRY_" + Guid.NewGuid().ToString("N"), "CYVETO.WinControls.Custom.AgParametryModulu");

            PraAgenda agenda = CYVETO.Client.Agendy.SpustAgendu(d, null);

            Assert.IsType<CYVETO.WinControls.Custom.AgParametryModulu>(agenda);
            Assert.Equal("Parametry modulu", agenda.NadpisNadAgendou);
            Assert.True(CYVETO.Client.Agendy.JeSpustenaAgenda(d));
            // hotovou agendu okno zavre (Soubor > Zavrit agendu)
            Assert.True(agenda.AgendaJeHotovaSestavena);
            // Starting the same definition again must return the very same object and leave it as
            // the current agenda.
            Assert.Same(agenda, CYVETO.Client.Agendy.SpustAgendu(d, null));
            Assert.Same(agenda, CYVETO.Client.Agendy.AktualniAgenda);
        }

        [Fact]
        public void SpustAgendu_NeznamaTrida_OdmitneANicNespusti()
        {
            AvSeznamAgend.Item d = definice("TEST_NENI_" + Guid.NewGuid().ToString("N"), "CYVETO.Neni.AgendaNeni");

            // The exception message must name the class that could not be found.
            Exception chyba = Assert.Throws<Exception>(() => CYVETO.Client.Agendy.SpustAgendu(d, null));
            Assert.Contains("CYVETO.Neni.AgendaNeni", chyba.Message);
            Assert.False(CYVETO.Client.Agendy.JeSpustenaAgenda(d));
        }
    }
}
