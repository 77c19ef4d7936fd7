namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTZakazka
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTZakazka : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTZakazka():base()
		{
			// This procedure selects the cRTZakazka list.
			Procedura = "cRTZakazka";
		}

		#endregion

	}
}
