using System;
using System.Collections;
using System.Data;
using CYVETO.CYVETOFramework;
using CYVETO.SpolCiselniky.AC;
using CYVETO.SpolCiselniky.PK;
using CYVETO.SpolCiselniky.RT;
using CYVETO.SpolCiselniky.RZ;
using Xunit;

namespace CYVETO.Tests.SpolCiselniky
{
    /// <summary>
    /// Pravidla konfigurace spolecnych ciselniku (010): co InitializeFromMDA a konstruktory nastavi
    /// (SQL objekt, klic, zobrazeni, cache, parametry procedury) a co sestavi prvek filtru nad
    /// ciselnikem. Nic se necte z databaze.
    /// </summary>
    public class SpolCiselnikyTests
    {
        [Fact]
        public void Gen_NastaviSqlObjektKlicZobrazeniADetail()
        {
            CiselnikACDruhVety c = new CiselnikACDruhVety();

            Assert.Equal("cACDruhVety", c.SqlObjectName);
            Assert.Equal("id", c.KeyField);
            Assert.Equal("kod", c.DisplayField);
            Assert.Equal("nazev", c.DetailField);
            Assert.Equal(new[] { "kod", "nazev" }, c.PopupColumns.AllKeys);
        }

        [Fact]
        public void PokladnaViditelnost_CteCiselnikovouProceduruSeStrediskovouViditelnosti()
        {
            CiselnikPKPokladnaViditelnostOld c = new CiselnikPKPokladnaViditelnostOld();

            Assert.Equal("cPKPokladnaCiselnik", c.SqlObjectName);
            Assert.Equal("cPKPokladna", c.IDProCache);
            Assert.Equal("kodPokladny", c.DisplayField);
            Assert.Equal("popisPokladny", c.DetailField);
            Assert.Equal(Guid.Empty.ToString(), c.AdditionalParms["cUcetniRok_id"]);
            Assert.Equal(true, c.AdditionalParms["strediskovaViditelnost"]);
            Assert.True(c.Aktual);
        }

        [Fact]
        public void Zamestnanec_PrepiseDetailGenuAOmeziNaMojiOrganizacniStrukturu()
        {
            CiselnikZamestnanec c = new CiselnikZamestnanec();

            Assert.Equal("cZamestnanecCiselnik", c.SqlObjectName);
            Assert.Equal("cZamestnanec", c.IDProCache);
            Assert.Equal("osobniCislo", c.DisplayField);
            Assert.Equal("celePrijmeni", c.DetailField);
            Assert.Equal((char)VyberPodleOrgStrukturaStav.mojeZaklad, c.AdditionalParms["organizacniStrukturaStav"]);
            Assert.Equal("RZ_ZAMESTNANCI", c.GetIdProAgenduNaCudliku());
        }

        [Fact]
        public void Zamestnanec_ProFiltr_BezOmezeniOrganizacniStruktury()
        {
            CiselnikZamestnanec c = new CiselnikZamestnanec("=,in", "=", null);

            Assert.True(c.AdditionalParms == null || !c.AdditionalParms.ContainsKey("organizacniStrukturaStav"));
            Assert.Equal("=,in", c.PovoleneOperatory);
        }

        [Fact]
        public void Zamestnanec_ModulSSSePosilaJakoRZ_NullParametrOdebere()
        {
            CiselnikZamestnanec c = new CiselnikZamestnanec();

            c.Modul = "SS";
            Assert.Equal("RZ", c.AdditionalParms["modul"]);
            Assert.Equal("RZ", c.Modul);

            c.Modul = null;
            Assert.False(c.AdditionalParms.ContainsKey("modul"));
        }

        [Fact]
        public void ZaznamovaPolozkaKeyFieldKod_KlicemJeKodSOperatoryRovnoAVycet()
        {
            CiselnikRTZaznamovaPolozkaKeyFieldKod c = new CiselnikRTZaznamovaPolozkaKeyFieldKod();

            Assert.Equal("cRTZaznamovaPolozka", c.SqlObjectName);
            Assert.Equal("kod", c.KeyField);
            Assert.Equal("=,in", c.PovoleneOperatory);
        }

        [Fact]
        public void CiselnikWhere_BezVyberuNicNesestavi_IsNullBezHodnoty()
        {
            CiselnikPKPokladnaViditelnostOldWhere w = new CiselnikPKPokladnaViditelnostOldWhere();
            w.UID = "cPKPokladna_id";
            Hashtable addp = new Hashtable();

            Assert.Equal("=", w.VratVybranyOperator());
            Assert.Null(w.VratVyrazWhere(false));
            Assert.Null(w.PridejAddParams(ref addp, false));
            Assert.Empty(addp);

            w.RozeberVyraz("cPKPokladna_id is null");
            Assert.Equal("is null", w.VratVybranyOperator());
            Assert.Equal("cPKPokladna_id is null", w.VratVyrazWhere(false));

            w.Smaz();
            Assert.Equal("=", w.VratVybranyOperator());
        }

        [Fact]
        public void CacheCiselniku_OddeliTabulkyPodleParametru()
        {
            DataTable t = new DataTable();
            t.Columns.Add("id", typeof(string));
            t.Rows.Add("1");
            CYVETODataCommunication.CYVETODataProviderParameters modulRZ = new CYVETODataCommunication.CYVETODataProviderParameters("modul", "RZ");
            CYVETODataCommunication.CYVETODataProviderParameters modulEM = new CYVETODataCommunication.CYVETODataProviderParameters("modul", "EM");

            CiselnikCacheTabulky.SmazCache();
            CiselnikCacheTabulky.UlozDataTableDoCache("cZamestnanec", "cZamestnanecCiselnik", t, null, modulRZ);

            Assert.Equal(1, CiselnikCacheTabulky.VratDataTableZCache("cZamestnanec", "cZamestnanecCiselnik", null, modulRZ).Rows.Count);
            Assert.Null(CiselnikCacheTabulky.VratDataTableZCache("cZamestnanec", "cZamestnanecCiselnik", null, modulEM));
            CiselnikCacheTabulky.SmazCache();
            Assert.Null(CiselnikCacheTabulky.VratDataTableZCache("cZamestnanec", "cZamestnanecCiselnik", null, modulRZ));
        }
    }
}
