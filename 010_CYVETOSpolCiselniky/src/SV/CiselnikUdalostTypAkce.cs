/*
 * Configures a lookup keyed on id with nazev as display and poznamka as detail, plus typ and akce
 * as popup-only columns. No IDProCache is set, and the attributed subclass adds nothing.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.SV
{
	public class CiselnikUdalostTypAkceGen : CYVETOCiselnik
	{
		public CiselnikUdalostTypAkceGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikUdalostTypAkceGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "nazev";
			this.AddPopupColumn("nazev", "Název", 80);

			this.DetailField = "poznamka";
			this.AddPopupColumn("poznamka", "Poznámka", 80);

			// typ and akce only widen the popup list; neither is bound to DisplayField or
			// DetailField.
			this.AddPopupColumn("typ", "Typ", 80);

			this.AddPopupColumn("akce", "Akce", 80);
			 
			this.Init("cUdalostTypAkce");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikUdalostTypAkce")]
	public class CiselnikUdalostTypAkce : CiselnikUdalostTypAkceGen
	{																						  
		public CiselnikUdalostTypAkce() : base()
		{
			
		}	}
}
