using CYVETO.CYVETOFramework;
using CYVETO.EDS.Ciselniky;
using Xunit;

namespace CYVETO.Tests.Eds
{
    /// <summary>
    /// A code list item of the EDS (cKodyStavRozOpatreni, the state of a budget measure) saved, loaded,
    /// found by its code and deleted through its own methods against the database that db/start.sh
    /// starts (port in CYVETO_PG_PORT).
    /// </summary>
    [Collection("EdsDb")]
    public class StavRozpoctovehoOpatreniTests
    {
        [Fact]
        public void ClientSave_ClientLoad_PodleKodu_ClientHardDelete()
        {
            DBGuid relace = EdsDb.Prihlas();
            string kod = "T" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            cKodyStavRozOpatreni stav = new cKodyStavRozOpatreni(relace);
            stav.Kod = kod;
            stav.Nazev = "Testovací stav";
            stav.SchvaleniKonec = true;
            string id = stav.ClientSave();

            cKodyStavRozOpatreni nacteny = (cKodyStavRozOpatreni)new cKodyStavRozOpatreni(relace).ClientLoad(id);
            Assert.Equal("Testovací stav", nacteny.Nazev.ToString());
            Assert.True(nacteny.SchvaleniKonec.IsTrue);
            Assert.Equal(id, cKodyStavRozOpatreni.LoadStavRozpoctovehoOpatreni(relace, kod).ID);

            nacteny.ClientHardDelete(id);
            Assert.Equal(0, CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyStavRozOpatreni", relace, id).Rows.Count);
        }
    }
}
