/*
 * Configures a lookup keyed on id that displays druhDokladu, with popis as its detail. Init is
 * called with cUTInterniDokladDruh, and no IDProCache is assigned.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.UT
{
	public class CiselnikUTInterniDokladDruhGen : CYVETOCiselnik
	{
		public CiselnikUTInterniDokladDruhGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikUTInterniDokladDruhGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "druhDokladu";
			// The popup header Druh differs from druhDokladu, the column it is bound to.
			this.AddPopupColumn("druhDokladu", "Druh", 80);

			this.DetailField = "popis";
			this.AddPopupColumn("popis", "Popis", 80);

			this.Init("cUTInterniDokladDruh");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikUTInterniDokladDruh")]
	public class CiselnikUTInterniDokladDruh : CiselnikUTInterniDokladDruhGen
	{																						  
		public CiselnikUTInterniDokladDruh() : base()
		{
			
		}	}
}
