/*
 * Configures a lookup keyed on id that displays nazevImportu, uses typSouboru as its detail and
 * shows url as a third popup column. The attributed subclass only chains to the base constructor.
 */
using System;

using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.GC
{
	public class CiselnikGCImportKurzScheduleGen : CYVETOCiselnik
	{
		public CiselnikGCImportKurzScheduleGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikGCImportKurzScheduleGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "nazevImportu";
			this.AddPopupColumn("nazevImportu", "Název importu", 80);

			this.DetailField = "typSouboru";
			this.AddPopupColumn("typSouboru", "Typ souboru", 80);

			// url appears only in the popup list; it is neither the display field nor the detail
			// field.
			this.AddPopupColumn("url", "URL", 80);

			this.IDProCache = "cGCImportKurzSchedule";

			// IDProCache is assigned before Init, so the configuration is complete by the time
			// Init is called.
			this.Init("cGCImportKurzScheduleAgenda");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikGCImportKurzSchedule")]
	public class CiselnikGCImportKurzSchedule : CiselnikGCImportKurzScheduleGen
	{																						  
		public CiselnikGCImportKurzSchedule() : base()
		{
			
		}	}
}
