namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTZdrojMF
	/// </summary>
	public class CiselnikRTZdrojMF : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTZdrojMF():base()
		{
			// This procedure selects the cRTZdrojMF list.
			Procedura = "cRTZdrojMF";
		}

		#endregion

	}
}
