using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.Sys.SQLUtils;
using Xunit;

namespace CYVETO.Tests.Framework
{
    #region testovaci objekty a provider (jen pro tento soubor)

    /// <summary>
    /// Provider, ktery si zapisuje pozadavky a vraci data z funkce Data. Zaregistruje se jako provider
    /// relace v transakci, takze ho pouzije CYVETODataCommunication i transakce objektu.
    /// </summary>
    internal class ZapisujiciProvider : ISSWDataProvider
    {
        public readonly List<CYVETODataProviderRequestParams> Pozadavky = new List<CYVETODataProviderRequestParams>();
        public Func<CYVETODataProviderRequestParams, DataSet> Data = r => new DataSet();
        private readonly CYVETOTransactionInfo info = new CYVETOTransactionInfo();
        private readonly DBGuid session;
        public int Commity;
        public int Rollbacky;

        public ZapisujiciProvider(DBGuid session)
        {
            this.session = session;
            this.BeginTransaction(null);
        }

        public CYVETODataProviderReturnValue GetData(CYVETODataProviderRequestParams parameters)
        {
            this.Pozadavky.Add(parameters);
            return new CYVETODataProviderReturnValue(this.Data(parameters));
        }

        public CYVETODataProviderReturnValue GetRowsCount(CYVETODataProviderRequestParams parameters)
        {
            this.Pozadavky.Add(parameters);
            return new CYVETODataProviderReturnValue((int?)this.Data(parameters).Tables[0].Rows.Count);
        }

        public void ExecuteNonQuery(CYVETODataProviderRequestParams parameters)
        {
            this.Pozadavky.Add(parameters);
        }

        public void BeginTransaction(CYVETODataProviderTranParams parameters)
        {
            this.info.TransactionCout++;
            CYVETODataProviderServerOnlyCache.Instance.addCYVETODataProviderInTransactionToCollection(this, this.session.ToGuid());
        }

        public void CommitTransaction()
        {
            this.Commity++;
            this.info.TransactionCout--;
        }

        public void RollbackTransaction()
        {
            this.Rollbacky++;
            this.info.TransactionCout--;
        }

        public CYVETOTransactionInfo TransactionInfo
        {
            get { return this.info; }
        }

        public void Uvolni()
        {
            CYVETODataProviderServerOnlyCache.Instance.removeCYVETODataProviderInTransactionFromCollection(this.session.ToGuid());
        }

        public void CYVETODispose() { }
        public bool KillProcess(CYVETODataProviderKillProcessParams parameters) { return false; }
        public string GetConnectionString() { return ""; }
        public string GetLastExecErrorRequestText() { return ""; }

        public CYVETODataProviderRequestParams Posledni(string fullObjectName)
        {
            return this.Pozadavky.Last(p => p.FullObjectName == fullObjectName);
        }

        /// <summary>
        /// Tabulka tvaru zaznamu TEST (id, kod, lastVersion) s radky (id, kod).
        /// </summary>
        public static DataSet Tabulka(params string[][] radky)
        {
            DataTable t = new DataTable("TEST");
            t.Columns.Add("id", typeof(string));
            t.Columns.Add("kod", typeof(string));
            t.Columns.Add("lastVersion", typeof(int));
            foreach (string[] r in radky)
                t.Rows.Add(r[0], r[1], 1);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return ds;
        }
    }

    [Serializable]
    public class TestObjekt : SmallBaseObject
    {
        public TestObjekt(DBGuid sId) : base(sId) { }

        public string Kod { get; set; }
        public int Poradi { get; set; }
        public DBGuid CStat_id { get; set; }

        public override string SQLObjectName { get { return "TEST"; } }
        public override bool JeToModelovanyObjekt { get { return true; } }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.Kod = dr["kod"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kod"] = this.Kod;
        }

        public bool CYVETOExpressionIsAktual() { return true; }
    }

