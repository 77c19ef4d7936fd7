/*
 * Dimension lookup for cRTUcel; after loading, the view is cut to rows with a parent plus the row
 * coded as ObecnyMultiselectWhere._Nedefinovano.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;
using CYVETO.WinControls.CiselnikyWhere;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTUcel
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTUcel : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTUcel():base()
		{
			Procedura = "cRTUcel";
		}

		#endregion

		protected override void AfterLoad(System.Data.DataTable table)
		{
			// This assignment overwrites the RowFilter outright and does not include
			// VratRowFilter, so any base filter is dropped here.
			this.CurrentDataView.RowFilter = string.Format(
				"nadrizeny_id is not null or kod = '{0}'", CiselnikyWhere.ObecnyMultiselectWhere._Nedefinovano);
		}
	}
}
