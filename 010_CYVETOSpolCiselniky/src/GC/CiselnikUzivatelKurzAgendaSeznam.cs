/*
 * Defines a popup lookup over an agenda list that shows a single column, the agenda name, which is
 * also the displayed value, keyed by id.
 */
using System;

using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;

namespace CYVETO.SpolCiselniky.GC
{
	public class CiselnikUzivatelKurzAgendaSeznamGen : CYVETOCiselnik
	{
		public CiselnikUzivatelKurzAgendaSeznamGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{ }

		public CiselnikUzivatelKurzAgendaSeznamGen()
		{ }

		/// <summary>
		/// No cache id and no detail field are set here, unlike most sibling lookups; Init receives
		/// the source name after the single column has been added.
		/// </summary>
		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "nazevAgendy";
			AddPopupColumn("nazevAgendy", "Agenda", 80);

			Init("cUzivatelKurzAgendaSeznam");
		}
	}

	/// <summary>
	/// Popis třídy CiselnikUzivatelKurzAgendaSeznam
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikUzivatelKurzAgendaSeznam.cd
	/// </remarks>
	/// 

	[MDAName("CYVETOSpolCiselniky:CiselnikUzivatelKurzAgendaSeznam")]
	public class CiselnikUzivatelKurzAgendaSeznam : CiselnikUzivatelKurzAgendaSeznamGen
	{ }
}
