using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using CYVETO.Sys.SQLUtils;
using static CYVETO.CYVETOFramework.CYVETODataCommunication;

namespace CYVETO.CYVETOFramework
{
    /// <summary>
    /// Zaklad dotazovych objektu P2O (seznam radku jako objekty T). Radky dava bud generovany select
    /// (sloupce GetSSWSQLSelectColumns, FROM GetSSWSQLFromAndJoins, where a order by), ktery provider
    /// provede primo (UkladatPrimoPresSQL), nebo procedura dsp_[ProcedureName]_select s parametry
    /// where, orderby, select a join (z definice sloupcu a spojenych tabulek) a dalsimi (SetAdditionalParam). Sloupce vysledku se prirazuji vlastnostem T
    /// stejneho jmena (bez ohledu na velikost pismen).
    /// </summary>
    [Serializable]
    public abstract class Base4P2O<T, TBase> : IDirectSQL where T : Base4P2O<T, TBase>
    {
        protected DBGuid sessionId;
        protected SSWSQLWhereParamsBase cyvetoWhereParams;
        protected string whereFromExpression;
        private string where;
        private readonly Dictionary<string, object> additionalParams = new Dictionary<string, object>();
        /// <summary>
        /// Stranka radku: procedura dostane parametry pageNumber a rowsPerPage (null = bez strankovani).
        /// </summary>
        protected DataPaging paging;
        [NonSerialized]
        private List<T> list = new List<T>();

        /// <summary>
        /// Datovy zdroj (bez dsp_ a _select).
        /// </summary>
        protected abstract string ProcedureName { get; }

        /// <summary>
        /// Dalsi textova podminka (SQL), pridana k ostatnim pres "and".
        /// </summary>
        public string Where
        {
            get { return this.where; }
            set { this.where = value; }
        }

        public void SetAdditionalParam(string name, object value)
        {
            this.additionalParams[name] = value;
        }

        public object GetAdditionalParam(string name)
        {
            object value;
            return this.additionalParams.TryGetValue(name, out value) ? value : null;
        }

        public List<T> GetList()
        {
            return this.list;
        }

        #region definice selectu (prepisuji potomci)

        public virtual bool UkladatPrimoPresSQL
        {
            get { return true; }
        }

        public virtual bool GetCYVETOUseUcetniRok()
        {
            return false;
        }

        public virtual bool GetCYVETOUseSelectDistinct()
        {
            return false;
        }

        public virtual List<SSWSQLSelectColumnDetails> GetSSWSQLSelectColumns()
        {
            return null;
        }

        public virtual SSWSQLFromAndJoinsDetails GetSSWSQLFromAndJoins()
        {
            return null;
        }

        public virtual string GetCYVETOFixedWhereCondition()
        {
            return null;
        }

        protected virtual string GetOrderByString()
        {
            return null;
        }

        /// <summary>
        /// "sloupec smer, ..." z dvojic sloupec -> asc/desc; prazdny slovnik dava null.
        /// </summary>
        protected string getOrderByString(Dictionary<string, string> columns)
        {
            if (columns == null || columns.Count == 0)
                return null;
            return string.Join(", ", columns.Select(p => p.Key + " " + p.Value));
        }

        /// <summary>
        /// Cela podminka: pevna podminka, typove parametry, podminka z vyrazu a Where, spojene "and".
        /// </summary>
        protected string GetComposedWhere()
        {
            List<string> casti = new List<string>();
            pridej(casti, this.GetCYVETOFixedWhereCondition(), true);
            if (this.cyvetoWhereParams != null)
                pridej(casti, this.cyvetoWhereParams.GetComposedWhere(), false);
            pridej(casti, this.whereFromExpression, false);
            pridej(casti, this.where, false);
            return casti.Count == 0 ? null : string.Join(" and ", casti);
        }

        private static void pridej(List<string> casti, string podminka, bool zdvojeneUvozovky)
        {
            if (string.IsNullOrWhiteSpace(podminka))
                return;
            casti.Add("(" + (zdvojeneUvozovky ? jednoducheUvozovky(podminka) : podminka) + ")");
        }

        /// <summary>
        /// Casti selectu v definicich P2O maji zdvojene apostrofy (psany pro vlozeni do retezce);
        /// pro primy dotaz se vraci na jednoduche.
        /// </summary>
        private static string jednoducheUvozovky(string text)
        {
            return text == null ? null : text.Replace("''", "'");
        }

