namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTOdvetvoveTrideni
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTOdvetvoveTrideni : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTOdvetvoveTrideni():base()
		{
			// With this procedure, the base VratRowFilter limits the list to last-level items.
			Procedura = "cRTOdvetvoveTrideni";
		}

		#endregion

	}
}
