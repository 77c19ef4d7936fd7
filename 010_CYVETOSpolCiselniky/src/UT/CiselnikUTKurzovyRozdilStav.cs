/*
 * Configures a lookup keyed on id that displays kod, with popis as its detail, each also shown as
 * a popup column. It then calls Init with cUTKurzovyRozdilStav; the attributed subclass only
 * chains to the base.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.UT
{
	public class CiselnikUTKurzovyRozdilStavGen : CYVETOCiselnik
	{
		public CiselnikUTKurzovyRozdilStavGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikUTKurzovyRozdilStavGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "kod";
			this.AddPopupColumn("kod", "Kód", 80);
			 
			this.DetailField = "popis";
			this.AddPopupColumn("popis", "Popis", 80);
			 
			// Init is the final step, after key, display, detail and both columns are set; no
			// IDProCache is assigned first.
			this.Init("cUTKurzovyRozdilStav");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikUTKurzovyRozdilStav")]
	public class CiselnikUTKurzovyRozdilStav : CiselnikUTKurzovyRozdilStavGen
	{																						  
		public CiselnikUTKurzovyRozdilStav() : base()
		{
			
		}	}
}
