/*
 * Configures the cVisRizProjSkupina lookup keyed by id, showing the name with the description as
 * the detail. It caches under the same id as the data source name, and the derived class adds
 * nothing.
 */
using System;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;

using MsgBox = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox;


namespace CYVETO.SpolCiselniky.VIS
{
	public class CiselnikVisRizProjSkupinaGen : AvCiselnik, AvICiselnik
	{
		public CiselnikVisRizProjSkupinaGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikVisRizProjSkupinaGen()
		{
		}

		/// <summary>
		/// The cache id is set before the display fields here; Init still comes last.
		/// </summary>
		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			IDProCache = "cVisRizProjSkupina";
			DisplayField = "nazev";
			AddPopupColumn("nazev", "Název", 80);
			DetailField = "popis";
			AddPopupColumn("popis", "Popis", 80);

			Init("cVisRizProjSkupina");
		}
	}

	/// <summary>
	/// Popis třídy CiselnikVisRizProjSkupina
	/// </summary>
	[MDAName("CYVETOSpolCiselniky:CiselnikVisRizProjSkupina")]
	public class CiselnikVisRizProjSkupina : CiselnikVisRizProjSkupinaGen
	{
	}
}
