using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Security;
using CYVETO.EDS.Ciselniky;
using CYVETO.StandIn.PostgreSql;
using CYVETO.Sys;
using Xunit;

namespace CYVETO.Tests.Database
{
    /// <summary>
    /// Stand-in for SQL Server over PostgreSQL (PgSqlDataProvider) against the cluster that db/start.sh
    /// starts; its port comes from CYVETO_PG_PORT (the number db/start.sh prints).
    /// </summary>
    public class PgSqlDataProviderTests
    {
        private const string Admin = "5b3c2d7e-0000-4000-8000-000000000401";
        private const string Cesko = "7c2e1d4f-0000-4000-8000-000000000001";

        private static CYVETODataProviderRequestParams pozadavek(string objekt, CYVETODataProviderRequestParams.CYVETOCommandTypeEnum typ, params object[] parametry)
        {
            CYVETODataProviderRequestParams r = new CYVETODataProviderRequestParams();
            r.ObjectName = objekt;
            r.CommandType = typ;
            for (int i = 0; i < parametry.Length; i += 2)
            {
                r.SetParam((string)parametry[i], parametry[i + 1]);
            }
            return r;
        }

        private static string hash(string heslo)
        {
            return new Password(heslo).Hash;
        }

        [Fact]
        public void Prihlaseni_OveriHesloAVratiUdajeRelace()
        {
            PgSqlDataProvider p = new PgSqlDataProvider(TestDatabase.Pripojeni(), DBGuid.Null);
            Exception chyba = Assert.ThrowsAny<Exception>(() => p.GetData(pozadavek("cLogin", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert,
                "login", "admin", "heslo", hash("spatne"), "trusted", false)));
            Assert.Contains("User does not exists or invalid password", chyba.Message);

            DBGuid relace = TestDatabase.Prihlas();
            DataRow info = p.GetData(pozadavek("cSessionInfo", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select,
                "sessionid", relace.ToGuid(), "proAktualniDatum", false)).ResultFirstRow;
            Assert.Equal(new Guid(Admin), info["cUzivatel_id"]);
            Assert.Equal("cUzivatel_id", info.Table.Columns["cuzivatel_id"].ColumnName);
        }

        [Fact]
        public void Radek_SeUloziNacteAZmazePresProcedury()
        {
            PgSqlDataProvider p = new PgSqlDataProvider(TestDatabase.Pripojeni(), TestDatabase.Prihlas());
            string id = Guid.NewGuid().ToString();
            p.ExecuteNonQuery(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert,
                "sessionid", p.TransactionInfo.SessionId.ToGuid(), "id", id, "ulice", "Dlouhá", "obec", "Praha", "cStat_id", Cesko, "psc", DBNull.Value));
            p.ExecuteNonQuery(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Update, "id", id, "psc", "11000"));

