/*
 * Configures the unit lookup fed by cRZUtvarCiselnik, keyed by id, showing the unit code with the
 * full name as the detail and caching under cUtvar. The derived class narrows it by org-structure
 * state at construction.
 */
using System;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.XAMLControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;

using MsgBox = CYVETO.Prizpusobeni.CYVETOAplication.MessageBox;


namespace CYVETO.SpolCiselniky.VS
{
	public class CiselnikVsUtvarGen : CYVETOCiselnik
	{
		public CiselnikVsUtvarGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikVsUtvarGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "kodUtvaru";
			AddPopupColumn("kodUtvaru", "Kód", 30);
			DetailField = "uplnyNazevUtvaru";
			AddPopupColumn("uplnyNazevUtvaru", "Název", 80);

			IDProCache = "cUtvar";

			Init("cRZUtvarCiselnik");
		}
	}

	/// <summary>
	/// Popis třídy CiselnikVSUtvar
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikVSUtvar.cd
	/// </remarks>
	[MDAName("CYVETOSpolCiselniky:CiselnikVsUtvar")]
	public class CiselnikVsUtvar : CiselnikVsUtvarGen
	{
		public CiselnikVsUtvar()
			: base()
		{
			// Runs after the base constructor, so every instance of the derived class starts
			// filtered by the mojeZaklad state, since it has no other constructor.
			SetFiltrOrganizacniStrukturaStav(VyberPodleOrgStrukturaStav.mojeZaklad);
		}
	}
}
