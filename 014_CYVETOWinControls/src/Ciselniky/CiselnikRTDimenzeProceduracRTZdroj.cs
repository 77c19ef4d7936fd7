namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTZdroj
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTZdroj : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTZdroj():base()
		{
			// This procedure selects the cRTZdroj list.
			Procedura = "cRTZdroj";
		}

		#endregion

	}
}
