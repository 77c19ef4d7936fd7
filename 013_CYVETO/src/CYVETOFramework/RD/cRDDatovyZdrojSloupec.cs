/*
 * One persisted column of a report data source, stored in the SQL object cRDDatovyZdrojSloupec.
 * The load and save methods copy nineteen fields between the row and the DB* wrappers. The
 * IRDDataSourceColumn members convert those wrappers to plain .NET values, turning a null field
 * into null, 0, DataTypeEnum.String or Guid.Empty. cRDDatovyZdroj.Columns returns these objects,
 * and SaveDatovyZdrojSDiagramem relies on cRDDatovyZdrojId and the ID conversion to decide which
 * columns it owns and saves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RDReports;

namespace CYVETO.CYVETOFramework.RD
{
    /// <summary>
    /// Sloupec datoveho zdroje sestav: SQL nazev a alias, nadpis a popisy, vyraz vlastniho sloupce,
    /// poradi, datovy typ, ciselnik (assembly a trida, tabulka a sloupec), pouziti ve filtru a zdroj,
    /// ze ktereho sloupec pochazi (interni nazev).
    /// </summary>
    [Serializable]
    public class cRDDatovyZdrojSloupec : SmallBaseObject, IRDDataSourceColumn
    {
        /// <summary>
        /// Persisted fields, all filled from row text in the load method. A null owner reads as
        /// Guid.Empty through cRDDatovyZdrojId.
        /// </summary>
        private DBGuid cRDDatovyZdroj_id;
        private DBString nazevSql;
        private DBString alias;
        private DBString nadpis;
        private DBString popis;
        private DBString plnyPopis;
        private DBString vyraz;
        private DBInt poradi;
        private DBString assemblyName;
        private DBString className;
        private DBString datovyTyp;
        private DBString interniNazevZdroje;
        private DBString codeTableObject;
        private DBString codeTableColumn;
        private DBInt poradiFiltru;
        private DBBool jeFiltr;
        private DBBool filtrPovinny;
        private DBGuid cModul_id_viditelnost;
        private DBBool pouzitWhereUcetniRok;
        /// <summary>
        /// Neither serialized nor written to the row, so it is Guid.Empty after deserialization and
        /// on any freshly created instance.
        /// </summary>
        [NonSerialized]
        private Guid cRDDatovyZdrojIdCurrent;

        private cRDDatovyZdrojSloupec()
        {
        }

        public cRDDatovyZdrojSloupec(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDDatovyZdrojSloupec"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        /// <summary>
        /// Reads every persisted column; the current-source ID is left as it was.
        /// </summary>
        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
            this.nazevSql = dr["nazevSql"].ToString();
            this.alias = dr["alias"].ToString();
            this.nadpis = dr["nadpis"].ToString();
            this.popis = dr["popis"].ToString();
            this.plnyPopis = dr["plnyPopis"].ToString();
            this.vyraz = dr["vyraz"].ToString();
            this.poradi = dr["poradi"].ToString();
            this.assemblyName = dr["assemblyName"].ToString();
            this.className = dr["className"].ToString();
            this.datovyTyp = dr["datovyTyp"].ToString();
            this.interniNazevZdroje = dr["interniNazevZdroje"].ToString();
            this.codeTableObject = dr["codeTableObject"].ToString();
            this.codeTableColumn = dr["codeTableColumn"].ToString();
            this.poradiFiltru = dr["poradiFiltru"].ToString();
            this.jeFiltr = dr["jeFiltr"].ToString();
            this.filtrPovinny = dr["filtrPovinny"].ToString();
            this.cModul_id_viditelnost = dr["cModul_id_viditelnost"].ToString();
            this.pouzitWhereUcetniRok = dr["pouzitWhereUcetniRok"].ToString();
        }

        /// <summary>
        /// Writes the same nineteen fields read by the load method, none of them derived.
        /// </summary>
        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cRDDatovyZdroj_id"] = this.cRDDatovyZdroj_id.Value;
            dr["nazevSql"] = this.nazevSql.Value;
            dr["alias"] = this.alias.Value;
            dr["nadpis"] = this.nadpis.Value;
            dr["popis"] = this.popis.Value;
            dr["plnyPopis"] = this.plnyPopis.Value;
            dr["vyraz"] = this.vyraz.Value;
            dr["poradi"] = this.poradi.Value;
            dr["assemblyName"] = this.assemblyName.Value;
            dr["className"] = this.className.Value;
            dr["datovyTyp"] = this.datovyTyp.Value;
            dr["interniNazevZdroje"] = this.interniNazevZdroje.Value;
            dr["codeTableObject"] = this.codeTableObject.Value;
            dr["codeTableColumn"] = this.codeTableColumn.Value;
            dr["poradiFiltru"] = this.poradiFiltru.Value;
            dr["jeFiltr"] = this.jeFiltr.Value;
            dr["filtrPovinny"] = this.filtrPovinny.Value;
            dr["cModul_id_viditelnost"] = this.cModul_id_viditelnost.Value;
            dr["pouzitWhereUcetniRok"] = this.pouzitWhereUcetniRok.Value;
        }

        public static List<cRDDatovyZdrojSloupec> LoadToList(DBGuid sId, string _where = default(string), CYVETODataCommunication.CYVETODataProviderParameters _addp = default(CYVETODataCommunication.CYVETODataProviderParameters))
        {
            // _where is a raw SQL condition, for example the id in (...) list built in
            // cRDDatovyZdroj.NactiSloupce.
            return new cRDDatovyZdrojSloupec(sId).LoadToList<cRDDatovyZdrojSloupec>(_where, _addp);
        }

        public static List<cRDDatovyZdrojSloupec> LoadToList(DBGuid sId, Expression<Func<cRDDatovyZdrojSloupec, bool>> expression, CYVETODataCommunication.CYVETODataProviderParameters _addp)
        {
            // CYVETOExpressionVisitorForLoadToList turns the lambda into a SQL condition of the
            // same kind, which is then passed to the string overload.
            return LoadToList(sId, CYVETO.Sys.SQLUtils.CYVETOExpressionVisitorForLoadToList.GetSQLWhere(expression, sId), _addp);
        }

        /// <summary>
        /// These wrapper properties and the string interface members below read and write the same
        /// backing fields.
        /// </summary>
        public DBGuid CRDDatovyZdroj_id { get { return this.cRDDatovyZdroj_id; } set { this.cRDDatovyZdroj_id = value; } }
        public DBString NazevSql { get { return this.nazevSql; } set { this.nazevSql = value; } }
        public DBString Alias { get { return this.alias; } set { this.alias = value; } }
        public DBString Nadpis { get { return this.nadpis; } set { this.nadpis = value; } }
        public DBInt Poradi { get { return this.poradi; } set { this.poradi = value; } }

        #region IRDDataSourceColumn

        Guid IDCColumn.ID
        {
            // An empty ID reads as Guid.Empty, and any other text must be a GUID or new Guid
            // throws. Setting Guid.Empty stores null, so SaveDatovyZdrojSDiagramem sees an empty
            // ID and generates a new one.
            get { return string.IsNullOrEmpty(this.ID) ? Guid.Empty : new Guid(this.ID); }
            set { this.ID = value == Guid.Empty ? null : value.ToString(); }
        }

        /// <summary>
        /// The interface Alias and NazevSql mirror the public wrapper properties of the same names,
        /// reading a null field as null. SqlName writes the same nazevSql field, so NazevSql and
        /// SqlName always agree.
        /// </summary>
        string IRDDataSourceColumn.Alias { get { return this.alias.IsNull ? null : this.alias.ToString(); } set { this.alias = value; } }
        string IRDDataSourceColumn.NazevSql { get { return this.nazevSql.IsNull ? null : this.nazevSql.ToString(); } set { this.nazevSql = value; } }

        /// <summary>
        /// SQL nazev sloupce ve filtru je jeho nazev v SQL zdroje.
        /// </summary>
        public string SqlName { get { return this.nazevSql.IsNull ? null : this.nazevSql.ToString(); } set { this.nazevSql = value; } }
        public string Caption { get { return this.nadpis.IsNull ? null : this.nadpis.ToString(); } set { this.nadpis = value; } }
        public string Description { get { return this.popis.IsNull ? null : this.popis.ToString(); } set { this.popis = value; } }
        public string FullDescription { get { return this.plnyPopis.IsNull ? null : this.plnyPopis.ToString(); } set { this.plnyPopis = value; } }
        public string Expression { get { return this.vyraz.IsNull ? null : this.vyraz.ToString(); } set { this.vyraz = value; } }
        /// <summary>
        /// A null order reads as 0, so unsaved columns without an order all sort as 0.
        /// SaveDatovyZdrojSDiagramem overwrites the value with the list position.
        /// </summary>
        public int Order { get { return this.poradi.IsNull ? 0 : this.poradi.ToInt32(); } set { this.poradi = value; } }
        public string AssemblyName { get { return this.assemblyName.IsNull ? null : this.assemblyName.ToString(); } set { this.assemblyName = value; } }
        public string ClassName { get { return this.className.IsNull ? null : this.className.ToString(); } set { this.className = value; } }
        public string CRDDatovyZdrojInterniNazev { get { return this.interniNazevZdroje.IsNull ? null : this.interniNazevZdroje.ToString(); } set { this.interniNazevZdroje = value; } }
        public string CodeTableObject { get { return this.codeTableObject.IsNull ? null : this.codeTableObject.ToString(); } set { this.codeTableObject = value; } }
        public string CodeTableColumn { get { return this.codeTableColumn.IsNull ? null : this.codeTableColumn.ToString(); } set { this.codeTableColumn = value; } }
        /// <summary>
        /// A null filter order also reads as 0.
        /// </summary>
        public int FilterOrder { get { return this.poradiFiltru.IsNull ? 0 : this.poradiFiltru.ToInt32(); } set { this.poradiFiltru = value; } }
        public bool IsFilter { get { return this.jeFiltr.IsTrue; } set { this.jeFiltr = value; } }
        public bool IsFilterUseRequired { get { return this.filtrPovinny.IsTrue; } set { this.filtrPovinny = value; } }
        public bool PouzitWhereUcetniRok { get { return this.pouzitWhereUcetniRok.IsTrue; } set { this.pouzitWhereUcetniRok = value; } }

        public DataTypeEnum DataType
        {
            // The type is stored as the enum member name and parsed back by name. A null field
            // reads as DataTypeEnum.String, and text that names no member makes Enum.Parse throw
            // ArgumentException. Setting DataTypeEnum.String stores "String", which parses back to
            // the same value.
            get { return this.datovyTyp.IsNull ? DataTypeEnum.String : (DataTypeEnum)Enum.Parse(typeof(DataTypeEnum), this.datovyTyp.ToString()); }
            set { this.datovyTyp = value.ToString(); }
        }

        public Guid? CModulIdViditelnost
        {
            get { return this.cModul_id_viditelnost.IsNull ? (Guid?)null : this.cModul_id_viditelnost.ToGuid(); }
            // Null and DBGuid.Null map to each other, so "no module" is stored as a null field
            // rather than an empty GUID.
            set { this.cModul_id_viditelnost = value.HasValue ? (DBGuid)value.Value : DBGuid.Null; }
        }

        public Guid cRDDatovyZdrojId
        {
            get { return this.cRDDatovyZdroj_id.IsNull ? Guid.Empty : this.cRDDatovyZdroj_id.ToGuid(); }
            // Guid.Empty and DBGuid.Null map to each other. SaveDatovyZdrojSDiagramem tests for
            // Guid.Empty to find columns without an owner and assigns them to the source it is
            // saving.
            set { this.cRDDatovyZdroj_id = value == Guid.Empty ? DBGuid.Null : (DBGuid)value; }
        }

        /// <summary>
        /// Zdroj, v jehoz navrhu se sloupec prave pouziva (neuklada se).
        /// </summary>
        public Guid CRDDatovyZdrojIdCurrent { get { return this.cRDDatovyZdrojIdCurrent; } set { this.cRDDatovyZdrojIdCurrent = value; } }

        #endregion
    }
}