        /// <summary>
        /// "select [distinct] vyraz as nazev, ..." ze sloupcu P2O; null, kdyz P2O sloupce nedefinuje.
        /// </summary>
        private string vratSelect()
        {
            List<SSWSQLSelectColumnDetails> sloupce = this.GetSSWSQLSelectColumns();
            if (sloupce == null || sloupce.Count == 0)
                return null;
            return "select " + (this.GetCYVETOUseSelectDistinct() ? "distinct " : "")
                + string.Join(", ", sloupce.Select(s => jednoducheUvozovky(s.ColumnExpression) + " as " + s.VyslednyNazev));
        }

        /// <summary>
        /// Kompletni select z definice P2O; prazdny, kdyz P2O sloupce nedefinuje (pak se cte procedurou).
        /// </summary>
        protected virtual string GetCompleteSelectString
        {
            get
            {
                string select = this.vratSelect();
                SSWSQLFromAndJoinsDetails from = this.GetSSWSQLFromAndJoins();
                if (select == null || from == null || string.IsNullOrEmpty(from.FromDetails.TableName))
                    return "";

                StringBuilder sb = new StringBuilder();
                if (this.cyvetoWhereParams != null)
                    sb.Append(this.cyvetoWhereParams.GetViditelnostDeclaration());
                sb.Append(select);
                sb.Append(" from ").Append(jednoducheUvozovky(from.GetFromString()));
                string where = this.GetComposedWhere();
                if (!string.IsNullOrEmpty(where))
                    sb.Append(" where ").Append(where);
                string orderBy = this.GetOrderByString();
                if (!string.IsNullOrEmpty(orderBy))
                    sb.Append(" order by ").Append(orderBy);
                return sb.ToString();
            }
        }

        #endregion

        #region IDirectSQL

        string IDirectSQL.SQLObjectName
        {
            get { return this.ProcedureName; }
        }

        string IDirectSQL.ID
        {
            get { return null; }
        }

        public string KompletniDotaz
        {
            get { return this.GetCompleteSelectString; }
        }

        Dictionary<string, string> IDirectSQL.InsertValuesSQL
        {
            get { return null; }
        }

        List<string> IDirectSQL.OnlySelectColumns
        {
            get { return null; }
        }

        #endregion

        #region nacteni

        public void LoadDataFromDataStore(DBGuid sId)
        {
            this.LoadDataFromDataStore(sId, SmallBaseObjectUtils.LoadToListDefinitionEnum.None, null, null, null);
        }

        public void LoadDataFromDataStore(DBGuid sId, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition)
        {
            this.LoadDataFromDataStore(sId, loadToListDefinition, null, null, null);
        }

        /// <summary>
        /// Nacte radky do GetList a zkontroluje jejich pocet podle loadToListDefinition (texty jsou
        /// hlasky OnlyMessageBoxException pro vice zaznamu / zadny zaznam); top omezi pocet radku.
        /// </summary>
        public void LoadDataFromDataStore(DBGuid sId, SmallBaseObjectUtils.LoadToListDefinitionEnum loadToListDefinition,
            string textProViceZaznamuOnlyMessageBoxException, string textProNullOnlyMessageBoxException, int? top = null)
        {
            this.sessionId = sId;
            DataTable tabulka = this.nactiTabulku(sId);

            List<T> seznam = new List<T>();
            Dictionary<string, PropertyInfo> vlastnosti = typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0)
                .GroupBy(p => p.Name, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First(), StringComparer.OrdinalIgnoreCase);
            foreach (DataRow radek in tabulka.Rows)
            {
                if (top.HasValue && seznam.Count >= top.Value)
                    break;
                T polozka = (T)Activator.CreateInstance(typeof(T), true);
                polozka.sessionId = sId;
                foreach (DataColumn sloupec in tabulka.Columns)
                {
                    PropertyInfo vlastnost;
                    if (vlastnosti.TryGetValue(sloupec.ColumnName, out vlastnost))
                        vlastnost.SetValue(polozka, SmallBaseObject.HodnotaProVlastnost(vlastnost.PropertyType, radek[sloupec]), null);
                }
                seznam.Add(polozka);
            }
            this.list = SmallBaseObjectUtils.ZkontrolujPocet(seznam, loadToListDefinition, this.ProcedureName,
                textProViceZaznamuOnlyMessageBoxException, textProNullOnlyMessageBoxException);
        }

