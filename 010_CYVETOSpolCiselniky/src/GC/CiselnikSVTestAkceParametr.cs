/*
 * Configures a lookup keyed on id that displays nazev, with hodnotyParametry as its detail and
 * popis as an extra column. NactiParametryAkce ties the contents to one cSVAgendaAkce_id: it
 * stores the id in AdditionalParms and refreshes, or empties the loaded data when no id is given.
 */
using System;
using System.Collections;

using CYVETO.XAMLControls.Custom;
using CYVETO.XAMLControls.Interfaces;
using CYVETO.Sys.XamlPrizpusobeni;
using CYVETO.Sys;

namespace CYVETO.SpolCiselniky.GC
{
	public class CiselnikSVTestAkceParametrGen : CYVETOCiselnik
	{
		public CiselnikSVTestAkceParametrGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikSVTestAkceParametrGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			this.KeyField = "id";
			this.DisplayField = "nazev";
			this.AddPopupColumn("nazev", "Název", 80);

			this.DetailField = "hodnotyParametry";
			this.AddPopupColumn("hodnotyParametry", "Hodnoty parametrů", 80);

			this.AddPopupColumn("popis", "Popis parametrů", 80);

			this.IDProCache = "cSVTestAkceParametr";

			this.Init("cSVTestAkceParametrAgenda");
		}
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikSVTestAkceParametr")]
	public class CiselnikSVTestAkceParametr : CiselnikSVTestAkceParametrGen
	{																						  
		public CiselnikSVTestAkceParametr() : base()
		{
			
		}
		public void NactiParametryAkce(string cSVAgendaAkce_id)
		{
			// AdditionalParms is created on first use, so the key checks below never run against a
			// null table.
			if (this.AdditionalParms == null)
				this.AdditionalParms = new Hashtable();
			if (!String.IsNullOrEmpty(cSVAgendaAkce_id))
			{

				// The key is added the first time and overwritten on later calls, so only one
				// cSVAgendaAkce_id value is held at a time.
				if (AdditionalParms["cSVAgendaAkce_id"] == null)
				{
					AdditionalParms.Add("cSVAgendaAkce_id", cSVAgendaAkce_id);
				}
				else
				{
					AdditionalParms["cSVAgendaAkce_id"] = cSVAgendaAkce_id;
				}
				RefreshDataSet();
			}
			else
			{
				// A null or empty id clears Data without a refresh, and the id stored earlier
				// stays in AdditionalParms.
				if (Data != null)
				{
					Data.Clear();
				}
			}		  
		}
	}
}
