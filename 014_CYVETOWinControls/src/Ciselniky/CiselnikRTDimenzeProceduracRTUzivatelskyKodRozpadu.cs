/*
 * Dimension lookup that only sets Procedura to cRTUzivatelskyKodRozpadu, which the inherited
 * setter also passes on as the procedura parameter.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduracRTUzivatelskyKodRozpadu
	/// </summary>
	public class CiselnikRTDimenzeProceduracRTUzivatelskyKodRozpadu : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduracRTUzivatelskyKodRozpadu():base()
		{
			Procedura = "cRTUzivatelskyKodRozpadu";
		}

		#endregion

	}
}
