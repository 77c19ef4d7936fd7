using System;
using System.Data;
using CYVETO.CYVETOFramework;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Definice uzivatelske sestavy nad datovym zdrojem: nadpis, orientace a velikost stranky,
    /// co se tiskne v zahlavi, styl, vlastnik a dispozice (kdo smi sestavu menit, viz DispositionEnum).
    /// </summary>
    [Serializable]
    public class cRDReportDefinition : SmallBaseObject
    {
        private DBGuid cRDDatovyZdroj_id;
        private DBString jmeno;
        private DBString nadpis;
        private DBBool naVysku;
        private DBBool zobrazitOrganizaci;
        private DBBool zobrazitIC;
        private DBBool zobrazitDatumTisku;
        private DBBool zobrazitTridiciKriteria;
        private DBBool zobrazitVyberovaKriteria;
        private DBBool zobrazitUcelVznikuOrganizace;
        private DBString dispozice;
        private DBGuid cUzivatel_id_vlastnik;
        private DBString velikostStranky;
        private DBBool potlacitDuplicity;
        private DBGuid cRDReportDefinitionStyle_id;

        private cRDReportDefinition()
        {
        }

        public cRDReportDefinition(DBGuid sId)
            : base(sId)
        {
        }

        public override string SQLObjectName
        {
            get { return "cRDReportDefinition"; }
        }

        public override bool JeToModelovanyObjekt
        {
            get { return true; }
        }

        protected override void FillPropertiesFromDataRowAfterLoadMDA(DataRow dr)
        {
            this.cRDDatovyZdroj_id = dr["cRDDatovyZdroj_id"].ToString();
            this.jmeno = dr["jmeno"].ToString();
            this.nadpis = dr["nadpis"].ToString();
            this.naVysku = dr["naVysku"].ToString();
            this.zobrazitOrganizaci = dr["zobrazitOrganizaci"].ToString();
            this.zobrazitIC = dr["zobrazitIC"].ToString();
            this.zobrazitDatumTisku = dr["zobrazitDatumTisku"].ToString();
            this.zobrazitTridiciKriteria = dr["zobrazitTridiciKriteria"].ToString();
            this.zobrazitVyberovaKriteria = dr["zobrazitVyberovaKriteria"].ToString();
            this.zobrazitUcelVznikuOrganizace = dr["zobrazitUcelVznikuOrganizace"].ToString();
            this.dispozice = dr["dispozice"].ToString();
            this.cUzivatel_id_vlastnik = dr["cUzivatel_id_vlastnik"].ToString();
            this.velikostStranky = dr["velikostStranky"].ToString();
            this.potlacitDuplicity = dr["potlacitDuplicity"].ToString();
            this.cRDReportDefinitionStyle_id = dr["cRDReportDefinitionStyle_id"].ToString();
        }

        protected override void FillDataRowFromPropertiesBeforeSaveMDA(DataRow dr)
        {
            dr["cRDDatovyZdroj_id"] = this.cRDDatovyZdroj_id.Value;
            dr["jmeno"] = this.jmeno.Value;
            dr["nadpis"] = this.nadpis.Value;
            dr["naVysku"] = this.naVysku.Value;
            dr["zobrazitOrganizaci"] = this.zobrazitOrganizaci.Value;
            dr["zobrazitIC"] = this.zobrazitIC.Value;
            dr["zobrazitDatumTisku"] = this.zobrazitDatumTisku.Value;
            dr["zobrazitTridiciKriteria"] = this.zobrazitTridiciKriteria.Value;
            dr["zobrazitVyberovaKriteria"] = this.zobrazitVyberovaKriteria.Value;
            dr["zobrazitUcelVznikuOrganizace"] = this.zobrazitUcelVznikuOrganizace.Value;
            dr["dispozice"] = this.dispozice.Value;
            dr["cUzivatel_id_vlastnik"] = this.cUzivatel_id_vlastnik.Value;
            dr["velikostStranky"] = this.velikostStranky.Value;
            dr["potlacitDuplicity"] = this.potlacitDuplicity.Value;
            dr["cRDReportDefinitionStyle_id"] = this.cRDReportDefinitionStyle_id.Value;
        }

        public DBGuid CRDDatovyZdroj_id { get { return this.cRDDatovyZdroj_id; } set { this.cRDDatovyZdroj_id = value; } }
        public DBString Jmeno { get { return this.jmeno; } set { this.jmeno = value; } }
        public DBString Nadpis { get { return this.nadpis; } set { this.nadpis = value; } }
        public DBBool NaVysku { get { return this.naVysku; } set { this.naVysku = value; } }
        public DBBool ZobrazitOrganizaci { get { return this.zobrazitOrganizaci; } set { this.zobrazitOrganizaci = value; } }
        public DBBool ZobrazitIC { get { return this.zobrazitIC; } set { this.zobrazitIC = value; } }
        public DBBool ZobrazitDatumTisku { get { return this.zobrazitDatumTisku; } set { this.zobrazitDatumTisku = value; } }
        public DBBool ZobrazitTridiciKriteria { get { return this.zobrazitTridiciKriteria; } set { this.zobrazitTridiciKriteria = value; } }
        public DBBool ZobrazitVyberovaKriteria { get { return this.zobrazitVyberovaKriteria; } set { this.zobrazitVyberovaKriteria = value; } }
        public DBBool ZobrazitUcelVznikuOrganizace { get { return this.zobrazitUcelVznikuOrganizace; } set { this.zobrazitUcelVznikuOrganizace = value; } }
        public DBString Dispozice { get { return this.dispozice; } set { this.dispozice = value; } }
        public DBGuid CUzivatel_id_vlastnik { get { return this.cUzivatel_id_vlastnik; } set { this.cUzivatel_id_vlastnik = value; } }
        public DBString VelikostStranky { get { return this.velikostStranky; } set { this.velikostStranky = value; } }
        public DBBool PotlacitDuplicity { get { return this.potlacitDuplicity; } set { this.potlacitDuplicity = value; } }
        public DBGuid CRDReportDefinitionStyle_id { get { return this.cRDReportDefinitionStyle_id; } set { this.cRDReportDefinitionStyle_id = value; } }
    }
}
