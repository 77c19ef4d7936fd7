/*
 * Tests shared code-list classes without reading the database. They check the defaults of the
 * employee code list and its filter constructor, how its Modul setter rewrites values, how a
 * filter element parses, builds and clears its where expression, and how an RT code list turns
 * itself off from filled values. The static CiselnikCacheTabulky holds state shared by the whole
 * process, so its test clears it both before and after use.
 */
using System;
using System.Collections;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky.PK;
using CYVETO.SpolCiselniky.RZ;
using CYVETO.SpolCiselniky.RT;
using CYVETO.CYVETOFramework.Interfaces;
using Xunit;

namespace CYVETO.Tests.SpolCiselniky
{
    /// <summary>
    /// Pravidla spolecnych ciselniku (010): omezeni ciselniku zamestnancu (organizacni struktura, modul),
    /// co sestavi prvek filtru nad ciselnikem a cache tabulek podle parametru. Nic se necte z databaze.
    /// </summary>
    public class SpolCiselnikyTests
    {
        [Fact]
        public void Zamestnanec_PrepiseDetailGenuAOmeziNaMojiOrganizacniStrukturu()
        {
            // The parameterless constructor is expected to restrict the list to the user's own
            // organizational structure.
            CiselnikZamestnanec c = new CiselnikZamestnanec();

            Assert.Equal("cZamestnanecCiselnik", c.SqlObjectName);
            Assert.Equal("cZamestnanec", c.IDProCache);
            Assert.Equal("osobniCislo", c.DisplayField);
            Assert.Equal("celePrijmeni", c.DetailField);
            // The restriction is stored as the char value of the enum member, so the expected
            // value is cast the same way.
            Assert.Equal((char)VyberPodleOrgStrukturaStav.mojeZaklad, c.AdditionalParms["organizacniStrukturaStav"]);
            Assert.Equal("RZ_ZAMESTNANCI", c.GetIdProAgenduNaCudliku());
        }

        [Fact]
        public void Zamestnanec_ProFiltr_BezOmezeniOrganizacniStruktury()
        {
            // The three-argument filter constructor: its first argument becomes PovoleneOperatory.
            // Either null parameters or parameters without the structure key pass.
            CiselnikZamestnanec c = new CiselnikZamestnanec("=,in", "=", null);

            Assert.True(c.AdditionalParms == null || !c.AdditionalParms.ContainsKey("organizacniStrukturaStav"));
            Assert.Equal("=,in", c.PovoleneOperatory);
        }

        [Fact]
        public void Zamestnanec_ModulSSSePosilaJakoRZ_NullParametrOdebere()
        {
            CiselnikZamestnanec c = new CiselnikZamestnanec();

            // "SS" is stored and read back as "RZ", in both the parameter table and the property.
            c.Modul = "SS";
            Assert.Equal("RZ", c.AdditionalParms["modul"]);
            Assert.Equal("RZ", c.Modul);

            // Setting null removes the key rather than storing a null value.
            c.Modul = null;
            Assert.False(c.AdditionalParms.ContainsKey("modul"));
        }

        [Fact]
        public void CiselnikWhere_BezVyberuNicNesestavi_IsNullBezHodnoty()
        {
            CiselnikPKPokladnaViditelnostOldWhere w = new CiselnikPKPokladnaViditelnostOldWhere();
            // UID is the column name that the where expression is built on.
            w.UID = "cPKPokladna_id";
            Hashtable addp = new Hashtable();

            // With nothing chosen, the operator defaults to "=" and there is neither an expression
            // nor parameters; the Hashtable passed by ref stays empty.
            Assert.Equal("=", w.VratVybranyOperator());
            Assert.Null(w.VratVyrazWhere(false));
            Assert.Null(w.PridejAddParams(ref addp, false));
            Assert.Empty(addp);

            // Parsing "is null" selects that operator and rebuilds the same text, with no value
            // needed.
            w.RozeberVyraz("cPKPokladna_id is null");
            Assert.Equal("is null", w.VratVybranyOperator());
            Assert.Equal("cPKPokladna_id is null", w.VratVyrazWhere(false));

            // Smaz returns the element to the default "=".
            w.Smaz();
            Assert.Equal("=", w.VratVybranyOperator());
        }

        [Fact]
        public void RTNNVSestavy_ZmenaZadaniBezUvolneniNaroku_ZustanePovolen()
        {
            CiselnikRTNNVSestavy c = new CiselnikRTNNVSestavy();
            VyplneneHodnoty hodnoty = new VyplneneHodnoty();
            c.ObjektVyplneneHodnoty = hodnoty;

            // With no uvolneniNaroku value, the list stays enabled; after "U" is added and the
            // rule runs again, it is disabled.
            c.ZpracujZmenuPriZadani();
            Assert.True(c.Enabled);

            hodnoty.PridejHodnotuFiltru("uvolneniNaroku", "U");
            c.ZpracujZmenuPriZadani();
            Assert.False(c.Enabled);
        }

        [Fact]
        public void CacheCiselniku_OddeliTabulkyPodleParametru()
        {
            DataTable t = new DataTable();
            t.Columns.Add("id", typeof(string));
            t.Rows.Add("1");
            CYVETODataCommunication.CYVETODataProviderParameters modulRZ = new CYVETODataCommunication.CYVETODataProviderParameters("modul", "RZ");
            CYVETODataCommunication.CYVETODataProviderParameters modulEM = new CYVETODataCommunication.CYVETODataProviderParameters("modul", "EM");

            // The cache is static, so it is emptied first in case entries left by earlier tests
            // would answer.
            CiselnikCacheTabulky.SmazCache();
            CiselnikCacheTabulky.UlozDataTableDoCache("cZamestnanec", "cZamestnanecCiselnik", t, null, modulRZ);

            // The entry is found only with the same cache id, object name and parameters: modul RZ
            // hits, and modul EM gives null.
            Assert.Equal(1, CiselnikCacheTabulky.VratDataTableZCache("cZamestnanec", "cZamestnanecCiselnik", null, modulRZ).Rows.Count);
            Assert.Null(CiselnikCacheTabulky.VratDataTableZCache("cZamestnanec", "cZamestnanecCiselnik", null, modulEM));
            // Clearing removes every entry and leaves the cache empty for the tests that follow.
            CiselnikCacheTabulky.SmazCache();
            Assert.Null(CiselnikCacheTabulky.VratDataTableZCache("cZamestnanec", "cZamestnanecCiselnik", null, modulRZ));
        }
    }
}
