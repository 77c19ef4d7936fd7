namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTUcelovost
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTUcelovost : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTUcelovost():base()
		{
			// This procedure selects the cRTUcelovost list.
			Procedura = "cRTUcelovost";
		}

		#endregion

	}
}
