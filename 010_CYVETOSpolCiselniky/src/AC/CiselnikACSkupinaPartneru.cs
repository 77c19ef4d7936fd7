/*
 * Adds a way to select the partner group whose kod is 111 by reading the data store directly.
 */
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.AC
{
	[MDANameAttribute("CYVETOSpolCiselniky:CiselnikACSkupinaPartneru")]
	public class CiselnikACSkupinaPartneru : CiselnikACSkupinaPartneruGen
	{
		public void nastav111(CYVETO.CYVETOFramework.DBGuid sId)
		{
			System.Data.DataTable dataTable = CYVETO.CYVETOFramework.CYVETODataCommunication.GetDataTableFromDataStore("cACSkupinaPartneru", sId, null, "HL.kod='111'");
			// Key changes only when exactly one row matches; with zero rows, several rows or a
			// null table, the previous Key stays.
			if (dataTable != null && dataTable.Rows != null && dataTable.Rows.Count == 1)
			{
				this.Key = dataTable.Rows[0]["id"].ToString();
			}
		}
	}
}
