/*
 * Configures a lookup keyed on id that displays cislo, with nazev as its detail. The attributed
 * subclass adds SetJenCenove, which narrows the lookup's Where clause to rows with cenovy=1.
 */
using System;

using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.FM
{
	public class CiselnikFMPohybGen : CYVETOCiselnik
	{
		public CiselnikFMPohybGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikFMPohybGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "cislo";
			this.AddPopupColumn("cislo", "Číslo", 80);

			this.DetailField = "nazev";
			this.AddPopupColumn("nazev", "Název", 80);

			this.IDProCache = "cFMPohyb";

			this.Init("cFMPohybAgenda");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikFMPohyb")]
	public class CiselnikFMPohyb : CiselnikFMPohybGen
	{																						  
		public CiselnikFMPohyb() : base()
		{
			
		}
		public void SetJenCenove()
		{
			// An existing Where is wrapped in parentheses so that an OR inside it cannot bypass
			// the added clause: "a=1 or b=2" becomes "(a=1 or b=2) and cenovy=1". Each call
			// appends the clause again.
			if (String.IsNullOrEmpty(this.Where))
				this.Where = "cenovy=1";
			else
				this.Where = "(" + this.Where + ") and cenovy=1";
		}
	}
}
