namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTNastrojMF
	/// </summary>
	public class CiselnikRTNastrojMF : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTNastrojMF():base()
		{
			// This procedure selects the cRTNastrojMF list.
			Procedura = "cRTNastrojMF";
		}

		#endregion

	}
}
