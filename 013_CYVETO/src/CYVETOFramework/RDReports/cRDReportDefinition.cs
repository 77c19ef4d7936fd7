/*
 * Holds a user report definition over a data source and acts as an IReportDesign for the designer.
 * Besides the stored header fields it keeps three lazily filled caches: the columns, the groups
 * and the data source, all of which a load resets to null. ServerSave writes the definition first.
 * Then, for each child cache that is not null, it deletes the stored children and inserts the
 * cached ones again with fresh positions. Columns and Groups adapt foreign IColumn and IGroup
 * objects into this module's classes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Definice uzivatelske sestavy nad datovym zdrojem: nadpis, orientace a velikost stranky,
    /// co se tiskne v zahlavi, styl, vlastnik a dispozice (kdo smi sestavu menit, viz DispositionEnum).
    /// Jako navrh sestavy (IReportDesign) nese i sloupce a skupiny; byly-li nacteny nebo nastaveny,
    /// ulozi se s definici (nahradi ulozene).
    /// </summary>
    [Serializable]
    public class cRDReportDefinition : SmallBaseObject, IReportDesign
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
        /// <summary>
        /// Disposition code, kept as text; this class does not interpret it.
        /// </summary>
        private DBString dispozice;
        private DBGuid cUzivatel_id_vlastnik;
        private DBString velikostStranky;
        private DBBool potlacitDuplicity;
        private DBGuid cRDReportDefinitionStyle_id;
        /// <summary>
        /// Child caches: null means neither loaded nor set, which ServerSave treats as leaving the
        /// stored rows untouched.
        /// </summary>
        private List<cRDColumnDefinition> rDColumnDefinitions;
        private List<cRDGroupDefinition> rDGroupDefinition;
        /// <summary>
        /// Cached data source; it is loaded on first read from cRDDatovyZdroj_id and dropped
        /// whenever that id is set.
        /// </summary>
        private IRDDatovyZdroj rDDatovyZdroj;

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
            // Clearing the caches after a load keeps children of a previously loaded definition
            // from being shown or saved under this one.
            this.rDColumnDefinitions = null;
            this.rDGroupDefinition = null;
            this.rDDatovyZdroj = null;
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

        /// <summary>
        /// Ulozi definici; nactene nebo nastavene sloupce a skupiny nahradi ty ulozene.
        /// </summary>
        public override void ServerSave()
        {
            // The definition row is saved first; the child rows below are then keyed by its ID.
            base.ServerSave();
            // ID must parse as a GUID here, otherwise the Guid constructor throws after the
            // definition itself has already been saved.
            string podminka = "cRDReportDefinition_id = '" + new Guid(this.ID) + "'";
            // An empty list still passes this test, so it deletes every stored column; only null
            // leaves them alone.
            if (this.rDColumnDefinitions != null)
            {
                // Delete then insert: every stored column is hard-deleted and the cached ones are
                // inserted anew, so removed columns disappear and nothing is matched by identity.
                foreach (cRDColumnDefinition ulozeny in cRDColumnDefinition.LoadToList(this.SessionId, podminka))
                    ulozeny.ServerHardDelete();
                int poradi = 0;
                foreach (cRDColumnDefinition sloupec in this.rDColumnDefinitions)
                {
                    sloupec.SessionId = this.SessionId;
                    sloupec.CRDReportDefinition_id = this.ID;
                    // Positions follow list order from 0. For example, a list [B, A] stores B with
                    // poradi 0 and A with 1, whatever poradi they carried before.
                    sloupec.Poradi = poradi++;
                    // Each column is marked new so it is saved as a fresh row, including columns
                    // loaded earlier whose rows were just deleted.
                    sloupec.JeToNovyObjekt = true;
                    sloupec.ServerSave();
                }
            }
            if (this.rDGroupDefinition != null)
            {
                // Groups follow the same delete, renumber and reinsert sequence as columns.
                foreach (cRDGroupDefinition ulozena in cRDGroupDefinition.LoadToList(this.SessionId, podminka))
                    ulozena.ServerHardDelete();
                int poradi = 0;
                foreach (cRDGroupDefinition skupina in this.rDGroupDefinition)
                {
                    skupina.SessionId = this.SessionId;
                    skupina.CRDReportDefinition_id = this.ID;
                    skupina.Poradi = poradi++;
                    skupina.JeToNovyObjekt = true;
                    skupina.ServerSave();
                }
            }
        }

        /// <summary>
        /// Sloupce sestavy podle poradi (u ulozene definice se pri prvnim cteni nactou).
        /// </summary>
        public List<cRDColumnDefinition> RDColumnDefinitions
        {
            get
            {
                // A new or unidentified definition starts with an empty list; a saved one loads
                // its columns ordered by poradi, with null counted as 0. Reading fills the cache,
                // so a later ServerSave rewrites the columns even if nothing was changed.
                if (this.rDColumnDefinitions == null)
                    this.rDColumnDefinitions = this.JeToNovyObjekt || string.IsNullOrEmpty(this.ID) ? new List<cRDColumnDefinition>()
                        : cRDColumnDefinition.LoadToList(this.SessionId, "cRDReportDefinition_id = '" + new Guid(this.ID) + "'").OrderBy(c => c.Poradi.IsNull ? 0 : c.Poradi.ToInt32()).ToList();
                return this.rDColumnDefinitions;
            }
            set { this.rDColumnDefinitions = value; }
        }

        /// <summary>
        /// Skupiny sestavy podle poradi (u ulozene definice se pri prvnim cteni nactou).
        /// </summary>
        public List<cRDGroupDefinition> RDGroupDefinition
        {
            get
            {
                // Same lazy load as RDColumnDefinitions, but for groups.
                if (this.rDGroupDefinition == null)
                    this.rDGroupDefinition = this.JeToNovyObjekt || string.IsNullOrEmpty(this.ID) ? new List<cRDGroupDefinition>()
                        : cRDGroupDefinition.LoadToList(this.SessionId, "cRDReportDefinition_id = '" + new Guid(this.ID) + "'").OrderBy(g => g.Poradi.IsNull ? 0 : g.Poradi.ToInt32()).ToList();
                return this.rDGroupDefinition;
            }
            set { this.rDGroupDefinition = value; }
        }

        #region IReportDesign

        /// <summary>
        /// Prenese navrh (jmeno, nadpis, orientaci, zdroj, sloupce a skupiny) do jineho navrhu.
        /// </summary>
        public void Copy(IReportDesign reportDefinition)
        {
            // Copies this definition into the given design; the parameter is the target despite
            // its name.
            PropertiesCopier.Copy<IReportDesign>(this, reportDefinition);
        }

        /// <summary>
        /// The explicit implementations return plain strings, or null when the stored value is
        /// null; the DBString properties below keep the same names for persistence.
        /// </summary>
        string IReportDesign.Jmeno { get { return this.jmeno.IsNull ? null : this.jmeno.ToString(); } set { this.jmeno = value; } }
        string IReportDesign.Nadpis { get { return this.nadpis.IsNull ? null : this.nadpis.ToString(); } set { this.nadpis = value; } }

        public bool Portrait { get { return this.naVysku.IsTrue; } set { this.naVysku = value; } }

        public IRDDatovyZdroj RDDatovyZdroj
        {
            get
            {
                // The source is loaded once from the stored id through ClientLoad. With a null id
                // it stays null and the check is repeated on every read.
                if (this.rDDatovyZdroj == null && !this.cRDDatovyZdroj_id.IsNull)
                    this.rDDatovyZdroj = (cRDDatovyZdroj)new cRDDatovyZdroj(this.SessionId).ClientLoad(this.cRDDatovyZdroj_id.ToString());
                return this.rDDatovyZdroj;
            }
            set
            {
                this.rDDatovyZdroj = value;
                // Keeps the stored id in step with the assigned source; assigning null clears
                // both.
                this.cRDDatovyZdroj_id = value == null ? DBGuid.Null : (DBGuid)value.ID;
            }
        }

        public ICollection<IColumn> Columns
        {
            // Returns a new list on each read, so adding to it or removing from it does not change
            // the definition; assign Columns to change the columns.
            get { return this.RDColumnDefinitions.Cast<IColumn>().ToList(); }
            // Each incoming column is kept as it is when it is already a cRDColumnDefinition;
            // otherwise it is copied into a new one under this session. The result replaces the
            // cache, so the next ServerSave rewrites the stored columns.
            set { this.RDColumnDefinitions = value.Select(c => prevezmi(c, new cRDColumnDefinition(this.SessionId))).ToList(); }
        }

        public ICollection<IGroup> Groups
        {
            // As with Columns, the returned list is a copy and the setter converts each group.
            get { return this.RDGroupDefinition.Cast<IGroup>().ToList(); }
            set { this.RDGroupDefinition = value.Select(g => prevezmi(g, new cRDGroupDefinition(this.SessionId))).ToList(); }
        }

        /// <summary>
        /// Sloupec (skupina) definice: ten zdrojovy, je-li uz tohoto typu, jinak novy se stejne
        /// pojmenovanymi vlastnostmi navrhare (nadpis, razeni, agregace, sirka, zarovnani).
        /// </summary>
        private static T prevezmi<T>(object zdroj, T novy) where T : SmallBaseObject
        {
            // Objects already of type T are reused by reference and novy is discarded; anything
            // else is copied into novy through its matching property names.
            if (zdroj is T)
                return (T)zdroj;
            PropertiesCopier.Copy(zdroj, novy);
            return novy;
        }

        #endregion

        /// <summary>
        /// Setting the id drops the cached source, so the next RDDatovyZdroj read loads the new
        /// one.
        /// </summary>
        public DBGuid CRDDatovyZdroj_id { get { return this.cRDDatovyZdroj_id; } set { this.cRDDatovyZdroj_id = value; this.rDDatovyZdroj = null; } }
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
