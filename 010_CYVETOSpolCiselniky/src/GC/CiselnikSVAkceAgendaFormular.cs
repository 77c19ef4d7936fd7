/*
 * Configures a popup lookup of form records with name, description, form name and namespace
 * columns, and adds a method that reloads it for one form. NactiFormulareAkce writes formName,
 * formNamespace and cSVAgendaAkce_id into AdditionalParms and only then calls RefreshDataSet, so
 * the reload carries the new parameters. When either name is missing, it clears the loaded rows
 * instead of querying.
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


namespace CYVETO.SpolCiselniky.GC
{
	public class CiselnikSVAkceAgendaFormularGen : CYVETOCiselnik
	{
		public CiselnikSVAkceAgendaFormularGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikSVAkceAgendaFormularGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "nazev";

			AddPopupColumn("nazev", "Název", 80);
			AddPopupColumn("popis", "Popis", 80);
			AddPopupColumn("formName", "Form name", 80);
			AddPopupColumn("formNamespace", "Form namespace", 80);
			PopisekVisible = false;

			IDProCache = "cSVAkceAgendaFormular";

			Init("cSVAkceAgendaFormularCiselnik");
		}
	}

	/// <summary>
	/// Popis třídy CiselnikSVAkceAgendaFormular
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikSVAkceAgendaFormular.cd
	/// </remarks>
	/// 
	[MDAName("CYVETOSpolCiselniky:CiselnikSVAkceAgendaFormular")]
	public class CiselnikSVAkceAgendaFormular : CiselnikSVAkceAgendaFormularGen
	{
		/// <summary>
		/// Each key is added when missing and overwritten when present, so repeated calls always
		/// carry the latest values. For example, a call with an empty id after one with id "X"
		/// replaces "X" with Guid.Empty.
		/// </summary>
		public void NactiFormulareAkce(string formName, string formNamespace, string cSVAgendaAkce_id)
		{
			if (AdditionalParms == null)
				AdditionalParms = new Hashtable();

			if (!string.IsNullOrEmpty(formName) && !string.IsNullOrEmpty(formNamespace))
			{
				if (AdditionalParms["formName"] == null)
				{
					AdditionalParms.Add("formName", formName);
				}
				else
				{
					AdditionalParms["formName"] = formName;
				}

				if (AdditionalParms["formNamespace"] == null)
				{
					AdditionalParms.Add("formNamespace", formNamespace);
				}
				else
				{
					AdditionalParms["formNamespace"] = formNamespace;
				}

				if (!string.IsNullOrEmpty(cSVAgendaAkce_id))
				{
					if (AdditionalParms["cSVAgendaAkce_id"] == null)
					{
						AdditionalParms.Add("cSVAgendaAkce_id", cSVAgendaAkce_id);
					}
					else
					{
						AdditionalParms["cSVAgendaAkce_id"] = cSVAgendaAkce_id;
					}
				}
				else
				{
					// This could send a whole bunch of records if IdProCache setting is changed
					if (AdditionalParms["cSVAgendaAkce_id"] == null)
					{
						// A missing id is stored as Guid.Empty, a Guid rather than a string, so
						// the key is still present when RefreshDataSet runs.
						AdditionalParms.Add("cSVAgendaAkce_id", Guid.Empty);
					}
					else
					{
						AdditionalParms["cSVAgendaAkce_id"] = Guid.Empty;
					}
				}


				RefreshDataSet();
			}

			else
			{
				// When either name is null or empty, nothing is queried and AdditionalParms is
				// left as it was; existing rows are cleared only if Data is not null.
				if (Data != null)
				{
					Data.Clear();
				}
			}
		}
	}
}
