/*
 * Configures the lookup over cVsKartaAgenda keyed by id, displaying the item code with the item
 * name as the detail and caching under cVsKarta. Only the Gen class is declared here.
 */
using System;
using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Custom;
using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Interfaces;


namespace CYVETO.SpolCiselniky.VS
{
	public class CiselnikVsKartaPolozkaGen : AvCiselnik, AvICiselnik
	{
		public CiselnikVsKartaPolozkaGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikVsKartaPolozkaGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			// DisplayWidth is set to 80, wider than the 50 given to the code popup column below.
			DisplayWidth = 80;
			DisplayField = "cVsPolozka_kod";
			AddPopupColumn("cVsPolozka_kod", "Kód položky", 50);
			DetailField = "cVsPolozka_nazev";
			AddPopupColumn("cVsPolozka_nazev", "Název položky", 150);
			IDProCache = "cVsKarta";

			Init("cVsKartaAgenda");        
		}
	}
}
