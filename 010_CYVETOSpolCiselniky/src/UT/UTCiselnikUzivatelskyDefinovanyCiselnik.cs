/*
 * Configures a lookup over user-defined code lists keyed by id, displaying the code with the name
 * as the detail. The derived class reuses that setup and then turns Aktual on.
 */
using System.Windows.Forms;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.UT
{
	public class CiselnikUTUzivatelskyDefinovanyCiselnikGen : AvCiselnik, AvICiselnik
	{ 
		#region konstruktory

		public CiselnikUTUzivatelskyDefinovanyCiselnikGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikUTUzivatelskyDefinovanyCiselnikGen()
		{
		}
		#endregion konstruktory

		protected override void InitializeFromMDA()
		{
			KeyField = "id";
			DisplayField = "kod";
			AddPopupColumn("kod", "Kód", 80);
			DetailField = "nazev";
			AddPopupColumn("nazev", "Název", 80);

			// Init is called only after the key, display and detail fields and both columns are
			// set.
			Init("cUTUzivatelskyDefinovanyCiselnik");
		}
	} // CiselnikUTUzivatelskyDefinovanyCiselnikGen

	/// <summary>
	/// Popis třídy CiselnikUTUzivatelskyDefinovanyCiselnik
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikUTUzivatelskyDefinovanyCiselnik.cd
	/// </remarks>
	/// 
	[MDAName("CYVETOSpolCiselniky:CiselnikUTUzivatelskyDefinovanyCiselnik")]
	public class CiselnikUTUzivatelskyDefinovanyCiselnik : CiselnikUTUzivatelskyDefinovanyCiselnikGen
    {
		protected override void InitializeFromMDA()
		{
            // Aktual is set after the base setup, which ends with Init, so it is the last change
            // made during initialization.
            base.InitializeFromMDA();
			Aktual = true;
		}

    } // CiselnikUTUzivatelskyDefinovanyCiselnik
} // CYVETO.SpolCiselniky.UT
