namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracZakazka
	/// </summary>
	public class CiselnikRTDimenzeProceduracZakazka : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracZakazka():base()
		{
			// This procedure name has no RT prefix, unlike its siblings.
			Procedura = "cZakazka";
		}

		#endregion

	}
}