        /// <summary>
        /// Hodnoty jednoho sloupce radku P2O: mode 2 seznam (nejvyse top hodnot), 0 prvni hodnota (vyjimka,
        /// kdyz radek neni), 1 prvni hodnota nebo default. addParams jsou dalsi parametry (klic = clen vyctu
        /// AdditionalParamsEnum potomka), podminka je where nebo vyraz.
        /// </summary>
        protected static object loadListOrValue<TValue>(DBGuid sId, string column, int mode, System.Collections.IDictionary addParams,
            string where, int? top, System.Linq.Expressions.Expression<Func<T, bool>> expression)
        {
            T p2o = (T)Activator.CreateInstance(typeof(T), true);
            p2o.sessionId = sId;
            if (addParams != null)
                foreach (System.Collections.DictionaryEntry p in addParams)
                    p2o.SetAdditionalParam(p.Key.ToString(), p.Value);
            if (expression != null)
            {
                CYVETODataProviderParameters parms = null;
                p2o.whereFromExpression = CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId, ref parms, GetMDASQLSelectColumnMapping(typeof(T)), false);
                foreach (KeyValuePair<string, object> p in parms)
                    p2o.SetAdditionalParam(p.Key, p.Value);
            }
            p2o.Where = where;

            DataTable tabulka = p2o.nactiTabulku(sId);
            DataColumn sloupec = tabulka.Columns.Cast<DataColumn>().FirstOrDefault(c => string.Equals(c.ColumnName, column, StringComparison.OrdinalIgnoreCase));
            if (sloupec == null)
                throw new Exception("Sloupec " + column + " není ve výsledku " + p2o.ProcedureName + ".");
            List<TValue> hodnoty = new List<TValue>();
            foreach (DataRow radek in tabulka.Rows)
            {
                if ((top.HasValue && hodnoty.Count >= top.Value) || (mode != 2 && hodnoty.Count == 1))
                    break;
                hodnoty.Add((TValue)SmallBaseObject.HodnotaProVlastnost(typeof(TValue), radek[sloupec]));
            }
            if (mode == 2)
                return hodnoty;
            if (hodnoty.Count > 0)
                return hodnoty[0];
            if (mode == 0)
                throw new Exception("Nebyl nalezen žádný záznam (" + p2o.ProcedureName + "." + column + ").");
            return default(TValue);
        }

        /// <summary>
        /// Radky P2O: generovany select primo, nebo procedura s parametry (dalsi parametry, strankovani,
        /// order by, select a join z definice).
        /// </summary>
        private DataTable nactiTabulku(DBGuid sId)
        {
            CYVETODataProviderParameters parms = new CYVETODataProviderParameters();
            foreach (KeyValuePair<string, object> p in this.additionalParams)
                parms[p.Key] = p.Value;
            if (this.paging != null && !parms.ContainsKey("pageNumber"))
            {
                parms["pageNumber"] = this.paging.PageNumber;
                parms["rowsPerPage"] = this.paging.RowsPerPage;
            }

            DataTable tabulka;
            if (this.UkladatPrimoPresSQL && !string.IsNullOrEmpty(this.KompletniDotaz))
            {
                parms.ObjektProSQL = this;
                tabulka = GetDataTableFromDataStoreVS2010(this.ProcedureName, sId, null, null, parms);
            }
            else
            {
                string orderBy = this.GetOrderByString();
                if (!string.IsNullOrEmpty(orderBy) && !parms.ContainsKey("orderby"))
                    parms["orderby"] = orderBy;
                // sloupce a spojene tabulky z definice P2O jdou procedure jako parametry select a join
                string select = this.vratSelect();
                if (select != null && !parms.ContainsKey("select"))
                    parms["select"] = select;
                SSWSQLFromAndJoinsDetails from = this.GetSSWSQLFromAndJoins();
                if (from != null && from.JoinsDetails.Count + from.JoinDetailsList.Count > 0 && !parms.ContainsKey("join"))
                    parms["join"] = jednoducheUvozovky(from.GetJoinsString());
                tabulka = GetDataTableFromDataStoreVS2010(this.ProcedureName, sId, null, this.GetComposedWhere(), parms);
            }
            return tabulka;
        }

        /// <summary>
        /// Vlastnost -> SQL vyraz z atributu MDASQLSelectColumnMapping (pro preklad LINQ podminek).
        /// </summary>
        public static Dictionary<string, string> GetMDASQLSelectColumnMapping(Type type)
        {
            Dictionary<string, string> mapping = new Dictionary<string, string>();
            foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                MDASQLSelectColumnMappingAttribute atribut = (MDASQLSelectColumnMappingAttribute)System.Attribute.GetCustomAttribute(p, typeof(MDASQLSelectColumnMappingAttribute));
                if (atribut != null && !mapping.ContainsKey(p.Name))
                    mapping.Add(p.Name, atribut.ColumnExpression);
            }
            return mapping;
        }

        #endregion
    }
}
