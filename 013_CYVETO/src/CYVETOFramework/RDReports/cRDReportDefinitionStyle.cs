/*
 * Model object for one report-definition style, whose only own data is the text column popis. The
 * framework fills the field from a loaded DataRow and writes it back before saving. The Popis
 * property gives direct read and write access to that field, and the base class supplies identity,
 * loading and saving.
 */
using System;
using System.Data;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Styl definice sestavy (cRDReportDefinition.CRDReportDefinitionStyle_id); agenda stylu ho
    /// ukazuje a edituje jeho popisem.
    /// </summary>
    [Serializable]
    public class cRDReportDefinitionStyle : SmallBaseObject
    {
        private DBString popis;

        private cRDReportDefinitionStyle()
        {
        }

        public cRDReportDefinitionStyle(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDReportDefinitionStyle"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // The column value goes through ToString before the assignment, so the field is built
            // from text even when the column holds DBNull.
            this.popis = dr["popis"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes the wrapped Value and not the DBString itself, so the row gets a value it can
            // store.
            dr["popis"] = this.popis.Value;
        }

        public DBString Popis { get { return this.popis; } set { this.popis = value; } }
    }
}
