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
    }
}
