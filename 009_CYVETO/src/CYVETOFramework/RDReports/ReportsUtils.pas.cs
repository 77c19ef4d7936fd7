/*
 * Helpers for the report tools: one opens a timer sub-agenda filtered to a single data source or
 * report definition, and the other turns an XML parameter string into a DataTable with an extra
 * hidden ID column. The two methods share no state and can be called in any order.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;

namespace CYVETO.CYVETOFramework.RDReports
{
    public class ReportsUtils
    {
        public static void SpustPodAgenduRDTimer(CYVETO.CYVETOFramework.PraAgenda nadAgenda, string nadpisAgendy, string cRDDatovyZdroj_id = "", string cRDReportDefinition_id = "")
        {
            // A non-empty data source id takes precedence over the report definition id, so ("",
            // "R1") gives key cRDReportDefinition_id, value R1 and sub-agenda name
            // PodAgendaRDTimer_R1.
            string keyID = String.IsNullOrEmpty(cRDDatovyZdroj_id)? "cRDReportDefinition_id" : "cRDDatovyZdroj_id";
            string value = String.IsNullOrEmpty(cRDDatovyZdroj_id) ? cRDReportDefinition_id : cRDDatovyZdroj_id;
            Hashtable masterFilter = new Hashtable()
            {
                { keyID, value }
            };

            AgendaRDTimer agendaRDTimer = new AgendaRDTimer(nadAgenda, masterFilter, "PodAgendaRDTimer_" + value, "PodAgenda_AgendaRDTimer", "Časovač - " + nadpisAgendy, cRDDatovyZdroj_id, cRDReportDefinition_id);
           CYVETO.Prizpusobeni.CYVETOAplication.Instance.GetMainAppFormObject().SpustPodAgendu(agendaRDTimer);
        }

        public static DataTable GetDataTableFromXmlParams(String xmlParams)
        {
            StringReader sr = new StringReader(xmlParams);
            DataSet myDataSetXmlWrite = new DataSet();
            // XML containing a DTD makes the read throw instead of being processed.
            myDataSetXmlWrite.ReadXml(System.Xml.XmlReader.Create(sr, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }));
            // Only the first table read from the XML gets the ID column and is returned.
            myDataSetXmlWrite.Tables[0].Columns.Add("ID", typeof(System.Guid));
            myDataSetXmlWrite.Tables[0].Columns["ID"].DefaultValue = new Guid();
            // Hidden mapping keeps the added ID column out of any XML written from this table.
            myDataSetXmlWrite.Tables[0].Columns["ID"].ColumnMapping = System.Data.MappingType.Hidden;
            return myDataSetXmlWrite.Tables[0];
        }
    }
}
