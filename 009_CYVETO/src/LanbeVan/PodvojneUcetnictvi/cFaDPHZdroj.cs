/*
 * Maps two columns of a VAT record, the storno flag and the link to a VAT calculation item,
 * between a DataRow and typed fields. Only these two columns pass through this class's load and
 * save hooks.
 */
using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.LanbeVan.PodvojneUcetnictvi
{
    /// <summary>
    /// Zaznam evidence DPH k dokladu (cObject_id, zdroj cObject_id_Zdroj, zaklad a DPH): stornovany zaznam
    /// a zaznam zahrnuty do vypoctu priznani DPH (cFaDPHVypocetPol_id) nelze opravit.
    /// </summary>
    [Serializable]
    public class cFaDPHZdroj : SmallBaseObject
    {
        private DBBool storno;
        private DBGuid cFaDPHVypocetPol_id;

        private cFaDPHZdroj()
        {
        }

        public cFaDPHZdroj(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cFaDPHZdroj"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            // Both values go through ToString: a bit becomes "True" or "False", a guid its text
            // form, and a NULL an empty string.
            this.storno = dr["storno"].ToString();
            this.cFaDPHVypocetPol_id = dr["cFaDPHVypocetPol_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            // Writes back the same two columns the load hook reads.
            dr["storno"] = this.storno.Value;
            dr["cFaDPHVypocetPol_id"] = this.cFaDPHVypocetPol_id.Value;
        }

        public DBBool Storno { get { return this.storno; } set { this.storno = value; } }
        public DBGuid CFaDPHVypocetPol_id { get { return this.cFaDPHVypocetPol_id; } set { this.cFaDPHVypocetPol_id = value; } }
    }
}
