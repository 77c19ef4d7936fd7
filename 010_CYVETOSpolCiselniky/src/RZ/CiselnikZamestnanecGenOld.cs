using System;

using CYVETO.CYVETOFramework;
using CYVETO.WinControls;
using CYVETO.WinControls.Custom;
using CYVETO.WinControls.Interfaces;
using CYVETO.Prizpusobeni;


namespace CYVETO.SpolCiselniky.RZ
{
	/// <summary>
	/// Popis třídy CiselnikZamestnanecGen.
	/// </summary>
	/// <remarks>
	/// Třída je topologicky zdokumentována v souboru CiselnikZamestnanecGen.cd
	/// </remarks>
	public class CiselnikZamestnanecGen : AvCiselnik
	{
		public CiselnikZamestnanecGen(string _povoleneOperatory, string _prednastavitOperator, String _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen)
		{
		}

		public CiselnikZamestnanecGen()
		{
		}

		protected override void InitializeFromMDA()
		{
			// The base constructor (AvCiselnik()) calls InitializeFromMDA once on every
			// construction path, so an override here must not depend on fields set later.
			AddPopupColumn("osobniCislo", "Kód", 50);
			// DetailField is set before the second column is added; subclasses may overwrite it
			// after calling base.
			DetailField = "prijmeniCelejmeno";
			AddPopupColumn("prijmeniCelejmeno", "Celé jm&éno", 150);
		}
	}
}
