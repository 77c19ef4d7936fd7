/*
 * Notes form with three text boxes, bound to _ePoznamka.
 */
using System.Data;

using CYVETO.Sys.XamlPrizpusobeni;

namespace CYVETO.EDS.Akce
{
	/// <summary>
	/// Formulář
	/// </summary>
	[MDAName("EDSForm:PanelPoznamkyWPF")]
	public class PanelPoznamkyWPF : PanelPredek3TxtBoxyWPF
	{
		#region Metody
		#region Protected metody
		/// <summary>
		/// Sets SqlObjekt, clears Popis and sets the group header, all before base.AdjustControls,
		/// so the base setup already sees these values.
		/// </summary>
		protected override void AdjustControls()
		{
			/////LZE ZMĚNIT
			SqlObjekt = "_ePoznamka";
			Popis.Text = "";
			this.groupBoxGroupBoxHlavni.Header = "Použití poznámek";
			/////LZE ZMĚNIT - KONEC

			base.AdjustControls();
		}

		/// <summary>
		/// Ignores uid and dr; it sets the three group headers and writes a fixed string into each
		/// of the three text boxes.
		/// </summary>
		public override void Nacti(string uid, DataRow dr)
		{
			groupBoxtxtPrvniLabel.Header = "Poznámky a komentáře správce kapitoly";
			txtPrvni.Text = "Něco z DB";
			groupBoxtxtDruhyLabel.Header = "Poznámky a komentáře správce titulu";
			txtDruhy.Text = "Něco z DB";
			groupBoxtxtTretiLabel.Header = "Osobní poznámky a komentáře";
			txtTreti.Text = "Něco z DB";
		}
		#endregion
		#endregion
	}
}
