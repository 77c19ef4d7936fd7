/*
 * Configures a popup lookup over user groups keyed by id. It displays the code, uses the name as
 * the detail, and offers code, name and description columns. The derived class only repeats both
 * constructors.
 */
using System.Windows.Forms;

using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.CYVETOFramework;
using CYVETO.Prizpusobeni;
using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.SpolCiselniky.RZ
{
	public class CiselnikSkupinaUzivGen : AvCiselnik, AvICiselnik
	{
		#region konstruktory

		public CiselnikSkupinaUzivGen(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikSkupinaUzivGen()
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
			AddPopupColumn("popis", "Popis", 80);

			Init("cSkupinaUziv");
		}

	}

	/// <summary>
	/// Popis třídy CiselnikSkupinaUziv
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikSkupinaUziv.cd
	/// </remarks>
	/// 
	[MDAName("CYVETOSpolCiselniky:CiselnikSkupinaUziv")]
	public class CiselnikSkupinaUziv : CiselnikSkupinaUzivGen
	{
		public CiselnikSkupinaUziv()
		: base()
		{
		}

		/// <summary>
		/// Constructors are not inherited in C#, so this overload is what lets callers build the
		/// derived class with operator and prefill arguments.
		/// </summary>
		public CiselnikSkupinaUziv(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}
	}
}
