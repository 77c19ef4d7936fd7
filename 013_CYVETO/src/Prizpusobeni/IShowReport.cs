/*
 * Contract for printing. ReportGrid prints an agenda's grid from a DataSet, either by a report
 * definition or with template, column, orientation, title and summary options plus an after-print
 * callback. TiskHistorie prints an object's history through a named procedure.
 */
using System;
using System.Data;

namespace CYVETO.Prizpusobeni
{
    /// <summary>
    /// Tisk gridu agendy a historie objektu.
    /// </summary>
    public interface IShowReport
    {
        void ReportGrid(object agenda, object definiceSestavy, DataSet dataSource);
        void ReportGrid(object avSeznamSCudly, object agenda, string sReportFileName, bool bGeneralTemplate, bool bZobrazitVsechnySloupce, bool bOrientationPortrail, bool bZobrazitMoznosti,
            DataSet dataSource, bool bgrid, string ceskyVyraz, string jmenoSestavy, string titulek, string titulekPopis, EventHandler poTisku, string[] summaryFields);
        void TiskHistorie(object agenda, string procName, string historicObjectTable, string popisObjektu, string uid, string nazevObjektu);
    }
}
