using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework.CYVETODataProviders;
using CYVETO.CYVETOFramework.CYVETODataProviders.Utils;
using CYVETO.CYVETOFramework.Exceptions;
using CYVETO.Sys;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaklad business objektu: jeden zaznam SQL objektu SQLObjectName, ktery se cte, uklada a maze
    /// standardnimi procedurami dsp_[SQLObjectName]_select/insert/update/delete (parametry id, sessionid
    /// a sloupce zaznamu) pres ISSWDataProvider relace. Transakce jsou transakce relace (SessionId),
    /// takze vice objektu stejne relace se ulozi v jedne transakci.
    /// </summary>
    [Serializable]
    public abstract class SmallBaseObject : IDirectSQL
    {
        private DBGuid sessionId;
        private string id;
        private bool jeToNovyObjekt = true;
        private bool jeToNovyObjektZaloha = true;
        private bool deleted;
        private int lastVersion;
        [NonSerialized]
        private SmallBaseObject businessObject;
        [NonSerialized]
        private DataSet predanaData;

        protected SmallBaseObject()
        {
        }

        public SmallBaseObject(DBGuid sId)
        {
            this.sessionId = sId;
        }

        #region vlastnosti

        /// <summary>
        /// Nazev SQL objektu (tabulky/pohledu) bez prefixu dsp_ a bez pripony akce.
        /// </summary>
        public abstract string SQLObjectName { get; }

        public virtual string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public DBGuid SessionId
        {
            get { return this.sessionId; }
            set { this.sessionId = value; }
        }

        /// <summary>
        /// True, dokud objekt nebyl nacten z databaze ani do ni ulozen.
        /// </summary>
        public bool JeToNovyObjekt
        {
            get { return this.jeToNovyObjekt; }
            set { this.jeToNovyObjekt = value; }
        }

        /// <summary>
        /// Stav JeToNovyObjekt zapamatovany metodou JeToNovyObjektZalohujNastav pred pridelenim ID.
        /// </summary>
        public bool JeToNovyObjektZaloha
        {
            get { return this.jeToNovyObjektZaloha; }
        }

        /// <summary>
        /// Priznak pro ukladani kolekci: objekt oznaceny ke smazani se misto ulozeni smaze.
        /// </summary>
        public bool Deleted
        {
            get { return this.deleted; }
            set { this.deleted = value; }
        }

        public int LastVersion
        {
            get { return this.lastVersion; }
            set { this.lastVersion = value; }
        }

        /// <summary>
        /// Nadrazeny objekt, jehoz soucasti se tento objekt uklada (napr. radky projektu).
        /// </summary>
        public SmallBaseObject BusinessObject
        {
            get { return this.businessObject; }
            set { this.businessObject = value; }
        }

        /// <summary>
        /// True u objektu, ktere mapuji sloupce metodami FillPropertiesFromDataRowAfterLoadMDA a
        /// FillDataRowFromPropertiesBeforeSaveMDA (vychozi ServerLoad/ServerSave je pak pouzije).
        /// </summary>
        public virtual bool JeToModelovanyObjekt
        {
            get { return false; }
        }

        /// <summary>
        /// True: cteni a zapis standardnimi procedurami dsp_X_select/insert/update/delete; false: primym
        /// SQL sestavenym providerem (UkladatPrimoPresSQL).
        /// </summary>
        public virtual bool UseStandard4Procedures
        {
            get { return true; }
        }

        public virtual bool UkladatPrimoPresSQL
        {
            get { return !this.UseStandard4Procedures; }
        }

        public virtual string KompletniDotaz
        {
            get { return null; }
        }

        public virtual Dictionary<string, string> InsertValuesSQL
        {
            get { return null; }
        }

        /// <summary>
        /// Sloupce, ktere se jen ctou (pri ukladani se neposilaji).
        /// </summary>
        public virtual List<string> OnlySelectColumns
        {
            get { return null; }
        }

        public virtual string is_SQLTablePrefix
        {
            get { return ""; }
        }

        public virtual string NazevPropertyProViditelnost
        {
            get { return null; }
        }

        public virtual string ModulProViditelnost
        {
            get { return null; }
        }

        #endregion

        #region prava ke sloupcum

        /// <summary>
        /// Pravo cist sloupec. Objekt nema vlastni omezeni sloupcu; radkova prava uplatnuji procedury
        /// datoveho uloziste podle sessionid.
        /// </summary>
        public virtual bool IsAccessRead(string nazevSloupce)
        {
            return !this.OdepreneCteni.Contains(nazevSloupce);
        }

        /// <summary>
        /// Pravo zapisu do sloupce: sloupec, ktery objekt nesmi cist, nesmi ani menit.
        /// </summary>
        public virtual bool IsAccessWrite(string nazevSloupce)
        {
            return this.IsAccessRead(nazevSloupce);
        }

        /// <summary>
        /// Pravo cist vlastnost: clen vyctu Properties potomka je nazev vlastnosti, porovnava se se
        /// sloupcem bez ohledu na velikost pismen.
        /// </summary>
        public bool IsAccessRead(Enum vlastnost)
        {
            return this.IsAccessRead(vlastnost.ToString());
        }

        public bool IsAccessWrite(Enum vlastnost)
        {
            return this.IsAccessWrite(vlastnost.ToString());
        }

        private HashSet<string> odepreneCteni;
        /// <summary>
        /// Sloupce, ktere tento objekt nesmi vracet (naplni potomek nebo tvurce objektu).
        /// </summary>
        public HashSet<string> OdepreneCteni
        {
            get { return this.odepreneCteni ?? (this.odepreneCteni = new HashSet<string>(StringComparer.OrdinalIgnoreCase)); }
        }

        #endregion

        #region virtualni kroky nacteni a ulozeni

        protected virtual void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            throw new NotSupportedException(this.GetType().Name + " není modelovaný objekt (FillPropertiesFromDataRowAfterLoadMDA).");
        }

        protected virtual void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            throw new NotSupportedException(this.GetType().Name + " není modelovaný objekt (FillDataRowFromPropertiesBeforeSaveMDA).");
        }

        /// <summary>
        /// Kontrola dat pred ulozenim na serveru; potomek vyhodi vyjimku pri chybe.
        /// </summary>
        public virtual void CheckBeforeSave()
        {
        }

        /// <summary>
        /// Kontrola dat pred ulozenim na klientovi (formular ji vola pred CheckBeforeSave).
        /// </summary>
        public virtual void CheckBeforeSaveClient()
        {
        }

        /// <summary>
        /// Naplni vychozi hodnoty noveho zaznamu.
        /// </summary>
        public virtual void DataVychozi()
        {
            this.of_DataVychozi();
        }

        protected virtual void of_DataVychozi()
        {
        }

        /// <summary>
        /// Oznaci sloupce, ktere se neukladaji (ReadOnly = true): id a lastVersion a sloupce OnlySelectColumns.
        /// </summary>
        protected virtual void SetReadonlyColumns(DataSet ObjDataSet)
        {
            DataTable tabulka = ObjDataSet.Tables[0];
            if (this.OnlySelectColumns != null)
                foreach (string sloupec in this.OnlySelectColumns)
                    if (tabulka.Columns.Contains(sloupec))
                        tabulka.Columns[sloupec].ReadOnly = true;
        }

        #endregion

        #region cteni a zapis

        /// <summary>
        /// Vysledek dsp_[SQLObjectName]_select pro id; prvni tabulka ma nejvyse jeden radek.
        /// </summary>
        public virtual DataSet LoadDataset(string Guid)
        {
            if (this.predanaData != null)
            {
                DataSet ds = this.predanaData;
                this.predanaData = null;
                if (ds.Tables[0].Rows.Count > 0)
                    this.JeToNovyObjekt = false;
                return ds;
            }
            CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
            parms.ObjektProSQL = this;
            DataSet vysledek = GetDataSetFromDataStore(this.SQLObjectName, this.SessionId, Guid, null, parms);
            if (vysledek.Tables.Count == 0)
                vysledek.Tables.Add(new DataTable(this.SQLObjectName));
            vysledek.AcceptChanges();
            if (vysledek.Tables[0].Rows.Count > 0)
                this.JeToNovyObjekt = false;
            return vysledek;
        }

        /// <summary>
        /// DataSet s jednim radkem k ulozeni: u existujiciho zaznamu jeho aktualni stav z databaze
        /// (puvodni hodnoty pak slouzi k historii zmen), u noveho prazdny radek s novym id.
        /// </summary>
        public virtual DataSet FillEmpty()
        {
            if (!this.JeToNovyObjekt && !string.IsNullOrEmpty(this.ID))
            {
                DataSet existujici = this.LoadDataset(this.ID);
                if (existujici.Tables[0].Rows.Count == 1)
                    return existujici;
            }

            if (string.IsNullOrEmpty(this.ID) || this.ID == System.Guid.Empty.ToString())
                this.ID = System.Guid.NewGuid().ToString();
            // select s id, ktere v tabulce neni, vrati jen strukturu tabulky (objekt zustava novy)
            bool novy = this.JeToNovyObjekt;
            DataSet ds = this.LoadDataset(System.Guid.NewGuid().ToString());
            this.JeToNovyObjekt = novy;
            DataTable tabulka = ds.Tables[0];
            tabulka.Rows.Clear();
            if (!tabulka.Columns.Contains("id"))
                tabulka.Columns.Add("id", typeof(string));
            DataRow radek = tabulka.NewRow();
            radek["id"] = this.prevedId(tabulka.Columns["id"], this.ID);
            tabulka.Rows.Add(radek);
            return ds;
        }

        private object prevedId(DataColumn sloupec, string hodnota)
        {
            if (sloupec.DataType == typeof(Guid))
                return new Guid(hodnota);
            return hodnota;
        }

        /// <summary>
        /// Ulozi prvni radek DataSetu: novy zaznam procedurou dsp_X_insert, existujici dsp_X_update;
        /// neposilaji se sloupce ReadOnly (SetReadonlyColumns). Historicky objekt k tomu zapise historii zmen.
        /// </summary>
        protected virtual void SaveDataSet(DataSet objDataSet)
        {
            this.SetReadonlyColumns(objDataSet);
            DataRow radek = objDataSet.Tables[0].Rows[0];
            if (string.IsNullOrEmpty(this.ID))
                this.ID = radek.Table.Columns.Contains("id") && radek["id"] != DBNull.Value ? radek["id"].ToString() : System.Guid.NewGuid().ToString();

            CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
            foreach (DataColumn sloupec in radek.Table.Columns)
            {
                if (sloupec.ReadOnly || string.Equals(sloupec.ColumnName, "id", StringComparison.OrdinalIgnoreCase))
                    continue;
                parms[sloupec.ColumnName] = radek[sloupec];
            }
            parms.ObjektProSQL = this;

            bool novy = this.JeToNovyObjekt || radek.RowState == DataRowState.Added;
            this.PredUlozenimRadku(radek, novy);
            this.provedZapis(novy ? CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert : CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Update, this.ID, parms);
            this.PoUlozeniRadku(radek, novy);

            objDataSet.AcceptChanges();
            this.JeToNovyObjekt = false;
            this.lastVersion++;
        }

        /// <summary>
        /// Krok pred zapisem radku (historicky objekt si pripravi historii zmen).
        /// </summary>
        protected virtual void PredUlozenimRadku(DataRow radek, bool novy)
        {
        }

        /// <summary>
        /// Krok po zapisu radku v teze transakci (historicky objekt zapise historii).
        /// </summary>
        protected virtual void PoUlozeniRadku(DataRow radek, bool novy)
        {
        }

        private void provedZapis(CYVETODataProviderRequestParams.CYVETOCommandTypeEnum akce, string id, CYVETODataProviderParameters parms)
        {
            CYVETODataProviderRequestParams request = vytvorRequest(this.SQLObjectName, akce, this.SessionId, id, null, parms);
            request.ClassName = this.GetType().FullName;
            proved(this.SessionId, request, CYVETODataProviderRequestParams.CYVETODataProviderRequestActionEnum.ExecuteNonQuery);
        }

        /// <summary>
        /// Nacte zaznam id: modelovany objekt pres ServerLoadMDA, ostatni potomci metodu prepisuji.
        /// </summary>
        public virtual void ServerLoad(string Guid)
        {
            this.ServerLoadMDA(Guid);
        }

        protected virtual void ServerLoadMDA(string Guid)
        {
            DataSet ds = this.LoadDataset(Guid);
            if (ds.Tables[0].Rows.Count == 0)
            {
                // zaznam neni: objekt zustane novy s timto id, ulozeni ho zalozi (nacist + ulozit zalozi chybejici objekt)
                this.ID = Guid;
                return;
            }
            this.nactiZRadku(ds.Tables[0].Rows[0]);
        }

        private void nactiZRadku(DataRow radek)
        {
            DataTable tabulka = radek.Table;
            this.ID = tabulka.Columns.Contains("id") ? radek["id"].ToString() : this.ID;
            if (tabulka.Columns.Contains("lastVersion") && radek["lastVersion"] != DBNull.Value)
                this.lastVersion = Convert.ToInt32(radek["lastVersion"]);
            this.FillPropertiesFromDataRowAfterLoadMDA(radek);
            this.JeToNovyObjekt = false;
        }

        /// <summary>
        /// Ulozi objekt: modelovany objekt pres ServerSaveMDA, ostatni potomci metodu prepisuji.
        /// </summary>
        public virtual void ServerSave()
        {
            this.ServerSaveMDA();
        }

        protected virtual void ServerSaveMDA()
        {
            this.CheckBeforeSave();
            DataSet ds = this.FillEmpty();
            this.FillDataRowFromPropertiesBeforeSaveMDA(ds.Tables[0].Rows[0]);
            this.SaveDataSet(ds);
        }

        /// <summary>
        /// Smaze zaznam id procedurou dsp_X_delete (bez zapisu do historie).
        /// </summary>
        public virtual void ServerHardDelete(string guid)
        {
            this.provedZapis(CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Delete, guid, new CYVETODataProviderParameters { ObjektProSQL = this });
            if (guid == this.ID)
                this.JeToNovyObjekt = true;
        }

        public void ServerHardDelete()
        {
            this.ServerHardDelete(this.ID);
        }

        /// <summary>
        /// Smaze zaznam id; historicky objekt pred smazanim zapise zaznam o smazani do historie.
        /// </summary>
        public virtual void ServerDelete(string guid)
        {
            this.ServerHardDelete(guid);
        }

        #endregion

        #region klientske volani

        /// <summary>
        /// Nacte zaznam id a vrati nacteny objekt.
        /// </summary>
        public virtual SmallBaseObject ClientLoad(string id)
        {
            this.ServerLoad(id);
            return this;
        }

        /// <summary>
        /// Ulozi objekt v transakci relace a vrati jeho ID.
        /// </summary>
        public virtual string ClientSave()
        {
            this.BeginTransaction();
            try
            {
                this.ServerSave();
                this.CommitTransaction();
            }
            catch
            {
                this.RollbackTransaction();
                throw;
            }
            return this.ID;
        }

        public virtual void ClientDelete(string id)
        {
            this.vTransakci(() => this.ServerDelete(id));
        }

        public virtual void ClientHardDelete(string id)
        {
            this.vTransakci(() => this.ServerHardDelete(id));
        }

        /// <summary>
        /// Ulozi zmenene radky tabulky (editovatelny grid) v jedne transakci: pridane dsp_X_insert, zmenene
        /// dsp_X_update, smazane ServerDelete; sloupce ReadOnly a id se neposilaji. Pak zmeny tabulky prijme.
        /// </summary>
        public virtual void ClientUlozDataZTabulky(DataTable tabulka)
        {
            this.vTransakci(() =>
            {
                foreach (DataRow radek in tabulka.Rows)
                {
                    if (radek.RowState == DataRowState.Deleted)
                    {
                        this.ServerDelete(radek["id", DataRowVersion.Original].ToString());
                        continue;
                    }
                    if (radek.RowState != DataRowState.Added && radek.RowState != DataRowState.Modified)
                        continue;
                    bool novy = radek.RowState == DataRowState.Added;
                    if (novy && (!tabulka.Columns.Contains("id") || radek["id"] == DBNull.Value))
                        radek["id"] = System.Guid.NewGuid().ToString();
                    CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
                    foreach (DataColumn sloupec in tabulka.Columns)
                    {
                        if (!sloupec.ReadOnly && !string.Equals(sloupec.ColumnName, "id", StringComparison.OrdinalIgnoreCase))
                            parms[sloupec.ColumnName] = radek[sloupec];
                    }
                    parms.ObjektProSQL = this;
                    this.PredUlozenimRadku(radek, novy);
                    this.provedZapis(novy ? CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Insert : CYVETODataProviderRequestParams.CYVETOCommandTypeEnum.Update, radek["id"].ToString(), parms);
                    this.PoUlozeniRadku(radek, novy);
                }
            });
            tabulka.AcceptChanges();
        }

        private void vTransakci(Action akce)
        {
            this.BeginTransaction();
            try
            {
                akce();
                this.CommitTransaction();
            }
            catch
            {
                this.RollbackTransaction();
                throw;
            }
        }

        #endregion

        #region transakce relace

        /// <summary>
        /// Zahaji (nebo vnori) transakci relace SessionId; provider relace pak obslouzi vsechny objekty relace.
        /// </summary>
        public void BeginTransaction()
        {
            ISSWDataProvider provider = CYVETODataProviderFactory.GetDataProvider(this.SessionId);
            CYVETODataProviderTranParams tranParams = new CYVETODataProviderTranParams();
            tranParams.TransactionName = this.GetType().Name;
            provider.BeginTransaction(tranParams);
        }

        /// <summary>
        /// Potvrdi transakci relace (vnorena urovne jen snizi pocitadlo, zapis probehne na vnejsi urovni).
        /// </summary>
        public void CommitTransaction()
        {
            ISSWDataProvider provider = CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(this.SessionId);
            if (provider == null)
                throw new Exception("Relace nemá otevřenou transakci (" + this.GetType().Name + ".CommitTransaction).");
            provider.CommitTransaction();
        }

        /// <summary>
        /// Odvola transakci relace; bez otevrene transakce nedela nic (volani z catch po chybe zahajeni).
        /// </summary>
        public void RollbackTransaction()
        {
            ISSWDataProvider provider = CYVETODataProviderServerOnlyCache.Instance.GetDataProviderInTransaction(this.SessionId);
            if (provider != null)
                provider.RollbackTransaction();
        }

        /// <summary>
        /// Vrati objekt do stavu noveho objektu teze relace (bez ID, JeToNovyObjekt): pole dostanou
        /// hodnoty nove vytvoreneho objektu; prihlasene udalosti a OdepreneCteni zustavaji.
        /// </summary>
        public virtual void Reset()
        {
            System.Reflection.BindingFlags vse = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic;
            object novy = Activator.CreateInstance(this.GetType(), vse, null, new object[] { this.SessionId }, null);
            for (Type typ = this.GetType(); typ != typeof(SmallBaseObject); typ = typ.BaseType)
            {
                foreach (System.Reflection.FieldInfo pole in typ.GetFields(vse | System.Reflection.BindingFlags.DeclaredOnly))
                {
                    if (!typeof(Delegate).IsAssignableFrom(pole.FieldType))
                        pole.SetValue(this, pole.GetValue(novy));
                }
            }
            this.ID = null;
            this.jeToNovyObjekt = true;
            this.jeToNovyObjektZaloha = true;
            this.deleted = false;
            this.lastVersion = 0;
            this.predanaData = null;
        }

        /// <summary>
        /// Prevezme hodnoty vlastnosti business objektu (verejne, ke cteni i zapisu, mimo ID a vlastnosti
        /// frameworku) z objektu zdroj; ID, stav a verze tohoto objektu zustavaji.
        /// </summary>
        public void CopyProperties(SmallBaseObject zdroj)
        {
            foreach (System.Reflection.PropertyInfo vlastnost in this.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
            {
                if (!vlastnost.CanRead || !vlastnost.CanWrite || vlastnost.GetIndexParameters().Length > 0 || vlastnost.Name == "ID"
                    || vlastnost.DeclaringType.Namespace == typeof(SmallBaseObject).Namespace || !vlastnost.DeclaringType.IsInstanceOfType(zdroj))
                    continue;
                vlastnost.SetValue(this, vlastnost.GetValue(zdroj, null), null);
            }
        }

        /// <summary>
        /// Zapamatuje si, zda je objekt novy (JeToNovyObjektZaloha), drive nez mu volajici prideli ID.
        /// </summary>
        public void JeToNovyObjektZalohujNastav()
        {
            this.jeToNovyObjektZaloha = this.JeToNovyObjekt || string.IsNullOrEmpty(this.ID);
            this.JeToNovyObjekt = this.jeToNovyObjektZaloha;
        }

        #endregion

        #region seznamy

        /// <summary>
        /// Zaznamy SQL objektu podle podminky where (dsp_X_select s parametrem where) jako objekty typu T;
        /// top omezi pocet vracenych objektu.
        /// </summary>
        public List<T> LoadToList<T>(string _where, CYVETODataProviderParameters _addp, int? top = null) where T : SmallBaseObject
        {
            return this.LoadToList<T>(_where, _addp, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null, top);
        }

        public List<T> LoadToList<T>(string _where = null) where T : SmallBaseObject
        {
            return this.LoadToList<T>(_where, null, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null, null);
        }

        public List<T> LoadToList<T>(string _where, CYVETODataProviderParameters _addp, SmallBaseObjectUtils.LoadToListDefinitionEnum definice,
            string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null, int? top = null) where T : SmallBaseObject
        {
            CYVETODataProviderParameters parms = _addp ?? new CYVETODataProviderParameters();
            DataTable tabulka = GetDataTableFromDataStoreVS2010(this.SQLObjectName, this.SessionId, null, _where, parms);
            List<T> seznam = this.LoadToList<T>(tabulka);
            if (top.HasValue && seznam.Count > top.Value)
                seznam.RemoveRange(top.Value, seznam.Count - top.Value);
            return SmallBaseObjectUtils.ZkontrolujPocet(seznam, definice, this.SQLObjectName, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Objekty typu T z radku predane tabulky (kazdy radek jeden nacteny objekt).
        /// </summary>
        public List<T> LoadToList<T>(DataTable dataTable) where T : SmallBaseObject
        {
            List<T> seznam = new List<T>();
            if (dataTable == null)
                return seznam;
            foreach (DataRow radek in dataTable.Rows)
                seznam.Add((T)this.VytvorZRadku(typeof(T), radek));
            return seznam;
        }

        /// <summary>
        /// Novy objekt typu typ stejne relace naplneny z radku: modelovany objekt pres
        /// FillPropertiesFromDataRowAfterLoadMDA, ostatni pres svuj ServerLoad nad timto radkem.
        /// </summary>
        protected SmallBaseObject VytvorZRadku(Type typ, DataRow radek)
        {
            SmallBaseObject obj = (SmallBaseObject)Activator.CreateInstance(typ, this.SessionId);
            if (obj.JeToModelovanyObjekt)
            {
                obj.nactiZRadku(radek);
            }
            else
            {
                DataTable kopie = radek.Table.Clone();
                kopie.ImportRow(radek);
                DataSet ds = new DataSet();
                ds.Tables.Add(kopie);
                ds.AcceptChanges();
                obj.predanaData = ds;
                string id = kopie.Columns.Contains("id") ? radek["id"].ToString() : null;
                obj.ServerLoad(id);
                obj.predanaData = null;
                obj.ID = id;
                obj.JeToNovyObjekt = false;
            }
            return obj;
        }

        /// <summary>
        /// Zaznamy stejneho typu, jejichz sloupec nazevSloupce odkazuje na tento zaznam.
        /// </summary>
        internal List<SmallBaseObject> NactiPodrizene(string nazevSloupce)
        {
            string where = nazevSloupce + " = '" + (this.ID ?? "").Replace("'", "''") + "'";
            DataTable tabulka = GetDataTableFromDataStoreVS2010(this.SQLObjectName, this.SessionId, null, where, null);
            List<SmallBaseObject> seznam = new List<SmallBaseObject>();
            foreach (DataRow radek in tabulka.Rows)
                seznam.Add(this.VytvorZRadku(this.GetType(), radek));
            return seznam;
        }

        public T GetSingleOrNull<T>(string _where, CYVETODataProviderParameters _addp = null, string textProViceZaznamuOnlyMessageBoxException = null) where T : SmallBaseObject
        {
            return this.LoadToList<T>(_where, _addp, SmallBaseObjectUtils.LoadToListDefinitionEnum.SingleOrNull, textProViceZaznamuOnlyMessageBoxException).SingleOrDefault();
        }

        public T GetSingle<T>(string _where, CYVETODataProviderParameters _addp = null, string textProViceZaznamuOnlyMessageBoxException = null, string textProNullOnlyMessageBoxException = null) where T : SmallBaseObject
        {
            return this.LoadToList<T>(_where, _addp, SmallBaseObjectUtils.LoadToListDefinitionEnum.Single, textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException).Single();
        }

        /// <summary>
        /// Pocet zaznamu SQL objektu podle podminky (select count v datovem zdroji).
        /// </summary>
        public static int GetResultRowCountFromDataStoreViaSelectCountParametr(string sqlObjectName, DBGuid sId, string _where, CYVETODataProviderParameters _addp = null)
        {
            return CYVETODataCommunication.GetResultRowCountFromDataStoreViaSelectCountParametr(sqlObjectName, sId, _where, _addp);
        }

        /// <summary>
        /// Hodnoty jednoho sloupce zaznamu SQL objektu podle podminky (distinct, top).
        /// </summary>
        public static List<T> GetListFromDataStore<T>(string sqlObjectName, DBGuid sId, string column, string _where = null,
            CYVETODataProviderParameters _addp = null, bool distinct = false, int? top = null)
        {
            return CYVETODataCommunication.GetListFromDataStore<T>(sqlObjectName, sId, column, _where, _addp, distinct, top);
        }

        /// <summary>
        /// Hodnota sloupce prvniho vyhovujiciho zaznamu; vyjimka, kdyz zadny neni.
        /// </summary>
        public static T GetValueFromDataStore<T>(string sqlObjectName, DBGuid sId, string column, string _where = null,
            CYVETODataProviderParameters _addp = null, bool distinct = false)
        {
            List<T> hodnoty = GetListFromDataStore<T>(sqlObjectName, sId, column, _where, _addp, distinct, 1);
            if (hodnoty.Count == 0)
                throw new Exception("Nebyl nalezen žádný záznam (" + sqlObjectName + "." + column + ").");
            return hodnoty[0];
        }

        /// <summary>
        /// Hodnota sloupce prvniho vyhovujiciho zaznamu, nebo default(T), kdyz zadny neni.
        /// </summary>
        public static T GetValueOrDefaultFromDataStore<T>(string sqlObjectName, DBGuid sId, string column, string _where = null,
            CYVETODataProviderParameters _addp = null, bool distinct = false)
        {
            List<T> hodnoty = GetListFromDataStore<T>(sqlObjectName, sId, column, _where, _addp, distinct, 1);
            return hodnoty.Count == 0 ? default(T) : hodnoty[0];
        }

        /// <summary>
        /// Nastavi vybrane vlastnosti (vycet Properties potomka) z radku: hodnota sloupce stejneho jmena
        /// (prvni pismeno male) se prevede na typ vlastnosti; bez vyctu se nastavi vsechny.
        /// </summary>
        public void SetPropertiesFromDataRow<TEnum>(DataRow dr, params TEnum[] propertiesToSet) where TEnum : struct
        {
            IEnumerable<string> nazvy = (propertiesToSet == null || propertiesToSet.Length == 0)
                ? Enum.GetNames(typeof(TEnum))
                : propertiesToSet.Select(p => p.ToString());
            foreach (string nazev in nazvy)
            {
                DataColumn sloupec = dr.Table.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, nazev, StringComparison.OrdinalIgnoreCase));
                if (sloupec == null)
                    continue;
                if (string.Equals(nazev, "ID", StringComparison.OrdinalIgnoreCase))
                {
                    this.ID = dr[sloupec].ToString();
                    continue;
                }
                System.Reflection.PropertyInfo vlastnost = this.GetType().GetProperty(nazev);
                if (vlastnost != null && vlastnost.CanWrite)
                    vlastnost.SetValue(this, HodnotaProVlastnost(vlastnost.PropertyType, dr[sloupec]), null);
            }
        }

        /// <summary>
        /// Prevede hodnotu z databaze na typ vlastnosti: DB typy pres jejich implicitni prevod (z hodnoty
        /// nebo textu), ostatni pres Convert; DBNull dava Null DB typu nebo vychozi hodnotu.
        /// </summary>
        public static object HodnotaProVlastnost(Type typ, object hodnota)
        {
            if (typeof(IAvDataType).IsAssignableFrom(typ))
            {
                if (hodnota == null || hodnota == DBNull.Value)
                    return Activator.CreateInstance(typ);
                System.Reflection.MethodInfo prevod = typ.GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)
                    .FirstOrDefault(m => m.Name == "op_Implicit" && m.ReturnType == typ && m.GetParameters()[0].ParameterType == hodnota.GetType());
                if (prevod != null)
                    return prevod.Invoke(null, new object[] { hodnota });
                prevod = typ.GetMethod("op_Implicit", new Type[] { typeof(string) });
                return prevod.Invoke(null, new object[] { Convert.ToString(hodnota) });
            }
            if (hodnota == null || hodnota == DBNull.Value)
                return typ.IsValueType ? Activator.CreateInstance(typ) : null;
            Type cil = Nullable.GetUnderlyingType(typ) ?? typ;
            if (cil.IsInstanceOfType(hodnota))
                return hodnota;
            if (cil == typeof(Guid))
                return new Guid(hodnota.ToString());
            if (cil.IsEnum)
                return Enum.Parse(cil, hodnota.ToString());
            return Convert.ChangeType(hodnota, cil);
        }

        #endregion
    }
}
