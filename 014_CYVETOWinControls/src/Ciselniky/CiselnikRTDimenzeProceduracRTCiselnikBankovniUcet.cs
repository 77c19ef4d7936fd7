/*
 * Dimension lookup whose only change is Procedura = cRTCiselnikBankovniUcet; the inherited setter
 * also stores that name as the procedura additional parameter.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTCiselnikBankovniUcet
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTCiselnikBankovniUcet : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTCiselnikBankovniUcet():base()
		{
			Procedura = "cRTCiselnikBankovniUcet";
		}

		#endregion

	}
}
