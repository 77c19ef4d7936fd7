/*
 * Configures a lookup keyed on id that displays kod, with popis as its detail, and lists both in
 * the popup. It sets no IDProCache, and the attributed subclass adds no behaviour.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.RZ
{
	public class CiselnikRzTypPrirazeniGen : CYVETOCiselnik
	{
		public CiselnikRzTypPrirazeniGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikRzTypPrirazeniGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "kod";
			this.AddPopupColumn("kod", "Kód", 80);

			this.DetailField = "popis";
			this.AddPopupColumn("popis", "Popis", 80);

			// Init runs last, once the key, display, detail and both columns are in place.
			this.Init("cRzTypPrirazeni");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikRzTypPrirazeni")]
	public class CiselnikRzTypPrirazeni : CiselnikRzTypPrirazeniGen
	{																						  
		public CiselnikRzTypPrirazeni() : base()
		{
			
		}	}
}
