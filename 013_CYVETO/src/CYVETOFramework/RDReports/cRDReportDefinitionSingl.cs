using System;
using System.Collections.Generic;
using CYVETO.CYVETOFramework;
using CYVETO.CYVETOFramework.Attribute;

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
            reportDefinition.BeginTransaction();
            try
            {
                reportDefinition.ServerSave();
                foreach (cRDFieldDefinition prvek in ulozit)
                {
                    prvek.SessionId = reportDefinition.SessionId;
                    prvek.CRDReportDefinition_id = reportDefinition.ID;
                    prvek.ServerSave();
                }
                foreach (cRDFieldDefinition prvek in smazat)
                {
                    prvek.SessionId = reportDefinition.SessionId;
                    prvek.ServerHardDelete(prvek.ID);
                }
                reportDefinition.CommitTransaction();
            }
            catch
            {
                reportDefinition.RollbackTransaction();
                throw;
            }
            return reportDefinition.ID;
        }
    }
}
