using System;
using System.Reflection;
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
            Assert.Same(agenda, CYVETO.Client.Agendy.SpustAgendu(d, null));
            Assert.Same(agenda, CYVETO.Client.Agendy.AktualniAgenda);
        }

        [Fact]
        public void ZavriAgenduSeVsimVsudy_VyvojarPodagendaZustaneOtevrena_SmyckaSkonci()
        {
            // programator zavira agendu, jejiz podagenda se jeste sestavuje: podagenda zustane otevrena
            // a smycka nad podagendami musi skoncit; casovac (tika pri DoEvents v zavirani) ji jinak ukonci odpojenim podagendy
            PraAgenda nad = CYVETO.Client.Agendy.SpustAgendu(definice("TEST_NAD_" + Guid.NewGuid().ToString("N"), "CYVETO.WinControls.Custom.AgParametryModulu"), null);
            PraAgenda pod = CYVETO.Client.Agendy.SpustAgendu(definice("TEST_POD_" + Guid.NewGuid().ToString("N"), "CYVETO.WinControls.Custom.AgParametryModulu"), null);
            pod.NadAgenda = nad;
            pod.AgendaJeHotovaSestavena = false;
            bool zacyklilo = false;
            CYVETO.Sys.AvTrace.UserTypeEnum puvodniTyp = CYVETO.Sys.AvTrace.UserType;
            // hlavni okno se zapise jako hlavni okno aplikace: po testu plati predchozi
            CYVETO.Prizpusobeni.IMainAppForm puvodniOkno = CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject();
            FieldInfo hlavniOknoAplikace = typeof(CYVETO.Client.MainMdiContainer).GetField("hlavniOknoAplikace", BindingFlags.Static | BindingFlags.NonPublic);
            object puvodniHlavni = hlavniOknoAplikace.GetValue(null);
            using (System.Windows.Forms.Timer casovac = new System.Windows.Forms.Timer())
            {
                casovac.Interval = 3000;
                casovac.Tick += (s, e) => { casovac.Stop(); zacyklilo = true; pod.NadAgenda = null; };
                try
                {
                    Hlaseni.Zachyt(() =>
                    {
                        using (CYVETO.Client.MainMdiContainer hlavni = new CYVETO.Client.MainMdiContainer())
                        {
                            CYVETO.Sys.AvTrace.UserType = CYVETO.Sys.AvTrace.UserTypeEnum.ErrorDeveloper;
                            try
                            {
                                casovac.Start();
                                hlavni.ZavriAgenduSeVsimVsudy(nad.ID);
                                casovac.Stop();
                            }
                            finally
                            {
                                // zmena typu uzivatele prepise nadpis vsem hlavnim oknum, i zavrenym z jinych testu:
                                // jejich hlaseni zachyti Hlaseni
                                CYVETO.Sys.AvTrace.UserType = puvodniTyp;
                            }
                        }
                    });
                }
                finally
                {
                    CYVETO.Prizpusobeni.CYVETOAplication.Instance.SetMainAppFormObject(puvodniOkno);
                    hlavniOknoAplikace.SetValue(null, puvodniHlavni);
                    pod.NadAgenda = null;
                }
            }
            Assert.False(zacyklilo);
            Assert.False(pod.IsDisposed);
        }

        [Fact]
        public void SpustAgendu_NeznamaTrida_OdmitneANicNespusti()
        {
            AvSeznamAgend.Item d = definice("TEST_NENI_" + Guid.NewGuid().ToString("N"), "CYVETO.Neni.AgendaNeni");

            Exception chyba = Assert.Throws<Exception>(() => CYVETO.Client.Agendy.SpustAgendu(d, null));
            Assert.Contains("CYVETO.Neni.AgendaNeni", chyba.Message);
            Assert.False(CYVETO.Client.Agendy.JeSpustenaAgenda(d));
        }
    }
}
