using System;
using System.Data;
using System.Windows.Forms;
using CYVETO.EDS.Base;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Agendy;

namespace CYVETO.EDS.Ciselniky
{

    public class DataFromcDataFormuRok : DataProSeznam
    {
        /// <summary>
        /// tvoří data pro číselník vychystáme sami
        /// </summary>
        public DataFromcDataFormuRok(string jmenoProcedury, DBGuid sId) : base(jmenoProcedury, sId) { }

        /// <summary>
        /// nabíhající rok a jeden ve stavu novy tj jako následující, nebo ten aktuální 
        /// </summary>
        public override DataTable LoadTable()
        {
            // No column has a type, so all values are stored as strings. platiOd and platiDo stay
            // DBNull in both rows.
            DataTable tr = new DataTable(SQLObjectName);

            tr.Columns.Add(new DataColumn("id"));
            
            tr.Columns.Add(new DataColumn("rok"));

            tr.Columns.Add(new DataColumn("stav"));

            tr.Columns.Add(new DataColumn("platiOd"));
            tr.Columns.Add(new DataColumn("platiDo"));
            tr.Columns.Add(new DataColumn("platnost"));


            DataRow rowINS = tr.NewRow();
            // A new Guid is made on every call, so a row's id changes between loads and cannot be
            // used to find it again.
            rowINS["id"] = Guid.NewGuid();
            rowINS["rok"] = caMain.Rok;
            rowINS["stav"] = "A";
            rowINS["platnost"] = "P";
            tr.Rows.Add(rowINS);
            
            rowINS = tr.NewRow();
            rowINS["id"] = Guid.NewGuid();
            rowINS["rok"] = caMain.Rok + 1;
            rowINS["stav"] = "N";
            rowINS["platnost"] = "P";
            tr.Rows.Add(rowINS);

            return tr;
        }

        /// <summary>
        /// pro data roku pracujeme jen s lokálními daty
        /// </summary>
        public override DataTable LoadTable(string guid)
        {
            // Any identifier gets null, not an empty table.
            return null;
        }
    }
}
