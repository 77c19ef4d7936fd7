/*
 * Static entry points for the cRDDatovyZdrojSingl operations. When CYVETO.Sys.AvTrace.OnlyOneProxy
 * is set, each method packs its arguments in order into an object array, hands them to
 * CallProcedure.Invoke with the type and the method name as a string, and casts the result.
 * Otherwise it runs the operation on a new local instance. The strings and argument order must
 * keep matching the methods of cRDDatovyZdrojSingl, since nothing checks them at compile time.
 */
namespace CYVETO.CYVETOFramework.RD
{
    using System;
    using System.Collections.Generic;
    using CYVETO.CYVETOFramework;
    using CYVETO.CYVETOFramework.Interfaces.Reports;

    /// <summary>
    /// Vola cRDDatovyZdrojSingl primo nebo pres CallProcedure (jeden proxy server).
    /// </summary>
    public class cRDDatovyZdrojSingl_Proxy
    {
        public static string SaveDatovyZdrojSDiagramem(cRDDatovyZdroj bo, string diagramXml, IProcObjectBusiness procObjectBusiness)
        {
            // The same flag chooses the route in all four methods; the local branch runs when the
            // flag is false.
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "SaveDatovyZdrojSDiagramem", new object[] {
                    bo,
                    diagramXml,
                    procObjectBusiness})));
            }
            return new cRDDatovyZdrojSingl().SaveDatovyZdrojSDiagramem(bo, diagramXml, procObjectBusiness);
        }

        public static string ExportRDDatovyZdrojs(DBGuid sId, Guid[] ids)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((string)(CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "ExportRDDatovyZdrojs", new object[] {
                    sId,
                    ids})));
            }
            return new cRDDatovyZdrojSingl().ExportRDDatovyZdrojs(sId, ids);
        }

        public static RDProtocol ImportRDDatovyZdrojs(DBGuid sId, string data)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                // The cast expects an RDProtocol back; any other result type throws
                // InvalidCastException.
                return ((RDProtocol)(CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "ImportRDDatovyZdrojs", new object[] {
                    sId,
                    data})));
            }
            return new cRDDatovyZdrojSingl().ImportRDDatovyZdrojs(sId, data);
        }

        public static List<ZdrojWithIdBasedOnTable> GetZdrojsWithIdBasedOnTable(DBGuid sId, string noDescendantOfId)
        {
            if (CYVETO.Sys.AvTrace.OnlyOneProxy)
            {
                return ((List<ZdrojWithIdBasedOnTable>)(CallProcedure.Invoke(typeof(cRDDatovyZdrojSingl), "GetZdrojsWithIdBasedOnTable", new object[] {
                    sId,
                    noDescendantOfId})));
            }
            return new cRDDatovyZdrojSingl().GetZdrojsWithIdBasedOnTable(sId, noDescendantOfId);
        }
    }
}
