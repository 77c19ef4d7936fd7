/*
 * Forwards five report-definition operations (saving a form report with lists of fields to store
 * and to delete, export, import, copying a report design, loading a design from the database) to
 * cRDReportDefinitionSingl. Each static method checks CYVETO.Sys.AvTrace.OnlyOneProxy first. When
 * it is set, the call goes through CallProcedure.Invoke with the target type, the method name as a
 * string and the arguments in declaration order, and the untyped result is cast back. Otherwise a
 * new cRDReportDefinitionSingl is created and called directly. No state is kept between calls on
 * either path.
 */
namespace CYVETO.CYVETOFramework.RDReports
{
    using System.Collections.Generic;
    using CYVETO.CYVETOFramework;

    /// <summary>
    /// Vola cRDReportDefinitionSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cRDReportDefinitionSingl_Proxy
    {
        /// <summary>
        /// Returns the string result of cRDReportDefinitionSingl.UlozFormReport unchanged; the two
        /// lists are passed through as given, with no check for null or for a field appearing in
        /// both.
        /// </summary>
        public static string UlozFormReport(cRDReportDefinition reportDefinition, List<cRDFieldDefinition> ulozit, List<cRDFieldDefinition> smazat)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The method name travels as a plain string, so renaming the target method
                // compiles fine but fails only when this path runs; the argument array must keep
                // the target's parameter order.
                return ((string)(CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "UlozFormReport", new object[] {
                    reportDefinition,
                    ulozit,
                    smazat})));
            }
            // A fresh instance per call means the local path shares no state with earlier calls,
            // just as each CallProcedure call starts anew.
            cRDReportDefinitionSingl singl = new cRDReportDefinitionSingl();
            return singl.UlozFormReport(reportDefinition, ulozit, smazat);
        }

        public static string ExportReport(DBGuid sId, System.Guid[] ids)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "ExportReport", new object[] {
                    sId,
                    ids})));
            }
            return new cRDReportDefinitionSingl().ExportReport(sId, ids);
        }

        public static CYVETO.CYVETOFramework.RD.RDProtocol ImportReport(DBGuid sId, string xml)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The untyped result is cast to RDProtocol; a result of any other type throws
                // InvalidCastException here instead of in the caller.
                return ((CYVETO.CYVETOFramework.RD.RDProtocol)(CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "ImportReport", new object[] {
                    sId,
                    xml})));
            }
            return new cRDReportDefinitionSingl().ImportReport(sId, xml);
        }

        public static CYVETO.CYVETOFramework.Interfaces.Reports.IReportDesign CopyReportDesign(cRDReportDefinition reportDefinition, CYVETO.CYVETOFramework.Interfaces.Reports.IReportDesign reportDesign)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((CYVETO.CYVETOFramework.Interfaces.Reports.IReportDesign)(CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "CopyReportDesign", new object[] {
                    reportDefinition,
                    reportDesign})));
            }
            return new cRDReportDefinitionSingl().CopyReportDesign(reportDefinition, reportDesign);
        }

        public static CYVETO.CYVETOFramework.Interfaces.Reports.IReportDesign NactiReportDesignZDb(RDReportDefinitionDBObjects reportDefinition, CYVETO.CYVETOFramework.Interfaces.Reports.IReportDesign reportDesign)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((CYVETO.CYVETOFramework.Interfaces.Reports.IReportDesign)(CallProcedure.Invoke(typeof(cRDReportDefinitionSingl), "NactiReportDesignZDb", new object[] {
                    reportDefinition,
                    reportDesign})));
            }
            return new cRDReportDefinitionSingl().NactiReportDesignZDb(reportDefinition, reportDesign);
        }
    }
}
