/*
 * Configures the lookup fed by CiselnikVisBodySmluvnihoVztahuSelect, keyed by id, showing cislo
 * with predmet as the detail. The derived class adds two ways to narrow it. A boolean property
 * switches a pair of named popup filters on stav, and SetFilterModulAVerze writes module and
 * version ids into AdditionalParms.
 */
using System;
using System.Collections;
using System.Windows;
using CYVETO.Prizpusobeni;
using CYVETO.Sys;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.XAMLControls.Custom;
using CYVETO.CYVETOFramework;


namespace CYVETO.SpolCiselniky.VIS
{
	public class CiselnikVisBodySmluvnihoVztahuGen : CYVETOCiselnik
	{
		public CiselnikVisBodySmluvnihoVztahuGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikVisBodySmluvnihoVztahuGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "cislo";
			AddPopupColumn("cislo", "Číslo", 80);
			DetailField = "predmet";
			AddPopupColumn("predmet", "Předmět", 80);
			AddPopupColumn("popis", "Popis", 80);

			IDProCache = "cVisBodySmluvnihoVztahu";

			Init("CiselnikVisBodySmluvnihoVztahuSelect");
		}
	}

	/// <summary>
	/// Popis třídy CiselnikVisBodySmluvnihoVztahu
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikVisBodySmluvnihoVztahu.cd
	/// </remarks>
	/// 
	[MDAName("CYVETOSpolCiselniky:CiselnikVisBodySmluvnihoVztahu")]
	public class CiselnikVisBodySmluvnihoVztahu : CiselnikVisBodySmluvnihoVztahuGen
	{
		private bool pouzeNestornovaneANeuzavrene = false;

		public bool PouzeNestornovaneANeuzavrene 
		{
			get { return pouzeNestornovaneANeuzavrene; }
			set
			{ 
				// Only a real change is acted on. True sets both nestornovane and neuzavrene, each
				// excluding one stav value taken from PrevodniTabulka, and false removes both, so
				// the pair is always on or off together.
				if (pouzeNestornovaneANeuzavrene!=value)
				{
					pouzeNestornovaneANeuzavrene=value;
					if (value)
					{
						SetPopupFilter("nestornovane", string.Format(" stav != '{0}' ", CYVETOFramework.PrevodniTabulka.cVisBodySmluvnihoVztahu.Stav.Stornovano));
						SetPopupFilter("neuzavrene", string.Format(" stav != '{0}' ", CYVETOFramework.PrevodniTabulka.cVisBodySmluvnihoVztahu.Stav.Uzavreno));
					}
					else
					{
						RemovePopupFilter("nestornovane");
						RemovePopupFilter("neuzavrene");
					}
				}
			}
		}

		public void SetFilterModulAVerze(DBGuid modulId, DBGuid verzeId)
		{
			// Creates the parameter table on first use. Ids are stored as plain Guids via ToGuid,
			// and this method does not reload the data itself.
			if (AdditionalParms == null)
				AdditionalParms = new Hashtable();

			// Each call replaces the previous values; a null id removes its filter.
			if (!modulId.IsNull)
				AdditionalParms["cModul_id"] = modulId.ToGuid();
			else
				AdditionalParms.Remove("cModul_id");
			if (!verzeId.IsNull)
				AdditionalParms["cVerze_id"] = verzeId.ToGuid();
			else
				AdditionalParms.Remove("cVerze_id");
		}
	}
}