    /// <summary>
    /// Objekt s rucne psanym ServerLoad/ServerSave nad LoadDataset/FillEmpty/SaveDataSet (jako ciselniky EDS).
    /// </summary>
    [Serializable]
    public class TestRucniObjekt : SmallBaseObject
    {
        public TestRucniObjekt(DBGuid sId) : base(sId) { }

        public string Kod { get; set; }

        public override string SQLObjectName { get { return "TEST"; } }

        public override void ServerLoad(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            this.ID = ds.Tables[0].Rows[0]["id"].ToString();
            this.Kod = ds.Tables[0].Rows[0]["kod"].ToString();
        }

        public override void ServerSave()
        {
            DataSet ds = this.FillEmpty();
            ds.Tables[0].Rows[0]["kod"] = this.Kod;
            this.SaveDataSet(ds);
        }
    }

    [Serializable]
    public class TestHistorickyObjekt : SmallHistoricObject
    {
        public TestHistorickyObjekt(DBGuid sId) : base(sId) { }

        public string Kod { get; set; }

        public override string SQLObjectName { get { return "TEST"; } }
        public override bool JeToModelovanyObjekt { get { return true; } }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.Kod = dr["kod"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["kod"] = this.Kod;
        }
    }

    public class TestP2O : Base4P2O<TestP2O, SmallBaseObject>
    {
        protected override string ProcedureName { get { return "TESTAgenda"; } }

        [MDASQLSelectColumnMapping("HL.kod")]
        public DBString Kod { get; set; }

        public override List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return new List<SSWSQLSelectColumnDetails>
            {
                new SSWSQLSelectColumnDetails { ColumnName = "kod", ColumnExpression = "HL.[kod]" },
                new SSWSQLSelectColumnDetails { ColumnAlias = "text", ColumnExpression = "isNull(HL.nazev, ''-'')" },
            };
        }

