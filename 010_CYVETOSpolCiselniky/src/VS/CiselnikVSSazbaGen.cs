/*
 * Configures the lookup over cVsSazbaAgenda keyed by id, displaying druhPopis with sazbaChar as
 * the detail. No cache id is set, and the derived class has only a parameterless constructor.
 */
using System;
using System.Windows.Forms;

using CYVETO.Prizpusobeni;
using CYVETO.WinControls;
using CYVETO.CYVETOFramework;
using CYVETO.XAMLControls;
using CYVETO.WinControls.Interfaces;
using CYVETO.XAMLControls.Custom;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VS
{
	public class CiselnikVSSazbaGen : CYVETOCiselnik
	{
		public CiselnikVSSazbaGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikVSSazbaGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "druhPopis";
			AddPopupColumn("druhPopis", "Druh", 80);
			DetailField = "sazbaChar";
			AddPopupColumn("sazbaChar", "Sazba", 80);

			Init("cVsSazbaAgenda");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikVSSazba")]
	public class CiselnikVSSazba : CiselnikVSSazbaGen
	{
		/// <summary>
		/// This is the only constructor on the derived class, so it cannot be built with operator
		/// arguments.
		/// </summary>
		public CiselnikVSSazba()
		{
		}
	}
}
