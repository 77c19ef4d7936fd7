/*
 * Dimension lookup that sets Procedura to cRTBlokOkruh and trims the view once data has been
 * loaded.
 */
using System.Windows.Forms;

namespace CYVETO.WinControls.Ciselniky
{
	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTBlokOkruh
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTBlokOkruh : CiselnikRTDimenze
	{
		#region konstruktory
		
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTBlokOkruh()
			: base()
		{
			Procedura = "cRTBlokOkruh";
		}

		#endregion
		
		protected override void AfterLoad(System.Data.DataTable table)
		{
			// Replaces any existing RowFilter instead of joining VratRowFilter, keeping rows that
			// have a parent plus the row coded as ObecnyMultiselectWhere._Nedefinovano.
			this.CurrentDataView.RowFilter = string.Format(
				"nadrizeny_id is not null or kod = '{0}'", CiselnikyWhere.ObecnyMultiselectWhere._Nedefinovano);
		}
	}
}