        public override SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return new SSWSQLFromAndJoinsDetails
            {
                FromDetails = { TableName = "isp_eTest", Alias = "HL" },
                JoinsDetails = { { "ST", new SSWSQLFromAndJoinsDetails.SSWSQLJoinDetails { IsLeftJoin = true, TableName = "cStat", Alias = "ST", Conditions = "HL.cStat_id = ST.id" } } },
            };
        }

        public bool PresProceduru { get; set; }

        public override bool UkladatPrimoPresSQL { get { return !this.PresProceduru; } }

        public void NastavWhereZVyrazu(Expression<Func<TestP2O, bool>> vyraz)
        {
            this.whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(vyraz, DBGuid.Null, GetMDASQLSelectColumnMapping(typeof(TestP2O)));
        }
    }

    #endregion

    /// <summary>
    /// Preklad LINQ podminky na SQL where: sloupec [Vlastnost] nebo podle mapovani, hodnoty jako literaly N'...' nebo parametry @ltlWhereN.
    /// </summary>
    public class ExpressionVisitorTests
    {
        private static string where(Expression<Func<TestObjekt, bool>> e, Dictionary<string, string> mapovani = null)
        {
            return CYVETOExpressionVisitorForLoadToList.GetSQLWhere(e, DBGuid.Null, mapovani);
        }

        [Fact]
        public void Porovnani_SpojeniAEscapovani()
        {
            string id = Guid.Empty.ToString();
            Assert.Equal("[ID] = N'" + id + "'", where(x => x.ID == id));
            Assert.Equal("([Kod] = N'a''b' AND [Poradi] > 3)", where(x => x.Kod == "a'b" && x.Poradi > 3));
            Assert.Equal("([Poradi] < 2 OR [Kod] IS NULL)", where(x => 2 > x.Poradi || x.Kod == null));
            Assert.Equal("[Kod] <> N'x'", where(x => x.Kod != "x"));
        }

        [Fact]
        public void MetodyAKolekce()
        {
            string stat = "5f2b5e4c-1111-2222-3333-444455556666";
            List<string> kody = new List<string> { "A", "B" };
            Assert.Equal("[CStat_id] = N'" + stat + "'", where(x => x.CStat_id.ToString() == stat));
            Assert.Equal("[Kod] IN (N'A', N'B')", where(x => kody.Contains(x.Kod)));
            Assert.Equal("1 = 0", where(x => new List<string>().Contains(x.Kod)));
            Assert.Equal("[Kod] LIKE N'ab%'", where(x => x.Kod.StartsWith("ab")));
        }

        [Fact]
        public void MapovaniSloupcuAPrazdnyVyraz()
        {
            Dictionary<string, string> mapovani = new Dictionary<string, string> { { "Kod", "KB.kodBanky" } };
            Assert.Equal("KB.kodBanky = N'X'", where(x => x.Kod == "X", mapovani));
            Assert.Null(CYVETOExpressionVisitorForLoadToList.GetSQLWhere(null, DBGuid.Null));

            CYVETODataCommunication.CYVETODataProviderParameters parms = null;
            bool omezeno;
            Assert.Equal("[Poradi] = @ltlWhere0", CYVETOExpressionVisitorForLoadToList.GetSQLWhere((Expression<Func<TestObjekt, bool>>)(x => x.Poradi == 1), DBGuid.Null, ref parms, out omezeno));
            Assert.True(omezeno);
            Assert.Equal(1, parms["ltlWhere0"]);
        }
    }

    /// <summary>
    /// Cteni, ulozeni a smazani objektu jako pozadavky dsp_[SQLObjectName]_[select|insert|update|delete].
    /// </summary>
    public class SmallBaseObjectPersistenceTests
    {
        [Fact]
        public void NovyObjekt_UloziSeInsertem()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                provider.Data = r => ZapisujiciProvider.Tabulka();
                TestObjekt obj = new TestObjekt(session) { Kod = "K1" };
                obj.ServerSave();

                CYVETODataProviderRequestParams insert = provider.Posledni("dsp_TEST_insert");
                Assert.Equal(obj.ID, insert.Parameters["id"]);
                Assert.Equal("K1", insert.Parameters["kod"]);
                Assert.Equal(session.ToGuid(), insert.Parameters["sessionid"]);
                Assert.Same(obj, insert.Parameters.ObjektProSQL);
                Assert.False(obj.JeToNovyObjekt);
            }
            finally
            {
                provider.Uvolni();
            }
        }

        [Fact]
        public void NactenyObjekt_UloziSeUpdatem_AMazeDelete()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                string id = Guid.NewGuid().ToString();
                provider.Data = r => ZapisujiciProvider.Tabulka(new[] { id, "STARY" });
                TestObjekt obj = new TestObjekt(session);
                obj.ServerLoad(id);
                Assert.Equal(id, provider.Posledni("dsp_TEST_select").Parameters["id"]);
                Assert.Equal("STARY", obj.Kod);
                Assert.False(obj.JeToNovyObjekt);

                obj.Kod = "NOVY";
                obj.ServerSave();
                CYVETODataProviderRequestParams update = provider.Posledni("dsp_TEST_update");
                Assert.Equal(id, update.Parameters["id"]);
                Assert.Equal("NOVY", update.Parameters["kod"]);
                Assert.DoesNotContain(provider.Pozadavky, p => p.FullObjectName == "dsp_TEST_insert");

                obj.ServerHardDelete();
                Assert.Equal(id, provider.Posledni("dsp_TEST_delete").Parameters["id"]);
            }
            finally
            {
                provider.Uvolni();
            }
        }

        [Fact]
        public void RucneNactenyObjekt_KazdeDalsiUlozeniJeUpdate()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                string id = Guid.NewGuid().ToString();
                provider.Data = r => r.Parameters != null && r.Parameters.ContainsKey("id") && Equals(r.Parameters["id"], id)
                    ? ZapisujiciProvider.Tabulka(new[] { id, "STARY" }) : ZapisujiciProvider.Tabulka();
                TestRucniObjekt obj = (TestRucniObjekt)new TestRucniObjekt(session).ClientLoad(id);
                Assert.False(obj.JeToNovyObjekt);

                obj.Kod = "NOVY";
                Assert.Equal(id, obj.ClientSave());
                obj.Kod = "NOVEJSI";
                Assert.Equal(id, obj.ClientSave());

                Assert.Equal(2, provider.Pozadavky.Count(p => p.FullObjectName == "dsp_TEST_update"));
                Assert.Equal("NOVEJSI", provider.Posledni("dsp_TEST_update").Parameters["kod"]);
                Assert.DoesNotContain(provider.Pozadavky, p => p.FullObjectName == "dsp_TEST_insert");
            }
            finally
            {
                provider.Uvolni();
            }
        }

        [Fact]
        public void Reset_DalsiUlozeniJeNovyZaznam()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                provider.Data = r => ZapisujiciProvider.Tabulka();
                TestObjekt obj = new TestObjekt(session) { Kod = "A", Poradi = 7 };
                obj.ServerSave();
                string prvniId = obj.ID;

                obj.Reset();
                Assert.Null(obj.ID);
                Assert.True(obj.JeToNovyObjekt);
                Assert.Null(obj.Kod);
                Assert.Equal(0, obj.Poradi);
                Assert.Equal(session.ToGuid(), obj.SessionId.ToGuid());

                obj.Kod = "B";
                obj.ServerSave();
                List<CYVETODataProviderRequestParams> inserty = provider.Pozadavky.Where(p => p.FullObjectName == "dsp_TEST_insert").ToList();
                Assert.Equal(2, inserty.Count);
                Assert.Equal("B", inserty[1].Parameters["kod"]);
                Assert.NotEqual(prvniId, inserty[1].Parameters["id"]);
                Assert.DoesNotContain(provider.Pozadavky, p => p.FullObjectName == "dsp_TEST_update");
            }
            finally
            {
                provider.Uvolni();
            }
        }

        [Fact]
        public void HistorickyObjekt_ZapiseZmenuSloupce()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                string id = Guid.NewGuid().ToString();
                provider.Data = r =>
                {
                    if (r.FullObjectName == "dsp_cSessionInfo_select")
                    {
                        DataSet ds = new DataSet();
                        DataTable t = ds.Tables.Add();
                        t.Columns.Add("cUzivatel_id", typeof(Guid));
                        t.Rows.Add(Guid.NewGuid());
                        return ds;
                    }
                    if (r.FullObjectName == "dsp_TESTHistoryMDA_select")
                    {
                        DataSet ds = new DataSet();
                        DataTable t = ds.Tables.Add();
                        t.Columns.Add("maxPoradoveCisloZmeny", typeof(int));
                        t.Rows.Add(4);
                        return ds;
                    }
                    return ZapisujiciProvider.Tabulka(new[] { id, "A" });
                };
                TestHistorickyObjekt obj = new TestHistorickyObjekt(session);
                obj.ServerLoad(id);
                obj.Kod = "B";
                obj.ServerSave();

                Assert.Equal(true, provider.Posledni("dsp_TESTHistoryMDA_select").Parameters["vratMaxPoradoveCisloZmeny"]);
                CYVETODataProviderRequestParams historie = provider.Posledni("dsp_TESTHistoryMDA_insert");
                Assert.Equal("kod", historie.Parameters["property"]);
                Assert.Equal("A", historie.Parameters["staraHodnota"]);
                Assert.Equal("B", historie.Parameters["novaHodnota"]);
                Assert.Equal(5, historie.Parameters["poradoveCisloZmeny"]);
                Assert.Equal(id, historie.Parameters["idObjektu"]);
                Assert.True(provider.Pozadavky.IndexOf(provider.Posledni("dsp_TEST_update")) < provider.Pozadavky.IndexOf(historie));
            }
            finally
            {
                provider.Uvolni();
            }
        }

        [Fact]
        public void LoadToList_PredavaWhere_AKontrolujePocet()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                provider.Data = r => ZapisujiciProvider.Tabulka(new[] { "1", "A" }, new[] { "2", "B" });
                List<TestObjekt> seznam = new TestObjekt(session).LoadToList<TestObjekt>(" kod like 'x%' ", null);
                Assert.Equal(new[] { "A", "B" }, seznam.Select(o => o.Kod));
                Assert.Equal(" kod like 'x%' ", provider.Posledni("dsp_TEST_select").Parameters["where"]);

                Assert.ThrowsAny<Exception>(() => new TestObjekt(session).GetSingleOrNull<TestObjekt>(null));
                CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException ex = Assert.Throws<CYVETO.CYVETOFramework.Exceptions.OnlyMessageBoxException>(
                    () => new TestObjekt(session).GetSingle<TestObjekt>(null, null, "více", "žádný"));
                Assert.Equal("více", ex.Message);

                provider.Data = r => ZapisujiciProvider.Tabulka();
                Assert.Null(new TestObjekt(session).GetSingleOrNull<TestObjekt>(null));
            }
            finally
            {
                provider.Uvolni();
            }
        }

        [Fact]
        public void Transakce_ObjektuJeTransakciRelace()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                TestObjekt obj = new TestObjekt(session);
                obj.BeginTransaction();
                Assert.Equal(2, provider.TransactionInfo.TransactionCout);
                new TestObjekt(session).CommitTransaction();
                Assert.Equal(1, provider.Commity);
                obj.BeginTransaction();
                obj.RollbackTransaction();
                Assert.Equal(1, provider.Rollbacky);
                Assert.Equal(1, provider.TransactionInfo.TransactionCout);
            }
            finally
            {
                provider.Uvolni();
            }
        }
    }

    /// <summary>
    /// Generovany select P2O: sloupce, FROM s JOINy, where z parametru i z vyrazu, zdvojene apostrofy zpet.
    /// </summary>
    public class Base4P2OTests
    {
        [Fact]
        public void KompletniDotaz_ZDefinice()
        {
            TestP2O p2o = new TestP2O();
            p2o.Where = "HL.aktivni = 1";
            p2o.NastavWhereZVyrazu(x => x.Kod.ToString() == "K'1");
            Assert.Equal("select HL.[kod] as kod, isNull(HL.nazev, '-') as text from isp_eTest HL left join cStat ST on HL.cStat_id = ST.id"
                + " where (HL.kod = N'K''1') and (HL.aktivni = 1)", p2o.KompletniDotaz);
            Assert.Equal(new Dictionary<string, string> { { "Kod", "HL.kod" } }, TestP2O.GetMDASQLSelectColumnMapping(typeof(TestP2O)));
        }

        [Fact]
        public void PresProceduru_PredaSloupceJoinyAWhere_ARadkyDaDoVlastnosti()
        {
            DBGuid session = Guid.NewGuid();
            ZapisujiciProvider provider = new ZapisujiciProvider(session);
            try
            {
                provider.Data = r => ZapisujiciProvider.Tabulka(new[] { "1", "A" }, new[] { "2", "B" });
                TestP2O p2o = new TestP2O { PresProceduru = true, Where = "HL.aktivni = 1" };
                p2o.LoadDataFromDataStore(session, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null);

                CYVETODataProviderRequestParams select = provider.Posledni("dsp_TESTAgenda_select");
                Assert.Equal("(HL.aktivni = 1)", select.Parameters["where"]);
                Assert.Equal("select HL.[kod] as kod, isNull(HL.nazev, '-') as text", select.Parameters["select"]);
                Assert.Equal(" left join cStat ST on HL.cStat_id = ST.id", select.Parameters["join"]);
                Assert.Null(select.Parameters.ObjektProSQL);
                Assert.Equal(new[] { "A", "B" }, p2o.GetList().Select(x => x.Kod.ToString()));
            }
            finally
            {
                provider.Uvolni();
            }
        }
    }
}
