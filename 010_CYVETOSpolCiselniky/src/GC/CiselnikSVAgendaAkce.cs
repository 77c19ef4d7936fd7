/*
 * Configures a popup lookup over agenda actions and adds a reload limited to custom actions. The
 * Gen class sets the key, display and detail fields, four popup columns and a cache id, and calls
 * Init last. The derived class adds only NactiJenCustomAkce.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using System.Windows;
using System.Windows.Controls;

using CYVETO.CYVETOFramework;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Custom;



namespace CYVETO.SpolCiselniky.GC
{
	public class CiselnikSVAgendaAkceGen : CYVETOCiselnik
	{
		public CiselnikSVAgendaAkceGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikSVAgendaAkceGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "nazev";
			AddPopupColumn("nazev", "Název akce", 80);

			DetailField = "popis";
			AddPopupColumn("popis", "Popis akce", 80);

			AddPopupColumn("kodAgendy", "Kód agendy", 80);
			AddPopupColumn("popisAgendy", "Popis agendy", 80);

			IDProCache = "cSVAgendaAkce";

			Init("cSVAgendaAkceAgenda");
		}
	}

	/// <summary>
	/// Popis třídy CiselnikSVAgendaAkce
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikSVAgendaAkce.cd
	/// </remarks>
	/// 
	[MDAName("CYVETOSpolCiselniky:CiselnikSVAgendaAkce")]
	public class CiselnikSVAgendaAkce : CiselnikSVAgendaAkceGen
	{
		public void NactiJenCustomAkce()
		{
			if (AdditionalParms == null)
				AdditionalParms = new Hashtable();
			
			// The custom-action Where is applied only when no cSVAgendaAkce_id parameter is
			// present; otherwise Where keeps its earlier value. The data set is refreshed in both
			// cases.
			if (AdditionalParms["cSVAgendaAkce_id"]==null)
			{
				Where = " HL.[methodName] is not null and HL.[menuId] is null ";
			}

			RefreshDataSet();
		}
	}
}
