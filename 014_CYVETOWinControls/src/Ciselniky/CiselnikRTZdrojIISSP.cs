namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTZdrojIISSP
	/// </summary>
	public class CiselnikRTZdrojIISSP : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTZdrojIISSP():base()
		{
			// This procedure selects the cRTZdrojIISSP list.
			Procedura = "cRTZdrojIISSP";
		}

		#endregion

	}
}
