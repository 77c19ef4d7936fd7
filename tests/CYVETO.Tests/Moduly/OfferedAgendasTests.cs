using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;
using Xunit;

namespace CYVETO.Tests.Moduly
{
    /// <summary>
    /// Agendy, ktere seznam agend nabizi radkem cAgenda (db/34_*.sql): kazda se otevre pres Agendy.SpustAgendu
    /// z definice, jakou seznam agend sestavi z radku, a nacte sva data z databaze.
    /// </summary>
    [Collection("EdsDb")]
    public class OfferedAgendasTests
    {
        private static PraAgenda spust(string kodAgendy)
        {
            // WinForms prizpusobeni jako pri startu programu (StartUpUtils.InitApplication)
            if (!(CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance is CYVETO.WinControls.Prizpusobeni.ViditelnePrvky))
                CYVETO.WinControls.Prizpusobeni.HlavniTrida.Instance = new CYVETO.WinControls.Prizpusobeni.ViditelnePrvky();
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "OfferedAgendasTests", null);
            DataTable radek = CYVETODataCommunication.GetDataTableFromDataStore("cAgenda", Session.Current.ID,
                "HL.kodAgendy = '" + kodAgendy + "'", null);
            Assert.Equal(1, radek.Rows.Count);
            AvSeznamAgend.Item d = new AvSeznamAgend.Item();
            d.ID = kodAgendy + "_" + Guid.NewGuid().ToString("N");
            d.Label = radek.Rows[0]["nazev"].ToString();
            d.AssemblyName = radek.Rows[0]["assemblyName"].ToString();
            d.ClassName = radek.Rows[0]["className"].ToString();
            return CYVETO.Client.Agendy.SpustAgendu(d, null);
        }

        [Fact]
        public void KatalogSestav_StromUkazeSeskupeniSestavyAPolozkyNavrhare()
        {
            PraAgenda agenda = spust("SESTAVY_KATALOG");

            Assert.IsType<CYVETO.Sestavy.AgendaSestavy>(agenda);
            AvTreeViewSCudly strom = (AvTreeViewSCudly)agenda.Seznam;
            // strom se nacte, jakmile ho hlavni okno umisti
            System.Windows.Forms.Form okno = new System.Windows.Forms.Form();
            okno.Size = new System.Drawing.Size(900, 600);
            okno.Show();
            strom.Dock = System.Windows.Forms.DockStyle.Fill;
            strom.NevyhazujCekaciOkno = true;
            okno.Controls.Add(strom);
            DataTable dt = strom.TreeView.GetDataTable();
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["text"].ToString() == "Seznam projektů");
            Assert.Contains(dt.Rows.Cast<DataRow>(), r => r["text"].ToString() == "Projekty podle roku" && (bool)r["userRdlc"]);
            Assert.Equal("Sestavy EDS", strom.TreeView.Nodes[0].Text);
        }

        [Fact]
        public void ParametryDms_OknoUkazeParametryModuluEL()
        {
            PraAgenda agenda = spust("DMS_PARAMETRY");

            CYVETO.DMS.frmParametryElo okno = Assert.IsType<CYVETO.DMS.frmParametryElo>(agenda.Seznam);
            Assert.Contains(okno.Controls.Find("txtPOP3Server", true), c => c.Text == "pop3.example.cz");
        }

        [Fact]
        public void ParametryWorkflow_OknoUkazeOdesilateleNotifikaci()
        {
            PraAgenda agenda = spust("WF_PARAMETRY");

            CYVETO.LanbeVan.SharedClasses.frmParametryWF okno = Assert.IsType<CYVETO.LanbeVan.SharedClasses.frmParametryWF>(agenda.Seznam);
            okno.Nacti(null, null);
            Assert.Contains(okno.Controls.Find("txtMailOdesilatel", true), c => c.Text == "workflow@example.cz");
            Assert.Equal("Parametry modulu Workflow", agenda.NadpisNadAgendou);
        }

        [Fact]
        public void ExterniProgram_SpustiProgramZKoduAgendyAAgendaNezustane()
        {
            Session.Current.NastavSiNoveSessionID(CYVETO.Tests.Eds.EdsDb.Prihlas(), "OfferedAgendasTests", null);
            AvSeznamAgend.Item d = new AvSeznamAgend.Item();
            d.ID = "SV_EXE_true";
            d.Label = "Externí program";
            d.AssemblyName = "CYVETO";
            d.ClassName = "CYVETO.LanbeVan.SharedClasses.AgendaSpustExterniProgram";

            System.Reflection.TargetInvocationException chyba = Assert.Throws<System.Reflection.TargetInvocationException>(() => CYVETO.Client.Agendy.SpustAgendu(d, null));
            Assert.IsType<CYVETO.CYVETOFramework.Exceptions.InvisibleException>(chyba.InnerException);
            Assert.False(CYVETO.Client.Agendy.JeSpustenaAgenda(d));
        }
    }
}
