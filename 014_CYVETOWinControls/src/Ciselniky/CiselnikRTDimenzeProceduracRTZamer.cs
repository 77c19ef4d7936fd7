namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTZamer
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTZamer : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTZamer():base()
		{
			// This procedure selects the cRTZamer list.
			Procedura = "cRTZamer";
		}

		#endregion

	}
}
