/*
 * Represents one persisted report data source, mapped to the SQL object cRDDatovyZdroj. Loading
 * copies row values into the DB* fields and drops the column cache; saving writes the same ten
 * fields back, so SelectTop and the cached columns are never stored. Columns are read lazily,
 * first through the cRDDatovyZdrojSloupecUzivatel links and then from the column rows, and both
 * VratStrukturuSloupcu and SaveDatovyZdrojSDiagramem work from that cached list.
 * NactiDataZRDDatovyZdroj reads data from the SQL object named by interniNazev, and several
 * interface members map onto the same fields, so they share one value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Datovy zdroj sestav: nazev, popis, interni nazev (SQL objekt s daty zdroje), zakladni zdroj,
    /// dispozice ('P' soukromy, 'S' sdileny), vlastnik, projekt a modul a navrh z editoru
    /// (XML diagramu a XML procedury). Sloupce zdroje jsou sloupce pripojene vazbou
    /// cRDDatovyZdrojSloupecUzivatel, serazene podle poradi.
    /// </summary>
    [Serializable]
    public class cRDDatovyZdroj : SmallBaseObject, IRDDatovyZdrojBussiness, IRDDatovyZdrojDiagram
    {
        /// <summary>
        /// Popis sloupce zdroje pro navrhar sestav: SQL nazev a nadpis.
        /// </summary>
        [Serializable]
        public class cRDDatovyZdrojSloupec
        {
            /// <summary>
            /// VratStrukturuSloupcu fills this with the alias or SQL name of a column and its
            /// caption.
            /// </summary>
            public string NazevSQL { get; set; }
            public string Nadpis { get; set; }
        }

        /// <summary>
        /// Persisted fields. Each one is assigned from a string in the load method, so the wrapper
        /// types accept text for GUIDs, flags and names alike.
        /// </summary>
        private DBGuid cProjekt_id;
        private DBGuid cModul_id;
        private DBString nazev;
        private DBString popis;
        private DBString interniNazev;
        private DBBool zakladni;
        private DBString dispozice;
        private DBGuid cUzivatel_id;
        private DBString diagramData;
        private DBString procData;
        /// <summary>
        /// Kept only in memory. Neither fill method touches it, so a newly created instance starts
        /// with null.
        /// </summary>
        private int? selectTop;
        /// <summary>
        /// Column cache. Null means the columns have not been read yet; the Columns getter fills
        /// the cache on first access.
        /// </summary>
        private IList<IRDDataSourceColumn> columns;

        private cRDDatovyZdroj()
        {
        }

        public cRDDatovyZdroj(DBGuid sId)
            : base(sId)
        {
        }

        /// <summary>
        /// existuje and importuj in cRDDatovyZdrojSingl use this name as the table to query and as
        /// the DataSet table to read.
        /// </summary>
        public override string SQLObjectName
        {
            get { return "cRDDatovyZdroj"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cProjekt_id = dr["cProjekt_id"].ToString();
            this.cModul_id = dr["cModul_id"].ToString();
            this.nazev = dr["nazev"].ToString();
            this.popis = dr["popis"].ToString();
            this.interniNazev = dr["interniNazev"].ToString();
            this.zakladni = dr["zakladni"].ToString();
            this.dispozice = dr["dispozice"].ToString();
            this.cUzivatel_id = dr["cUzivatel_id"].ToString();
            this.diagramData = dr["diagramData"].ToString();
            this.procData = dr["procData"].ToString();
            // Dropping the cache makes the next Columns read load the columns of the row just
            // loaded rather than those of an earlier one.
            this.columns = null;
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Each wrapper writes its Value, so the row gets exactly the ten fields read in the
            // load method.
            dr["cProjekt_id"] = this.cProjekt_id.Value;
            dr["cModul_id"] = this.cModul_id.Value;
            dr["nazev"] = this.nazev.Value;
            dr["popis"] = this.popis.Value;
            dr["interniNazev"] = this.interniNazev.Value;
            dr["zakladni"] = this.zakladni.Value;
            dr["dispozice"] = this.dispozice.Value;
            dr["cUzivatel_id"] = this.cUzivatel_id.Value;
            dr["diagramData"] = this.diagramData.Value;
            dr["procData"] = this.procData.Value;
        }

        public static List<cRDDatovyZdroj> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            // A throwaway instance carries the session into the generic loader. _where is a raw
            // SQL condition; GetZdrojsWithIdBasedOnTable calls this without one to list every
            // source.
            return new cRDDatovyZdroj(sId).LoadToList<cRDDatovyZdroj>(_where, _addp);
        }

        /// <summary>
        /// Uzivatel navrhuje zdroje na urovni vyvojare, smi-li menit interni (SQL) nazev zdroje
        /// (pravo cRDDatovyZdroj_interniNazev formulare zdroje).
        /// </summary>
        public static bool IsDeveloper(DBGuid sId)
        {
            // The answer depends only on the write right of Session.Current, not on any particular
            // data source.
            return Session.Current.Rights.IsAccessWrite("cRDDatovyZdroj_interniNazev");
        }

        /// <summary>
        /// Sloupce zdroje; u ulozeneho zdroje se pri prvnim cteni nactou z vazeb na sloupce.
        /// </summary>
        public IList<IRDDataSourceColumn> Columns
        {
            get
            {
                // On first read, a new object or one without an ID gets an empty list and no
                // database call; a saved object gets its linked columns. The list returned is the
                // cache itself, so columns that callers add to it are what
                // SaveDatovyZdrojSDiagramem later reads.
                if (this.columns == null)
                {
                    this.columns = new List<IRDDataSourceColumn>();
                    if (!this.JeToNovyObjekt && !string.IsNullOrEmpty(this.ID))
                        foreach (RD.cRDDatovyZdrojSloupec sloupec in NactiSloupce(this.SessionId, this.ID))
                            this.columns.Add(sloupec);
                }
                return this.columns;
            }
        }

        /// <summary>
        /// Sloupce pripojene ke zdroji id, serazene podle poradi.
        /// </summary>
        public static List<RD.cRDDatovyZdrojSloupec> NactiSloupce(DBGuid sId, string id)
        {
            // Two queries run here. First the link rows of the source yield column IDs, each
            // wrapped in quotes; then the columns are fetched with an IN list. For two links the
            // second condition reads id in ('g1','g2'). new Guid(id) throws FormatException when
            // id is not a GUID.
            List<string> sloupceId = cRDDatovyZdrojSloupecUzivatel.LoadToList(sId, "cRDDatovyZdroj_id = '" + new Guid(id) + "'")
                .Select(v => "'" + v.CRDDatovyZdrojSloupec_id.ToGuid() + "'").ToList();
            // With no links the IN list would be empty, so an empty result is returned before the
            // second query.
            if (sloupceId.Count == 0)
                return new List<RD.cRDDatovyZdrojSloupec>();
            // Sorting uses the column's own Order, not the link's Poradi.
            // SaveDatovyZdrojSDiagramem sets both from one counter, so they agree after a save.
            return RD.cRDDatovyZdrojSloupec.LoadToList(sId, "id in (" + string.Join(",", sloupceId) + ")")
                .OrderBy(s => s.Order).ToList();
        }

        /// <summary>
        /// Sloupce zdroje podle poradi: SQL nazev (alias, jinak nazev) a nadpis.
        /// </summary>
        public SortedList<int, cRDDatovyZdrojSloupec> VratStrukturuSloupcu()
        {
            // Keys are positions 0 to n-1 in Order sequence, not the Order values. Columns with
            // Order 5, 2 and 9 get keys 0 (Order 2), 1 (Order 5) and 2 (Order 9), and because each
            // key is the current Count it can never repeat.
            SortedList<int, cRDDatovyZdrojSloupec> vysledek = new SortedList<int, cRDDatovyZdrojSloupec>();
            // An empty or null alias falls back to NazevSql. A column with alias X is reported as
            // X, while a column without an alias keeps its SQL name.
            foreach (IRDDataSourceColumn sloupec in this.Columns.OrderBy(s => s.Order))
                vysledek.Add(vysledek.Count, new cRDDatovyZdrojSloupec
                {
                    NazevSQL = string.IsNullOrEmpty(sloupec.Alias) ? sloupec.NazevSql : sloupec.Alias,
                    Nadpis = sloupec.Caption
                });
            return vysledek;
        }

        /// <summary>
        /// Data zdroje ze SQL objektu interniNazev: s daty nejvyse SelectTop radku (neni-li zadano,
        /// vse), bez dat jen struktura.
        /// </summary>
        public DataSet NactiDataZRDDatovyZdroj(bool sDaty)
        {
            CYVETODataCommunication.CYVETODataProviderParameters parms = new CYVETODataCommunication.CYVETODataProviderParameters();
            // Three cases feed the "top" parameter. No data gives top 0, which returns structure
            // only. Data with SelectTop 100 gives top 100. Data with SelectTop null, 0 or negative
            // adds no parameter and so reads every row.
            if (!sDaty)
                parms.Add("top", 0);
            else if (this.selectTop.HasValue && this.selectTop.Value > 0)
                parms.Add("top", this.selectTop.Value);
            // The data store object read here is the one named by interniNazev, not cRDDatovyZdroj
            // itself.
            return CYVETODataCommunication.GetDataSetFromDataStore(this.interniNazev.ToString(), this.SessionId, null, null, parms);
        }

        public DBGuid CProjekt_id { get { return this.cProjekt_id; } set { this.cProjekt_id = value; } }
        public DBGuid CModul_id { get { return this.cModul_id; } set { this.cModul_id = value; } }
        public DBString Nazev { get { return this.nazev; } set { this.nazev = value; } }
        public DBString Popis { get { return this.popis; } set { this.popis = value; } }
        public DBString InterniNazev { get { return this.interniNazev; } set { this.interniNazev = value; } }
        public DBBool Zakladni { get { return this.zakladni; } set { this.zakladni = value; } }
        public DBString Dispozice { get { return this.dispozice; } set { this.dispozice = value; } }
        public DBGuid CUzivatel_id { get { return this.cUzivatel_id; } set { this.cUzivatel_id = value; } }

        /// <summary>
        /// Nejvyse tolik radku vraci NactiDataZRDDatovyZdroj (null nebo 0 = vse).
        /// </summary>
        public int? SelectTop { get { return this.selectTop; } set { this.selectTop = value; } }

        #region IRDDatovyZdrojBussiness, IRDDatovyZdrojDiagram

        /// <summary>
        /// Name and SqlName both read and write interniNazev, so setting one changes the other. A
        /// null field reads as null, not as an empty string.
        /// </summary>
        public string Name { get { return this.interniNazev.IsNull ? null : this.interniNazev.ToString(); } set { this.interniNazev = value; } }
        public string SqlName { get { return this.interniNazev.IsNull ? null : this.interniNazev.ToString(); } set { this.interniNazev = value; } }
        public string Caption { get { return this.nazev.IsNull ? null : this.nazev.ToString(); } set { this.nazev = value; } }
        public bool IsBase { get { return this.zakladni.IsTrue; } set { this.zakladni = value; } }

        public string GetNazev()
        {
            // Unlike Caption, this calls ToString on the wrapper without the IsNull check.
            return this.nazev.ToString();
        }

        /// <summary>
        /// The interface form reports a null SelectTop as 0 and writes a plain int. A 0 set through
        /// it is stored as 0, which NactiDataZRDDatovyZdroj treats the same as null.
        /// </summary>
        int IRDDatovyZdrojBussiness.SelectTop { get { return this.selectTop ?? 0; } set { this.selectTop = value; } }

        public IRDDatovyZdrojDiagram GetDiagram()
        {
            // The diagram view is this same object, so changes made through it land in the
            // persisted fields.
            return this;
        }

        /// <summary>
        /// SaveDatovyZdrojSDiagramem sets these from the editor XML. GetZdrojsWithIdBasedOnTable
        /// reads ProcData to get table names.
        /// </summary>
        public string DiagramData { get { return this.diagramData.IsNull ? null : this.diagramData.ToString(); } set { this.diagramData = value; } }
        public string ProcData { get { return this.procData.IsNull ? null : this.procData.ToString(); } set { this.procData = value; } }

        #endregion
    }
}
