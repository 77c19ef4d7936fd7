/*
 * Dimension lookup for isp_eProjekt that also registers a popup filter named statniRozpocet,
 * keeping rows where statniRozpocet='A'.
 */
namespace CYVETO.WinControls.Ciselniky
{
	#region using

	using System.Windows.Forms;


	#endregion

	/// <summary>
	/// Summary description for CiselnikRTDimenzeProceduraisp_eProjekt
	/// </summary>
	public class CiselnikRTDimenzeProceduraisp_eProjekt : CiselnikRTDimenze
	{

		#region konstruktory

	
		/// <summary>
		/// Konstruktor
		/// </summary>
		public CiselnikRTDimenzeProceduraisp_eProjekt():base()
		{
			Procedura = "isp_eProjekt";
            SetPopupFilter("statniRozpocet", "statniRozpocet='A'");
		}

		#endregion

	}
}
