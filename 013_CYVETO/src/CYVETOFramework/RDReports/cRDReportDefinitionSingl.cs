/*
 * Runs the server-side operations on report definitions. These are saving a form report, exporting
 * and importing definitions as DataSet XML, and filling designer objects from a definition. Saving
 * and importing each run inside one transaction opened on a report definition instance, and any
 * failure rolls back and rethrows. Export writes the definition table first and then its three
 * child tables. Import reads them back in the same parent-before-child order, deleting a
 * definition's stored children before the imported ones are inserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;
using CYVETO.CYVETOFramework.Interfaces.Reports;
using CYVETO.CYVETOFramework.RD;

namespace CYVETO.CYVETOFramework.RDReports
{
    /// <summary>
    /// Serverove operace definic sestav.
    /// </summary>
    [ServerSide(ServerMode.PartialServerSideWithLocal)]
    public class cRDReportDefinitionSingl : cBaseForSingl
    {
        public cRDReportDefinitionSingl()
        {
        }

        /// <summary>
        /// Ulozi formularovou sestavu: definici, jeji prvky (nove navazane na definici) a smaze
        /// odebrane prvky, vse v jedne transakci. Vraci ID definice.
        /// </summary>
        [MethodSingl]
        public string UlozFormReport(cRDReportDefinition reportDefinition, List<cRDFieldDefinition> ulozit, List<cRDFieldDefinition> smazat)
        {
            // The whole save runs between BeginTransaction and CommitTransaction on the
            // definition.
            reportDefinition.BeginTransaction();
            try
            {
                // Saving the definition also rewrites its columns and groups whenever their caches
                // are not null.
                reportDefinition.ServerSave();
                foreach (cRDFieldDefinition prvek in ulozit)
                {
                    prvek.SessionId = reportDefinition.SessionId;
                    // Every element to save is linked to this definition, overriding whatever
                    // owner it carried.
                    prvek.CRDReportDefinition_id = reportDefinition.ID;
                    prvek.ServerSave();
                }
                foreach (cRDFieldDefinition prvek in smazat)
                {
                    prvek.SessionId = reportDefinition.SessionId;
                    // Elements to delete are removed by their own ID; their owner is not checked.
                    prvek.ServerHardDelete(prvek.ID);
                }
                reportDefinition.CommitTransaction();
            }
            catch
            {
                // Rollback undoes the whole save, and the original exception is rethrown
                // unchanged.
                reportDefinition.RollbackTransaction();
                throw;
            }
            return reportDefinition.ID;
        }

        /// <summary>
        /// Exportuje definice sestav ids s jejich sloupci, skupinami a prvky formulare jako XML
        /// DataSetu se schematem (datove zdroje se exportuji zvlast).
        /// </summary>
        [MethodSingl]
        public string ExportReport(DBGuid sId, Guid[] ids)
        {
            DataSet ds = new DataSet("DefiniceSestav");
            // With no ids no table is added, so the result is the XML of an empty DataSet.
            if (ids.Length > 0)
            {
                // Builds a quoted, comma-separated id list for the IN conditions below; for
                // example, two ids give 'id1','id2'.
                string seznam = string.Join(",", ids.Select(id => "'" + id + "'"));
                cRDDatovyZdrojSingl.pridejTabulku(ds, "cRDReportDefinition", sId, "id in (" + seznam + ")");
                // Child tables are selected by owner id, so only rows of the exported definitions
                // are included.
                foreach (string podrizeny in podrizene)
                    cRDDatovyZdrojSingl.pridejTabulku(ds, podrizeny, sId, "cRDReportDefinition_id in (" + seznam + ")");
            }
            StringWriter sw = new StringWriter();
            // WriteSchema embeds the schema so ImportReport can read it back with ReadSchema.
            ds.WriteXml(sw, XmlWriteMode.WriteSchema);
            return sw.ToString();
        }

        private static readonly string[] podrizene = { "cRDColumnDefinition", "cRDGroupDefinition", "cRDFieldDefinition" };

        /// <summary>
        /// Importuje export definic v jedne transakci: definici se stejnym id prepise a jeji sloupce,
        /// skupiny a prvky nahradi importovanymi, ostatni vlozi. Vraci protokol (radek na definici).
        /// </summary>
        [MethodSingl]
        public RDProtocol ImportReport(DBGuid sId, string xml)
        {
            DataSet ds = new DataSet();
            ds.ReadXml(new StringReader(xml), XmlReadMode.ReadSchema);
            RDProtocol protokol = new RDProtocol();
            // This instance is only the transaction carrier; nothing is saved through it.
            cRDReportDefinition transakce = new cRDReportDefinition(sId);
            transakce.BeginTransaction();
            try
            {
                // Definitions are imported first, then each definition's stored children are
                // deleted, and only after that are the children imported, so the deletes never
                // touch imported rows.
                List<cRDReportDefinition> definice = cRDDatovyZdrojSingl.importuj<cRDReportDefinition>(new cRDReportDefinition(sId), ds);
                foreach (cRDReportDefinition d in definice)
                {
                    string podminka = "cRDReportDefinition_id = '" + new Guid(d.ID) + "'";
                    foreach (cRDColumnDefinition o in cRDColumnDefinition.LoadToList(sId, podminka))
                        o.ServerHardDelete();
                    foreach (cRDGroupDefinition o in cRDGroupDefinition.LoadToList(sId, podminka))
                        o.ServerHardDelete();
                    foreach (cRDFieldDefinition o in cRDFieldDefinition.LoadToList(sId, podminka))
                        o.ServerHardDelete();
                    // JeToNovyObjektZaloha decides whether the row is reported as inserted or
                    // overwritten, giving one protocol line per definition.
                    protokol.Pridej(string.Format("Definice sestavy {0}: {1}", d.Jmeno, d.JeToNovyObjektZaloha ? "vložena" : "přepsána"));
                }
                cRDDatovyZdrojSingl.importuj<cRDColumnDefinition>(new cRDColumnDefinition(sId), ds);
                cRDDatovyZdrojSingl.importuj<cRDGroupDefinition>(new cRDGroupDefinition(sId), ds);
                cRDDatovyZdrojSingl.importuj<cRDFieldDefinition>(new cRDFieldDefinition(sId), ds);
                transakce.CommitTransaction();
            }
            catch
            {
                // Any failure rolls back every delete and import, then rethrows.
                transakce.RollbackTransaction();
                throw;
            }
            return protokol;
        }

        /// <summary>
        /// Prenese ulozenou definici (se sloupci, skupinami a zdrojem) do navrhu reportDesign;
        /// navrh typu ReportDesignData dostane i vlastnika definice.
        /// </summary>
        [MethodSingl]
        public IReportDesign CopyReportDesign(cRDReportDefinition reportDefinition, IReportDesign reportDesign)
        {
            reportDefinition.Copy(reportDesign);
            ReportDesignData data = reportDesign as ReportDesignData;
            // The owner is added only for a ReportDesignData target, and only when the definition
            // has an owner.
            if (data != null && !reportDefinition.CUzivatel_id_vlastnik.IsNull)
                data.Owner = reportDefinition.CUzivatel_id_vlastnik.ToGuid();
            return reportDesign;
        }

        /// <summary>
        /// Naplni navrh z predane definice, jejiho zdroje, sloupcu a skupin (neulozenych).
        /// </summary>
        [MethodSingl]
        public IReportDesign NactiReportDesignZDb(RDReportDefinitionDBObjects reportDefinition, IReportDesign reportDesign)
        {
            cRDReportDefinition definice = reportDefinition.RDReportDefinition;
            // Only the parts that were passed in override the definition's own; the others stay
            // null and are loaded by the definition's getters when read.
            if (reportDefinition.RDColumnDefinitions != null)
                definice.RDColumnDefinitions = reportDefinition.RDColumnDefinitions;
            if (reportDefinition.RDGroupDefinitions != null)
                definice.RDGroupDefinition = reportDefinition.RDGroupDefinitions;
            if (reportDefinition.RDDatovyZdroj != null)
                definice.RDDatovyZdroj = reportDefinition.RDDatovyZdroj;
            definice.Copy(reportDesign);
            return reportDesign;
        }
    }
}
