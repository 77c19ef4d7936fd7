/*
 * Configures a lookup keyed on id that displays kod, with nazev as its detail and typ as a popup
 * column. Setting CZamestnanec_id switches the source to cVSZamestnanecNarokPolozkyZbyvajici with
 * cZamestnanec_id parameters, and setting JenKladne passes that flag. Both setters rebuild
 * IDProCache, call Init and NactiRucneData, clear Key and set Aktual.
 */
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Sys;
using CYVETO.WinControls.Ciselniky;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.VS
{
	public class CiselnikVSPolozkaGen : AvCiselnik, AvICiselnik
	{
		public CiselnikVSPolozkaGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) { }
		public CiselnikVSPolozkaGen() { }

		#region InitializeFromMda

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "kod";
			AddPopupColumn("kod", "Kód", 80);

			DetailField = "nazev";
			AddPopupColumn("nazev", "Název", 80);

			AddPopupColumn("typ", "Typ", 80);

			IDProCache = "cVsPolozka";

			Init("cVsPolozkaAgenda");
		}

		#endregion
	}

	[MDAName("CYVETOSpolCiselniky:CiselnikVSPolozka")]
	public class CiselnikVSPolozka : CiselnikVSPolozkaGen
	{
		private string cZamestnanec_id;
		public string CZamestnanec_id
		{
			get { return cZamestnanec_id; }
			set
			{
				cZamestnanec_id = value;
				// A null value is stored but triggers no reload, so the source and parameters set
				// earlier stay in force.
				if (cZamestnanec_id != null)
				{
					PridejAdditionalParms("cZamestnanec_id", cZamestnanec_id);
					this.sqlObjectName = "cVSZamestnanecNarokPolozkyZbyvajici";
					PridejAdditionalParms("cZamestnanec_id", cZamestnanec_id);
					PridejAdditionalParms("jenKladne", "1");
					PridejAdditionalParms("vratitDataProCiselnik", "1");
					// For id 42 this gives
					// "cVSZamestnanecNarokPolozkyZbyvajici-cZamestnanec_id-42", so each id gets
					// its own IDProCache.
					this.IDProCache = this.sqlObjectName + "-cZamestnanec_id-" + cZamestnanec_id;
					Init(this.sqlObjectName);
					this.NactiRucneData();
					Key = null;
					Aktual = true;
				}
			}
		}

		public string JenKladne
		{
		  set
			{
				PridejAdditionalParms("jenKladne", value);
				// With no id and the value "0", this gives "cVsPolozka-jenKladne-0"; with id 42 it
				// gives "cVSZamestnanecNarokPolozkyZbyvajici-cZamestnanec_id-42-jenKladne-0".
				this.IDProCache = this.sqlObjectName + (cZamestnanec_id != null ? "-cZamestnanec_id-" + cZamestnanec_id : "") + "-jenKladne-" + value;
				Init(this.sqlObjectName);
				this.NactiRucneData();
				Key = null;
				Aktual = true;
			}
		}
		/// <summary>
		/// This initial value is the base's IDProCache, not the name the base passes to Init, so
		/// JenKladne alone calls Init with it.
		/// </summary>
		private string sqlObjectName = "cVsPolozka";
		public CiselnikVSPolozka()
		: base()
		{
			DisplayWidth = 80;
		}
	}
}
