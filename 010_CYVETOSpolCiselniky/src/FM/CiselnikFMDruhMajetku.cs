/*
 * Configures a lookup keyed on id that displays druh, uses nazev as its detail and lists both as
 * popup columns, caching under cFMDruhMajetku; the attributed subclass adds nothing to this
 * generated base.
 */
using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.FM
{
	public class CiselnikFMDruhMajetkuGen : CYVETOCiselnik
	{
		public CiselnikFMDruhMajetkuGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikFMDruhMajetkuGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "druh";
			this.AddPopupColumn("druh", "Druh", 80);

			this.DetailField = "nazev";
			this.AddPopupColumn("nazev", "Název", 80);

			this.IDProCache = "cFMDruhMajetku";

			// Init is called only after the key, display, detail, columns and IDProCache have been
			// assigned, so all of them are set when it runs.
			this.Init("cFMDruhMajetkuAgenda");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikFMDruhMajetku")]
	public class CiselnikFMDruhMajetku : CiselnikFMDruhMajetkuGen
	{																						  
		public CiselnikFMDruhMajetku() : base()
		{
			
		}	}
}
