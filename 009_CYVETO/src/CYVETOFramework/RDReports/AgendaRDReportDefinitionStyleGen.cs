/*
 * Configures a grid agenda over report definition styles. Rows are loaded through the procedure
 * cRDReportDefinitionStyle, and the single column popis is shown under the heading Popis and bound
 * to HL.popis in SQL. Records open in frmRDReportDefinitionStyle, and new business objects are
 * created for the current session's ID. The base AgendaGrid calls these overrides, and each one
 * only returns or registers a fixed value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CYVETO.XAMLControls.Agendy;
using CYVETO.LanbeVan.SharedClasses;
using CYVETO.WinControls.Agendy;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.SpolCiselniky;

namespace CYVETO.CYVETOFramework.RDReports
{
    public class AgendaRDReportDefinitionStyleGen : CYVETO.CYVETOFramework.AgendaGrid
    {
        public AgendaRDReportDefinitionStyleGen(IDefiniceAgendy agenda)
            : base(agenda)
        { }

        public AgendaRDReportDefinitionStyleGen(PraAgenda.NoInitializeEnum ee)
            : base(ee)
        { }

        public AgendaRDReportDefinitionStyleGen(PraAgenda nadAgenda, System.Collections.Hashtable addp, string IDAgendy, string idForXML, string nadpisNadAgendou)
            : base(nadAgenda, addp, IDAgendy, idForXML, nadpisNadAgendou)
        { }

        public override string ProceduraProNacteni
        {
            get { return "cRDReportDefinitionStyle"; }
        }

        /// <summary>
        /// Maps the data column key to its grid heading. The key must be the same one that
        /// SetSQLColumnMappingGrid binds below.
        /// </summary>
        protected override Dictionary<string, string> GetColumnMapping()
        {
            return new Dictionary<string, string>()
            {
                { "popis", "Popis" }
            };
        }

        protected override void SetSQLColumnMapping()
        {
            SetSQLColumnMappingGrid("popis", "HL.popis");
        }

        public override Type GetTypeOfEditForm()
        {
            return typeof(frmRDReportDefinitionStyle);
        }

        public override SmallBaseObject GetBusinessObject()
        {
            return new cRDReportDefinitionStyle(Session.Current.ID);
        }

        /// <summary>
        /// Returns the same object name as ProceduraProNacteni.
        /// </summary>
        public override string SQLObjectNameProHistorii
        {
            get { return "cRDReportDefinitionStyle"; }
        }
    }
}
