/*
 * Builds a DataGrid combo-box column for yes/no fields. A three-row lookup table pairs DBBool.True
 * with "ano", DBBool.False with "ne" and null with empty text, and the base gets "view" as the
 * shown column and "data" as the stored one.
 */
using System.Data;
using System.Windows.Forms;
using CYVETO.WinControls.Basic;

namespace CYVETO.EDS.Base
{
	public class CellEditBool : DataGridComboBoxColumn
	{
		/* 
		 * Třída zobrazí v sloupci combobox s položkami ano/ne (nastaví se do tabulky DataGrid).
		 * Datové pole nabývá hodnot boolean: true, false, null (zobrazí se při poli nic).
		 */
		public CellEditBool(DataGrid dataGrid) : base(null,GetBoolTable(),"view","data",dataGrid) 
		{}
        private static DataTable GetBoolTable()
		{
			DataTable boolTable = new DataTable("boolTable");
			boolTable.Columns.Add("data",typeof(CYVETO.CYVETOFramework.DBBool));
			boolTable.Columns.Add("view",typeof(string));
			DataRow dr = boolTable.NewRow();
            boolTable.Rows.Add(new object[] { CYVETO.CYVETOFramework.DBBool.True, "ano" });
            boolTable.Rows.Add(new object[] { CYVETO.CYVETOFramework.DBBool.False, "ne" });
            boolTable.Rows.Add(new object[] { null, "" });
			return boolTable;
		}
	}
}
