/*
 * CiselnikVsModifikace is a lookup control for modifications, loaded from cVsModifikaceAgenda.
 * Properties only store values or add parameters; nothing is reloaded until NactiData is called.
 * NactiData switches between discount mode and normal mode by adding or removing parameters and
 * the "sleva" column, then reinitialises the source, reloads the data and clears the selection.
 */
using System;

namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikVsModifikace : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik{
		private System.ComponentModel.Container components = null;

		public CiselnikVsModifikace() {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				IDProCache = "cVsModifikace";
				KeyField = "id";
				DisplayField = "kod";
				DetailField = "nazev";
				AddPopupColumn("kod", "Kód modifikace", 50);
				AddPopupColumn("nazev", "Název nazev", 150);
				Init("cVsModifikaceAgenda");
				Aktual = true;
			} catch (System.Exception e) {
				CYVETO.Prizpusobeni.CYVETOAplication.MessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", CYVETO.Prizpusobeni.CYVETOMessageBoxButtons.OK, CYVETO.Prizpusobeni.CYVETOMessageBoxIcon.Error);
			}
		}

		private string cVsPolozka_id = null;

		public string CVsPolozka_id
		{
			get { return cVsPolozka_id; }
			set {
				cVsPolozka_id = value;
				// A null value does not remove an earlier cVsPolozka_id entry; it only skips
				// adding a new one.
				if (cVsPolozka_id != null) PridejAdditionalParms("cVsPolozka_id", cVsPolozka_id);
			}
		}

		private CYVETO.CYVETOFramework.DBGuid skladPrihlasenehoUzivatele = null;

		public CYVETO.CYVETOFramework.DBGuid SkladPrihlasenehoUzivatele
		{
			get { return skladPrihlasenehoUzivatele; }
			// This value and VracetPouzeSlevy below are just stored; they take effect only when
			// NactiData runs.
			set { skladPrihlasenehoUzivatele = value; }
		}

		private bool vracetPouzeSlevy = false;
		private string sqlObjectName = "cVsModifikaceAgenda";

		public bool VracetPouzeSlevy
		{
			get { return vracetPouzeSlevy; }
			set { vracetPouzeSlevy = value; }
		}

		public void NactiData() {
			
			// Discount mode adds the "sleva" column and the sKartou and jenSlevove flags. The
			// warehouse filter is added only when a warehouse is set.
			if (VracetPouzeSlevy) {
				AddPopupColumn("sleva", "Sleva", 50);
                PridejAdditionalParms("sKartou", "1");
                PridejAdditionalParms("jenSlevove", "1");
				if (SkladPrihlasenehoUzivatele != null) {
					PridejAdditionalParms("cVsSklad_id", SkladPrihlasenehoUzivatele);
				}
			} else {
                // Normal mode removes every discount-mode key and the "sleva" column.
                SmazAdditionalParms("sKartou");
				SmazAdditionalParms("jenSlevove");
				SmazAdditionalParms("cVsSklad_id");
				RemovePopupColumn("sleva");
			}

			// The cache id is reset to the source name, the source is reinitialised, and then the
			// data is reloaded. After that, Key is cleared because the previous choice may no
			// longer be in the list.
			IDProCache = sqlObjectName;
			Init(sqlObjectName);
			NactiRucneData();
			Key = null;
			Aktual = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
