/*
 * CiselnikVsSklad is a lookup control for warehouses that passes the id into filters. Each time
 * DataProCiselnik is read, it limits the rows to warehouses valid today, reloads the data, calls
 * the overridable nastavSiPrihlSklad hook with false, and returns the base data view.
 */
namespace CYVETO.WinControls.Ciselniky {
	public class CiselnikVsSklad : CYVETO.WinControls.Custom.AvCiselnik, CYVETO.WinControls.Interfaces.AvICiselnik {
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The default constructor passes the text "null", not a null reference, for all three
		/// operator arguments.
		/// </summary>
		public CiselnikVsSklad() : this("null", "null", "null") { }
		public CiselnikVsSklad(string _povoleneOperatory, string _prednastavitOperator, string _hodnotaKPredvyplnen)
			: base(_povoleneOperatory, _prednastavitOperator, _hodnotaKPredvyplnen) {
			try {
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// Filters receive the warehouse id rather than its code.
				CoMamVracetDoFiltru = CoMamVracetDoFiltruEnum.ID;
				IDProCache = "cVsSkladAgenda";
				KeyField = "id";
				DisplayField = "kod";
				DetailField = "nazev";
				AddPopupColumn("kod", "Kód skladu", 50);
				AddPopupColumn("nazev", "Název skladu", 150);
				Init("cVsSkladAgenda");
				Aktual = true;
			} catch (System.Exception e) {
				CYVETO.WinControls.Basic.AvMessageBox.Show("Běhěm inicializace číselníku došlo k chybě: " + e.Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// This is empty here; subclasses can override it, and it runs on every read of
		/// DataProCiselnik.
		/// </summary>
		protected virtual void nastavSiPrihlSklad(bool prihlasit) {
		}

		public override System.Data.DataView DataProCiselnik {
			get {
				// Every read sets the date-validity condition and reloads the data, so reading
				// this property repeatedly queries the source each time.
				WHEre = "dbo.fnc_ValidOdDo(HL.platnostOd, HL.platnostDo, getDate()) = 1";
				NactiRucneData();
				nastavSiPrihlSklad(false);
				return base.DataProCiselnik;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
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
