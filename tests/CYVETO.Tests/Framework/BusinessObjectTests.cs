/*
 * Checks business object rules against the live test database. A project saved twice through
 * cProjektSingle_Proxy.UlozData keeps its id and writes numbered history rows. A failing batch
 * undoes everything already saved in the session transaction. GetSingleOrNull loads one project by
 * id, or returns null for an unknown id. Results are verified by reading the tables directly with
 * a parameterised condition on the HL alias.
 */
using System;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.EDS.Akce;
using CYVETO.EDS.Ciselniky;
using CYVETO.Tests.Eds;
using Xunit;

namespace CYVETO.Tests.Framework
{
    /// <summary>
    /// Pravidla business objektu (SmallBaseObject, SmallHistoricObject, transakce relace, podminka z vyrazu)
    /// na objektech programu nad databazi, kterou spusti db/start.sh (port v CYVETO_PG_PORT).
    /// </summary>
    [Collection("EdsDb")]
    public class BusinessObjectTests
    {
        /// <summary>
        /// Builds the condition "HL.&lt;column&gt; = @&lt;column&gt;" and passes the value as a
        /// parameter of the same name, so only the column name is spliced into the SQL text.
        /// </summary>
        private static DataTable radky(DBGuid relace, string objekt, string sloupec, object hodnota)
        {
            return CYVETODataCommunication.GetDataTableFromDataStoreVS2010(objekt, relace, null, "HL." + sloupec + " = @" + sloupec,
                new CYVETODataCommunication.CYVETODataProviderParameters(sloupec, hodnota));
        }

        private static string uloz(DBGuid relace, cProjekt projekt, cProjektUcastnik ucastnik)
        {
            // Every argument after the project and participant is left null or zero; these tests
            // depend only on the two objects.
            return cProjektSingle_Proxy.UlozData(relace, DBGuid.Null, projekt, ucastnik, null, null, 0, 0, 0, 0, null, null, null, null, null);
        }

        [Fact]
        public void NovyProjektUlozenyPodruhe_ZmeniSvujZaznamAZmenaMaDalsiCisloVHistorii()
        {
            // formular EDS uklada pri kazdem Ulozit tentyz objekt projektu
            DBGuid relace = EdsDb.Prihlas();
            cProjekt projekt = new cProjekt(relace);
            projekt.EKodyKapitola_id = new Guid("7c2e1d4f-0000-4000-8000-000000000201");
            projekt.Nazev = "Oprava lávky";
            projekt.Rok = 2025;
            cProjektUcastnik ucastnik = new cProjektUcastnik(relace);
            ucastnik.ObchodniJmeno = "Obec Lipno";
            string id = uloz(relace, projekt, ucastnik);

            projekt.Nazev = "Oprava lávky přes Vltavu";
            // The second save must return the same id, showing that the existing row is updated
            // rather than a new one inserted.
            Assert.Equal(id, uloz(relace, projekt, ucastnik));

            Assert.Equal("Oprava lávky přes Vltavu", radky(relace, "_eProjekt", "id", id).Rows.Cast<DataRow>().Single()["nazev"]);
            DataRow[] historie = radky(relace, "_eProjektHistorie", "idObjektu", id).Rows.Cast<DataRow>().ToArray();
            // The creation entry carries change number 1, so the later name change must be number
            // 2.
            Assert.Equal(1, historie.Single(r => (string)r["property"] == "Nový záznam")["poradoveCisloZmeny"]);
            DataRow zmena = historie.Single(r => (string)r["property"] == "nazev");
            Assert.Equal("Oprava lávky", zmena["staraHodnota"]);
            Assert.Equal(2, zmena["poradoveCisloZmeny"]);
        }

        [Fact]
        public void ChybaUprostredDavky_TransakceRelaceVratiUlozeneObjekty()
        {
            // PriradBankyKIsprofinu uklada banky v jedne transakci objektu (transakce relace); id, ktere neni guid, davku ukonci
            DBGuid relace = EdsDb.Prihlas();
            Guid banka = Guid.NewGuid();

            // The first id is a valid guid and is saved before the second one fails to parse; the
            // FormatException has to reach the caller.
            Assert.Throws<FormatException>(() => cBankaISPROFINSingl_Proxy.PriradBankyKIsprofinu(new[] { banka.ToString(), "neni guid" }, relace));

            // No row for the first bank shows that its save was rolled back together with the
            // failed batch.
            Assert.Equal(0, radky(relace, "_bankaISPROFIN", "cBanka_id", banka.ToString()).Rows.Count);
        }

        [Fact]
        public void ProjektPodleId_JakHoNactePanelProjektu_NeznameIdDaNull()
        {
            DBGuid relace = EdsDb.Prihlas();
            Guid akce = EdsDb.Vloz(relace, "_eProjekt", "nazev", "Oprava mostu", "rok", 2025);
            string id = akce.ToString();

            cProjekt projekt = cProjekt.GetSingleOrNull(relace, HL => HL.ID == id, "Urodilo se více projektů pro jedno ID");

            Assert.Equal("Oprava mostu", projekt.Nazev.ToString());
            // A loaded object reports that it is not new, so saving it again updates rather than
            // inserts.
            Assert.False(projekt.JeToNovyObjekt);
            string nezname = Guid.NewGuid().ToString();
            Assert.Null(cProjekt.GetSingleOrNull(relace, HL => HL.ID == nezname, "Urodilo se více projektů pro jedno ID"));
        }
    }
}