            DataRow radek = p.GetData(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, "id", id)).ResultFirstRow;
            Assert.Equal("Praha", radek["obec"]);
            Assert.Equal("11000", radek["psc"]);
            Assert.Equal(new Guid(Cesko), radek["cStat_id"]);

            p.ExecuteNonQuery(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Delete, "id", id));
            Assert.Equal(0, p.GetRowsCount(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, "id", id)).RowCount);
        }

        [Fact]
        public void ObchodniObjekt_ClientSaveClientLoadClientHardDelete()
        {
            TestDatabase.ZapisNastaveni();
            DBGuid relace = TestDatabase.Prihlas();
            string kod = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            cKodyStavRozOpatreni stav = new cKodyStavRozOpatreni(relace);
            stav.Kod = kod;
            stav.Nazev = "Testovací stav";
            stav.SchvaleniKonec = true;
            string id = stav.ClientSave();

            cKodyStavRozOpatreni nacteny = (cKodyStavRozOpatreni)new cKodyStavRozOpatreni(relace).ClientLoad(id);
            Assert.Equal("Testovací stav", nacteny.Nazev.ToString());
            Assert.Equal(id, cKodyStavRozOpatreni.LoadStavRozpoctovehoOpatreni(relace, kod).ID);

            nacteny.ClientHardDelete(id);
            Assert.Equal(0, CYVETODataCommunication.GetDataTableFromDataStoreVS2010("_eKodyStavRozOpatreni", relace, id).Rows.Count);
        }

        [Fact]
        public void Ciselnik_NacteRadkySPodminkouARazenim()
        {
            TestDatabase.ZapisNastaveni();
            DataTable dt = CYVETODataCommunication.GetDataTableFromDataStoreVS2010("cStat", TestDatabase.Prihlas(), null, "HL.[kod] in (N'CZ', 'SK')",
                new CYVETODataCommunication.CYVETODataProviderParameters("orderby", " ORDER BY HL.kod "));
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("CZ", dt.Rows[0]["kod"]);
            Assert.Equal("Česká republika", dt.Rows[0]["nazev"]);
        }

        [Fact]
        public void Transakce_SeZChybouVratiCela()
        {
            DBGuid relace = TestDatabase.Prihlas();
            PgSqlDataProvider p = new PgSqlDataProvider(TestDatabase.Pripojeni(), relace);
            string id = Guid.NewGuid().ToString();
            p.BeginTransaction(new CYVETODataProviderTranParams());
            p.BeginTransaction(new CYVETODataProviderTranParams());
            p.ExecuteNonQuery(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert, "id", id, "obec", "Ostrava"));
            Assert.ThrowsAny<Exception>(() => p.ExecuteNonQuery(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert, "id", "neni-guid")));
            Assert.Equal(1, p.GetRowsCount(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, "id", id)).RowCount);
            p.CommitTransaction();
            Assert.Equal(1, p.TransactionInfo.TransactionCout);
            p.RollbackTransaction();
            Assert.Equal(0, p.TransactionInfo.TransactionCout);

            PgSqlDataProvider jiny = new PgSqlDataProvider(TestDatabase.Pripojeni(), relace);
            Assert.Equal(0, jiny.GetRowsCount(pozadavek("_eAdresa", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select, "id", id)).RowCount);
        }

        [Theory]
        [InlineData("select top 5 HL.[id] from dbo.X HL with (nolock) where HL.[a] = N'[b]'", "select HL.id from dbo.X HL  where HL.a = '[b]' limit 5")]
        [InlineData("x in (select top (1) id from T (nolock) order by a)", "x in (select id from T  order by a limit 1)")]
        [InlineData("isnull(max(isnull(PR.cisloRadku, 0)), 0) + len(kod)", "coalesce(max(coalesce(PR.cisloRadku, 0)), 0) + length(kod)")]
        [InlineData("getdate() > datediff(day, a, GETDATE())", "localtimestamp > datediff('day', a, localtimestamp)")]
        [InlineData("convert(varchar(10), HL.datum, 104) = convert(int, '5')", "cast(to_char(HL.datum, 'DD.MM.YYYY') as varchar(10)) = cast('5' as int)")]
        [InlineData("select @@IDENTITY as id, SCOPE_IDENTITY()", "select lastval() as id, lastval()")]
        [InlineData("'isnull([a]) top 1' -- getdate() [b]", "'isnull([a]) top 1' -- getdate() [b]")]
        public void TSql_SePrevedeNaPostgreSql(string tsql, string pgsql)
        {
            Assert.Equal(pgsql, TSqlNaPgSql.Preved(tsql));
        }

        [Fact]
        public void TSql_BezTabulkyBeziNaServeru()
        {
            PgSqlDataProvider p = new PgSqlDataProvider(TestDatabase.Pripojeni(), DBGuid.Null);
            DataRow r = p.GetData(pozadavek("cUzivatel", CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Select,
                "select", "select top 1 HL.login + '@' + isnull(HL.login, '') as jmeno, datediff(day, getdate(), dateadd(day, 3, getdate())) as dny, len(HL.[login]) as delka",
                "where", "HL.aktivni = 1 and dbo.fnc_ValidOdDo(null, null, getdate()) = 1")).ResultFirstRow;
            Assert.Equal("admin@admin", r["jmeno"]);
            Assert.Equal(3, r["dny"]);
            Assert.Equal(5, r["delka"]);
        }

    }
}
